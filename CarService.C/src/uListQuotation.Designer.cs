namespace CarService.C
{
    partial class uListQuotation
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uListQuotation));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            BrowseCar = new Drarivan.C.uBrowse();
            Label9 = new System.Windows.Forms.Label();
            Label10 = new System.Windows.Forms.Label();
            txtQuotationCode = new System.Windows.Forms.TextBox();
            grid = new System.Windows.Forms.DataGridView();
            cQuotationID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cQuotationCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cQuotationDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cCustomerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cCarID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cCarRegistration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cCustomerCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cCustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cTotalPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            uDate = new Drarivan.C.uDateBetween();
            txtCarRegistration = new System.Windows.Forms.TextBox();
            cx = new System.Windows.Forms.ContextMenuStrip(this.components);
            mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            panel1 = new System.Windows.Forms.Panel();
            this.gbSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            this.cx.SuspendLayout();
            panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bw
            // 
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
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
            this.gbSearch.Controls.Add(panel1);
            this.gbSearch.Controls.Add(this.txtCarRegistration);
            this.gbSearch.Controls.Add(this.uDate);
            this.gbSearch.Controls.Add(this.Label9);
            this.gbSearch.Controls.Add(this.Label10);
            this.gbSearch.Controls.Add(this.txtQuotationCode);
            resources.ApplyResources(this.gbSearch, "gbSearch");
            this.gbSearch.Controls.SetChildIndex(this.btnSearch, 0);
            this.gbSearch.Controls.SetChildIndex(this.btnAdvanceSearch, 0);
            this.gbSearch.Controls.SetChildIndex(this.txtQuotationCode, 0);
            this.gbSearch.Controls.SetChildIndex(this.Label10, 0);
            this.gbSearch.Controls.SetChildIndex(this.Label9, 0);
            this.gbSearch.Controls.SetChildIndex(this.uDate, 0);
            this.gbSearch.Controls.SetChildIndex(this.txtCarRegistration, 0);
            this.gbSearch.Controls.SetChildIndex(panel1, 0);
            // 
            // btnExport
            // 
            this.btnExport.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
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
            // txtQuotationCode
            // 
            this.txtQuotationCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtQuotationCode, "txtQuotationCode");
            this.txtQuotationCode.Name = "txtQuotationCode";
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 10F);
            this.grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.grid, "grid");
            this.grid.BackgroundColor = System.Drawing.Color.FromArgb(246, 255, 171);
            this.grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cQuotationID,
            this.cQuotationCode,
            this.cQuotationDate,
            this.cCustomerID,
            this.cCarID,
            this.cCarRegistration,
            this.cCustomerCode,
            this.cCustomerName,
            this.cTotalPrice});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(246, 255, 171);
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle5;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.TabStop = false;
            this.grid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_CellMouseClick);
            this.grid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Grid_CellMouseDoubleClick);
            // 
            // cQuotationID
            // 
            this.cQuotationID.DataPropertyName = "QuotationID";
            resources.ApplyResources(this.cQuotationID, "cQuotationID");
            this.cQuotationID.Name = "cQuotationID";
            this.cQuotationID.ReadOnly = true;
            // 
            // cQuotationCode
            // 
            this.cQuotationCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cQuotationCode.DataPropertyName = "QuotationCode";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cQuotationCode.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.cQuotationCode, "cQuotationCode");
            this.cQuotationCode.Name = "cQuotationCode";
            this.cQuotationCode.ReadOnly = true;
            this.cQuotationCode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cQuotationDate
            // 
            this.cQuotationDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cQuotationDate.DataPropertyName = "QuotationDate";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Format = "D";
            dataGridViewCellStyle3.NullValue = null;
            this.cQuotationDate.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.cQuotationDate, "cQuotationDate");
            this.cQuotationDate.Name = "cQuotationDate";
            this.cQuotationDate.ReadOnly = true;
            this.cQuotationDate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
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
            // uDate
            // 
            this.uDate.Checked = false;
            this.uDate.DateEnd = new System.DateTime(2021, 2, 3, 0, 0, 0, 0);
            this.uDate.DateStart = new System.DateTime(2020, 11, 3, 0, 0, 0, 0);
            resources.ApplyResources(this.uDate, "uDate");
            this.uDate.Name = "uDate";
            this.uDate.UsedCheckDate = false;
            // 
            // txtCarRegistration
            // 
            this.txtCarRegistration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtCarRegistration, "txtCarRegistration");
            this.txtCarRegistration.Name = "txtCarRegistration";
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
            // panel1
            // 
            panel1.Controls.Add(this.BrowseCar);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // uListQuotation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Name = "uListQuotation";
            this.Tag = "รายการ ใบเสนอราคา";
            this.Load += new System.EventHandler(this.uListQuotation_Load);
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
            ((System.ComponentModel.ISupportInitialize)grid).EndInit();
            this.cx.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        internal Drarivan.C.uBrowse BrowseCar;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.TextBox txtQuotationCode;
        internal System.Windows.Forms.DataGridView grid;
        Drarivan.C.uDateBetween uDate;
        internal System.Windows.Forms.TextBox txtCarRegistration;
        private System.Windows.Forms.DataGridViewTextBoxColumn cQuotationID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cQuotationCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn cQuotationDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCustomerID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCarID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCarRegistration;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCustomerCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTotalPrice;
        private System.Windows.Forms.ContextMenuStrip cx;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.Panel panel1;
    }
}
