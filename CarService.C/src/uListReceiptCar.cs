/*
 * Lists car receipts in a grid and lets the user filter, edit, delete or pick them. The Load
 * handler sets a one-year date filter and may start a search. A search copies the filters into a
 * dictionary, runs the query on the BackgroundWorker and binds the returned DataTable in the
 * completion handler. That handler also sets the record count and button states and commits any
 * open online transaction. _colAdvSearch is shared state: once it is set, every later search takes
 * the advanced path, and a delete depends on the completion handler to commit its transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Drarivan.C;
using Config = Drarivan.C.Global.Config;
namespace CarService.C
{
    public class uListReceiptCar : Drarivan.C.uList
    {
        /// <summary>
        /// Null until an advanced search is accepted with OK; nothing in this control sets it back
        /// to null, so after that bw_DoWork never calls List again.
        /// </summary>
        Dictionary<string, object> _colAdvSearch;
        internal System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.TextBox txtCarRegistration;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBillCode;
        private System.Windows.Forms.Label label1;
        internal uBrowse BrowseCar;
        private uDateBetween uDate;
        private DataGridViewTextBoxColumn cDateReceipt;
        private DataGridViewTextBoxColumn cBillID;
        private DataGridViewTextBoxColumn cBillCode;
        private DataGridViewTextBoxColumn cBillDate;
        private DataGridViewTextBoxColumn cCarRegistration;
        private DataGridViewTextBoxColumn cCustomerName;
        private DataGridViewTextBoxColumn cDateRepair;
        private DataGridViewTextBoxColumn cMechanicRepair;
        private DataGridViewTextBoxColumn cMechanicName;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// The literal 0 converts implicitly to the enum, so this passes eFormType's zero value to
        /// the base.
        /// </summary>
        public uListReceiptCar() : this(0) { }

        /// <summary>
        /// Created lazily by btnAdvanceSearch_Click and then reused, so the search control inside
        /// it keeps its state between openings.
        /// </summary>
        private frmLookup _frm = null;

        /// <summary>
        /// InitializeComponent must run first, because the designer sets Tag to the Thai caption
        /// and SetCaption can then replace it.
        /// </summary>
        public uListReceiptCar(Drarivan.C.Global.Config.eFormType formType) : base(formType)
        {
            InitializeComponent();
            SetCaption();
        }

        private void SetCaption()
        {
            // The Thai caption set in the designer is kept; other languages get the English
            // caption.
            if (Config.Language == Config.eLanguage.Thai) return;
            Tag = "List ReceiptCar";
        }

        /// <summary>รายการที่เลือก</summary>
        public System.Data.DataRow drSelected
        {
            get
            {
                // The grid is bound to a DataTable, and the current grid row's bound item gives the
                // table row.
                System.Data.DataTable dtData=(System.Data.DataTable) grid.DataSource;
                System.Data.DataRow dr=null;
                // Null is returned when the grid has no data source yet or no current row, so
                // callers must check for null before reading columns.
                if (dtData != null && grid.CurrentRow != null)
                    dr = ((System.Data.DataRowView)grid.CurrentRow.DataBoundItem).Row;
                return dr;
            }
        }

        /// <summary>Event Keydown on Form load found</summary>
        public void Keydown(System.Windows.Forms.KeyEventArgs e)
        {
            // The base key handling runs first; the search shortcut below is checked afterwards.
            OnKeyDown(e);


            // Enter starts a search only in the Full edition and only while focus is in the bill
            // code or plate box.
            if (Config.Edition == Config.eEdition.Full)
                if (e.KeyData == Keys.Return)
                    if (txtBillCode.Focused || txtCarRegistration.Focused)
                        btnSearch.PerformClick();
        }

        /// <summary>
        /// IsEnabled is only passed on to the base. The edit and delete states here come from the
        /// row count and permissions alone; with 0 rows both buttons end up disabled and the
        /// permission checks are skipped.
        /// </summary>
        private void EnableControl(Boolean IsEnabled)
        {


            // A non-zero row count converts to true, so both buttons start enabled whenever the
            // grid has rows and are then narrowed by permission.
            btnEdit.Enabled = Convert.ToBoolean(grid.Rows.Count);
            btnDelete.Enabled = Convert.ToBoolean(grid.Rows.Count);

            if (grid.Rows.Count > 0)
            {
                Drarivan.C.Biz.Users objUser = Config.ActiveUser;
                Drarivan.C.Global.UI.SetEnabled(btnEdit, objUser.HasPermission((int)App.Setting.ePermission.Bill_Edit_ReceiptCar));



                // In the Full edition, delete is tied to permission 1206 only when the user has an
                // entry for it; otherwise the row-count value stays.
                if (Config.Edition == Config.eEdition.Full)
                    if (objUser.CheckPermission((int)App.Setting.ePermission.Bill_Delete_ReceiptCar, null).IsExist)
                        btnDelete.Enabled = objUser.HasPermission((int)App.Setting.ePermission.Bill_Delete_ReceiptCar);
            }
            base.EnableControl(IsEnabled);
        }

        /// <summary>
        /// With AutoSearch on, DisableControl runs right after the worker starts, before the
        /// completion handler enables the controls again.
        /// </summary>
        private void load()
        {
            // With AutoSearch on, the search enables the controls when it completes; otherwise
            // they are enabled at once for an empty grid.
            if (App.oSystem.Company.AutoSearch)
                btnSearch_Click(null, null);
            else
                EnableControl(true);
            DisableControl();
        }

        /// <summary>
        /// PerformClick raises the button's Click with that button as sender, which btnEdit_Click
        /// relies on when it casts sender to Button.
        /// </summary>
        private void grid_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (FormType == Drarivan.C.Global.Config.eFormType.Lookup)
                btnOK.PerformClick();
            else
                btnEdit.PerformClick();

        }

        /// <summary>
        /// Runs on the UI thread after bw_DoWork. Turning off AutoGenerateColumns keeps only the
        /// designer columns, which match result columns by DataPropertyName. On error the previous
        /// DataSource stays bound, so the count shows the old rows.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            grid.AutoGenerateColumns = false;
            if (e.Error == null)
                grid.DataSource = e.Result;
            else
                MessageBox.Show(e.Error.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            lblRecords.Text = App.Language.Common.RecordCount(grid.Rows.Count);
            EnableControl(true);
            // The online transaction is committed here only if one is still open, so a pending
            // delete is committed after the grid has been refreshed.
            if (App.DB.GetActiveTransaction(Drarivan.C.Global.Config.eDBType.Online) != null)
                App.DB.CommitTransaction(Drarivan.C.Global.Config.eDBType.Online);
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            // A click while a search is running is dropped, not queued. This also applies to the
            // refresh calls from delete, edit and advanced search.
            if (bw.IsBusy)
                return;

            Dictionary<string, object> args = new Dictionary<string, object>();
            args.Add("UsedCheckDate", uDate.Checked);
            args.Add("DateStart", uDate.DateStart.Date);
            // DateEnd is pushed to 23:59:59 of the chosen day so receipts stamped later that day
            // still match; e.g. an end of 3 Feb becomes 3 Feb 23:59:59.
            args.Add("DateEnd", uDate.DateEnd.AddDays(1).AddSeconds(-1));
            // Each text box's Name is used as its key, and bw_DoWork reads the value back under
            // the same Name.
            args.Add(txtBillCode.Name, txtBillCode.Text);
            args.Add(txtCarRegistration.Name, txtCarRegistration.Text);

            // Advanced-search entries are merged into the same dictionary, so a key equal to one
            // added above makes Add throw before the worker starts.
            if (_colAdvSearch != null)
            {
                foreach (KeyValuePair<string, object> item in _colAdvSearch)
                    args.Add(item.Key, item.Value);
            }

            EnableControl(false);
            // The work runs on the BackgroundWorker; bw_RunWorkerCompleted binds the result and
            // turns the buttons back on.
            bw.RunWorkerAsync(args);
        }

        /// <summary>
        /// Runs on the worker thread and takes its filter values from the argument dictionary.
        /// Whatever it assigns to e.Result, or any exception it throws, reaches
        /// bw_RunWorkerCompleted.
        /// </summary>
        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Dictionary<string, object> args = (Dictionary<string, object>)e.Argument;
            Biz.Bill.ReceiptCar objReceiptCar = new Biz.Bill.ReceiptCar();



            // Once an advanced search has been accepted, every later search, including a plain
            // Enter in the text boxes, goes through AdvanceSearch with the merged arguments.
            if (_colAdvSearch == null)
                e.Result = objReceiptCar.List(args["UsedCheckDate"], args["DateStart"], args["DateEnd"], args[txtBillCode.Name], args[txtCarRegistration.Name], null, false, null, null);
            else
                e.Result = objReceiptCar.AdvanceSearch(args);
            objReceiptCar = null;

        }

        /// <summary>
        /// Handles Edit, and Add when the Add button is wired to it. The opened editor is searched
        /// again only on OK.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            UserControl uc = null;
            Button button = (Button)sender;
            // The Add button shares this handler; a receipt id of 0 opens a new receipt, and any
            // other button opens the selected row by its BillID.
            if (button != null && button.Text == btnAdd.Text)
                uc = new uReceiptCar(0);
            else
            {
                if (grid.CurrentRow == null) return;
                DataGridViewRow CurrentRow = (DataGridViewRow)grid.CurrentRow;
                if (CurrentRow.Index >= 0)
                    uc = new uReceiptCar((int)CurrentRow.Cells[cBillID.Name].Value);
            }

            frmLookup frm = new frmLookup(uc);
            // The list is searched again only when the editor closes with OK.
            if (frm.ShowDialog() == DialogResult.OK)
                btnSearch_Click(null, null);
            frm = null;
        }

        /// <summary>
        /// The filter is set before load() so that an AutoSearch run started there uses the
        /// past-year range. The designer's fixed dates are always overwritten.
        /// </summary>
        private void uListFaultCar_Load(object sender, EventArgs e)
        {


            btnAdd.Visible = false;
            // The default filter covers the past year up to today, with the date check switched
            // on.
            uDate.UsedCheckDate = true;
            DateTime DateTimeBill = DateTime.Now.Date;
            uDate.DateStart = DateTimeBill.Date.AddYears(-1);
            uDate.DateEnd = DateTimeBill.Date;
            uDate.Checked = true;
            load();
        }

        /// <summary>
        /// The steps run in this order: confirm, begin the transaction, mark the row Deleted, save
        /// only the deleted rows, then refresh. The commit happens when the refresh completes.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            DataGridViewRow CurrentRow = grid.CurrentRow;
            if (CurrentRow == null) return;
            if (CurrentRow.Index < 0) return;
            if (!ValidateData(CurrentRow)) return;




            // The transaction is begun here but committed only in bw_RunWorkerCompleted after the
            // refresh below; on failure it is rolled back in the catch.
            App.DB.BeginTransaction(Drarivan.C.Global.Config.eDBType.Online);
            try
            {
                System.Data.DataTable dtData = (System.Data.DataTable)grid.DataSource;
                // The row is marked Deleted in the bound table so that GetChanges(Deleted) yields
                // just that row for Save.
                ((System.Data.DataRowView)CurrentRow.DataBoundItem).Row.Delete();

                CarService.C.DataObject.ReceiptCar objSave = new CarService.C.DataObject.ReceiptCar();
                // A false result from Save is turned into an exception so that the catch block
                // rolls the transaction back and shows the message.
                if (!objSave.Save(dtData.GetChanges(System.Data.DataRowState.Deleted), null))
                    throw new Exception("ลบข้อมูล ไม่สำเร็จ");
            }
            catch (Exception ex)
            {
                App.DB.RollbackTransaction(Drarivan.C.Global.Config.eDBType.Online);
                MessageBox.Show(ex.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The list is reloaded on both success and failure, which restores a row that was
            // marked Deleted but not saved.
            btnSearch_Click(null, null);
        }

        /// <summary>
        /// Asks for confirmation using the bill code of the grid's current row. It returns true
        /// only when the user answers Yes.
        /// </summary>
        private bool ValidateData(DataGridViewRow row)
        {


            String strMsg = grid.CurrentRow.Cells[cBillCode.Index].Value.ToString();
            if (MessageBox.Show(Message.Question.Delete(strMsg), Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;

            return true;
        }

        private void BrowseCar_ButtonClick(object sender, EventArgs e)
        {
            // The car list opens in Lookup mode, so a double-click there confirms the selection
            // instead of opening an editor.
            frmLookup frm = new frmLookup(new uListCar(Drarivan.C.Global.Config.eFormType.Lookup));
            // Cancelling the car picker clears the plate filter rather than keeping the old value.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                txtCarRegistration.Text = "";
                return;
            }
            // If the picker closes with any result other than Cancel but has no selected row, the
            // current plate text is kept.
            if (frm.drSelected == null)
                return;

            // The plate is taken from the CarRegistration column of the row chosen in the car
            // list.
            txtCarRegistration.Text = frm.drSelected["CarRegistration"].ToString();
            frm = null;
        }

        private void btnAdvanceSearch_Click(object sender, EventArgs e)
        {
            // One lookup form is kept for the lifetime of the list so the advanced-search choices
            // survive between openings; each time it is shown, it is refreshed from the current
            // basic filters.
            if (_frm == null)
            {
                uSearchReceiptCar uc = new uSearchReceiptCar();
                uc.RefreshUI(uDate.Checked, uDate.DateStart, uDate.DateEnd, txtBillCode.Text, txtCarRegistration.Text);
                _frm = new frmLookup(uc);
            }
            else
                ((uSearchReceiptCar)_frm.ActiveControl).RefreshUI(uDate.Checked, uDate.DateStart, uDate.DateEnd, txtBillCode.Text, txtCarRegistration.Text);

            if (_frm.ShowDialog() == DialogResult.OK)
            {
                // The criteria are stored only on OK and stay in force for later searches.
                _colAdvSearch = ((uSearchReceiptCar)_frm.ActiveControl).colAdvSearch;
                // The search that follows merges these criteria into its argument dictionary and
                // sends them to AdvanceSearch.
                btnSearch_Click(sender, null);
            }
        }

        #region Designer

        /// <summary>
        /// The designer container; Dispose releases it together with the components it holds.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. It wires the worker events, the button and grid handlers and the Load
        /// handler, and binds each grid column by DataPropertyName (BillID, BillCode, BillDate,
        /// CarRegistration, CustomerName, DateRepair, MechanicRepair, MechanicName). Renaming a
        /// handler or a result column means updating the matching assignment here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uListReceiptCar));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grid = new System.Windows.Forms.DataGridView();
            this.cBillID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBillCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBillDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCarRegistration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDateRepair = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMechanicRepair = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMechanicName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBillCode = new System.Windows.Forms.TextBox();
            this.txtCarRegistration = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.BrowseCar = new Drarivan.C.uBrowse();
            this.uDate = new Drarivan.C.uDateBetween();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // btnAdvanceSearch
            // 
            this.btnAdvanceSearch.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnAdvanceSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnAdvanceSearch, "btnAdvanceSearch");
            this.btnAdvanceSearch.Click += new System.EventHandler(this.btnAdvanceSearch_Click);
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
            this.gbSearch.Controls.Add(this.panel1);
            this.gbSearch.Controls.Add(this.uDate);
            this.gbSearch.Controls.Add(this.txtCarRegistration);
            this.gbSearch.Controls.Add(this.label2);
            this.gbSearch.Controls.Add(this.txtBillCode);
            this.gbSearch.Controls.Add(this.label1);
            resources.ApplyResources(this.gbSearch, "gbSearch");
            this.gbSearch.Controls.SetChildIndex(this.btnSearch, 0);
            this.gbSearch.Controls.SetChildIndex(this.btnAdvanceSearch, 0);
            this.gbSearch.Controls.SetChildIndex(this.label1, 0);
            this.gbSearch.Controls.SetChildIndex(this.txtBillCode, 0);
            this.gbSearch.Controls.SetChildIndex(this.label2, 0);
            this.gbSearch.Controls.SetChildIndex(this.txtCarRegistration, 0);
            this.gbSearch.Controls.SetChildIndex(this.uDate, 0);
            this.gbSearch.Controls.SetChildIndex(this.panel1, 0);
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
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 10F);
            this.grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.grid, "grid");
            this.grid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(255)))), ((int)(((byte)(171)))));
            this.grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cBillID,
            this.cBillCode,
            this.cBillDate,
            this.cCarRegistration,
            this.cCustomerName,
            this.cDateRepair,
            this.cMechanicRepair,
            this.cMechanicName});
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(255)))), ((int)(((byte)(171)))));
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle11;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_CellMouseDoubleClick);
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
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cBillCode.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.cBillCode, "cBillCode");
            this.cBillCode.Name = "cBillCode";
            this.cBillCode.ReadOnly = true;
            // 
            // cBillDate
            // 
            this.cBillDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cBillDate.DataPropertyName = "BillDate";
            dataGridViewCellStyle14.Format = "D";
            dataGridViewCellStyle14.NullValue = null;
            this.cBillDate.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.cBillDate, "cBillDate");
            this.cBillDate.Name = "cBillDate";
            this.cBillDate.ReadOnly = true;
            // 
            // cCarRegistration
            // 
            this.cCarRegistration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cCarRegistration.DataPropertyName = "CarRegistration";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cCarRegistration.DefaultCellStyle = dataGridViewCellStyle15;
            resources.ApplyResources(this.cCarRegistration, "cCarRegistration");
            this.cCarRegistration.Name = "cCarRegistration";
            this.cCarRegistration.ReadOnly = true;
            // 
            // cCustomerName
            // 
            this.cCustomerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cCustomerName.DataPropertyName = "CustomerName";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cCustomerName.DefaultCellStyle = dataGridViewCellStyle16;
            resources.ApplyResources(this.cCustomerName, "cCustomerName");
            this.cCustomerName.Name = "cCustomerName";
            this.cCustomerName.ReadOnly = true;
            // 
            // cDateRepair
            // 
            this.cDateRepair.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cDateRepair.DataPropertyName = "DateRepair";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.Format = "D";
            dataGridViewCellStyle17.NullValue = null;
            this.cDateRepair.DefaultCellStyle = dataGridViewCellStyle17;
            resources.ApplyResources(this.cDateRepair, "cDateRepair");
            this.cDateRepair.Name = "cDateRepair";
            this.cDateRepair.ReadOnly = true;
            // 
            // cMechanicRepair
            // 
            this.cMechanicRepair.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cMechanicRepair.DataPropertyName = "MechanicRepair";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cMechanicRepair.DefaultCellStyle = dataGridViewCellStyle18;
            resources.ApplyResources(this.cMechanicRepair, "cMechanicRepair");
            this.cMechanicRepair.Name = "cMechanicRepair";
            this.cMechanicRepair.ReadOnly = true;
            // 
            // cMechanicName
            // 
            this.cMechanicName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cMechanicName.DataPropertyName = "MechanicName";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cMechanicName.DefaultCellStyle = dataGridViewCellStyle19;
            resources.ApplyResources(this.cMechanicName, "cMechanicName");
            this.cMechanicName.Name = "cMechanicName";
            this.cMechanicName.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtBillCode
            // 
            this.txtBillCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtBillCode, "txtBillCode");
            this.txtBillCode.Name = "txtBillCode";
            // 
            // txtCarRegistration
            // 
            this.txtCarRegistration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtCarRegistration, "txtCarRegistration");
            this.txtCarRegistration.Name = "txtCarRegistration";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // BrowseCar
            // 
            resources.ApplyResources(this.BrowseCar, "BrowseCar");
            this.BrowseCar.Name = "BrowseCar";
            this.BrowseCar.ButtonClick += new Drarivan.C.uBrowse.buttonClick(this.BrowseCar_ButtonClick);
            // 
            // uDate
            // 
            this.uDate.Checked = false;
            this.uDate.DateEnd = new System.DateTime(2021, 2, 3, 0, 0, 0, 0);
            this.uDate.DateStart = new System.DateTime(2020, 11, 3, 0, 0, 0, 0);
            resources.ApplyResources(this.uDate, "uDate");
            this.uDate.Name = "uDate";
            this.uDate.UsedCheckDate = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BrowseCar);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // uListReceiptCar
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Name = "uListReceiptCar";
            this.Tag = "รายการใบรับรถ";
            this.Load += new System.EventHandler(this.uListFaultCar_Load);
            this.Controls.SetChildIndex(this.btnExport, 0);
            this.Controls.SetChildIndex(this.gbSearch, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.lblRecords, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.grid, 0);
            this.gbSearch.ResumeLayout(false);
            this.gbSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
