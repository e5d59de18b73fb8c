/*
 * Shows service bills in a grid and lets the user search, open, add, delete and copy from them.
 * btnSearch_Click puts the filter values into a dictionary: the date checkbox, the date range, the
 * bill code, the car registration, the status, and any advanced-search entries. It then disables
 * the buttons and starts bw. Bw_DoWork calls ListService, or AdvanceSearchService once
 * _dicAdvSearch is set. Bw_RunWorkerCompleted binds the result, updates the record count,
 * re-enables the buttons and commits any active transaction. Deleting begins a transaction that
 * only that completion handler commits, unless an error rolls it back first.
 */
using Global = Drarivan.C.Global;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Drarivan.C;
using Drarivan.C.Global;

namespace CarService.C
{
    public partial class uListService : uList
    {

        #region [Globol Variable]

        /// <summary>
        /// Filters returned by the advanced-search dialog. It is null until that dialog is first
        /// closed with OK. Nothing in this class clears it again, so every later search merges it
        /// in and goes through AdvanceSearchService.
        /// </summary>
        private Dictionary<string, Object> _dicAdvSearch;
        /// <summary>
        /// The advanced-search dialog, built on the first click and reused afterwards, so the
        /// uSearchService inside it keeps its state between openings.
        /// </summary>
        private frmLookup _frm = null;

        #endregion

        #region [Constructor]

        public uListService()
        {
            // InitializeComponent must run first. The BrowseCar position and size set below
            // override what it applies from resources, and SetCaption may then replace the Tag it
            // sets.
            InitializeComponent();

            //==แก้ไข button สี่เหลี่ยม
            this.BrowseCar.Location = new System.Drawing.Point(547, 17);
            this.BrowseCar.Size = new System.Drawing.Size(30, 30);
            this.SetCaption();
        }

        #endregion

        #region [Property]

        /// <summary>
        /// แถวของข้อมูลที่เลือก
        /// </summary>
        public DataRow drSelected
        {
            get
            {
                // DataSource holds whatever Bw_RunWorkerCompleted assigned from e.Result. The
                // property returns null when nothing is bound or no row is current.
                DataTable dtGrid = (DataTable)grid.DataSource;
                DataRow dr = null;
                if (dtGrid != null && grid.CurrentRow != null)
                {
                    // The row bound to the current grid row is returned, so sorting does not matter.
                    dr = ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
                }
                return dr;
            }
        }

        #endregion

        #region [Interfaces Function]

        /// <summary>
        /// The key always goes to OnKeyDown first. Only outside the Demo edition does Return,
        /// pressed while either filter text box has focus, start a search.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            this.OnKeyDown(e);
            if (Global.Config.Edition == Global.Config.eEdition.Demo)
            {
                return;
            }
            if (e.KeyData == Keys.Return)
            {
                if (txtBillCode.Focused || txtCarRegistation.Focused)
                    this.btnSearch.PerformClick();
            }
        }

        #endregion

        #region [Control Event]

        #region [EnableControl]

        /// <summary>
        /// Edit and Delete start enabled only when the grid has rows: Convert.ToBoolean turns a
        /// count of 0 into false and any other count into true. The IsEnabled argument is only
        /// passed on to the base class.
        /// </summary>
        private void EnableControl(bool IsEnabled)
        {
            btnEdit.Enabled = Convert.ToBoolean(grid.Rows.Count);
            btnDelete.Enabled = Convert.ToBoolean(grid.Rows.Count);
            if (grid.Rows.Count > 0)
            {
                Drarivan.C.Biz.Users user = Global.Config.ActiveUser;
                Global.UI.SetEnabled(btnEdit, user.HasPermission((int)App.Setting.ePermission.Bill_Edit_Service));

                if (Global.Config.Edition != Global.Config.eEdition.Demo)
                {
                    // The permission result replaces the row-count value only when a
                    // Bill_Delete_Service entry exists for the user. When IsExist is false, Delete
                    // stays enabled.
                    if (user.CheckPermission((int)App.Setting.ePermission.Bill_Delete_Service, null).IsExist)
                        btnDelete.Enabled = user.HasPermission((int)App.Setting.ePermission.Bill_Delete_Service);
                }
            }
            base.EnableControl(IsEnabled);
        
        }

        #endregion

        #region [Load]

        /// <summary>
        /// With the company's AutoSearch on, a search starts at once; that search disables the
        /// buttons and re-enables them when the worker finishes. Otherwise the buttons are set from
        /// the still-empty grid. base.DisableControl runs in both cases, right after.
        /// </summary>
        private void load()
        {
            if (App.oSystem.Company.AutoSearch)
            {
                btnSearch_Click(null, null);
            }
            else
            {
                EnableControl(true);
            }

            base.DisableControl();
        }

