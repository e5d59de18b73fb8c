/*
 * Lists supplier purchase invoices in a grid and lets the user search, open, add and delete them.
 * A search packs the date range and the two text filters into a dictionary, runs the AP_Invoice
 * List query on the background worker bw, and binds the result in the completion handler. That
 * handler also refreshes the record count and the edit and delete buttons. Opening or adding a
 * bill shows uSupplierInvoice in a frmLookup dialog and searches again when the dialog returns OK.
 * Deleting asks for confirmation, then reverses the bill's stock and deletes the bill in one
 * database transaction. That transaction stays open through the refresh search and is committed in
 * the worker's completion handler.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;

namespace CarService.C
{
    /// <summary>
    /// The members bw, btnSearch, btnAdvanceSearch, btnOK, btnAdd, btnEdit, btnDelete, btnExport,
    /// lblRecords, gbSearch and FormType are not declared here, so they come from uList.
    /// </summary>
    public class uListSupplierInvoice : Drarivan.C.uList
    {
        internal DataGridView grid;
        internal Label Label9;
        internal Label Label10;
        internal TextBox txtBillCode;
        internal Drarivan.C.uBrowse BrowseSupplier;
        Drarivan.C.uDateBetween uDate;
        internal TextBox txtCompanyName;
        DataGridViewTextBoxColumn cBillID;
        DataGridViewTextBoxColumn cBillCode;
        DataGridViewTextBoxColumn cBillDate;
        DataGridViewTextBoxColumn cSupplierID;
        DataGridViewTextBoxColumn cCompanyName;
        DataGridViewTextBoxColumn cTotalPrice;
        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the lblRecords text captured when the first search completes, and stays null until
        /// then.
        /// </summary>
        string _recordsFormat;

        public uListSupplierInvoice()
        {
            InitializeComponent();
            // These are set after InitializeComponent, so they replace the size and location that
            // ApplyResources gave BrowseSupplier.
            BrowseSupplier.Size = new System.Drawing.Size(30, 30);
            BrowseSupplier.Location = new System.Drawing.Point(609, 17);
            SetCaption();
        }

        void SetCaption()
        {
            // For Thai, Tag keeps the caption set in InitializeComponent. Every other language
            // gets the English caption here.
            if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.Thai)
            {
                Tag = "Purchase List";
            }
        }

        /// <summary>
        /// Returns null when the grid has no data source or no current row.
        /// </summary>
        public DataRow drSelected
        {
            get
            {
                DataTable dtSearch = (DataTable)grid.DataSource;
                DataRow drSelect = null;
                // Takes the table row bound to the current grid row, so a sort or filter on the
                // grid does not change which row is returned.
                if (dtSearch != null && grid.CurrentRow != null)
                    drSelect = ((DataRowView)grid.CurrentRow.DataBoundItem).Row;

                return drSelect;
            }
        }

        /// <summary>
        /// The base OnKeyDown handling runs first, in every edition, before the Enter check below.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            this.OnKeyDown(e);

            // In the Basic edition, Enter never triggers a search from the filter boxes.
            if (Drarivan.C.Global.Config.Edition != Drarivan.C.Global.Config.eEdition.Basic)
                if (e.KeyData == Keys.Enter)
                    if (txtBillCode.Focused || txtCompanyName.Focused)
                        btnSearch.PerformClick();
        }

        /// <summary>
        /// The IsEnabled argument reaches only the base EnableControl, which runs last. Before
        /// that, this method sets the edit and delete buttons from the row count and the user's
        /// permissions.
        /// </summary>
        void EnableControl(bool IsEnabled)
        {
            // Convert.ToBoolean on the row count gives true for any nonzero count, so both buttons
            // start disabled on an empty grid.
            btnEdit.Enabled = System.Convert.ToBoolean(grid.Rows.Count);
            btnDelete.Enabled = System.Convert.ToBoolean(grid.Rows.Count);

            if (grid.Rows.Count > 0)
            {
                var Info = Drarivan.C.Global.Config.ActiveUser;
                // Once rows exist, the edit button follows the Bill_Edit_Buy permission in every
                // edition.
                Drarivan.C.Global.UI.SetEnabled(btnEdit, Info.HasPermission((int)App.Setting.ePermission.Bill_Edit_Buy));

                // The delete permission replaces the row-count result only when that permission
                // exists for the user; otherwise the button keeps the row-count value.
                if (Drarivan.C.Global.Config.Edition != Drarivan.C.Global.Config.eEdition.Basic)
                    if (Info.CheckPermission((int)App.Setting.ePermission.Bill_Delete_Buy).IsExist)
                        btnDelete.Enabled = Info.HasPermission((int)App.Setting.ePermission.Bill_Delete_Buy);
            }

            base.EnableControl(IsEnabled);
        }

        /// <summary>
        /// Called from the Load handler after the date defaults are set. With AutoSearch,
        /// EnableControl runs later from the search completion handler; without it, EnableControl
        /// runs here directly.
        /// </summary>
        void load()
        {
            if (App.oSystem.Company.AutoSearch)
                btnSearch_Click(null, null);
            else
                EnableControl(true);

            btnAdvanceSearch.Visible = false;
            // btnSearch takes over the horizontal position of the hidden advanced-search button.
            btnSearch.Left = this.btnAdvanceSearch.Left;
            DisableControl();
        }

        /// <summary>
        /// In Data form type a double-click presses OK. In any other form type it presses Edit,
        /// which opens the current row.
        /// </summary>
        void Grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (FormType == Drarivan.C.Global.Config.eFormType.Data)
                btnOK.PerformClick();
            else
                btnEdit.PerformClick();
        }

        void Bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // With auto-generation off, only the six designer columns show, each filled by its
            // DataPropertyName from the result table.
            grid.AutoGenerateColumns = false;
            if (e.Error == null)
                grid.DataSource = e.Result;
            else
                MessageBox.Show(e.Error.Message, Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // The label's text before the first search is the format template for the row count.
            if (_recordsFormat == null) _recordsFormat = lblRecords.Text;
            // Example: with a template such as "{0} records" and 12 rows, the label reads "12
            // records".
            lblRecords.Text = string.Format(_recordsFormat, grid.Rows.Count);
            // After an error the grid keeps its previous data source, and the count above reflects
            // that old data.
            EnableControl(true);

            // Commits a transaction left open by btnDelete_Click. This has to run after the
            // refresh search, because a successful delete never commits on its own.
            if (App.DB.GetActiveTransaction(Drarivan.C.Global.Config.eDBType.Drarivan) != null)
                App.DB.CommitTransaction(Drarivan.C.Global.Config.eDBType.Drarivan);
        }

        /// <summary>
        /// Passes its own sender on, so btnEdit_Click sees a button whose Text equals btnAdd.Text
        /// and opens a new bill.
        /// </summary>
        void BtnAdd_Click(object sender, EventArgs e)
        {
            btnEdit_Click(sender, null);
        }

        void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The dictionary is the one btnSearch_Click hands to RunWorkerAsync.
            System.Collections.Generic.Dictionary<string, object> Args = (System.Collections.Generic.Dictionary<string, object>)e.Argument;
            // A new AP_Invoice is built for each search and used only on the worker.
            Biz.Bill.AP_Invoice oAP_Invoice = new Biz.Bill.AP_Invoice();
            // The text filters are keyed by control name, matching the keys btnSearch_Click puts
            // into the dictionary.
            e.Result = oAP_Invoice.List(Args["Checked"], Args["DateStart"], Args["DateEnd"], Args[txtBillCode.Name], Args[txtCompanyName.Name]);
            oAP_Invoice = null;
        }

        void btnSearch_Click(object sender, EventArgs e)
        {
            // Ignores a second search while the worker is still running, since RunWorkerAsync
            // would throw on a busy worker.
            if (bw.IsBusy)
                return;

            System.Collections.Generic.Dictionary<string, object> Params = new System.Collections.Generic.Dictionary<string, object>();
            // Checked tells the List query whether the date range applies. Both dates are passed
            // either way.
            Params.Add("Checked", uDate.Checked);
            Params.Add("DateStart", uDate.DateStart.Date);
            // Pushes the end to the last second of the chosen day, so bills dated later that same
            // day still match. Example: an end date of 3 Feb becomes 3 Feb 23:59:59.
            Params.Add("DateEnd", uDate.DateEnd.Date.AddDays(1).AddSeconds(-1));
            // The filter text goes through exactly as typed, empty strings included.
            Params.Add(txtBillCode.Name, txtBillCode.Text);
            Params.Add(txtCompanyName.Name, txtCompanyName.Text);

            // Buttons are switched off before the worker starts; Bw_RunWorkerCompleted switches
            // them back on with EnableControl(true).
            EnableControl(false);
            bw.RunWorkerAsync(Params);
        }

        void btnEdit_Click(object sender, EventArgs e)
        {
            Form frm = null;
            Button btn = (Button)sender;

            // A null or non-button sender falls through to the edit branch. Id 0 opens the invoice
            // screen for a new bill.
            if (btn != null && btn.Text == btnAdd.Text)
                frm = new Drarivan.C.frmLookup(new uSupplierInvoice(0));
            else
            {
                if (grid.CurrentRow == null) return;
                DataGridViewRow row = grid.CurrentRow;
                if (row.Index >= 0)
                    frm = new Drarivan.C.frmLookup(new uSupplierInvoice((int)row.Cells[cBillID.Name].Value));
            }

            // frm stays null when the current row has a negative index, so ShowDialog would fail
            // here.
            if (frm.ShowDialog() == DialogResult.OK)
                btnSearch_Click(null, null);

            frm = null;
        }

        void uListSupplierInvoice_Load(object sender, EventArgs e)
        {
            // The add button is hidden on every load, so a new bill cannot be started from this
            // list's own button.
            btnAdd.Visible = false;
            // Focus starts in the bill code box, so Enter can start a search at once through
            // Keydown.
            txtBillCode.Focus();

            // Set Date
            uDate.UsedCheckDate = true;
            // The default range is the year up to today, with the date filter turned on.
            DateTime dtNow = DateTime.Now.Date;
            // AddYears(-1) keeps the month and day, except that 29 February becomes 28 February.
            uDate.DateStart = dtNow.Date.AddYears(-1);
            uDate.DateEnd = dtNow.Date;
            uDate.Checked = true;

            // load runs after the defaults are set, so an AutoSearch uses this one-year range.
            load();
        }

        void BrowseSupplier_ButtonClick(object sender, EventArgs e)
        {
            // The supplier list opens in Data form type, so a double-click there presses its OK
            // button.
            Drarivan.C.frmLookup frm = new Drarivan.C.frmLookup(new uListSupplier(Drarivan.C.Global.Config.eFormType.Data));

            // Cancelling the lookup also clears the supplier filter.
            if (frm.ShowDialog() == DialogResult.Cancel)
            { txtCompanyName.Text = ""; return; }

            // If the dialog returns OK but no row is selected, the filter text is left unchanged.
            if ((DataRow)frm.drSelected == null) return;
            // Only the company name is copied, so the search filters on that text and not on
            // SupplierID.
            txtCompanyName.Text = (string)((DataRow)frm.drSelected)["CompanyName"];
            frm = null;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null) return;
            DataGridViewRow row = grid.CurrentRow;
            if (row.Index < 0) return;

            // Returns before any transaction is begun when the user declines or the installation
            // is unregistered.
            if (!ValidateData(row)) return;

            // The stock reversal and the bill delete share this one transaction, so a failure in
            // either rolls both back. On success nothing here commits it; the commit happens in
            // Bw_RunWorkerCompleted after the refresh search below finishes.
            App.DB.BeginTransaction(Drarivan.C.Global.Config.eDBType.Drarivan);
            try
            {
                DeleteBill(row, App.DB.GetActiveTransaction(Drarivan.C.Global.Config.eDBType.Drarivan));
            }
            catch (Exception ex)
            {
                App.DB.RollbackTransaction(Drarivan.C.Global.Config.eDBType.Drarivan);
                MessageBox.Show(ex.Message, Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The refresh runs after a failed delete too, so the grid reloads in both cases.
            btnSearch_Click(null, null);
        }

        private void DeleteBill(DataGridViewRow row, System.Data.IDbTransaction Trans)
        {
            // Load สินค้าใน AP Invoice เพื่อ update สินค้า
            Biz.Bill.AP_Invoice oInvoice = new Biz.Bill.AP_Invoice();
            // Loads the invoice inside the delete transaction, reading BillID by column index.
            oInvoice.Load((int)row.Cells[this.cBillID.Index].Value, Trans);
            Biz.Bill.AP_Invoice.Master oMaster = (Biz.Bill.AP_Invoice.Master)oInvoice.oMaster;

            // Stock is reversed before the bill row is deleted, while the invoice detail lines are
            // still loaded and can be handed to the stock update.
            Biz.StockManager StockManager = new Biz.StockManager();
            // The stock document is built from a null row and filled by hand from the loaded
            // master. Its Type and Status pass UpdateStock the AP_Invoice and Cancel enum values.
            Drarivan.C.Biz.StockManager.Bill oBill = new Drarivan.C.Biz.StockManager.Bill((DataRow)null);
            oBill.BillID = oMaster.BillID;
            oBill.BillDate = oMaster.BillDate;
            oBill.Type = (int)Drarivan.C.Biz.StockManager.eMovingDocument.AP_Invoice;
            oBill.Status = (int)Drarivan.C.Biz.StockManager.eDocStatus.Cancel;
            // Passes a copy of the detail table, so any change the stock update makes to the rows
            // it receives does not reach the invoice's own dtDetail.
            oBill.dtDetail = oInvoice.dtDetail.Copy();

            StockManager.UpdateStock(oBill, Trans);

            oBill = null;
            StockManager = null;

            // ลบบิล
            oMaster.CurrentDataRow.Delete();
            // A false result from Save is turned into an exception with a language-dependent
            // message.
            if (!oMaster.Save(Trans))
            {
                string sMsg = "";
                var Msg = App.Language.Message;
                sMsg = string.Format(@"ไม่สามารถลบข้อมูล {0} ได้", oMaster.BillCode);
                // Non-Thai users get the text from the language table, looked up by the Thai key;
                // Thai users get the literal text.
                if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.Thai)
                    sMsg = string.Format("{0} {1}", Msg.GetString("ไม่สามารถลบข้อมูล"), oMaster.BillCode);

                // Throwing, rather than returning, makes the caller roll back the stock reversal
                // that has already run in this transaction.
                throw new Exception(sMsg);
            }

            oInvoice = null;
        }

        /// <summary>
        /// Returns true only when the user answers Yes and App.IsRegisted is true. Any other
        /// outcome shows a message and returns false.
        /// </summary>
        private bool ValidateData(DataGridViewRow row)
        {
            // Confirm Dialog
            if (MessageBox.Show(Message.Question.Delete(row.Cells[this.cBillCode.Index].Value.ToString())
                                , Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;

            try
            {
                // The throw is caught just below, which turns the unregistered case into a warning
                // box.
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

        /// <summary>
        /// components is disposed only when disposing is true; the base Dispose runs in both cases.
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
        /// Builds the layout from resources and wires the handlers for bw, the buttons, grid
        /// double-click, BrowseSupplier and Load. The constructor needs it to run first, before it
        /// touches BrowseSupplier.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uListSupplierInvoice));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grid = new System.Windows.Forms.DataGridView();
            this.cBillID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBillCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBillDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSupplierID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCompanyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTotalPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.txtBillCode = new System.Windows.Forms.TextBox();
            this.BrowseSupplier = new Drarivan.C.uBrowse();
            this.uDate = new Drarivan.C.uDateBetween();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.gbSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Bw_RunWorkerCompleted);
            // 
            // btnAdvanceSearch
            // 
            this.btnAdvanceSearch.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnAdvanceSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnAdvanceSearch, "btnAdvanceSearch");
            // 
            // btnSearch
            // 
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // lblRecords
            // 
            resources.ApplyResources(this.lblRecords, "lblRecords");
            // 
            // btnAdd
            // 
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // gbSearch
            // 
            this.gbSearch.Controls.Add(this.txtCompanyName);
            this.gbSearch.Controls.Add(this.uDate);
            this.gbSearch.Controls.Add(this.BrowseSupplier);
            this.gbSearch.Controls.Add(this.Label9);
            this.gbSearch.Controls.Add(this.Label10);
            this.gbSearch.Controls.Add(this.txtBillCode);
            resources.ApplyResources(this.gbSearch, "gbSearch");
            this.gbSearch.Controls.SetChildIndex(this.btnSearch, 0);
            this.gbSearch.Controls.SetChildIndex(this.btnAdvanceSearch, 0);
            this.gbSearch.Controls.SetChildIndex(this.txtBillCode, 0);
            this.gbSearch.Controls.SetChildIndex(this.Label10, 0);
            this.gbSearch.Controls.SetChildIndex(this.Label9, 0);
            this.gbSearch.Controls.SetChildIndex(this.BrowseSupplier, 0);
            this.gbSearch.Controls.SetChildIndex(this.uDate, 0);
            this.gbSearch.Controls.SetChildIndex(this.txtCompanyName, 0);
            // 
            // btnExport
            // 
            this.btnExport.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 10F);
            this.grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.grid, "grid");
            this.grid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(255)))), ((int)(((byte)(171)))));
            this.grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cBillID,
            this.cBillCode,
            this.cBillDate,
            this.cSupplierID,
            this.cCompanyName,
            this.cTotalPrice});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(255)))), ((int)(((byte)(171)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle3;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Grid_CellMouseDoubleClick);
            // 
            // cBillID
            // 
            this.cBillID.DataPropertyName = "BillID";
            resources.ApplyResources(this.cBillID, "cBillID");
            this.cBillID.Name = "cBillID";
            this.cBillID.ReadOnly = true;
            // 
            // cBillCode
            // 
            this.cBillCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cBillCode.DataPropertyName = "BillCode";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cBillCode.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.cBillCode, "cBillCode");
            this.cBillCode.Name = "cBillCode";
            this.cBillCode.ReadOnly = true;
            this.cBillCode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cBillDate
            // 
            this.cBillDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cBillDate.DataPropertyName = "BillDate";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Format = "D";
            dataGridViewCellStyle6.NullValue = null;
            this.cBillDate.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.cBillDate, "cBillDate");
            this.cBillDate.Name = "cBillDate";
            this.cBillDate.ReadOnly = true;
            this.cBillDate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cSupplierID
            // 
            this.cSupplierID.DataPropertyName = "SupplierID";
            resources.ApplyResources(this.cSupplierID, "cSupplierID");
            this.cSupplierID.Name = "cSupplierID";
            this.cSupplierID.ReadOnly = true;
            // 
            // cCompanyName
            // 
            this.cCompanyName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cCompanyName.DataPropertyName = "CompanyName";
            resources.ApplyResources(this.cCompanyName, "cCompanyName");
            this.cCompanyName.Name = "cCompanyName";
            this.cCompanyName.ReadOnly = true;
            // 
            // cTotalPrice
            // 
            this.cTotalPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cTotalPrice.DataPropertyName = "TotalPrice";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = "0";
            this.cTotalPrice.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.cTotalPrice, "cTotalPrice");
            this.cTotalPrice.Name = "cTotalPrice";
            this.cTotalPrice.ReadOnly = true;
            this.cTotalPrice.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Label9
            // 
            resources.ApplyResources(this.Label9, "Label9");
            this.Label9.Name = "Label9";
            // 
            // Label10
            // 
            resources.ApplyResources(this.Label10, "Label10");
            this.Label10.Name = "Label10";
            // 
            // txtBillCode
            // 
            this.txtBillCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtBillCode, "txtBillCode");
            this.txtBillCode.Name = "txtBillCode";
            // 
            // BrowseSupplier
            // 
            resources.ApplyResources(this.BrowseSupplier, "BrowseSupplier");
            this.BrowseSupplier.Name = "BrowseSupplier";
            this.BrowseSupplier.ButtonClick += new Drarivan.C.uBrowse.buttonClick(this.BrowseSupplier_ButtonClick);
            // 
            // uDate
            // 
            this.uDate.Checked = false;
            this.uDate.DateEnd = new System.DateTime(2021, 2, 3, 0, 0, 0, 0);
            this.uDate.DateStart = new System.DateTime(2020, 11, 3, 0, 0, 0, 0);
            resources.ApplyResources(this.uDate, "uDate");
            this.uDate.Name = "uDate";
            this.uDate.UsedCheckDate = true;
            // 
            // txtCompanyName
            // 
            resources.ApplyResources(this.txtCompanyName, "txtCompanyName");
            this.txtCompanyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompanyName.Name = "txtCompanyName";
            // 
            // uListSupplierInvoice
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Name = "uListSupplierInvoice";
            this.Tag = "รายการ ซื้อ";
            this.Controls.SetChildIndex(this.btnExport, 0);
            this.Controls.SetChildIndex(this.gbSearch, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.lblRecords, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.grid, 0);
            this.Load += new System.EventHandler(this.uListSupplierInvoice_Load);
            this.gbSearch.ResumeLayout(false);
            this.gbSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
