namespace CarService.C
{
    partial class uAdjustStock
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uAdjustStock));
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dtpBillDate = new System.Windows.Forms.DateTimePicker();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtBillCode = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.lblItems = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtEmployeeCode = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.BrowseEmployee = new Drarivan.C.uBrowse();
            this.txtEmployeeName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.uGrid = new uGridAdjust();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.dtpBillDate);
            this.groupBox2.Controls.Add(this.Label3);
            this.groupBox2.Controls.Add(this.txtBillCode);
            this.groupBox2.Controls.Add(this.Label6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // dtpBillDate
            // 
            resources.ApplyResources(this.dtpBillDate, "dtpBillDate");
            this.dtpBillDate.MinDate = new System.DateTime(1753, 7, 30, 0, 0, 0, 0);
            this.dtpBillDate.Name = "dtpBillDate";
            this.dtpBillDate.ValueChanged += new System.EventHandler(this.dtpBillDate_ValueChanged);
            // 
            // Label3
            // 
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";
            // 
            // txtBillCode
            // 
            resources.ApplyResources(this.txtBillCode, "txtBillCode");
            this.txtBillCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtBillCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillCode.Name = "txtBillCode";
            // 
            // Label6
            // 
            resources.ApplyResources(this.Label6, "Label6");
            this.Label6.Name = "Label6";
            // 
            // lblItems
            // 
            resources.ApplyResources(this.lblItems, "lblItems");
            this.lblItems.Name = "lblItems";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.txtEmployeeCode);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.BrowseEmployee);
            this.groupBox1.Controls.Add(this.txtEmployeeName);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtEmployeeCode
            // 
            resources.ApplyResources(this.txtEmployeeCode, "txtEmployeeCode");
            this.txtEmployeeCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtEmployeeCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeeCode.Name = "txtEmployeeCode";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // BrowseEmployee
            // 
            resources.ApplyResources(this.BrowseEmployee, "BrowseEmployee");
            this.BrowseEmployee.Name = "BrowseEmployee";
            // 
            // txtEmployeeName
            // 
            resources.ApplyResources(this.txtEmployeeName, "txtEmployeeName");
            this.txtEmployeeName.BackColor = System.Drawing.Color.LightCoral;
            this.txtEmployeeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeeName.ForeColor = System.Drawing.Color.Blue;
            this.txtEmployeeName.Name = "txtEmployeeName";
            this.txtEmployeeName.ReadOnly = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // txtRemark
            // 
            resources.ApplyResources(this.txtRemark, "txtRemark");
            this.txtRemark.BackColor = System.Drawing.SystemColors.Window;
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark.Name = "txtRemark";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // chkPrint
            // 
            resources.ApplyResources(this.chkPrint, "chkPrint");
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.UseVisualStyleBackColor = true;
            // 
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // uGrid
            // 
            resources.ApplyResources(this.uGrid, "uGrid");
            ((Drarivan.C.uGridBill)(this.uGrid)).AutoGenerateColumns = true;
            this.uGrid.cSelectedProductID = "ProductID";
            this.uGrid.DataSource = null;
            this.uGrid.dtSeletedProduct = null;
            this.uGrid.Name = "uGrid";
            ((Drarivan.C.uGridBill)(this.uGrid)).ReadOnly = false;
            this.uGrid.uListProduct = null;
            // 
            // uAdjustStock
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uGrid);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lblItems);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.chkPrint);
            this.Name = "uAdjustStock";
            this.Tag = "ปรับปรุงสต๊อก";
            this.Load += new System.EventHandler(this.uAdjustStock_Load);
            this.Controls.SetChildIndex(this.chkPrint, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.txtRemark, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.lblItems, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.uGrid, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.DateTimePicker dtpBillDate;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TextBox txtBillCode;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label lblItems;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.TextBox txtEmployeeCode;
        private System.Windows.Forms.Label label9;
        internal Drarivan.C.uBrowse BrowseEmployee;
        internal System.Windows.Forms.TextBox txtEmployeeName;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.CheckBox chkPrint;
        private uGridAdjust uGrid;
        internal System.ComponentModel.BackgroundWorker bw;
    }
}