        #endregion [Load]

        #region [Grid]

        /// <summary>
        /// Double-clicking a row acts as OK when the list is opened as a lookup, and as Edit
        /// otherwise.
        /// </summary>
        private void Grid_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (this.FormType == Global.Config.eFormType.Lookup)
            {
                btnOK.PerformClick();
            }
            else
            {
                btnEdit.PerformClick();
            }
        }

        #endregion

        #region [BackgroundWorker]

        /// <summary>
        /// Runs on the UI thread after Bw_DoWork. With AutoGenerateColumns off, only the designer
        /// columns appear, filled by matching DataPropertyName. On an error the previous DataSource
        /// stays and only a warning is shown. The count and EnableControl run in both cases.
        /// </summary>
        private void Bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            grid.AutoGenerateColumns = false;
            if (e.Error == null)
                grid.DataSource = e.Result;
            else
                MessageBox.Show(e.Error.Message, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            lblRecords.Text = App.Language.Common.RecordCount(grid.Rows.Count);
            EnableControl(true);

            // เอาไว้เช็คว่า เปิด TransactionScope ตอนไหน
            if (App.DB.GetActiveTransaction() != null)
            {
                // An active transaction here is the one btnDelete_Click began and left open. It is
                // committed only now, after the refresh, and then NotifyOut is called with an
                // empty string.
                App.DB.CommitTransaction();
                App.network.line.NotifyOut("");
            }
        }

        /// <summary>
        /// The Add button is passed as sender so btnEdit_Click matches its text against btnAdd.Text
        /// and opens a new uService(0). btnAdd is hidden on Load.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            btnEdit_Click(sender, null);
        }

        /// <summary>
        /// The dictionary keys for the text boxes and the combo are the controls' Name values, as
        /// btnSearch_Click stored them. Convert.ToInt32 turns a null status into 0. Once advanced
        /// search is set, the whole merged dictionary goes to AdvanceSearchService instead.
        /// </summary>
        private void Bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Dictionary<string, Object> dic = (Dictionary<string, Object>)e.Argument;
            CarService.C.Biz.Bill.AR_Service oAR = new CarService.C.Biz.Bill.AR_Service(Global.Config.eDBType.Main);
            if (_dicAdvSearch == null)
                e.Result = oAR.ListService(dic["Checked"],
                        dic["DateStart"],
                        dic["DateEnd"],
                        dic[txtBillCode.Name],
                        dic[txtCarRegistation.Name],
                        Convert.ToInt32(dic[cboStatus.Name]),
                        null,
                        null);
            else
                e.Result = oAR.AdvanceSearchService(dic);
            oAR = null;
        }

        #endregion

        #region [Buttom Event]

        /// <summary>
        /// Clicks are ignored while the worker is busy. The end date is moved to the last second of
        /// its day: an end of 00:00 plus one day minus one second gives 23:59:59 the same day, so
        /// bills dated that day are included. Advanced-search keys must differ from the six basic
        /// keys, since Dictionary.Add throws on a duplicate.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (bw.IsBusy) return;
            Dictionary<string, Object> dic = new Dictionary<string, object>();
            dic.Add("Checked", uDate.Checked);
            dic.Add("DateStart", uDate.DateStart.Date);
            dic.Add("DateEnd", uDate.DateEnd.Date.AddDays(1).AddSeconds(-1));
            dic.Add(txtBillCode.Name, txtBillCode.Text);
            dic.Add(txtCarRegistation.Name, txtCarRegistation.Text);
            dic.Add(cboStatus.Name, cboStatus.SelectedValue);
            if (_dicAdvSearch != null)
            {
                foreach (var item in _dicAdvSearch)
                    dic.Add(item.Key, item.Value);
            }

            // The buttons stay disabled until Bw_RunWorkerCompleted calls EnableControl(true).
            EnableControl(false);
            bw.RunWorkerAsync(dic);
        }

        #endregion

        #region [btnEdit Click]

        /// <summary>
        /// A sender whose text equals btnAdd.Text opens a new bill. Any other sender opens the bill
        /// whose ID sits in the current row's cBillID cell, cast to int. The method returns early
        /// when there is no current row. On OK the list is searched again.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            frmLookup frmA001 = null;
            Button btn = (Button)sender;
            if (btn != null && btn.Text == btnAdd.Text)
            {
                frmA001 = new frmLookup(new uService(0));
            }
            else
            {
                if (grid.CurrentRow == null) { return; }
                DataGridViewRow row = grid.CurrentRow;

                if (row.Index >= 0)
                {
                    frmA001 = new frmLookup(new uService((int)row.Cells[cBillID.Name].Value));
                }
            }

            if (frmA001.ShowDialog() == DialogResult.OK)
            {
                btnSearch_Click(null, null);
            }
            frmA001 = null;
        }

        #endregion

        #region [uList Load]

        /// <summary>
        /// The date filter defaults to a checked range from the same day one year back through
        /// today. cboStatus is filled from the eBillStatus enum before load() runs. Any exception
        /// from these two steps is only written to the console.
        /// </summary>
        private void uListBillService_Load(object sender, EventArgs e)
        {
            btnAdd.Visible = false;
            txtBillCode.Focus();
            uDate.UsedCheckDate = true;
            DateTime date = System.DateTime.Now.Date;
            uDate.DateStart = date.Date.AddYears(-1);
            uDate.DateEnd = date.Date;
            uDate.Checked = true;
            try
            {
                Global.AppSetting.Combo.Load(cboStatus, typeof(Global.AppSetting.eBillStatus), true);

                load();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        #endregion

        #region [Search Product]

        /// <summary>
        /// Cancel clears the registration filter. OK with a selected car copies its CarRegistration
        /// into the text box without starting a search.
        /// </summary>
        private void BrowseCar_ButtonClick(object sender, EventArgs e)
        {
            frmLookup frm = new frmLookup(new uListCar(Global.Config.eFormType.Lookup));
            if (frm.ShowDialog() == DialogResult.Cancel)
            {
                txtCarRegistation.Text = "";
                return;
            }

            if (frm.drSelected == null) { return; }
            txtCarRegistation.Text = (string)frm.drSelected["CarRegistration"];
            frm = null;
        }

        #endregion

        #region [Delete]

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null) return;
            DataGridViewRow row = grid.CurrentRow;
            if (row.Index < 0) return;
            // ValidateData must pass before the transaction begins, so a declined or unregistered
            // delete never opens one.
            if (!ValidateData()) return;
            // This transaction stays open past this method. Bw_RunWorkerCompleted commits it after
            // the refresh that the end of this method starts. Only the catch below rolls it back.
            App.DB.BeginTransaction();
            try
            {
                DeleteBill(row, App.DB.GetActiveTransaction());
            }
            catch (Exception ex)
            {
                App.DB.RollbackTransaction();
                MessageBox.Show(ex.Message, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The refresh runs after both success and failure. On success, its completion handler
            // is what commits the delete.
            btnSearch_Click(null, null);
        }

        /// <summary>
        /// Asks Yes/No, showing the current row's bill code. Any answer but Yes returns false. An
        /// unregistered application throws, and the catch right here shows that message and returns
        /// false.
        /// </summary>
        private bool ValidateData()
        {
            DialogResult dr = MessageBox.Show(Message.Question.Delete(grid.CurrentRow.Cells[cBillCode.Index].Value.ToString()), Global.Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr != DialogResult.Yes) return false;
            try
            {
                if (!App.IsRegisted) throw new Exception(Message.Can.Not.Delete("").WithNotRegister);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// Every step uses Trans. The steps are: load the bill by ID, post a stock update, delete
        /// its receipts, then delete the master row. Any step that throws or returns false aborts
        /// the rest, and btnDelete_Click rolls back.
        /// </summary>
        private void DeleteBill(DataGridViewRow row, IDbTransaction Trans)
        {
            CarService.C.Biz.Bill.AR_Service oAR = new CarService.C.Biz.Bill.AR_Service(Global.Config.eDBType.Main);
            oAR.Load(Convert.ToInt32(row.Cells[cBillID.Index].Value), Trans);

            CarService.C.Biz.Bill.AR_Service.Master m = oAR.oMaster;

            // Stock Cancel อัพเดท
            CarService.C.Biz.StockManager stockmgr = new CarService.C.Biz.StockManager();
            Drarivan.C.Biz.StockManager.Bill stockbill = new Drarivan.C.Biz.StockManager.Bill(null);
            stockbill.BillID = m.BillID;
            stockbill.BillDate = m.BillDate;
            stockbill.Type = 2;
            stockbill.Status = 3;
            // Copy gives the stock update its own table of detail rows, separate from
            // oAR.dtDetail.
            stockbill.dtDetail = oAR.dtDetail.Copy();
            if (!stockmgr.UpdateStock(stockbill, Trans)) throw new Exception(Message.Can.Not.Delete(m.BillCode.ToString()).ToString());
            stockbill = null;
            stockmgr = null;

            // When feature 302 is in use, the text is only stored in App.network.line.msg, built
            // from the receipt bill code and the total price.
            if (App.oSystem.IsUse(302))
            {
                string strBillNo = App.Language.GetString("เลขที่") + " " + m.BillCodeReceipt;
                string strAmount = string.Format("{0} {1} {2}", App.Language.GetString("ยอดเงิน"), m.TotalPrice, App.Language.GetString("บาท"));
                App.network.line.msg = " " + App.Language.GetString("มีการลบใบซ่อม") + " " + strBillNo + " " + strAmount;
            }

            //==ลบใบรับชำระเงิน
            CarService.C.DataObject.Receipts oR = new CarService.C.DataObject.Receipts();
            // Receipts are found by BillID. Each found row is marked deleted, and Save(Trans) then
            // runs even when none were found.
            oR.drSearch["BillID"] = oAR.oMaster.BillID;
            oR.Load(oR.drSearch);
            if (oR.CurrentDataTable.Rows.Count > 0)
            {
                foreach (DataRow dr in oR.CurrentDataTable.Rows)
                {
                    dr.Delete();
                }
            }
            oR.Save(Trans);
            oR = null;

            m.CurrentDataRow.Delete();
            CarService.C.DataObject.CustomerInvoiceMasters oMaster = new CarService.C.DataObject.CustomerInvoiceMasters();
            // The master row's own table is reused rather than copied, so the Deleted state set
            // just above is what oMaster.Save receives.
            oMaster.CurrentDataTable = m.CurrentDataRow.Table;
            oMaster.CurrentDataTable.TableName = "CustomerInvoiceMasters";
            if (!oMaster.Save(Trans)) throw new Exception(Message.Can.Not.Delete(m.BillCode.ToString()).ToString());
            oMaster = null;

            oAR = null;
        }

        #endregion

        #region [Advance Search]

        /// <summary>
        /// Both the first-use path and the reuse path load the current basic filters into the
        /// dialog with RefreshUI. The reuse path reaches the uSearchService through
        /// _frm.ActiveControl. On OK its dicAdvSearch replaces _dicAdvSearch and a search runs.
        /// Cancel keeps the previous filters.
        /// </summary>
        private void btnAdvanceSearch_Click(object sender, EventArgs e)
        {
            if (_frm == null)
            {
                uSearchService uSearch = new uSearchService();
                uSearch.RefreshUI(uDate.Checked, uDate.DateStart, uDate.DateEnd, txtBillCode.Text, txtCarRegistation.Text, cboStatus.SelectedValue);
                _frm = new frmLookup(uSearch);
            }
            else
                ((uSearchService)_frm.ActiveControl).RefreshUI(uDate.Checked, uDate.DateStart, uDate.DateEnd, txtBillCode.Text, txtCarRegistation.Text, cboStatus.SelectedValue);

            if (_frm.ShowDialog() == DialogResult.OK)
            {
                _dicAdvSearch = ((uSearchService)_frm.ActiveControl).dicAdvSearch;
                this.btnSearch_Click(sender, null);
            }
        }

        private void btnAdvanceSearch_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip is only set once an advanced search has been confirmed.
            if (_dicAdvSearch != null)
                Global.UI.SetToolTip(sender, GetAdvanceSearchDescription());
        }

        /// <summary>
        /// Returns two lines joined by a newline: the receipt line first, then the tax invoice
        /// line. A key containing "CodeReceipt" fills the first line and one containing
        /// "ReceiptCode" fills the second; if several keys match, the last one wins. With no match
        /// the result is just "\n". Values are cast to string.
        /// </summary>
        private string GetAdvanceSearchDescription()
        {
            string strCodeReceipt = "";
            string strReceiptCode = "";
            var la = App.Language;

            foreach (var item in _dicAdvSearch)
            {
                if (item.Key.Contains("CodeReceipt"))
                    strCodeReceipt = la.DB.GetString("ใบเสร็จ : ") + (string)item.Value;
                else if (item.Key.Contains("ReceiptCode"))
                    strReceiptCode = la.GetString("ใบกำกับภาษี : ") + (string)item.Value;
            }

            return strCodeReceipt + "\n" + strReceiptCode;
        }

        #endregion

        #region [Copy]

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            // Copies the current cell, which grid_CellMouseClick has already moved to the
            // right-clicked cell.
            Clipboard.SetText(grid.CurrentCell.Value.ToString());
        }

        private void grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header cells have index -1, so only a right-click on a data cell makes it current.
            // That cell's value plus " (copy)" becomes the menu text, and the menu opens at the
            // cell's top-left corner.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                grid.CurrentCell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                mnuCopy.Text = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() + " (copy)";
                System.Drawing.Rectangle r = grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                cx.Show(sender as Control, new System.Drawing.Point(r.X, r.Y));
            }
        }
        #endregion [Copy]

        #endregion

        #region [Language]

        private void SetCaption()
        {
            // With the language set to EN, the Tag from InitializeComponent is kept. Any other
            // language replaces it with "Service List".
            if (Global.Config.Language == Global.Config.eLanguage.EN)
                return;
            this.Tag = "Service List";
        }

        #endregion
    }
}
