/*
 * Edit control for one stock-adjustment bill. A BackgroundWorker loads the bill by the ID kept in
 * txtBillCode.Tag, and its completion handler fills the header fields and binds the detail table
 * to uGrid. While the user edits, the grid's SumRemainQuantity event keeps the row count and the
 * Save button's enabled state current. Saving validates, writes inside a transaction, prints if
 * chosen, then calls btnCancel_Click, which commits the transaction, sends the queued notification
 * and reloads the form through the worker. The form shares the _bill object across all of these
 * steps, so m is only usable once the worker has finished.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CarService.C.Biz.Bill;
using CarService.C.DataObject;
using Drarivan.C.Global;

namespace CarService.C
{
    /// <summary>
    /// ปรับปรุงสต๊อก
    /// </summary>
    public partial class uAdjustStock : Drarivan.C.uEdit
    {

        #region Variable

        /// <summary>
        /// Created anew on each background load, and replaced every time the form is reloaded.
        /// </summary>
        private AdjustStock _bill;
        /// <summary>
        /// Shortcut to the bill's master record. It reads through _bill, so it must not be used
        /// before bw_DoWork has run.
        /// </summary>
        private AdjustStock.Master m
        {
            get { return _bill.oMaster; }
        }

        #endregion Variable

        #region Public Method

        /// <summary>
        /// Returns the English text for the one known duplicate-code question when the language is
        /// not Thai. Any other string is returned unchanged.
        /// </summary>
        private static string GetString(string ThaiString)
        {
            if (Config.Language != Drarivan.C.Global.Config.eLanguage.Thai)
            {
                switch (ThaiString)
                {
                    case "เลขที่ใบปรับปรุงสต๊อกนี้ มีการบันทึกไปแล้ว ต้องการเลขที่อัตโนมัติใหม่ ?":                                        
                        ThaiString = "AdjustStock bill code is duplicated. you want to new generate?";
                        break;
                }
            }
            return ThaiString;
        }

        #endregion Public Method

        #region Method
        /// <summary>
        /// BillID 0 opens a new bill, and any other value opens an existing bill for editing.
        /// </summary>
        public uAdjustStock(int BillID = 0)
        {
            InitializeComponent();

            ((Drarivan.C.uGridBill)uGrid).SumTotalAndQuantityEvent += new Drarivan.C.uGridBill.SumTotalAndQuantity(uGrid.Base_SumTotalAndQuantity);
            // Wires up the handler that recounts rows and toggles Save whenever the grid
            // recalculates.
            uGrid.SumRemainQuantityEvent += new Drarivan.C.uGridBill.SumTotalAndQuantity(SumRemainQuantity);

            // Kept in the Tag so every reload, including the one after a save, loads the same ID
            // again.
            this.txtBillCode.Tag = BillID;
            SetCaption();
        }

        private void SetCaption()
        {
            if (Config.Language != Config.eLanguage.Thai)
                this.Tag = "AdjustStock";

        }

        public uAdjustStock() : this(0) { }

        /// <summary>
        /// Hotkeys only work in the Evaluation edition. F10 saves, F1 and F2 go to the grid, and
        /// Escape cancels.
        /// </summary>
        public void Keydown(System.Windows.Forms.KeyEventArgs e)
        {
            if (Config.Edition == Config.eEdition.Evaluation)
            {
                if (e.KeyData == Keys.F10 && this.btnSave.Enabled)
                    this.btnSave_Click(btnSave, null);
                else if (e.KeyData == Keys.F1 || e.KeyData == Keys.F2)
                    uGrid.Keydown(e);
                else if (e.KeyData == Keys.Escape)
                {
                    // For an unsaved bill, the user must confirm before Escape discards the entry.
                    // A saved bill is closed without asking.
                    if (m.BillID == 0)
                    {
                        if (MessageBox.Show(Message.Question.Cancel("การทำรายการเดิม"), Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            this.btnCancel_Click(null, null);
                    }
                    else
                        this.btnCancel_Click(null, null);
                }

            }
        }

        /// <summary>
        /// The two amounts from the grid are not used. The method only counts rows and decides
        /// whether Save is enabled.
        /// </summary>
        private void SumRemainQuantity(decimal total, decimal AdjustQty)
        {
            int count = 0;
            if (_bill.dtDetail != null)
                count = ((DataTable)(uGrid.DataSource)).DefaultView.Count;

            lblItems.Text = App.Language.Common.RecordCount(count);

            DataTable dt = (DataTable)uGrid.DataSource;

            Drarivan.C.Global.utFormat.RemoveNullRow(dt, "ProductCode", true);

            // Save is enabled only if at least one row has a non-zero ProductID. For example, if
            // the only row left has ProductID 0, Select returns no rows, CopyToDataTable throws,
            // and the catch disables Save.
            if (dt.Rows.Count > 0)
            {
                try
                {
                    dt = dt.Select("ProductID<>0").CopyToDataTable();
                    if (dt.DefaultView.Count > 0)
                        btnSave.Enabled = true;
                    else
                        btnSave.Enabled = false;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    btnSave.Enabled = false;
                }
            }
            else
                btnSave.Enabled = false;
        }


        /// <summary>
        /// Runs off the UI thread and only builds and loads the bill object. All control updates
        /// wait until RunWorkerCompleted.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            _bill = new AdjustStock();
            _bill.Load((int)txtBillCode.Tag, null);
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A non-zero BillID after loading means an existing bill, so its stored values are
            // shown. Otherwise the form is reset and given a fresh automatic code.
            if (m.BillID != 0)
                LoadData();
            else
                ClearData();

            if (Config.Edition == Config.eEdition.Evaluation)
            {
                Drarivan.C.Global.UI.SetKeyText(this.btnSave, Drarivan.C.Utility.UI.eHotKey.Save);
                Drarivan.C.Global.UI.SetKeyText(this.btnCancel, Drarivan.C.Utility.UI.eHotKey.Cancel);
            }

            ((Drarivan.C.uGridBill)uGrid).AutoGenerateColumns = false;
            // Binds the grid to the same table that _bill saves, so grid edits go straight into
            // the bill.
            uGrid.DataSource = _bill.dtDetail;
            ((Drarivan.C.uGridBill)uGrid).CalculateSumDetail();

            chkPrint.Checked = App.oSystem.Document(App.Setting.eDocument.AdjustStock).PrintDefault;

            // Marks the freshly loaded rows as Unchanged, so NotifyEdit can later detect only the
            // user's own edits.
            _bill.dtDetail.AcceptChanges();
            this.groupBox1.Visible = false;
        }

        private void LoadData()
        {
            txtBillCode.Text = m.BillCode;
            dtpBillDate.Value = m.BillDate;
            txtRemark.Text = m.Remark;
        }

        private void ClearData()
        {
            txtBillCode.Text = App.oSystem.Document(App.Setting.eDocument.AdjustStock).GetAutoCode ();
            dtpBillDate.Value = DateTime.Now;
            this.txtEmployeeCode.Tag = "";
            this.txtEmployeeCode.Text = "";
            this.txtEmployeeName.Text = "";
            this.txtRemark.Text = "";
            this.chkPrint.Tag = null;
        }

        #endregion Method

        /// <summary>
        /// Starts the background load. The IsBusy check stops a second run from starting while a
        /// load is still in progress.
        /// </summary>
        private void uAdjustStock_Load(object sender, EventArgs e)
        {
            try
            {
                if (bw.IsBusy == false)
                    bw.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Validation and saving are skipped when sender is null, or when the button shows the text
        /// App.Language.Common returns for that key. In those cases only the print and reload steps
        /// run.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if (btn != null && btn.Text != App.Language.Common.GetString("พิมพ์"))
            {
                if (!ValidateData())
                    return;

                // The transaction stays open after a successful save. It is committed later by
                // btnCancel_Click, which the finally block below calls after printing.
                App.DB.BeginTransaction ();
                try
                {
                    SaveData(App.DB.GetActiveTransaction ());
                    MessageBox.Show(Message.Save.Complete, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    base.ParentForm.DialogResult = DialogResult.OK;
                }
                catch (Exception exp)
                {
                    App.DB.RollbackTransaction ();

                    AdjustStock.Master o = _bill.oMaster;
                    // An ID above the last stored ID means the failed save gave the master an ID
                    // that never reached the database. Clearing it back to 0 makes the next
                    // attempt insert a new bill.
                    if (o.BillID > o.GetLastID (null))
                    {
                        _bill.oMaster.CurrentDataTable.Clear();
                        _bill.oMaster.CurrentDataTable.AcceptChanges();
                        _bill.oMaster.BillID = 0;
                    }

                    MessageBox.Show(Message.Save.Error.BecauseOf(exp.Message), Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            try
            {
                if (this.chkPrint.Checked)
                    Print();
            }
            finally
            {
                btnCancel_Click(null, null);
            }

        }

        /// <summary>
        /// Copies the header fields into the master. BillStatusID is always set to 1.
        /// </summary>
        private void SaveData(System.Data.IDbTransaction Trans)
        {
            AdjustStock.Master o = _bill.oMaster;

            o.BillCode = txtBillCode.Text;
            o.BillDate = dtpBillDate.Value;
            o.BillStatusID = 1;
            o.Remark = txtRemark.Text;
            // Notify 
            if (App.oSystem.IsUse (303))
            {
                string NotifyMessage = "";
                string NotifyBillCode = App.Language.GetString ("เลขที่") + " " + o.BillCode;
                // A bill with ID 0 is new. An existing bill is only announced if a grid row has
                // changed.
                if (o.BillID == 0)
                {
                    NotifyMessage = App.Language.GetString ("เปิดใบปรับปรุงสต๊อกใหม่");
                }
                else
                {
                    if (NotifyEdit())
                        NotifyMessage = App.Language.GetString ("แก้ไขใบปรับปรุงสต๊อก");
                }

                if (NotifyMessage != "")
                {
                    // Appends to the shared message text. btnCancel_Click sends it through
                    // NotifyOut after the commit.
                    App.network.line.msg += NotifyMessage + " " + NotifyBillCode;
                }
            }

            _bill.Save(Trans);

        }

        /// <summary>
        /// Returns true if any row is added, modified or deleted. This depends on AcceptChanges
        /// having been called after the load.
        /// </summary>
        private bool NotifyEdit()
        {
            foreach (DataRow dr in ((DataTable)uGrid.DataSource).Rows)
            {
                if (dr.RowState != DataRowState.Unchanged)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false, after showing a message, on a record limit, a zero quantity or a refused
        /// code change.
        /// </summary>
        private bool ValidateData()
        {
            if (!App.LimitRecord (App.Setting.eDocument.AdjustStock))
                return false;

            try
            {

                DataTable dt = ((DataTable)uGrid.DataSource);
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // Rows without a ProductID are ignored. Quantity goes through
                        // Convert.ToInt32, so 0.4 rounds to 0 and is rejected just like 0.
                        if (dr["ProductID"] != DBNull.Value)
                            if (Convert.ToInt32(dr["ProductID"]) != 0 && Convert.ToInt32(dr["Quantity"]) == 0)
                            {
                                throw new Exception(Message_Quantity);
                            }
                    }
                }

                Adjust_Stocks oDoc = new Adjust_Stocks();
                AdjustStock.Master o = _bill.oMaster;
                oDoc.drSearch["BillCode"] = txtBillCode.Text;
                oDoc.Load(oDoc.drSearch, null);
                if (oDoc.CurrentDataTable.Rows.Count > 0)
                {
                    // The same code on this same bill is fine. On a different bill, the user is
                    // asked to accept a new automatic code, or the save is cancelled.
                    if (oDoc.BillID != o.BillID)
                    {
                        if (MessageBox.Show(GetString("เลขที่ใบปรับปรุงสต๊อกนี้ มีการบันทึกไปแล้ว ต้องการเลขที่อัตโนมัติใหม่ ?"), Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            return false;

                        txtBillCode.Text = App.oSystem.Document(App.Setting.eDocument.AdjustStock).GetAutoCode();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }


        private string Message_Quantity
        {
            get
            {
                string message = "ไม่สามารถเลือกจำนวนเป็น 0 ได้";
                if (Config.Language != Config.eLanguage.Thai)
                    message = "The quantity can't be set to 0.";
                return message;
            }
        }

        /// <summary>
        /// Prints from _bill.ReportSource using the bill file name for the AdjustStock document.
        /// </summary>
        private void Print(int BillID = 0)
        {
            App.Setting.eDocument Document = App.Setting.eDocument.AdjustStock;
            Biz.SystemSetting.System_Document o = App.oSystem.Document(Document);

            PrintObject.Bill po = new PrintObject.Bill(App.BillFileName(Document, false), _bill.ReportSource);
            po.Print();
            po = null;
        }

        #region " Event Control "

        protected override void btnCancel_Click(object sender, EventArgs e)
        {
            // Inside a frmLookup host, cancelling just closes that form. Otherwise any pending
            // transaction is committed, the notification is sent, and the form reloads.
            if (this.ParentForm != null && ParentForm.Name == "frmLookup")
                this.ParentForm.Close();
            else
            {
                if (App.DB.GetActiveTransaction () != null)
                {
                    App.DB.CommitTransaction ();

                    App.network.line.NotifyOut ("");
                }

                uAdjustStock_Load(null, null);
            }
        }

        private void dtpBillDate_ValueChanged(object sender, EventArgs e)
        {
            // Passes only the date part to the grid, dropping the time of day.
            uGrid.BillDate = this.dtpBillDate.Value.Date;
        }

        #endregion
    }
}
