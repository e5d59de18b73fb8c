/*
 * Lists quotations in a grid, filtered by date range, quotation code, car registration and
 * optional advanced criteria. On load the filter is set to the past year and a search either runs
 * at once or the buttons are just enabled. A search packs the filters into a dictionary for the
 * background worker, whose DoWork queries the business object and whose completion binds the
 * result, updates the record count and button states, and commits any open main-DB transaction.
 * Delete and edit both end by running a search again, so the list refreshes and a pending delete
 * is committed in that completion handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Drarivan.C;
using Drarivan.C.Global;

namespace CarService.C
{
    public partial class uListQuotation : Drarivan.C.uList
    {
        /// <summary>
        /// Advanced search dialog, created on first use and then reused so its criteria persist
        /// between openings.
        /// </summary>
        frmLookup _frm = null;
        /// <summary>
        /// Null until the advanced search dialog returns OK; once set, every search merges these
        /// entries and goes through AdvanceSearchQuotation instead of List.
        /// </summary>
        Dictionary<string, object> _dicAdvSearch;
        /// <summary>
        /// Holds the label's initial text as a format string, captured on the first completion so
        /// later completions do not format text that was already formatted.
        /// </summary>
        string _recordsFormat;
        public uListQuotation() : this(Config.eFormType.Normal)
        { }

        public uListQuotation(Config.eFormType FormType) : base(FormType)
        {
            InitializeComponent();
            SetCaption();
        }

        void SetCaption()
        {
            if (Config.Language != Config.eLanguage.TH)
                Tag = "Quotation List";
        }

        public DataRow drSelected
        {
            get
            {
                return base.GetDatarowSelected;
            }
        }

        /// <summary>
        /// Forwards the key to the base handling; outside the Free edition, Enter in either filter
        /// text box also starts a search.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            this.OnKeyDown(e);

            if (Config.Edition != Config.eEdition.Free)
                if (e.KeyData == Keys.Return)
                    if (txtQuotationCode.Focused || txtCarRegistration.Focused)
                        btnSearch.PerformClick();
        }

        /// <summary>
        /// Convert.ToBoolean on the row count gives false for 0 and true for any positive count, so
        /// Edit and Delete start out enabled only when rows exist. IsEnabled itself reaches only
        /// the base call.
        /// </summary>
        void EnableControl(bool IsEnabled)
        {
            btnEdit.Enabled = Convert.ToBoolean(grid.Rows.Count);
            btnDelete.Enabled = Convert.ToBoolean(grid.Rows.Count);

            if (grid.Rows.Count > 0)
            {
                Drarivan.C.Biz.Users user = Config.ActiveUser;
                Drarivan.C.Global.UI.SetEnabled(btnEdit, user.HasPermission((int)App.Setting.ePermission.Bill_Edit_Quotation));

                // Delete is narrowed by permission only outside the Free edition and only when
                // that permission is defined; otherwise it stays enabled by row count alone.
                if (Config.Edition != Config.eEdition.Free)
                    if (user.CheckPermission((int)App.Setting.ePermission.Bill_Delete_Quotation, null).IsExist)
                        btnDelete.Enabled = user.HasPermission((int)App.Setting.ePermission.Bill_Delete_Quotation);
            }

            base.EnableControl(IsEnabled);
        }

        /// <summary>
        /// With AutoSearch the search path handles button states itself, disabling them and
        /// re-enabling on completion.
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

        /// <summary>
        /// In search mode a double-click confirms the selected row; otherwise it opens that
        /// quotation for editing.
        /// </summary>
        private void Grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (FormType == Config.eFormType.Search)
            {
                btnOK.PerformClick();
            }
            else
            {
                btnEdit.PerformClick();
            }
        }

        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            grid.AutoGenerateColumns = false;
            // On a worker error the grid is emptied rather than left showing old rows.
            grid.DataSource = e.Error == null ? e.Result : null;
            if (_recordsFormat == null)
                _recordsFormat = lblRecords.Text;
            lblRecords.Text = String.Format(_recordsFormat, grid.Rows.Count);
            EnableControl(true);

            if (FormType == Config.eFormType.Search)
                grid.Focus();

            // This is where the transaction opened by btnDelete_Click is committed, since a delete
            // always triggers a search afterwards.
            if (App.DB.GetActiveTransaction(Config.eDBType.MainDB) != null)
                App.DB.CommitTransaction(Config.eDBType.MainDB);

            if (e.Error != null)
                MessageBox.Show(e.Error.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Passes its own sender so btnEdit_Click can match the button text against btnAdd and open
        /// a new quotation with ID 0.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            btnEdit_Click(sender, null);
        }

        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Keys match those added by btnSearch_Click; the two text filters are keyed by the
            // control names.
            Dictionary<string, object> dic = (Dictionary<string, object>)e.Argument;
            Biz.Bill.Quotaion s = new Biz.Bill.Quotaion();

            if (_dicAdvSearch == null)
                e.Result = s.List(dic["Checked"], dic["DateStart"], dic["DateEnd"], dic[txtQuotationCode.Name], dic[txtCarRegistration.Name], null);
            else
                e.Result = s.AdvanceSearchQuotation(dic);
            s = null;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Ignores the click while a search is still running, since RunWorkerAsync would throw
            // on a busy worker.
            if (bw.IsBusy)
                return;

            var dic = new Dictionary<string, object>();
            dic.Add("Checked", uDate.Checked);
            dic.Add("DateStart", uDate.DateStart.Date);
            // Moves the end to the last second of its day so the whole end day is included, e.g.
            // midnight becomes 23:59:59 on the same date.
            dic.Add("DateEnd", uDate.DateEnd.Date.AddDays(1).AddSeconds(-1));
            dic.Add(txtQuotationCode.Name, txtQuotationCode.Text);
            dic.Add(txtCarRegistration.Name, txtCarRegistration.Text);

            // Dictionary.Add throws if an advanced key duplicates one of the five basic keys.
            if (_dicAdvSearch != null)
            {
                foreach (KeyValuePair<string, object> pair in _dicAdvSearch)
                    dic.Add(pair.Key, pair.Value);
            }

            EnableControl(false);
            bw.RunWorkerAsync(dic);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            Form f = null;
            // A null sender casts to null, which takes the edit path.
            Button ed = (Button)sender;

            if (ed != null && ed.Text == btnAdd.Text)
                f = new frmLookup(new uQuotation(0));
            else
            {
                if (grid.CurrentRow == null)
                    return;

                DataGridViewRow row = grid.CurrentRow;
                if (row.Index >= 0)
                    f = new frmLookup(new uQuotation((int)row.Cells[cQuotationID.Name].Value));
            }

            // Only an OK result refreshes the list.
            if (f.ShowDialog() == DialogResult.OK)
                btnSearch_Click(null, null);
            f = null;
        }

        private void uListQuotation_Load(object sender, EventArgs e)
        {
            btnAdd.Visible = false;
            txtQuotationCode.Focus();
            uDate.UsedCheckDate = true;
            var date = DateTime.Now.Date;
            // Default filter runs from one year ago to today, with the date check turned on.
            uDate.DateStart = date.Date.AddYears(-1);
            uDate.DateEnd = date.Date;
            uDate.Checked = true;
            load();
        }

        private void BrowseCar_ButtonClick(object sender, EventArgs e)
        {
            frmLookup drp = new frmLookup(new uListCar(Config.eFormType.Search));

            // Cancelling the car lookup also clears any registration already typed.
            if (drp.ShowDialog() == DialogResult.Cancel)
            {
                txtCarRegistration.Text = "";
                return;
            }

            if (drp.drSelected == null)
                return;

            txtCarRegistration.Text = (string)drp.drSelected["CarRegistration"];
            drp = null;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null)
                return;

            DataGridViewRow row = grid.CurrentRow;
            if (row.Index < 0)
                return;

            // Asks for confirmation and checks registration before any transaction is opened.
            if (!ValidateData())
                return;

            App.DB.BeginTransaction(Config.eDBType.MainDB);
            try
            {
                // On success the transaction is left open and committed by the search completion;
                // on failure it is rolled back here. The list is refreshed either way.
                DeleteBill(row, App.DB.GetActiveTransaction(Config.eDBType.MainDB));
            }
            catch (Exception exp)
            {
                App.DB.RollbackTransaction(Config.eDBType.MainDB);
                MessageBox.Show(exp.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            btnSearch_Click(null, null);
        }

        /// <summary>
        /// Marks the bound row deleted and saves only the table's deleted changes inside the
        /// caller's transaction; a false result becomes an exception so the caller rolls back.
        /// </summary>
        private void DeleteBill(DataGridViewRow row, IDbTransaction Trans)
        {
            DataRow drBill = ((DataRowView)row.DataBoundItem).Row;
            drBill.Delete();

            DataObject.Quotations s = new DataObject.Quotations();
            if (!s.Save(drBill.Table.GetChanges(DataRowState.Deleted), Trans))
                throw new Exception(Message.Can.Not.Delete(s.QuotationCode).ToString());
            s = null;
        }

        private bool ValidateData()
        {
            // The prompt names the quotation code of the current row; any answer but Yes cancels.
            if (MessageBox.Show(Message.Question.Delete(grid.CurrentRow.Cells[cQuotationCode.Index].Value.ToString()), Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;

            try
            {
                // Thrown inside the try so the same catch shows the unregistered message and
                // returns false.
                if (!App.IsRegisted)
                    throw new Exception(Message.Can.Not.Delete("").WithNotRegister);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        private void btnAdvanceSearch_Click(object sender, EventArgs e)
        {
            // The first opening prefills the dialog from the basic filters; later openings refresh
            // it with the current values via its active control.
            if (_frm == null)
            {
                uSearchQuotation obj = new uSearchQuotation();
                obj.RefreshUI(uDate.Checked, uDate.DateStart, uDate.DateEnd, txtQuotationCode.Text, txtCarRegistration.Text);
                _frm = new frmLookup(obj);
            }
            else
                ((uSearchQuotation)_frm.ActiveControl).RefreshUI(uDate.Checked, uDate.DateStart, uDate.DateEnd, txtQuotationCode.Text, txtCarRegistration.Text);

            if (_frm.ShowDialog() == DialogResult.OK)
            {
                // Stores the chosen criteria, then searches with them merged in.
                _dicAdvSearch = ((uSearchQuotation)_frm.ActiveControl).dicAdvSearch;
                btnSearch_Click(sender, null);
            }
        }

        private void btnAdvanceSearch_MouseEnter(object sender, EventArgs e)
        {
            // A tooltip appears only while advanced criteria are active.
            if (_dicAdvSearch != null)
                Drarivan.C.Global.UI.SetToolTip(sender, GetAdvanceSearchDescription());
        }

        private string GetAdvanceSearchDescription()
        {
            string description = "";
            langauge lang = App.Language;

            foreach (KeyValuePair<string, object> pair in _dicAdvSearch)
            {
                // Only customer-name entries are described; if several keys match, the last one
                // overwrites the earlier ones.
                if (pair.Key.Contains("CustomerName"))
                    description = lang.DB.GetString("ชื่อลูกค้า : ") + (string)pair.Value;
            }

            return description;
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            // The current cell is the one set by the right-click in grid_CellMouseClick.
            Clipboard.SetText(grid.CurrentCell.Value.ToString());
        }

        private void grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks have index -1 and are skipped. A right-click selects the cell, labels
            // the copy item with its value and opens the menu at the cell's top-left corner.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                grid.CurrentCell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                mnuCopy.Text = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() + " (copy)";
                System.Drawing.Rectangle rect = grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                cx.Show((Control)sender, new System.Drawing.Point(rect.X, rect.Y));
            }
        }
    }
}
