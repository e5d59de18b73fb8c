/*
 * Lists invoices in a grid, runs searches on a background worker, and opens, edits or deletes the
 * selected invoice. BtnSearch_Click packs the filter controls into a dictionary, adds any stored
 * advanced-search entries, disables the controls and starts the worker. Bw_DoWork calls List or
 * AdvanceSearch depending on whether _dicAdvSearch is set, and Bw_RunWorkerCompleted binds the
 * result, updates the record count and re-enables the controls. Deleting opens a database
 * transaction in btnDelete_Click and does not commit it there: the refresh search that follows
 * commits it in Bw_RunWorkerCompleted once the list is reloaded.
 */
using Global = Drarivan.C.Global;
using System;
using System.Windows.Forms;
using Drarivan.C;
using Drarivan.C.Global;
using System.ComponentModel;
using System.Data;
using Drarivan.C.Biz;
using System.Collections.Generic;
using CarService.C.DataObject;
using CarService.C.Biz.Bill;

namespace CarService.C
{
    public partial class uListInvoice : Drarivan.C.uList  
    {
        /// <summary>
        /// Holds the original lblRecords text, read on the first completed search and then used as
        /// a format string for the row count. For example, a label text of "Found {0}" with 12 rows
        /// becomes "Found 12", and later searches still format from "Found {0}" rather than from
        /// the overwritten text.
        /// </summary>
        private string _recordsFormat;
      
        public uListInvoice()
        {
            InitializeComponent();
            // Set after InitializeComponent, so this location and size replace whatever the
            // resources applied to the browse button.
            this.BrowseCustomer.Location = new System.Drawing.Point(610, 17);
            this.BrowseCustomer.Size = new System.Drawing.Size(30, 30);
        }

        /// <summary>
        /// Outside the Thai language setting, replaces the Tag caption with an English one;
        /// otherwise the designer's Tag stays.
        /// </summary>
        private void SetCaption()
        {
            if(Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.THAI)
                this.Tag = "Invoice List";
        }

        public DataRow drSelected
        {
            get { return GetDatarowSelected; }
        }

        /// <summary>
        /// The key is always forwarded to OnKeyDown first. Outside the PROMOTION edition, Enter in
        /// either search text box also runs the search.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
                OnKeyDown(e);
            if (Drarivan.C.Global.Config.Edition != Drarivan.C.Global.Config.eEdition.PROMOTION)
            {
                if (e.KeyData == Keys.Return)
                {
                    if (txtBillCode.Focused || txtCustomerName.Focused)
                        this.btnSearch.PerformClick();
                }
            }
        }

        private void EnableControl(bool IsEnabled)
        {
            // Convert.ToBoolean of a row count is true for any non-zero count, so both buttons
            // start disabled on an empty grid.
            this.btnEdit.Enabled = Convert.ToBoolean(grid.Rows.Count);
            this.btnDelete.Enabled = Convert.ToBoolean(grid.Rows.Count);

            if (grid.Rows.Count > 0)
            {
                Drarivan.C.Biz.Users user = Drarivan.C.Global.Config.ActiveUser;
                Drarivan.C.Global.UI.SetEnabled(btnEdit, user.HasPermission((int)Global.AppSetting.ePermission.Invoice));
                // Delete is decided by the InvoiceDelete permission only if the user has an entry
                // for it; without one, btnDelete keeps the row-count result. The IsEnabled
                // argument only reaches the base class.
                if (Drarivan.C.Global.Config.Edition != Drarivan.C.Global.Config.eEdition.PROMOTION)
                {
                    if (user.CheckPermission((int)Global.AppSetting.ePermission.InvoiceDelete).IsExist)
                        btnDelete.Enabled = user.HasPermission((int)Global.AppSetting.ePermission.InvoiceDelete);
                }
            }
            base.EnableControl(IsEnabled);
        }

