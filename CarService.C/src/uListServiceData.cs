/*
 * Shows a searchable list of services in a grid and lets the user add, edit and delete them. On
 * load the category combo is filled, and a search may start at once. Each search copies the code,
 * name and category filters into a dictionary keyed by control name. bw_DoWork queries
 * StockManager.ListService on a worker thread, and bw_Completed binds the result, updates the
 * record count and re-enables the buttons. A delete opens a transaction that stays open until the
 * refresh search it triggers completes; bw_Completed then commits it.
 */
using Drarivan.C;
using Drarivan.C.Global;
using CarService.C.DataObject;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CarService.C.Biz;
using Drarivan.C.Utility;
namespace CarService.C
{
    /// <summary>
    /// User Control สำหรับการค้นหาบริการ และการบันทึกบริการ
    /// </summary>
	public class uListServiceData : uList
	{
        /// <summary>
        /// Chains to the FormType constructor with Browse, so a control built without arguments
        /// gets the browse layout.
        /// </summary>
        public uListServiceData()
            : this(Config.eFormType.Browse)
		{
		}
        internal Label Label3;
        internal TextBox txtServiceName;
        internal Label Label4;
        internal TextBox txtServiceCode;
        internal DataGridView grid;

        internal Label Label29;
        internal ComboBox cboCategory;

		/// <summary>
		/// Holds the popup only while btnEdit_Click shows it.
		/// </summary>
		private frmLookup _frm = null;
		private System.ComponentModel.IContainer components = null;
		private KeyEventArgs _e;
		/// <summary>
		/// Stays null until the first completed search, which copies lblRecords.Text into it; every
		/// later count reuses that same template.
		/// </summary>
		private string _recordsFormat;
        /// <summary>
        /// Each column's Name is the key used to read cells in btnEdit_Click, ValidateData and
        /// btnDelete_Click.
        /// </summary>
        private DataGridViewTextBoxColumn cServiceID;
        private DataGridViewTextBoxColumn cServiceCode;
        private DataGridViewTextBoxColumn cServiceName;
        private DataGridViewTextBoxColumn cServicePrice;
        private DataGridViewTextBoxColumn cServiceCategoryName;

        /// <summary>
        /// สร้าง Control
        /// </summary>
        /// <param name="FormType">รูปแบบของ Control ที่ใช้แสดง</param>
        public uListServiceData(Config.eFormType FormType) : base(FormType)
		{
			// InitializeComponent must run first, because it sets the Thai Tag that SetCaption may
			// then replace.
			this.InitializeComponent();
            this.SetCaption();
		}

        private void SetCaption()
        {
            // For Thai the Tag keeps the caption set in InitializeComponent; any other language
            // gets the English caption.
            if (Config.Language == Config.eLanguage.Thai) return;
            this.Tag = "Service List";
        }
        /// <summary>
        /// คืนค่า Data row ปัจจุบัน
        /// </summary>
        public DataRow drSelected
        {
            get { return this.GetDatarowSelected; }
        }

        /// <summary>
        /// ทดสอบการกดคีย์
        /// </summary>
        /// <param name="e">สถานะของคีย์บอร์ด</param>
		public void Keydown(KeyEventArgs e)
		{
            // Lets code outside the control run its KeyDown handling with a given key event.
            this.OnKeyDown(e);
		}

        /// <summary>
        /// เปิด - ปิด การใช้งาน Control
        /// </summary>
        private void EnableControl(bool IsEnabled)
        {
            // Edit is enabled only when the grid has rows; zero rows converts to false.
            this.btnEdit.Enabled = Convert.ToBoolean(this.grid.Rows.Count);
            base.EnableControl(IsEnabled);
        }
        /// <summary>
        /// โหลด Control
        /// </summary>
		private void load()
		{
            try
            {
                // The combo gets the ServiceCategories list plus an All entry.
                App.Combo.Load(cboCategory, new DataObject.ServiceCategories(), Drarivan.C.Utility.UI.eComboList.All);
            }
            catch (Exception ex)
            {
                // If the category list fails to load, the rest of the setup is skipped, including
                // the auto search.
                Console.Write(ex.Message);
                return;
            }

			// With AutoSearch on, the search itself enables the controls from bw_Completed, so
			// EnableControl is called here only when no search starts.
			if (App.oSystem.Company.AutoSearch) this.btnSearch_Click(null, null);
            else this.EnableControl(true);
            this.btnAdvanceSearch.Visible = false;
            this.btnSearch.Left = this.btnAdvanceSearch.Left;
            this.DisableControl();
            // KeyPreview makes the parent form receive key events before the focused control;
            // ParentForm must be set when Load fires.
            this.ParentForm.KeyPreview = true;
		}
        /// <summary>
        /// ดับเบิ้ลคลิกเพื่อส่งค่าแบบเดียวกับการกด  Enter
        /// </summary>
        private void Grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // In select mode a double-click picks the row like OK; otherwise it opens the edit
            // dialog.
            if (FormType == Config.eFormType.SelectList)
                this.btnOK.PerformClick();
            else
                this.btnEdit.PerformClick();
        }

