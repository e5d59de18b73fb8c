/*
 * Lists customers in a read-only grid and lets the user search, add, edit and delete them. A
 * search, started by the search button or by Enter in a filter box, builds a dictionary of the
 * filter texts keyed by each text box's Name and adds any advanced-search criteria. Bw_DoWork then
 * runs either a plain list query or an advanced search on a background thread.
 * Bw_RunWorkerCompleted binds the resulting table, hides the default customer in List mode and
 * updates the record count. Adding, editing or deleting a customer ends by running the search
 * again, so the grid shows the saved state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Drarivan.C;
using Drarivan.C.DataObject;
using Drarivan.C.Global;
using CarService.C.Biz;
using CarService.C.DataObject;

namespace CarService.C
{
    public partial class uListCustomer : Drarivan.C.uList
    {
        public uListCustomer()
            : this(Config.eFormType.List)
        {
        }

        /// <summary>
        /// Caches the advanced-search dialog: it is built on first use and reused afterwards, so
        /// the criteria entered earlier are still there when it is reopened.
        /// </summary>
        frmLookup _frm = null;
        /// <summary>
        /// Advanced-search criteria from the dialog. While this is non-null, every search adds
        /// these pairs and the worker calls AdvanceSearchCustomer instead of List.
        /// </summary>
        Dictionary<string, object> _dicAdvSearch;
        private KeyEventArgs _e;
        private string _recordsFormat;
        public uListCustomer(Config.eFormType FormType)
            : base(FormType)
        {
            InitializeComponent();
            this.SetCaption();

        }

        private void SetCaption()
        {
            //----ตรง Caption ใช้ Eng กันไว้ก่อน แล้วค่อย Translate---- เพราะ App.Language.Dic ยังไม่ถูก Load
            if (Config.Language != Config.eLanguage.th_TH) this.Tag = "List Customer";
        }

        /// <summary>
        /// Row currently selected in the grid, as the base list reports it; callers in Select mode
        /// read it after OK.
        /// </summary>
        public System.Data.DataRow drSelected
        {
            get { return base.GetDatarowSelected; }
        }

        /// <summary>
        /// Enter in any of the three filter boxes clicks the search button, except in the
        /// SuperMarket edition.
        /// </summary>
        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            _e = e;
            if (Config.Edition != Config.eEdition.SuperMarket)
                if (e.KeyData == Keys.Enter)
                    if (this.txtCustomerCode.Focused || this.txtCustomerName.Focused || this.txtCardID.Focused)
                        this.btnSearch.PerformClick();
        }

        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Lets outside code pass a key event to this control's own OnKeyDown handling.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        /// <summary>
        /// Edit is enabled only when the grid has rows, because Convert.ToBoolean on an int is true
        /// for any nonzero value: 0 rows gives false and 5 rows gives true.
        /// </summary>
        void EnableControl(Boolean IsEnabled)
        {
            btnEdit.Enabled = Convert.ToBoolean(grid.Rows.Count);
            base.EnableControl(IsEnabled);
        }

        /// <summary>
        /// With AutoSearch set, the first search starts here, and its completion handler calls
        /// EnableControl(true) later. DisableControl runs after either branch.
        /// </summary>
        private void load()
        {
            if (App.oSystem.Company.AutoSearch)
                this.BtnSearch_Click(null, null);
            else EnableControl(true);

            DisableControl();
        }

        void DisableControl()
        {
            base.DisableControl();
        }






        /// <summary>
        /// Clicks are ignored while the worker is busy, since starting it again would throw. The
        /// keys are the text boxes' Names, which the worker uses to read the values back.
        /// Dictionary.Add throws if an advanced-search key equals one of these names.
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            if (this.bw.IsBusy) return;
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add(txtCustomerCode.Name, txtCustomerCode.Text);
            dic.Add(txtCustomerName.Name, txtCustomerName.Text);
            dic.Add(txtCardID.Name, txtCardID.Text);

            if (_dicAdvSearch != null)
            {
                foreach (KeyValuePair<string, object> kpv in _dicAdvSearch)
                    dic.Add(kpv.Key, kpv.Value);
            }

            // Controls stay disabled until Bw_RunWorkerCompleted, which re-enables them on both
            // the error and the success path.
            EnableControl(false);
            this.bw.RunWorkerAsync(dic);
        }

        /// <summary>
        /// Runs on the worker thread and reads the filters only from the dictionary it was given,
        /// not from the text boxes. Afterwards it commits any transaction still open on App.DB.
        /// </summary>
        private void Bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Customer biz = new Customer();
            Dictionary<string, object> dic = (Dictionary<string, object>)e.Argument;

            // The plain query gets the three filter values in order; the remaining parameters are
            // null and false.
            if (_dicAdvSearch == null)
                e.Result = biz.List(dic[txtCustomerCode.Name], dic[txtCustomerName.Name], dic[txtCardID.Name], null, null, null, false);
            else
                e.Result = biz.AdvanceSearchCustomer(dic);

            if (App.DB.GetActiveTransaction() != null)
                App.DB.CommitTransaction();
            biz = null;
        }

        /// <summary>
        /// Handles both Add and Edit. It tells them apart by comparing the sender button's text
        /// with btnAdd's text. Add opens the editor with customer id 0, and Edit opens it with the
        /// CustomerID of the current row. Confirming with OK runs a new search.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            frmLookup uc = null;
            Button btn = (Button)sender;
            if (btn != null && btn.Text == btnAdd.Text)
            {
                uc = new frmLookup(new uCustomer(0));
            }
            else
            {
                if (this.grid.CurrentRow == null) return;
                DataGridViewRow row = this.grid.CurrentRow;
                if (row.Index >= 0)
                    uc = new frmLookup(new uCustomer((Int32)row.Cells[cCustomerID.Name].Value));
            }

            if (uc.ShowDialog() == DialogResult.OK)
                this.BtnSearch_Click(null, null); //ค้นหาใหม่
            uc = null;
        }

        private void UListCustomer_Load(object sender, EventArgs e)
        {
            this.load();
            txtCustomerCode.Focus();
        }

        private void Bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            grid.AutoGenerateColumns = false;

            if (e.Error != null)
            {
                EnableControl(true);
                UI.MessageBox.Warning.Show(e.Error.Message);
                if (newDB.GetActiveTransaction() != null)
                    newDB.CommitTransaction();
                return;
            }

            //Hide default customer
            System.Data.DataTable dtHide = (System.Data.DataTable)e.Result;
            // In List mode the default customer from the settings is filtered out. For example, a
            // default ID of 1 gives the filter "CustomerID<>1". CopyToDataTable throws on an empty
            // array, so when no rows remain the table is cleared instead.
            if (base.FormType == Config.eFormType.List)
            {
                System.Data.DataRow[] drHide = dtHide.Select("CustomerID<>" + ((Int32)App.Setting.drDefaultCustomer["CustomerID"]));
                if (drHide.Length > 0)
                    dtHide = drHide.CopyToDataTable();
                else
                    dtHide.Clear();
            }

            grid.DataSource = dtHide;
            // The label's text before the first search is the format template for the row
            // count.
            if (_recordsFormat == null) _recordsFormat = lblRecords.Text;
            lblRecords.Text = string.Format(_recordsFormat, grid.Rows.Count);
            EnableControl(true);

            // In Select mode, focus moves to the grid so the user can pick a row with the
            // keyboard.
            if (base.FormType == Config.eFormType.Select)
                grid.Focus();

            if (newDB.GetActiveTransaction() != null)
                newDB.CommitTransaction();
        }

        /// <summary>
        /// In Select mode a double-click confirms the row through OK; otherwise it opens the row in
        /// the editor.
        /// </summary>
        private void Grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (base.FormType == Config.eFormType.Select)
            {
                btnOK.PerformClick();
                return;
            }

            btnEdit.PerformClick(); //Edit
        }

        /// <summary>
        /// Passes the Add button as sender, which the shared handler recognises by its text.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            BtnEdit_Click(sender, null);
        }

        /// <summary>
        /// Asks for confirmation and checks for related records first. It then deletes the row and
        /// saves inside a transaction on App.DB.
        /// </summary>
        private void btnDelete_Click_1(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null) return;
            DataGridViewRow row = this.grid.CurrentRow;
            if (row.Index < 0)
                return;

            if (!ValidateData(row)) return;

            App.DB.BeginTransaction();
            try
            {
                DataTable dt = (DataTable)grid.DataSource;

                // The DataTable row bound to the selected grid row is deleted, so sorting or
                // filtering the grid does not change which customer is removed.
                ((DataRowView)row.DataBoundItem).Row.Delete();

                Customers data = new Customers();
                // Only the rows marked Deleted are saved, using the transaction begun above. A
                // false result is turned into an exception so the catch block rolls back.
                if (!data.Save(dt.GetChanges(DataRowState.Deleted), App.DB.GetActiveTransaction()))
                    throw new Exception(Message.Delete.Error.ToString());
            }
            catch (Exception ex)
            {
                App.DB.RollbackTransaction();
                UI.MessageBox.Warning.Show(ex.Message);
            }

            // Runs after both success and failure. The worker commits any transaction still active
            // on App.DB, which covers the one begun for a successful delete.
            this.BtnSearch_Click(null, null);
        }



        /// <summary>
        /// Returns false if the user declines the confirmation. It then looks for invoices,
        /// quotations and cars that reference the customer's CustomerID, in that order, and the
        /// first match is shown as a warning and returns false.
        /// </summary>
        private Boolean ValidateData(DataGridViewRow row)
        {

            DataGridViewCellCollection cell = row.Cells;
            if (MessageBox.Show(Message.Question.Delete(cell[cCustomerCode.Name].Value.ToString()),
                Config.MessageBoxTitle,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes) return false;

            try
            {
                //Check ว่าลูกค้าใน invoice ไหน
                Base data6 = new CustomerInvoiceMasters();
                data6.drSearch[cCustomerID.DataPropertyName] = cell[cCustomerID.Name].Value;
                if (data6.Load(data6.drSearch).Rows.Count > 0)
                    throw new Exception(Message.Can.Not.Delete(cell[cCustomerCode.Name].Value.ToString()).WithRelatedInvoiceBill);
                data6 = null;

                //Check ว่าลูกค้าใน quot ไหน
                Base data1 = new Quotations();
                data1.drSearch[cCustomerID.DataPropertyName] = cell[cCustomerID.Name].Value;
                if (data1.Load(data1.drSearch).Rows.Count > 0)
                    throw new Exception(Message.Can.Not.Delete(cell[cCustomerCode.Name].Value.ToString()).WithRelatedQuotationBill);
                data1 = null;

                //Check ข้อมูลรถในใบแจ้งซ่อม
                Base data2 = new Cars();
                data2.drSearch[cCustomerID.DataPropertyName] = cell[cCustomerID.Name].Value;
                if (data2.Load(data2.drSearch).Rows.Count > 0)
                    throw new Exception(Message.Can.Not.Delete(cell[cCustomerCode.Name].Value.ToString()).WithRelatedCarBill);
                data2 = null;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message
                                                                                                        , Config.MessageBoxTitle
                                                                                                        , System.Windows.Forms.MessageBoxButtons.OK
                                                                                                        , System.Windows.Forms.MessageBoxIcon.Warning);

                return false;
            }


            return true;
        }



        /// <summary>
        /// Fills the dialog with the current filter texts every time it opens. Only OK replaces the
        /// stored criteria and starts a search; Cancel keeps the previous criteria.
        /// </summary>
        private void btnAdvanceSearch_Click(object sender, EventArgs e)
        {
            if (_frm == null)
            {
                uSearchCustomer uc = new uSearchCustomer();
                uc.RefreshUI(txtCustomerCode.Text, txtCustomerName.Text, txtCardID.Text);
                _frm = new frmLookup(uc);
            }
            else
                ((uSearchCustomer)_frm.ActiveControl).RefreshUI(txtCustomerCode.Text, txtCustomerName.Text, txtCardID.Text);

            if (_frm.ShowDialog() == DialogResult.OK)
            {
                _dicAdvSearch = ((uSearchCustomer)_frm.ActiveControl).dicAdvSearch;
                BtnSearch_Click(sender, null);
            }
        }

        /// <summary>
        /// A tooltip is shown only once advanced criteria exist, because the description reads
        /// _dicAdvSearch.
        /// </summary>
        private void btnAdvanceSearch_MouseEnter(object sender, EventArgs e)
        {
            if (_dicAdvSearch != null)
                UI.SetToolTip(sender, GetAdvanceSearchDescription());
        }

        /// <summary>
        /// Builds a phone line and an address line from the keys that contain PhoneNo or Address. A
        /// later matching key overwrites an earlier one, and a part with no match stays empty,
        /// leaving only the newline.
        /// </summary>
        private string GetAdvanceSearchDescription()
        {
            String phone = "";
            String address = "";
            foreach (KeyValuePair<string, object> kpv in _dicAdvSearch)
            {
                if (kpv.Key.Contains("PhoneNo"))
                    phone = App.Language.GetString("โทร") + " : " + (string)kpv.Value;
                else if (kpv.Key.Contains("Address"))
                    address = App.Language.DB.GetString("ที่อยู่") + " : " + (string)kpv.Value;
            }
            return phone + "\n" + address;
        }
    }
}
