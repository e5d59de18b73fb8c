/*
 * Lists customer types: the name typed in the search box goes to a background worker that fetches
 * matching rows, and the finished result is bound to a read-only grid with a record count. Load
 * either searches at once or just enables the buttons, then hides advanced search. Add and Edit
 * open a lookup dialog and search again when it returns OK. Delete first checks that no customer
 * uses the type, then opens a Service transaction, marks the row deleted and saves it. On success
 * the next search commits the transaction; on failure it is rolled back and the row is restored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CarService.C
{
    public class uListCustomerType : Drarivan.C.uList
    {
        private KeyEventArgs _e;
        internal DataGridView grid;
        internal Label Label4;
        internal TextBox txtCustomerTypeName;
        /// <summary>
        /// Its Name is the cell key that btnEdit_Click and btnDelete_Click use to read the selected
        /// row's id.
        /// </summary>
        private DataGridViewTextBoxColumn cCustomerTypeID;
        private DataGridViewTextBoxColumn cCustomerTypeName;
        private DataGridViewTextBoxColumn cCredit;
        private DataGridViewTextBoxColumn cDiscount;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds lblRecords' first text, taken on the first successful search and reused as the
        /// format string each time. Later counts are formatted from this template, not from text
        /// already filled in.
        /// </summary>
        private string _recordsFormat;
        public uListCustomerType()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which sets Tag and would overwrite an English
            // caption set earlier.
            SetCaption();
        }
        private void SetCaption()
        {
            // InitializeComponent sets the Thai caption in Tag; it is replaced only for other
            // languages.
            if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.TH)
            {
                base.Tag = "Customer Type List";
            }
        }
        /// <summary>
        /// Returns null when nothing is bound or no row is current.
        /// </summary>
        public System.Data.DataRow drSelected
        {
            get
            {
                // Before the first search DataSource is null, so the cast gives null and the
                // property returns null.
                System.Data.DataTable dt = (System.Data.DataTable)grid.DataSource;
                System.Data.DataRow dr = null;
                if (dt != null && grid.CurrentRow != null)
                {
                    // Each bound grid row wraps a DataRowView, so its Row is the underlying table
                    // row and not a copy of its values.
                    dr = ((System.Data.DataRowView)grid.CurrentRow.DataBoundItem).Row;
                }

                return dr;
            }
        }
        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            _e = e;
            // Enter in the name box starts a search only outside the Enterprise edition.
            if (Drarivan.C.Global.Config.Edition != Drarivan.C.Global.Config.eEdition.Enterprise)
            {
                if (e.KeyData == Keys.Return)
                {
                    if (txtCustomerTypeName.Focused)
                    {
                        // Going through PerformClick keeps the busy check in btnSearch_Click, so
                        // Enter during a running search does nothing.
                        btnSearch.PerformClick();
                    }
                }
            }
        }
        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        public void Keydown(KeyEventArgs e)
        {
            // Lets a host pass key events on to this control's own OnKeyDown handling.
            OnKeyDown(e);
        }
        private void EnableControl(bool IsEnabled)
        {
            // A row count of zero gives false, so Edit is enabled only when the grid has rows.
            btnEdit.Enabled = Convert.ToBoolean(grid.Rows.Count);
            base.EnableControl(IsEnabled);
        }
        private void load()
        {
            if (App.oSystem.Company.AutoSearch)
            {
                // A search disables the controls itself, and bw_Completed enables them again when
                // it finishes.
                btnSearch_Click(null, null);
            }
            else
            {
                EnableControl(true);
            }
            // Runs after either branch, so advanced search is hidden whether or not a search was
            // started.
            DisableControl();
        }
        private void Grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // In Select mode a double-click picks the row; otherwise it opens it for editing.
            if (FormType == Drarivan.C.Global.Config.eFormType.Select)
            {
                btnOK.PerformClick();
            }
            else
            {
                btnEdit.PerformClick();
            }
        }
        private void bw_Completed(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Turned off before binding so the grid shows only the four designed columns, which
            // match table columns by DataPropertyName.
            grid.AutoGenerateColumns = false;
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                grid.DataSource = e.Result;
                if (_recordsFormat == null) _recordsFormat = lblRecords.Text;
                // For example, a template of "{0} records" with 12 bound rows shows "12 records".
                lblRecords.Text = string.Format(_recordsFormat, grid.Rows.Count);
            }

            // Also runs after an error, so a failed search does not leave the screen disabled.
            EnableControl(true);
            // Same commit as in bw_DoWork, for a transaction opened while the worker was running.
            if (App.DB.GetActiveTransaction(Drarivan.C.Global.Config.eDBType.Service) != null) App.DB.CommitTransaction(Drarivan.C.Global.Config.eDBType.Service);
        }
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            btnEdit_Click(sender, null);
        }
        private void DisableControl()
        {
            btnAdvanceSearch.Visible = false;
            // The search button takes the place of the hidden advanced-search button.
            btnSearch.Left = btnAdvanceSearch.Left;

            base.DisableControl();
        }
        #region EventMethod
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A second search while the worker is busy is ignored rather than queued.
            if (bw.IsBusy) return;
            var args = new Dictionary<string, object>();
            // The text box name is the key; bw_DoWork reads the same key back.
            args.Add(txtCustomerTypeName.Name, txtCustomerTypeName.Text);
            // Keeps the user from editing or deleting against a grid that is about to be replaced.
            EnableControl(false);

            bw.RunWorkerAsync(args);
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            Form f = null;
            var btnSender = (Button)sender;
            // Add and Edit share this handler and are told apart by button text. Id 0 opens an
            // empty record; a null sender falls through to edit the current row.
            if (btnSender != null && btnSender.Text == btnAdd.Text)
            {
                f = new Drarivan.C.frmLookup(new uCustomerType(0));
            }
            else
            {
                if (grid.CurrentRow == null) return;
                var r = grid.CurrentRow;
                if (r.Index >= 0)
                {
                    // The id cell is unboxed straight to int, so the CustomerTypeID column must
                    // hold an int.
                    f = new Drarivan.C.frmLookup(new uCustomerType((int)r.Cells[cCustomerTypeID.Name].Value));
                }
            }

            // The list is reloaded only when the dialog returns OK, so a cancelled edit leaves the
            // grid as it was.
            if (f.ShowDialog() == DialogResult.OK)
            {
                btnSearch_Click(null, null);
            }
            f = null;
        }
        private void uListCustomerType_Load(object sender, EventArgs e)
        {
            load();
            // Focus goes to the name box so the user can type and press Enter to search.
            txtCustomerTypeName.Focus();
        }
        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread. The search text comes from the dictionary filled on the
            // UI thread, not from the text box.
            var bizCustomerType = new Biz.Customer();
            var args = (Dictionary<string, object>)e.Argument;
            e.Result = bizCustomerType.ListCustomerType(args[txtCustomerTypeName.Name], false);
            // Commits whatever Service transaction is still open, including one left by a delete,
            // so the refreshed list and the delete are committed together.
            if (App.DB.GetActiveTransaction(Drarivan.C.Global.Config.eDBType.Service) != null) App.DB.CommitTransaction(Drarivan.C.Global.Config.eDBType.Service);
            bizCustomerType = null;
        }


        private void btnAdd_Click(object sender, EventArgs e)
        {
            btnEdit_Click(sender, null);
        }
        private bool ValidateData(DataGridViewRow row)
        {
            // The name is shown both in the confirmation prompt and in the blocking message.
            var CustomerTypeName = row.Cells[cCustomerTypeName.Name].Value;

            // Nothing is checked or deleted unless the user answers Yes.
            var ret = MessageBox.Show(Message.Question.Delete(CustomerTypeName.ToString()), Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ret != DialogResult.Yes) return false;

            try
            {
                DataObject.Customers doCustomers = new DataObject.Customers();
                // Filters customers by this type's id, so the load returns only customers that
                // still refer to it.
                doCustomers.drSearch["CustomerTypeID"] = row.Cells[cCustomerTypeID.Name].Value;
                doCustomers.Load(doCustomers.drSearch, null);
                // Any customer still linked to this type blocks the delete. Throwing sends the
                // message to the warning box below and makes the method return false.
                if (doCustomers.CurrentDataTable.Rows.Count != 0) throw new Exception(Message.Can.Not.Delete(CustomerTypeName.ToString()).WithRelatedBill);
                doCustomers = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            var row = grid.CurrentRow;
            if (row == null) return;
            // A current row with a negative index is not a data row, so nothing is deleted.
            if (row.Index < 0) return;

            if (!ValidateData(row)) return;

            // The transaction is opened only after confirmation and the link check, so a No answer
            // or a blocked delete opens none.
            App.DB.BeginTransaction(Drarivan.C.Global.Config.eDBType.Service);
            var dtCustomerTypes = (DataTable)grid.DataSource;

            // The row is marked deleted in the bound table before saving, so
            // GetChanges(DataRowState.Deleted) hands Save only this one row. The DataTable row is
            // taken from the grid row's bound item.
            ((DataRowView)row.DataBoundItem).Row.Delete();

            try
            {
                DataObject.CustomerTypes doCustomerTypes = new DataObject.CustomerTypes();

                // Save runs inside the transaction opened just above. No commit happens here: the
                // search started on success runs bw_DoWork, which commits any active Service
                // transaction.
                if (!doCustomerTypes.Save(dtCustomerTypes.GetChanges(DataRowState.Deleted), App.DB.GetActiveTransaction(Drarivan.C.Global.Config.eDBType.Service)))
                    throw new Exception(Message.Delete.Error.ToString());
                doCustomerTypes = null;

                // Reloads the list and, through bw_DoWork, commits the transaction that holds the
                // delete.
                btnSearch_Click(null, null);
            }
            catch (Exception ex)
            {
                // Rollback undoes the database side. RejectChanges then undeletes the row in the
                // bound table, so the grid shows it again.
                App.DB.RollbackTransaction(Drarivan.C.Global.Config.eDBType.Service);
                dtCustomerTypes.RejectChanges();
                MessageBox.Show(ex.Message, Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        /// <summary>
        /// Disposes designer components only when called from Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the grid, its four bound columns and the search box. It also styles the buttons,
        /// search group and worker inherited from the base list and wires their handlers here. The
        /// Thai caption is set in Tag.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uListCustomerType));
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            grid = new DataGridView();
            cCustomerTypeID = new DataGridViewTextBoxColumn();
            cCustomerTypeName = new DataGridViewTextBoxColumn();
            cCredit = new DataGridViewTextBoxColumn();
            cDiscount = new DataGridViewTextBoxColumn();
            Label4 = new Label();
            txtCustomerTypeName = new TextBox();
            gbSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            SuspendLayout();
            // 
            // bw
            // 
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bw_Completed);
            // 
            // btnAdvanceSearch
            // 
            btnAdvanceSearch.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnAdvanceSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(btnAdvanceSearch, "btnAdvanceSearch");
            // 
            // btnSearch
            // 
            btnSearch.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(btnSearch, "btnSearch");
            btnSearch.Click += new EventHandler(btnSearch_Click);
            // 
            // btnCancel
            // 
            btnCancel.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(btnCancel, "btnCancel");
            // 
            // btnOK
            // 
            btnOK.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(btnOK, "btnOK");
            // 
            // lblRecords
            // 
            resources.ApplyResources(lblRecords, "lblRecords");
            // 
            // btnAdd
            // 
            btnAdd.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(btnAdd, "btnAdd");
            btnAdd.Click += new EventHandler(btnAdd_Click);
            // 
            // btnDelete
            // 
            btnDelete.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(btnDelete, "btnDelete");
            btnDelete.Click += new EventHandler(btnDelete_Click);
            // 
            // btnEdit
            // 
            btnEdit.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(btnEdit, "btnEdit");
            btnEdit.Click += new EventHandler(btnEdit_Click);
            // 
            // gbSearch
            // 
            gbSearch.Controls.Add(Label4);
            gbSearch.Controls.Add(txtCustomerTypeName);
            resources.ApplyResources(gbSearch, "gbSearch");
            gbSearch.Controls.SetChildIndex(btnSearch, 0);
            gbSearch.Controls.SetChildIndex(btnAdvanceSearch, 0);
            gbSearch.Controls.SetChildIndex(txtCustomerTypeName, 0);
            gbSearch.Controls.SetChildIndex(Label4, 0);
            // 
            // btnExport
            // 
            btnExport.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            // 
            // grid
            // 
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 10F);
            grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(grid, "grid");
            grid.BackgroundColor = System.Drawing.Color.FromArgb(246, 255, 171);
            grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            grid.Columns.AddRange(new DataGridViewColumn[] { cCustomerTypeID, cCustomerTypeName, cCredit, cDiscount });
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(246, 255, 171);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            grid.DefaultCellStyle = dataGridViewCellStyle1;
            grid.Name = "grid";
            grid.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(Grid_CellMouseDoubleClick);
            // 
            // cCustomerTypeID
            // 
            cCustomerTypeID.DataPropertyName = "CustomerTypeID";
            resources.ApplyResources(cCustomerTypeID, "cCustomerTypeID");
            cCustomerTypeID.Name = "cCustomerTypeID";
            cCustomerTypeID.ReadOnly = true;
            cCustomerTypeID.Resizable = DataGridViewTriState.False;
            // 
            // cCustomerTypeName
            // 
            cCustomerTypeName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            cCustomerTypeName.DataPropertyName = "CustomerTypeName";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cCustomerTypeName.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(cCustomerTypeName, "cCustomerTypeName");
            cCustomerTypeName.Name = "cCustomerTypeName";
            cCustomerTypeName.ReadOnly = true;
            cCustomerTypeName.Resizable = DataGridViewTriState.False;
            // 
            // cCredit
            // 
            cCredit.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            cCredit.DataPropertyName = "Credit";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            cCredit.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(cCredit, "cCredit");
            cCredit.Name = "cCredit";
            cCredit.ReadOnly = true;
            // 
            // cDiscount
            // 
            cDiscount.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            cDiscount.DataPropertyName = "Discount";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            cDiscount.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(cDiscount, "cDiscount");
            cDiscount.Name = "cDiscount";
            cDiscount.ReadOnly = true;
            // 
            // Label4
            // 
            resources.ApplyResources(Label4, "Label4");
            Label4.Name = "Label4";
            // 
            // txtCustomerTypeName
            // 
            txtCustomerTypeName.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(txtCustomerTypeName, "txtCustomerTypeName");
            txtCustomerTypeName.Name = "txtCustomerTypeName";
            txtCustomerTypeName.KeyDown += new KeyEventHandler(Txt_KeyDown);
            txtCustomerTypeName.KeyPress += new KeyPressEventHandler(Txt_KeyPress);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(grid);
            Name = "uListCustomerType";
            Tag = "รายการประเภทลูกค้า";
            Load += new EventHandler(uListCustomerType_Load);
            Controls.SetChildIndex(btnExport, 0);
            Controls.SetChildIndex(gbSearch, 0);
            Controls.SetChildIndex(btnEdit, 0);
            Controls.SetChildIndex(btnDelete, 0);
            Controls.SetChildIndex(btnAdd, 0);
            Controls.SetChildIndex(lblRecords, 0);
            Controls.SetChildIndex(btnOK, 0);
            Controls.SetChildIndex(btnCancel, 0);
            Controls.SetChildIndex(grid, 0);
            gbSearch.ResumeLayout(false);
            gbSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grid).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