        /// <summary>
        /// แสดงผลรายการที่ค้นหา
        /// </summary>
        private void bw_Completed(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
            // With auto-generation off, only the five designed columns appear, matched to result
            // columns by DataPropertyName.
            grid.AutoGenerateColumns = false;
            if (e.Error == null) grid.DataSource = e.Result;
            else MessageBox.Show(e.Error.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // The label's text before the first search is the format template for the row count.
            if (_recordsFormat == null) _recordsFormat = this.lblRecords.Text;
            // If the template holds {0}, a result of 12 rows puts 12 in its place.
            this.lblRecords.Text = string.Format(_recordsFormat, this.grid.Rows.Count);
            this.EnableControl(true);
            // In select mode, focus goes to the grid only when there are rows to pick.
            if (FormType == Config.eFormType.SelectList && this.btnEdit.Enabled) this.grid.Focus();

            // Commits a transaction left open by btnDelete_Click. A plain search opens none, so
            // the check skips the commit then.
            if (App.DB.GetActiveTransaction() != null) App.DB.CommitTransaction();
            // Reloads the category list after each search and puts the earlier selection back;
            // with nothing selected, the combo is not reloaded.
            if(cboCategory.SelectedValue != null)
            {
                var value = cboCategory.SelectedValue;
                App.Combo.Load(cboCategory, new DataObject.ServiceCategories(), Drarivan.C.Utility.UI.eComboList.All);
                cboCategory.SelectedValue = value;
            }
		}

        #region " Server Side Processing "

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // Passes the add button as sender, so btnEdit_Click matches its caption and opens the
            // dialog for a new service.
            this.btnEdit_Click(sender, null);
        }

        /// <summary>
        /// กดคีย์ตรวจสอบ การกดคีย์เป็น Shortcut ของการ Search
        /// </summary>
		private void Txt_KeyDown(object sender, KeyEventArgs e)
		{
			_e = e;

			// Enter starts a search only outside the Shop edition, and only while a search text
			// box has focus.
			if (Config.Edition != Config.eEdition.Shop)
				if (e.KeyData == Keys.Return)
                    if (txtServiceCode.Focused || txtServiceName.Focused)
						this.btnSearch.PerformClick();
		}

		private void Txt_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

        /// <summary>
        /// สั่งให้ Server Side Processing ทำำงาน
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
		{
			// A search already running keeps the grid and its DataSource; a second click is
			// ignored, not queued.
			if (this.bw.IsBusy) return;
            // List refer to Argument

            Dictionary<string, object> lst = new Dictionary<string, object>();
            // The values are read here on the UI thread, so bw_DoWork never touches the controls
            // from the worker thread.
            lst.Add(txtServiceCode.Name, txtServiceCode.Text);
            lst.Add(txtServiceName.Name, txtServiceName.Text);
            lst.Add(cboCategory.Name, cboCategory.SelectedValue);
            // Buttons stay disabled until bw_Completed calls EnableControl(true).
            this.EnableControl(false);
			this.bw.RunWorkerAsync(lst);
		}

