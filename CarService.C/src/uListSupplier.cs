/*
 * Lists suppliers in a grid with a simple search by company and contact name, an optional advanced
 * search, and add, edit and delete actions. btnSearch_Click puts the text box values and any saved
 * advanced criteria into a dictionary and starts the background worker. bw_DoWork chooses
 * ListSupplier or AdvanceSearchSupplier by whether _dicAdvSearch is set, and bw_Completed binds
 * the resulting table and updates the record count. Add and edit open a uSupplier editor in a
 * frmLookup dialog and search again when it returns OK. Delete removes the row inside a database
 * transaction that the next search's completion handler commits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Drarivan.C;
using Drarivan.C.Global;
using CarService.C.Biz.Person;
using System.Data;
using CarService.C.DataObject;

namespace CarService.C
{
    public partial class uListSupplier : uList
    {
        /// <summary>
        /// Criteria from the last advanced search dialog closed with OK; nothing in this class sets
        /// it back to null, so every later search includes them.
        /// </summary>
        private Dictionary<string, object> _dicAdvSearch;
        private KeyEventArgs _e;
        /// <summary>
        /// Original lblRecords text, captured on the first completed search and reused as the
        /// format string with the row count as {0}, so later searches never format
        /// already-formatted text.
        /// </summary>
        private string _recordsFormat;

        public uListSupplier()
            : this(Config.eFormType.List)
        {
        }

        /// <summary>
        /// Advanced search dialog, built on first use and reused so its entries persist between
        /// openings.
        /// </summary>
        private frmLookup _frm = null;

        //----------------------------------------------------
        public uListSupplier(Config.eFormType FormType)
            : base(FormType)
        {
            InitializeComponent();
            // Runs after InitializeComponent, which assigns the Thai Tag, so for other languages
            // the English caption replaces it.
            SetCaption();
        }

        //----------------------------------------------------
        private void SetCaption()
        {
            if (Config.Language != Config.eLanguage.Thai) Tag = "List Supplier";
        }

        //----------------------------------------------------
        #region Property

        public DataRow drSelected
        {
            get
            {
                // Takes the DataRow behind the current grid row, so the grid's sort order does
                // not matter.
                DataTable dt = (DataTable)grid.DataSource;
                DataRow dr = null;
                if (dt != null && grid.CurrentRow != null && grid.CurrentRow.DataBoundItem is DataRowView)
                    dr = ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
                return dr;
            }
        }

        #endregion Property

        //----------------------------------------------------
        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            _e = e;
            // Enter in either search box starts a search, except in the Premium edition.
            if (Config.Edition != Config.eEdition.Premium)
                if (e.KeyData == Keys.Return)
                    if (txtCompanyName.Focused || txtContactName.Focused) btnSearch.PerformClick();
        }

        //-----------------------------------------------------
        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Lets outside code pass a key event to the base class's OnKeyDown handling.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        //----------------------------------------------------
        private void DisableControl()
        {
            base.DisableControl();
        }

        //----------------------------------------------------
        private void btnEdit_Click(object sender, EventArgs e)
        {
            Form frm = null;

            Button btn = (Button)sender;
            // Add and edit share this handler; the Add button is recognised by its text, and
            // supplier ID 0 opens the editor for a new record.
            if (btn != null && btn.Text == btnAdd.Text)
            {
                frm = new frmLookup(new uSupplier(0));
            }
            else
            {
                if (grid.CurrentRow == null) return;
                DataGridViewRow row = grid.CurrentRow;
                if (row.Index >= 0)
                {
                    // The editor is given the supplier ID read from the current row's ID cell.
                    frm = new frmLookup(new uSupplier((Int32)row.Cells[cSupplierID.Name].Value));
                }
            }

            // The list is reloaded only when the editor returns OK.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                btnSearch_Click(null, null);
            }
            frm = null;
        }

        //----------------------------------------------------
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while a search is still running, since the worker cannot be
            // started twice.
            if (bw.IsBusy) return;
            // Keys are the text box names, which bw_DoWork uses to read the values back;
            // Dictionary.Add throws if an advanced criterion uses the same key.
            Dictionary<string, object> ht = new Dictionary<string, object>();

            ht.Add(txtCompanyName.Name, txtCompanyName.Text);
            ht.Add(txtContactName.Name, txtContactName.Text);

            if (_dicAdvSearch != null)
            {
                foreach (KeyValuePair<string, object> pair in _dicAdvSearch) ht.Add(pair.Key, pair.Value);
            }

            // Controls stay disabled until bw_Completed re-enables them.
            EnableControl(false);
            bw.RunWorkerAsync(ht);
        }

        //----------------------------------------------------
        private void uListSupplier_Load(object sender, EventArgs e)
        {
            load();
            txtCompanyName.Focus();
        }

        //----------------------------------------------------
        private void load()
        {
            // With the company's AutoSearch setting on, the grid fills on load; otherwise it stays
            // empty and the controls are simply enabled.
            if (App.oSystem.Company.AutoSearch)
            {
                btnSearch_Click(null, null);
            }
            else
            {
                EnableControl(true);
            }
            DisableControl();
        }

        //----------------------------------------------------
        private void EnableControl(bool IsEnabled)
        {
            // Convert.ToBoolean maps a row count of 0 to false and any other count to true, so
            // Edit is enabled only when rows exist.
            btnEdit.Enabled = Convert.ToBoolean(grid.Rows.Count);
            base.EnableControl(IsEnabled);
        }

        //----------------------------------------------------
        private void bw_Completed(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A worker exception arrives in e.Error; the grid keeps its previous rows and only a
            // message is shown.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Columns come from the designer and bind by DataPropertyName, so auto-generation
                // is turned off before binding.
                grid.AutoGenerateColumns = false;
                grid.DataSource = e.Result;
                if (_recordsFormat == null) _recordsFormat = lblRecords.Text;
                lblRecords.Text = string.Format(_recordsFormat, grid.Rows.Count);
            }
            EnableControl(true);

            if (FormType == Config.eFormType.Lookup) grid.Focus();
            // Commits a transaction left open by btnDelete_Click, whose deletion becomes permanent
            // only at this point.
            if (App.DB.GetActiveTransaction() != null) App.DB.CommitTransaction();
        }

        //----------------------------------------------------
        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Supplier biz = new Supplier();

            Dictionary<string, object> ht = (Dictionary<string, object>)e.Argument;

            // A plain search passes just the two name filters with the other four arguments null;
            // with advanced criteria the whole dictionary is passed.
            if (_dicAdvSearch == null)
                e.Result = biz.ListSupplier(ht[txtCompanyName.Name], ht[txtContactName.Name], null, null, null, null);
            else
                e.Result = biz.AdvanceSearchSupplier(ht);

            biz = null;
        }

        //----------------------------------------------------
        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // In lookup mode a double click picks the row through OK; in list mode it opens the
            // row for editing.
            if (FormType == Config.eFormType.Lookup)
            {
                btnOK.PerformClick();
            }
            else
            {
                btnEdit.PerformClick();
            }
        }

        //----------------------------------------------------
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Passing the Add button as sender makes btnEdit_Click open an empty editor.
            btnEdit_Click(sender, null);
        }

        //----------------------------------------------------
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null) return;

            DataGridViewRow dr = grid.CurrentRow;
            if (dr.Index < 0) return;

            // ValidateData asks for confirmation and stops the delete when the supplier has
            // invoices.
            if (!ValidateData(dr)) return;

            // On success the transaction stays open and the search started below commits it in
            // bw_Completed; on failure it is rolled back first.
            App.DB.BeginTransaction();
            try
            {
                DataTable dt = (DataTable)grid.DataSource;
                ((DataRowView)dr.DataBoundItem).Row.Delete();
                Suppliers obj = new Suppliers();

                if (!obj.Save(dt.GetChanges(DataRowState.Deleted), App.DB.GetActiveTransaction()))
                    throw new Exception(Message.Delete.Error.ToString());
            }
            catch (Exception ex)
            {
                App.DB.RollbackTransaction();
                MessageBox.Show(ex.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // The list is reloaded whether or not the delete succeeded.
            btnSearch_Click(null, null);
        }

        private bool ValidateData(DataGridViewRow row)
        {
            DataGridViewCellCollection c = row.Cells;
            if (MessageBox.Show(Message.Question.Delete(c[cCompanyName.Name].Value.ToString()),
                Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return false;

            try
            {
                SupplierInvoiceMasters bis = new SupplierInvoiceMasters();
                // Invoices are looked up by this row's supplier ID; any match blocks the delete
                // with a related-bill message.
                bis.drSearch[cSupplierID.DataPropertyName] = c[cSupplierID.Name].Value;
                if (bis.Load(bis.drSearch, null).Rows.Count > 0)
                    throw new Exception(Message.Can.Not.Delete(c[cCompanyName.Name].Value.ToString()).WithRelatedBill);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        //----------------------------------------------------
        private void btnAdvanceSearch_Click(object sender, EventArgs e)
        {
            if (_frm == null)
            {
                uSearchSupplier ctl = new uSearchSupplier();
                // Each time the dialog opens it is prefilled with the current simple search texts.
                ctl.RefreshUI(txtCompanyName.Text, txtContactName.Text);
                _frm = new frmLookup(ctl);
            }
            else ((uSearchSupplier)_frm.ActiveControl).RefreshUI(txtCompanyName.Text, txtContactName.Text);

            if (_frm.ShowDialog() == DialogResult.OK)
            {
                // From here on every search goes through AdvanceSearchSupplier.
                _dicAdvSearch = ((uSearchSupplier)_frm.ActiveControl).dicAdvSearch;
                btnSearch_Click(sender, null);
            }
        }

        //----------------------------------------------------
        private void btnAdvanceSearch_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip is set only after advanced criteria exist.
            if (_dicAdvSearch != null)
                UI.SetToolTip(sender, GetAdvanceSearchDescription());
        }

        //----------------------------------------------------
        private string GetAdvanceSearchDescription()
        {
            string PhoneNo = "";
            string Address = "";
            string Province = "";

            // Keys are matched by substring, so a later key containing the same word overwrites an
            // earlier line; values are cast to string.
            foreach (KeyValuePair<string, object> pair in _dicAdvSearch)
            {
                if (pair.Key.Contains("PhoneNo"))
                {
                    PhoneNo = App.Language.GetString("โทร") + " : " + (string)pair.Value;
                }
                else if (pair.Key.Contains("Address"))
                {
                    Address = App.Language.DB.GetString("ที่อยู่") + " : " + (string)pair.Value;
                }
                else if (pair.Key.Contains("Province"))
                {
                    Province = App.Language.DB.GetString("จังหวัด") + " : " + (string)pair.Value;
                }
            }

            // Always three lines in fixed order; a criterion that is absent leaves its line empty.
            return PhoneNo + "\n" + Address + "\n" + Province;
        }
    }
}
