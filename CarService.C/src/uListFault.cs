/*
 * Lists faults in a grid, opens an editor to add or change one, and deletes one after checks.
 * Search reads the two text boxes, runs the fault query on a background worker, and binds the
 * result in the completion handler. Add and Edit open a lookup dialog with a fault editor and
 * search again when it returns OK. Delete checks the fault against car receipt details, then
 * removes the row inside a database transaction that stays open across the refresh search until
 * the completion handler commits it.
 */
using Drarivan.C;
using Drarivan.C.Global;
using CarService.C.DataObject;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CarService.C.Biz.Person;

namespace CarService.C
{
    /// <summary>
    /// List of faults (ข้อบกพร่อง) for searching, adding, editing and deleting, and for picking one
    /// into a car receipt.
    /// </summary>
    public class uListFault : uList
    {
        /// <summary>
        /// Holds the record label's first text as a format string, so each refresh fills in the
        /// count from the original text rather than from text already filled.
        /// </summary>
        private string _recordsFormat;

        public uListFault()
            : this(Config.eFormType.Browse)
        {
        }

        public uListFault(Config.eFormType FormType) : base(FormType)
        {
            InitializeComponent();
            // InitializeComponent sets Tag to Thai text, so the caption check must run after it.
            SetCaption();
        }

        /// <summary>
        /// When set, routine checks are left out, so the car receipt picks only the other faults.
        /// </summary>
        public bool WithIsnotRoutine { get; set; }

        private void SetCaption()
        {
            if (Config.Language == Config.eLanguage.Thai) return;
            Tag = "Fault List";
        }

        public DataRow drSelected
        {
            get { return GetDatarowSelected; }
        }

        public void Keydown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void EnableControl(bool IsEnabled)
        {
            // Edit follows the row count, so 0 rows gives false and any other count gives true,
            // whatever IsEnabled is.
            btnEdit.Enabled = Convert.ToBoolean(grid.Rows.Count);
            base.EnableControl(IsEnabled);
        }

        private void uListFault_Load(object sender, EventArgs e)
        {
            // With AutoSearch on, the search's completion handler enables the controls instead.
            if (App.oSystem.Company.AutoSearch) btnSearch_Click(null, null);
            else EnableControl(true);
            btnAdvanceSearch.Visible = false;
            // Search takes the place of the hidden Advanced Search button.
            btnSearch.Left = btnAdvanceSearch.Left;
            DisableControl();
            txtFaultCode.Focus();
        }