        /// <summary>
        /// เรียก Popup Form ดังนี้ - frmLookup --> frm......Data.cs
        /// </summary>
		private void btnEdit_Click(object sender, EventArgs e)
		{
			// BtnAdd_Click forwards its own sender here. The button's caption, not a flag, tells
			// add (service ID 0) from edit of the current row.
			Button btn = (Button)sender;

            //Check Click Event is from button add
			if (btn != null && btn.Text == btnAdd.Text)
				_frm = new frmLookup(new uServiceData(0));
			else
			{
				//Verify Is there any record.
				if (grid.CurrentRow == null) return;
				// The ID cell of the current row picks the service to load into the dialog.
				DataGridViewRow row = grid.CurrentRow;
				//frmLookup is little form adding for popup.
				if (row.Index >= 0)
					_frm = new frmLookup(new uServiceData((int)row.Cells[this.cServiceID.Name].Value));
			}
			//การเพิ่ม และการแก้ไข ต้องเปลี่ยนแปลงข้อมูล มิใช้ Readonly
			// ผลจากการบันทึก คือ Refresh รายการ
			if (_frm.ShowDialog() == DialogResult.OK) btnSearch_Click(null, null);
			// Clearing _frm after the dialog closes means the next click always builds a fresh
			// popup.
			_frm = null;
		}
        /// <summary>
        /// Method ที่จะ Query ข้อมูลออกมา
        /// </summary>
        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // ListService receives the code and name filters, the category, an empty string, false
            // and zero; its result becomes e.Result for bw_Completed.
            StockManager biz = new StockManager();
            Dictionary<string, object> lst = (Dictionary<string, object>)e.Argument;
            // The category value is cast straight to int. It comes from cboCategory.SelectedValue
            // in btnSearch_Click, so the combo must hold int values and a selection when a search
            // starts.
            e.Result = biz.ListService((string)lst[txtServiceCode.Name], (string)lst[txtServiceName.Name], "", (int)lst[cboCategory.Name], false, 0);
            biz = null;
        }

        /// <summary>
        /// เหตุการณ์ที่เกิดขึ้นเมื่อ Load หน้าจอ เพื่อให้ Cursor อยู่ที่ TextBox
        /// </summary>
        private void uListService_Load(object sender, EventArgs e)
        {
            // Focus goes to the code box after setup, so the user can type a filter straight away.
            this.load();
            txtServiceCode.Focus();
        }
        #endregion
        /// <summary>
        /// ลบข้อมูลออกจากทิ้ง
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
		{
			if (grid.CurrentRow == null) return;
			DataGridViewRow row = grid.CurrentRow;
			if (row.Index < 0) return;
			// ValidateData asks for confirmation and checks references before any transaction
			// begins, so a refusal leaves nothing to roll back.
			if (!ValidateData(row)) return;

			// The transaction opened here is committed in bw_Completed after the refresh search
			// ends, not in this method. The search runs even when the save throws; the catch
			// has then rolled the transaction back.
			App.DB.BeginTransaction();
			try
			{
				//Delete
                System.Data.DataTable dt = (System.Data.DataTable)grid.DataSource;
				// Marks the row Deleted in the bound table instead of removing it, so
				// GetChanges(DataRowState.Deleted) can hand just this row to Services.Save for the
				// delete.
				((DataRowView)row.DataBoundItem).Row.Delete();

                Services services = new Services();
                // GetChanges(DataRowState.Deleted) returns a table holding only the rows marked
                // Deleted, and the save runs inside the open transaction.
                if (!services.Save(dt.GetChanges(DataRowState.Deleted), App.DB.GetActiveTransaction()))
					throw new Exception(Message.Delete.Error.ToString());
                services = null;
			}
            catch (Exception ex)
			{
				// After the rollback, the row marked Deleted remains in the bound table until the
				// refresh below replaces the DataSource.
				App.DB.RollbackTransaction();
				MessageBox.Show(ex.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			// The refresh runs on success and on failure alike; on success, bw_Completed commits
			// the still-open transaction.
			this.btnSearch_Click(null, null);
		}

        private bool ValidateData(DataGridViewRow row)
        {
            // The service name, not the code, goes into the confirmation and refusal messages.
            object code = row.Cells[cServiceName.Name].Value;
            // Nothing is checked against the database unless the user answers Yes.
            if (MessageBox.Show(Message.Question.Delete(code.ToString()), Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return false;
            try
            {
                // The service is looked up by ServiceID in the ServiceDetails data.
                ServiceDetails detail = new ServiceDetails();
                detail.drSearch["ServiceID"] = row.Cells[cServiceID.Name].Value;
                detail.Load(detail.drSearch);
                // A service still used in work records cannot be deleted. The message is raised as
                // an exception so the catch below shows it and returns false.
                if (detail.CurrentDataTable.Rows.Count != 0) 
                    throw new Exception(Message.Can.Not.Delete(code.ToString()).WithRelatedBill);
                detail = null;

                QuotationDetails quotationDetails = new QuotationDetails();
                // The quotation lookup filters on both the service ID and its code taken from the
                // same grid row.
                quotationDetails.drSearch["ProductServiceID"] = row.Cells[cServiceID.Name].Value;
                quotationDetails.drSearch["ProductServiceCode"] = row.Cells[cServiceCode.Name].Value;
                // Quotation details are loaded with both the ID and the code as filters.
                quotationDetails.Load(quotationDetails.drSearch);
                if (quotationDetails.CurrentDataTable.Rows.Count != 0) 
                    throw new Exception(Message.Can.Not.Delete(code.ToString()).WithRelatedBill);
                quotationDetails = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Reached only when the user answered Yes and both lookups found no rows.
            return true;
        }

		/// <summary>
		/// Disposes the designer container before the base class releases the rest.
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
		/// Builds the grid, its five columns and the filter controls. It wires bw's DoWork and
		/// RunWorkerCompleted, the button clicks, the text-box key handlers and the grid
		/// double-click. Localized text and layout come from the resource file.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uListServiceData));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtServiceName = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtServiceCode = new System.Windows.Forms.TextBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.cServiceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cServiceCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cServiceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cServicePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cServiceCategoryName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Label29 = new System.Windows.Forms.Label();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.gbSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_Completed);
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
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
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
            this.gbSearch.Controls.Add(this.Label29);
            this.gbSearch.Controls.Add(this.cboCategory);
            this.gbSearch.Controls.Add(this.Label3);
            this.gbSearch.Controls.Add(this.txtServiceName);
            this.gbSearch.Controls.Add(this.Label4);
            this.gbSearch.Controls.Add(this.txtServiceCode);
            resources.ApplyResources(this.gbSearch, "gbSearch");
            this.gbSearch.Controls.SetChildIndex(this.btnSearch, 0);
            this.gbSearch.Controls.SetChildIndex(this.btnAdvanceSearch, 0);
            this.gbSearch.Controls.SetChildIndex(this.txtServiceCode, 0);
            this.gbSearch.Controls.SetChildIndex(this.Label4, 0);
            this.gbSearch.Controls.SetChildIndex(this.txtServiceName, 0);
            this.gbSearch.Controls.SetChildIndex(this.Label3, 0);
            this.gbSearch.Controls.SetChildIndex(this.cboCategory, 0);
            this.gbSearch.Controls.SetChildIndex(this.Label29, 0);
            // 
            // btnExport
            // 
            this.btnExport.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            // 
            // Label3
            // 
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";
            // 
            // txtServiceName
            // 
            resources.ApplyResources(this.txtServiceName, "txtServiceName");
            this.txtServiceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtServiceName.Name = "txtServiceName";
            this.txtServiceName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtServiceName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // Label4
            // 
            resources.ApplyResources(this.Label4, "Label4");
            this.Label4.Name = "Label4";
            // 
            // txtServiceCode
            // 
            this.txtServiceCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtServiceCode, "txtServiceCode");
            this.txtServiceCode.Name = "txtServiceCode";
            this.txtServiceCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtServiceCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 10F);
            this.grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.grid, "grid");
            this.grid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(255)))), ((int)(((byte)(171)))));
            this.grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cServiceID,
            this.cServiceCode,
            this.cServiceName,
            this.cServicePrice,
            this.cServiceCategoryName});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(255)))), ((int)(((byte)(171)))));
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle9;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Grid_CellMouseDoubleClick);
            // 
            // cServiceID
            // 
            this.cServiceID.DataPropertyName = "ServiceID";
            resources.ApplyResources(this.cServiceID, "cServiceID");
            this.cServiceID.Name = "cServiceID";
            this.cServiceID.ReadOnly = true;
            this.cServiceID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cServiceCode
            // 
            this.cServiceCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cServiceCode.DataPropertyName = "ServiceCode";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Format = "D";
            dataGridViewCellStyle11.NullValue = null;
            this.cServiceCode.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.cServiceCode, "cServiceCode");
            this.cServiceCode.Name = "cServiceCode";
            this.cServiceCode.ReadOnly = true;
            this.cServiceCode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cServiceName
            // 
            this.cServiceName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cServiceName.DataPropertyName = "ServiceName";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cServiceName.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.cServiceName, "cServiceName");
            this.cServiceName.Name = "cServiceName";
            this.cServiceName.ReadOnly = true;
            this.cServiceName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cServicePrice
            // 
            this.cServicePrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cServicePrice.DataPropertyName = "ServicePrice";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            dataGridViewCellStyle13.NullValue = null;
            this.cServicePrice.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.cServicePrice, "cServicePrice");
            this.cServicePrice.Name = "cServicePrice";
            this.cServicePrice.ReadOnly = true;
            // 
            // cServiceCategoryName
            // 
            this.cServiceCategoryName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cServiceCategoryName.DataPropertyName = "ServiceCategoryName";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.Format = "N2";
            dataGridViewCellStyle14.NullValue = "0";
            this.cServiceCategoryName.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.cServiceCategoryName, "cServiceCategoryName");
            this.cServiceCategoryName.Name = "cServiceCategoryName";
            this.cServiceCategoryName.ReadOnly = true;
            this.cServiceCategoryName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Label29
            // 
            resources.ApplyResources(this.Label29, "Label29");
            this.Label29.Name = "Label29";
            // 
            // cboCategory
            // 
            resources.ApplyResources(this.cboCategory, "cboCategory");
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Name = "cboCategory";
            // 
            // uListServiceData
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Name = "uListServiceData";
            this.Tag = "รายการบริการ";
            this.Load += new System.EventHandler(this.uListService_Load);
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
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