        private void load()
        {
            // With auto-search on, the worker's completion handler calls EnableControl later;
            // DisableControl below runs as soon as the worker has started.
            if (App.oSystem.Company.AutoSearch)
                BtnSearch_Click(null, null);
            else
                EnableControl(true);

            this.DisableControl();
        }

        private void Grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // In popup mode a double-click confirms the row as the selection; otherwise it opens
            // the row in the editor.
            if (this.FormType == Drarivan.C.Global.Config.eFormType.POPUP)
                btnOK.PerformClick();
            else
                btnEdit.PerformClick();
        }

        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Turned off so only the designer columns, bound by DataPropertyName, are shown. On
            // error the grid keeps its previous data source.
            grid.AutoGenerateColumns = false;
            if (e.Error == null)
                grid.DataSource = e.Result;
            else
                MessageBox.Show(e.Error.Message, Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            if (_recordsFormat == null) _recordsFormat = lblRecords.Text;
            lblRecords.Text = string.Format(_recordsFormat, grid.Rows.Count);
            EnableControl(true);

            if (this.FormType == Drarivan.C.Global.Config.eFormType.POPUP)
            {
                if (btnEdit.Enabled)
                    grid.Focus();
            }

            // A transaction still open here comes from btnDelete_Click; it is committed only after
            // the refreshed list arrives, and the notification goes out after the commit.
            if (App.DB.GetActiveTransaction() != null)
            {
                App.DB.CommitTransaction();
                App.network.line.NotifyOut("");
            }
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // The sender is passed through so BtnEdit_Click can match its text to btnAdd and open
            // a new invoice instead of the selected one.
            BtnEdit_Click(sender, null);
        }

        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Keys are the control names added in BtnSearch_Click. A null status value becomes 0
            // through Convert.ToInt32.
            Dictionary<string, object> p = (Dictionary<string, object>)e.Argument;

            AR_Invoice ao = new AR_Invoice();
            if (_dicAdvSearch == null)
                e.Result = ao.List(p["Checked"], p["DateStart"], p["DateEnd"], p[txtBillCode.Name], p[txtCustomerName.Name], Convert.ToInt32(p[cboStatus.Name]));
            else
                e.Result = ao.AdvanceSearch(p);

            ao = null;
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // A click while a search is still running is dropped rather than queued.
            if (bw.IsBusy) return;

            Dictionary<string, object> p = new Dictionary<string, object>();
            p.Add("Checked", uDate.Checked);
            p.Add("DateStart", uDate.DateStart.Date);
            // Stretches the end date to the last second of that day, so an end day D becomes D at
            // 23:59:59 and bills from that whole day are included.
            p.Add("DateEnd", uDate.DateEnd.Date.AddDays(1).AddSeconds(-1));
            p.Add(txtBillCode.Name, txtBillCode.Text);
            p.Add(txtCustomerName.Name, txtCustomerName.Text);
            p.Add(cboStatus.Name, cboStatus.SelectedValue);

            if (_dicAdvSearch != null)
            {
                // Dictionary.Add throws on a duplicate key, so advanced-search keys must differ
                // from the six added above.
                foreach (KeyValuePair<string, object> myPair in _dicAdvSearch)
                    p.Add(myPair.Key, myPair.Value);
            }

            EnableControl(false);
            bw.RunWorkerAsync(p);
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            Form frm = null;
            Button btnSender = (Button)sender;
            // A null sender skips this branch and uses the current row. The grid's BillID cell is
            // cast to int and passed to uInvoice.
            if (btnSender != null && btnSender.Text == this.btnAdd.Text)
                frm = new frmLookup(new uInvoice(0));
            else
            {
                if (grid.CurrentRow == null)
                    return;

                DataGridViewRow CurrentRowSelected = grid.CurrentRow;
                if (CurrentRowSelected.Index >= 0)
                    frm = new frmLookup(new uInvoice((int)CurrentRowSelected.Cells[cBillID.Name].Value));
            }

            // Only an OK result from the editor reloads the list.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                BtnSearch_Click(null, null);

            frm = null;
        }

        private void UListInvoice_Load(object sender, EventArgs e)
        {
            this.btnAdd.Visible = false;
            txtBillCode.Focus();

            // The default filter covers the past year up to today, with the date range switched
            // on.
            uDate.UsedCheckDate = true;
            DateTime ToDay = System.DateTime.Now.Date;
            uDate.DateStart = ToDay.Date.AddYears(-1);
            uDate.DateEnd = ToDay.Date;
            uDate.Checked = true;
            try
            {
                Drarivan.C.Global.AppSetting.Combo.Load(cboStatus, typeof(Drarivan.C.Global.AppSetting.eBillStatus), true);
                load();
            }
            catch (Exception ex)
            {
                // Failures while loading the status combo or running the first search are written
                // only to the console, and the control stays open.
                Console.WriteLine(ex.Message);
            }
        }

        private void BrowseCustomer_ButtonClick(object sender, EventArgs e)
        {
            frmLookup frm = new frmLookup(new uListCustomer(Drarivan.C.Global.Config.eFormType.POPUP));
            // Cancel also clears any customer name typed earlier, which removes that filter from
            // the next search.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                txtCustomerName.Text = "";
                return;
            }

            if (frm.drSelected != null)
            {
                txtCustomerName.Text = (string)frm.drSelected["CustomerName"];
                frm = null;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null)
                return;

            DataGridViewRow row = grid.CurrentRow;
            if (row.Index < 0)
                return;

            // Confirmation and the registration check happen before any transaction is opened.
            if (!ValidateData(row))
                return;

            App.DB.BeginTransaction();
            try
            {
                // Every step of DeleteBill is passed this transaction; any exception it throws
                // rolls back everything done so far.
                DeleteBill(row, App.DB.GetActiveTransaction());
            }
            catch (Exception ex)
            {
                App.DB.RollbackTransaction();
                MessageBox.Show(ex.Message, Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Runs whether the delete succeeded or failed; its completion handler commits a
            // transaction that is still active.
            BtnSearch_Click(null, null);
        }
      
        /// <summary>
        /// Steps run in order inside the caller's transaction: load the invoice, reverse its stock
        /// using a copy of the detail table, delete the linked receipts, build the notification
        /// text, then delete the invoice master.
        /// </summary>
        private void DeleteBill(DataGridViewRow row, System.Data.IDbTransaction Trans)
        {
            AR_Invoice ao = new AR_Invoice();
            ao.Load((int)row.Cells[cBillID.Index].Value, Trans);
            CarService.C.Biz.Bill.AR_Invoice.Master v = ao.oMaster;

            #region remove stock 
            CarService.C.Biz.StockManager oStock = new CarService.C.Biz.StockManager();
            Drarivan.C.Biz.StockManager.Bill bill = new Drarivan.C.Biz.StockManager.Bill(null);

            bill.BillID = v.BillID;
            bill.BillDate = v.BillDate;
            bill.Type = 2;
            bill.Status = 3;
            bill.dtDetail = ao.dtDetail.Copy();
            oStock.UpdateStock(bill, Trans);

            bill = null;
            oStock = null;

            #endregion 
            Receipts o = new Receipts();
            // Receipts are looked up by BillID; each matching row is marked deleted and Save
            // writes the deletions within the transaction.
            o.drSearch["BillID"] = ao.oMaster.BillID;
            o.Load(o.drSearch, null);
            if (o.CurrentDataTable.Rows.Count > 0)
            {
                foreach (DataRow dr in o.CurrentDataTable.Rows)
                {
                    dr.Delete();
                }
            }
            o.Save(Trans);
            o=null;


            // The message is stored here and sent by NotifyOut after the commit in
            // Bw_RunWorkerCompleted.
            if (App.oSystem.IsUse((int)App.Setting.eNotify.Sale))
            {

                string billNo = App.Language.GetString("เลขที่") + " " + v.BillCodeReceipt;
                string amount = string.Format("{0} {1} {2}", App.Language.GetString("ยอดเงิน"), v.TotalPrice, App.Language.GetString("บาท"));
                App.network.line.msg = " " + App.Language.GetString("มีการลบใบขาย") + " " + billNo + " " + amount;
            }

            v.CurrentDataRow.Delete();
            // A failed save becomes an exception so btnDelete_Click rolls back the stock and
            // receipt changes.
            if (!v.Save(Trans))
                throw new Exception(Message.Can.Not.Delete(v.BillCode.ToString()).ToString());

            ao = null ;
        }

        private bool ValidateData(DataGridViewRow row)
        {
            if ( MessageBox.Show(Message.Question.Delete(row.Cells[cBillCode.Index].Value.ToString()), Drarivan.C.Global.Config.MessageBoxTitle, 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                return false;

              // The exception is thrown only to send the not-registered message through the same
              // warning display.
              try
            {
                if (!App.IsRegisted)
                    throw new Exception(Message.Can.Not.Delete("").WithNotRegister);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        private void btnAdvanceSearch_Click(object sender, EventArgs e)
        {
            // The advanced search dialog is created once and reused; each time it is shown it is
            // refreshed with the current basic filters.
            if (_frm == null)
            {
                uSearchInvoice uc = new uSearchInvoice();
                uc.RefreshUI(uDate.Checked, uDate.DateStart, uDate.DateEnd, txtBillCode.Text, txtCustomerName.Text, cboStatus.SelectedValue);
                _frm = new frmLookup(uc);
            }
            else
                ((uSearchInvoice)_frm.ActiveControl).RefreshUI(uDate.Checked, uDate.DateStart, uDate.DateEnd, txtBillCode.Text, txtCustomerName.Text, cboStatus.SelectedValue);

            if (_frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Once stored, nothing in this class sets _dicAdvSearch back to null, so every
                // later search goes through AdvanceSearch. Cancel keeps the previous criteria.
                _dicAdvSearch = ((uSearchInvoice)_frm.ActiveControl).dicAdvSearch;
                BtnSearch_Click(sender, null);
            }
        }

        private void btnAdvanceSearch_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip is only set once advanced criteria exist.
            if (_dicAdvSearch != null)
                Drarivan.C.Global.UI.SetToolTip(sender, GetAdvanceSearchDescription());
        }

        private string GetAdvanceSearchDescription()
        {
            string name1 = "";
            string name2 = "";
            langauge lang = App.Language;

            foreach (KeyValuePair<string, object> myPair in _dicAdvSearch)
            {
                // "CodeReceipt" is checked first, so a key such as BillCodeReceipt fills the first
                // line. If several keys match, the last one wins. Values are cast to string.
                if (myPair.Key.Contains("CodeReceipt"))
                    name1 = lang.GetString("ใบเสร็จ : ") + (string)myPair.Value;
                else if (myPair.Key.Contains("ReceiptCode"))
                    name2 = lang.GetString("ใบกำกับภาษี : ") + (string)myPair.Value;
            }
            return name1 + "\n" + name2;
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            // The current cell is the one grid_CellMouseClick selected on right-click before
            // showing the menu.
            string text = grid.CurrentCell.Value.ToString();
            if (!string.IsNullOrEmpty(text))
                Clipboard.SetText(text);
        }

        private void grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ContextMenuStrip pop = cx;

            // Header clicks carry index -1 and are skipped. The menu opens at the clicked cell's
            // top-left corner, in grid coordinates.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                //一定要有的,不然会取到前一次选择的内存范围。在用户执行复制时会出现问题
                grid.CurrentCell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                //替换
                mnuCopy.Text = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() + " (copy)";

                //弹出
                System.Drawing.Rectangle pos_currentCell = grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                pop.Show(sender as Control, new System.Drawing.Point(pos_currentCell.X, pos_currentCell.Y));
            }
        }


    }
}