        private void Grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Picking for a car receipt takes the row like OK; otherwise it opens the editor.
            if (FormType == Config.eFormType.ใบแจ้งซ่อม) btnOK.PerformClick();
            else btnEdit.PerformClick();
        }

        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) btnSearch.PerformClick();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A search started while one is running is dropped.
            if (bw.IsBusy) return;
            Dictionary<string, object> lst = new Dictionary<string, object>();
            // The values are keyed by control name so bw_DoWork, on the worker thread, reads them
            // from the dictionary and not from the text boxes.
            lst.Add(txtFaultCode.Name, txtFaultCode.Text);
            lst.Add(txtFaultName.Name, txtFaultName.Text);
            EnableControl(false);
            bw.RunWorkerAsync(lst);
        }

        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Dictionary<string, object> lst = (Dictionary<string, object>)e.Argument;
            e.Result = new FaultCar().List(lst[txtFaultName.Name], lst[txtFaultCode.Name], false, WithIsnotRoutine);
        }

        private void bw_Completed(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            grid.AutoGenerateColumns = false;
            if (e.Error == null)
                grid.DataSource = e.Result;
            else
                MessageBox.Show(e.Error.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // For example, a first text of "{0}" with 12 rows shows "12", and later refreshes
            // format "{0}" again.
            if (_recordsFormat == null) _recordsFormat = lblRecords.Text;
            lblRecords.Text = string.Format(_recordsFormat, grid.Rows.Count);
            EnableControl(true);
            if (FormType == Config.eFormType.ใบแจ้งซ่อม && btnEdit.Enabled) grid.Focus();
            // Commits the delete that btnDelete_Click left open.
            if (App.DB.GetActiveTransaction() != null) App.DB.CommitTransaction();
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // The sender is btnAdd, and btnEdit_Click matches its text to choose a blank fault.
            btnEdit_Click(sender, null);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            frmLookup frm = null;
            // A null sender casts to null and falls to the edit branch.
            Button btn = (Button)sender;
            if (btn != null && btn.Text == btnAdd.Text)
                frm = new frmLookup(new uFault(0));
            else
            {
                if (grid.CurrentRow == null || grid.CurrentRow.Index < 0) return;
                // The hidden cFaultID column gives the ID, and 0 opens a blank fault.
                frm = new frmLookup(new uFault((int)grid.CurrentRow.Cells[cFaultID.Name].Value));
            }
            if (frm.ShowDialog() == DialogResult.OK) btnSearch_Click(null, null);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null) return;
            DataGridViewRow row = grid.CurrentRow;
            if (row.Index < 0) return;
            if (!ValidateData(row)) return;

            // The transaction is committed in bw_Completed after the refresh search, or rolled back on failure.
            App.DB.BeginTransaction();
            try
            {
                // Row.Delete only marks the row. GetChanges then passes just the deleted rows to
                // Save, and a false result becomes an exception so the catch rolls back.
                DataTable dt = (DataTable)grid.DataSource;
                ((DataRowView)row.DataBoundItem).Row.Delete();
                if (!new Fault().Save(dt.GetChanges(DataRowState.Deleted), App.DB.GetActiveTransaction()))
                    throw new Exception(Message.Delete.Error.ToString());
            }
            catch (Exception ex)
            {
                App.DB.RollbackTransaction();
                MessageBox.Show(ex.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // This runs after success and after failure. After success, this refresh leads to the
            // commit.
            btnSearch_Click(null, null);
        }

        private bool ValidateData(DataGridViewRow row)
        {
            // The name is used in both the confirmation and the cannot-delete message.
            object name = row.Cells[cFaultName.Name].Value;
            if (MessageBox.Show(Message.Question.Delete(name.ToString()), Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return false;
            // A fault written on a car receipt cannot be deleted.
            ReceiptCarDetail detail = new ReceiptCarDetail();
            detail.drSearch["FaultID"] = row.Cells[cFaultID.Name].Value;
            detail.Load(detail.drSearch);
            if (detail.CurrentDataTable.Rows.Count != 0)
            {
                MessageBox.Show(Message.Can.Not.Delete(name.ToString()).WithRelatedBill, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each grid column binds by DataPropertyName to a field of the search result. Edit, delete
        /// and the receipt check read cFaultID even though it is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label { Location = new Point(10, 35), AutoSize = true, Name = "label1", Text = "รหัส" };
            txtFaultCode = new TextBox { Location = new Point(60, 32), Size = new Size(120, 24), Name = "txtFaultCode", BorderStyle = BorderStyle.FixedSingle };
            label2 = new Label { Location = new Point(190, 35), AutoSize = true, Name = "label2", Text = "ข้อบกพร่อง" };
            txtFaultName = new TextBox { Location = new Point(270, 32), Size = new Size(220, 24), Name = "txtFaultName", BorderStyle = BorderStyle.FixedSingle };
            grid = new DataGridView { Name = "grid" };
            cFaultID = new DataGridViewTextBoxColumn { DataPropertyName = "FaultID", Name = "cFaultID", HeaderText = "FaultID", Visible = false };
            cFaultCode = new DataGridViewTextBoxColumn { DataPropertyName = "FaultCode", Name = "cFaultCode", HeaderText = "รหัส", AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells };
            cFaultName = new DataGridViewTextBoxColumn { DataPropertyName = "FaultName", Name = "cFaultName", HeaderText = "ข้อบกพร่อง", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill };
            cRemark = new DataGridViewTextBoxColumn { DataPropertyName = "Remark", Name = "cRemark", HeaderText = "หมายเหตุ", Width = 200 };
            cIsRoutine = new DataGridViewCheckBoxColumn { DataPropertyName = "IsRoutine", Name = "cIsRoutine", HeaderText = "ตรวจประจำ", Width = 90 };
            gbSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            SuspendLayout();
            // bw
            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += bw_Completed;
            // gbSearch
            gbSearch.Controls.AddRange(new Control[] { label1, txtFaultCode, label2, txtFaultName });
            btnSearch.Click += btnSearch_Click;
            txtFaultCode.KeyDown += Txt_KeyDown;
            txtFaultName.KeyDown += Txt_KeyDown;
            // grid
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.ReadOnly = true;
            grid.BackgroundColor = Color.FromArgb(246, 255, 171);
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Columns.AddRange(new DataGridViewColumn[] { cFaultID, cFaultCode, cFaultName, cRemark, cIsRoutine });
            grid.CellMouseDoubleClick += Grid_CellMouseDoubleClick;
            btnAdd.Click += BtnAdd_Click;
            btnEdit.Click += btnEdit_Click;
            btnDelete.Click += btnDelete_Click;
            // uListFault
            Font = new Font("Tahoma", 10F);
            Controls.Add(grid);
            Name = "uListFault";
            Tag = "รายการข้อบกพร่อง";
            Load += uListFault_Load;
            gbSearch.ResumeLayout(false);
            gbSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private Label label1, label2;
        internal TextBox txtFaultCode, txtFaultName;
        internal DataGridView grid;
        private DataGridViewTextBoxColumn cFaultID, cFaultCode, cFaultName, cRemark;
        private DataGridViewCheckBoxColumn cIsRoutine;
    }
}
