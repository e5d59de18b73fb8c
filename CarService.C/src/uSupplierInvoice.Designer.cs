namespace CarService.C
{
    partial class uSupplierInvoice
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uSupplierInvoice));
            this.label9 = new System.Windows.Forms.Label();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.btnAddSupplier = new System.Windows.Forms.Button();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.BrowseSupplier = new Drarivan.C.uBrowse();
            this.Label93 = new System.Windows.Forms.Label();
            this.Label94 = new System.Windows.Forms.Label();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.dtpInvoiceDate = new System.Windows.Forms.DateTimePicker();
            this.txtBillCode = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.tc = new System.Windows.Forms.TabControl();
            this.tpRemark = new System.Windows.Forms.TabPage();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.lblItems = new System.Windows.Forms.Label();
            this.uFooter = new uFooterBill();
            this.uGrid = new uGridInvoice();
            this.GroupBox2.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.tc.SuspendLayout();
            this.tpRemark.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnSave
            // 
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // chkPrint
            // 
            resources.ApplyResources(this.chkPrint, "chkPrint");
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.UseVisualStyleBackColor = true;
            // 
            // GroupBox2
            // 
            resources.ApplyResources(this.GroupBox2, "GroupBox2");
            this.GroupBox2.Controls.Add(this.btnAddSupplier);
            this.GroupBox2.Controls.Add(this.txtCompanyName);
            this.GroupBox2.Controls.Add(this.txtAddress);
            this.GroupBox2.Controls.Add(this.BrowseSupplier);
            this.GroupBox2.Controls.Add(this.Label93);
            this.GroupBox2.Controls.Add(this.Label94);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.TabStop = false;
            // 
            // btnAddSupplier
            // 
            this.btnAddSupplier.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.btnAddSupplier, "btnAddSupplier");
            this.btnAddSupplier.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddSupplier.Name = "btnAddSupplier";
            this.btnAddSupplier.Click += new System.EventHandler(this.btnAddSupplier_Click);
            // 
            // txtCompanyName
            // 
            resources.ApplyResources(this.txtCompanyName, "txtCompanyName");
            this.txtCompanyName.BackColor = System.Drawing.Color.LightCoral;
            this.txtCompanyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompanyName.ForeColor = System.Drawing.Color.Blue;
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.ReadOnly = true;
            // 
            // txtAddress
            // 
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.BackColor = System.Drawing.Color.LightCoral;
            this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddress.ForeColor = System.Drawing.Color.Blue;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            // 
            // BrowseSupplier
            // 
            resources.ApplyResources(this.BrowseSupplier, "BrowseSupplier");
            this.BrowseSupplier.Name = "BrowseSupplier";
            this.BrowseSupplier.ButtonClick += new Drarivan.C.uBrowse.buttonClick(this.BrowseSupplier_ButtonClick);
            // 
            // Label93
            // 
            resources.ApplyResources(this.Label93, "Label93");
            this.Label93.Name = "Label93";
            // 
            // Label94
            // 
            resources.ApplyResources(this.Label94, "Label94");
            this.Label94.Name = "Label94";
            // 
            // GroupBox1
            // 
            resources.ApplyResources(this.GroupBox1, "GroupBox1");
            this.GroupBox1.Controls.Add(this.dtpInvoiceDate);
            this.GroupBox1.Controls.Add(this.txtBillCode);
            this.GroupBox1.Controls.Add(this.Label5);
            this.GroupBox1.Controls.Add(this.Label6);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.TabStop = false;
            // 
            // dtpInvoiceDate
            // 
            resources.ApplyResources(this.dtpInvoiceDate, "dtpInvoiceDate");
            this.dtpInvoiceDate.MinDate = new System.DateTime(1753, 7, 30, 0, 0, 0, 0);
            this.dtpInvoiceDate.Name = "dtpInvoiceDate";
            // 
            // txtBillCode
            // 
            resources.ApplyResources(this.txtBillCode, "txtBillCode");
            this.txtBillCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtBillCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillCode.Name = "txtBillCode";
            // 
            // Label5
            // 
            resources.ApplyResources(this.Label5, "Label5");
            this.Label5.Name = "Label5";
            // 
            // Label6
            // 
            resources.ApplyResources(this.Label6, "Label6");
            this.Label6.Name = "Label6";
            // 
            // tc
            // 
            resources.ApplyResources(this.tc, "tc");
            this.tc.Controls.Add(this.tpRemark);
            this.tc.Multiline = true;
            this.tc.Name = "tc";
            this.tc.SelectedIndex = 0;
            // 
            // tpRemark
            // 
            this.tpRemark.Controls.Add(this.txtRemark);
            resources.ApplyResources(this.tpRemark, "tpRemark");
            this.tpRemark.Name = "tpRemark";
            this.tpRemark.UseVisualStyleBackColor = true;
            // 
            // txtRemark
            // 
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtRemark, "txtRemark");
            this.txtRemark.Name = "txtRemark";
            // 
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // lblItems
            // 
            resources.ApplyResources(this.lblItems, "lblItems");
            this.lblItems.Name = "lblItems";
            // 
            // uFooter
            // 
            resources.ApplyResources(this.uFooter, "uFooter");
            this.uFooter.DecimalPlaces = 2;
            this.uFooter.Name = "uFooter";
            // 
            // uGrid
            // 
            resources.ApplyResources(this.uGrid, "uGrid");
            this.uGrid.AutoGenerateColumns = true;
            this.uGrid.cSelectedProductID = null;
            this.uGrid.DataSource = null;
            this.uGrid.dtSeletedProduct = null;
            this.uGrid.Name = "uGrid";
            this.uGrid.ReadOnly = false;
            this.uGrid.uListProduct = null;
            // 
            // uSupplierInvoice
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblItems);
            this.Controls.Add(this.tc);
            this.Controls.Add(this.uFooter);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.uGrid);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.chkPrint);
            this.Controls.Add(this.GroupBox2);
            this.Name = "uSupplierInvoice";
            this.Tag = "ซื้ออะไหล่";
            this.Load += new System.EventHandler(this.uSupplierInvoice_Load);
            this.Controls.SetChildIndex(this.GroupBox2, 0);
            this.Controls.SetChildIndex(this.chkPrint, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.uGrid, 0);
            this.Controls.SetChildIndex(this.GroupBox1, 0);
            this.Controls.SetChildIndex(this.uFooter, 0);
            this.Controls.SetChildIndex(this.tc, 0);
            this.Controls.SetChildIndex(this.lblItems, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.tc.ResumeLayout(false);
            this.tpRemark.ResumeLayout(false);
            this.tpRemark.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.CheckBox chkPrint;
        private uGridInvoice uGrid;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.Button btnAddSupplier;
        internal System.Windows.Forms.TextBox txtCompanyName;
        internal System.Windows.Forms.TextBox txtAddress;
        internal Drarivan.C.uBrowse BrowseSupplier;
        internal System.Windows.Forms.Label Label93;
        internal System.Windows.Forms.Label Label94;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.DateTimePicker dtpInvoiceDate;
        internal System.Windows.Forms.TextBox txtBillCode;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label Label6;
        private uFooterBill uFooter;
        private System.Windows.Forms.TabControl tc;
        private System.Windows.Forms.TabPage tpRemark;
        internal System.Windows.Forms.TextBox txtRemark;
        internal System.ComponentModel.BackgroundWorker bw;
        internal System.Windows.Forms.Label lblItems;
    }
}
