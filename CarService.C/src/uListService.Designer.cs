namespace CarService.C
{
    partial class uListService
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uListService));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grid = new System.Windows.Forms.DataGridView();
            this.cBillID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBillCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBillDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCustomerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCarID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCarRegistration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCustomerCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTotalPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBillStatusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBillCodeReceipt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cReceiptCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BrowseCar = new Drarivan.C.uBrowse();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.txtBillCode = new System.Windows.Forms.TextBox();
            this.uDate = new Drarivan.C.uDateBetween();
            this.txtCarRegistation = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.cx = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.gbSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.cx.SuspendLayout();
            this.SuspendLayout();
            // 
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Bw_RunWorkerCompleted);
            // 
            // btnAdvanceSearch
            // 
            this.btnAdvanceSearch.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnAdvanceSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnAdvanceSearch, "btnAdvanceSearch");
            this.btnAdvanceSearch.Click += new System.EventHandler(this.btnAdvanceSearch_Click);
            this.btnAdvanceSearch.MouseEnter += new System.EventHandler(this.btnAdvanceSearch_MouseEnter);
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
            this.gbSearch.Controls.Add(this.label1);
            this.gbSearch.Controls.Add(this.cboStatus);
            this.gbSearch.Controls.Add(this.txtCarRegistation);
            this.gbSearch.Controls.Add(this.uDate);
            this.gbSearch.Controls.Add(this.BrowseCar);
            this.gbSearch.Controls.Add(this.Label9);
            this.gbSearch.Controls.Add(this.Label10);
            this.gbSearch.Controls.Add(this.txtBillCode);
            resources.ApplyResources(this.gbSearch, "gbSearch");
            this.gbSearch.Controls.SetChildIndex(this.btnSearch, 0);
            this.gbSearch.Controls.SetChildIndex(this.btnAdvanceSearch, 0);
            this.gbSearch.Controls.SetChildIndex(this.txtBillCode, 0);
            this.gbSearch.Controls.SetChildIndex(this.Label10, 0);
            this.gbSearch.Controls.SetChildIndex(this.Label9, 0);
            this.gbSearch.Controls.SetChildIndex(this.BrowseCar, 0);
            this.gbSearch.Controls.SetChildIndex(this.uDate, 0);
            this.gbSearch.Controls.SetChildIndex(this.txtCarRegistation, 0);
            this.gbSearch.Controls.SetChildIndex(this.cboStatus, 0);
            this.gbSearch.Controls.SetChildIndex(this.label1, 0);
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
            this.cCustomerID,
            this.cCarID,
            this.cCarRegistration,
            this.cCustomerCode,
            this.cCustomerName,
            this.cTotalPrice,
            this.cBillStatusName,
            this.cBillCodeReceipt,
            this.cReceiptCode});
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
            this.grid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_CellMouseClick);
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
            this.cBillCode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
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
            this.cBillDate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cCustomerID
            // 
            this.cCustomerID.DataPropertyName = "CustomerID";
            resources.ApplyResources(this.cCustomerID, "cCustomerID");
            this.cCustomerID.Name = "cCustomerID";
            this.cCustomerID.ReadOnly = true;
            // 
            // cCarID
            // 
            this.cCarID.DataPropertyName = "CarID";
            resources.ApplyResources(this.cCarID, "cCarID");
            this.cCarID.Name = "cCarID";
            this.cCarID.ReadOnly = true;
            // 
            // cCarRegistration
            // 
            this.cCarRegistration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cCarRegistration.DataPropertyName = "CarRegistration";
            resources.ApplyResources(this.cCarRegistration, "cCarRegistration");
            this.cCarRegistration.Name = "cCarRegistration";
            this.cCarRegistration.ReadOnly = true;
            // 
            // cCustomerCode
            // 
            this.cCustomerCode.DataPropertyName = "CustomerCode";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cCustomerCode.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.cCustomerCode, "cCustomerCode");
            this.cCustomerCode.Name = "cCustomerCode";
            this.cCustomerCode.ReadOnly = true;
            // 
            // cCustomerName
            // 
            this.cCustomerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cCustomerName.DataPropertyName = "CustomerName";
            resources.ApplyResources(this.cCustomerName, "cCustomerName");
            this.cCustomerName.Name = "cCustomerName";
            this.cCustomerName.ReadOnly = true;
            // 
            // cTotalPrice
            // 
            this.cTotalPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cTotalPrice.DataPropertyName = "TotalPrice";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = "0";
            this.cTotalPrice.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.cTotalPrice, "cTotalPrice");
            this.cTotalPrice.Name = "cTotalPrice";
            this.cTotalPrice.ReadOnly = true;
            this.cTotalPrice.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cBillStatusName
            // 
            this.cBillStatusName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cBillStatusName.DataPropertyName = "BillStatusName";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cBillStatusName.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.cBillStatusName, "cBillStatusName");
            this.cBillStatusName.Name = "cBillStatusName";
            this.cBillStatusName.ReadOnly = true;
            this.cBillStatusName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cBillCodeReceipt
            // 
            this.cBillCodeReceipt.DataPropertyName = "BillCodeReceipt";
            resources.ApplyResources(this.cBillCodeReceipt, "cBillCodeReceipt");
            this.cBillCodeReceipt.Name = "cBillCodeReceipt";
            this.cBillCodeReceipt.ReadOnly = true;
            // 
            // cReceiptCode
            // 
            this.cReceiptCode.DataPropertyName = "ReceiptCode";
            resources.ApplyResources(this.cReceiptCode, "cReceiptCode");
            this.cReceiptCode.Name = "cReceiptCode";
            this.cReceiptCode.ReadOnly = true;
            // 
            // BrowseCar
            // 
            resources.ApplyResources(this.BrowseCar, "BrowseCar");
            this.BrowseCar.Name = "BrowseCar";
            this.BrowseCar.ButtonClick += new Drarivan.C.uBrowse.buttonClick(this.BrowseCar_ButtonClick);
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
            // uDate
            // 
            this.uDate.Checked = false;
            this.uDate.DateEnd = new System.DateTime(2021, 2, 3, 0, 0, 0, 0);
            this.uDate.DateStart = new System.DateTime(2020, 11, 3, 0, 0, 0, 0);
            resources.ApplyResources(this.uDate, "uDate");
            this.uDate.Name = "uDate";
            this.uDate.UsedCheckDate = true;
            // 
            // txtCarRegistation
            // 
            resources.ApplyResources(this.txtCarRegistation, "txtCarRegistation");
            this.txtCarRegistation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCarRegistation.Name = "txtCarRegistation";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cboStatus
            // 
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStatus, "cboStatus");
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Name = "cboStatus";
            // 
            // cx
            // 
            this.cx.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCopy});
            this.cx.Name = "cx";
            resources.ApplyResources(this.cx, "cx");
            // 
            // mnuCopy
            // 
            resources.ApplyResources(this.mnuCopy, "mnuCopy");
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // uListService
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Name = "uListService";
            this.Tag = "รายการ ซ่อมรถยนต์";
            this.Load += new System.EventHandler(this.uListBillService_Load);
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
            this.cx.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal System.Windows.Forms.DataGridView grid;
        internal Drarivan.C.uBrowse BrowseCar;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.TextBox txtBillCode;
        private Drarivan.C.uDateBetween uDate;
        internal System.Windows.Forms.TextBox txtCarRegistation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboStatus;
        private System.Windows.Forms.ContextMenuStrip cx;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.DataGridViewTextBoxColumn cBillID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cBillCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn cBillDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCustomerID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCarID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCarRegistration;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCustomerCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTotalPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cBillStatusName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cBillCodeReceipt;
        private System.Windows.Forms.DataGridViewTextBoxColumn cReceiptCode;
    }
}
