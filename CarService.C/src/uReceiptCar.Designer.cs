namespace CarService.C
{
    partial class uReceiptCar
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uReceiptCar));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpReceipt = new System.Windows.Forms.DateTimePicker();
            this.dtpRepair = new System.Windows.Forms.DateTimePicker();
            this.txtBillCode = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.dtpInvoiceDate = new System.Windows.Forms.DateTimePicker();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tc = new System.Windows.Forms.TabControl();
            this.tpReceiptCar = new System.Windows.Forms.TabPage();
            this.BrowseMechanics = new Drarivan.C.uBrowse();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMechanics = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtKiloReceipt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtKiloRepair = new System.Windows.Forms.TextBox();
            this.tpRemark = new System.Windows.Forms.TabPage();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.gridRoutine = new System.Windows.Forms.DataGridView();
            this.cFaultID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFaultCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cFaultName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnPrintForm = new System.Windows.Forms.Button();
            this.grid = new uGridFault();
            this.uHeaderCustomer = new uHeaderCustomer();
            this.GroupBox1.SuspendLayout();
            this.tc.SuspendLayout();
            this.tpReceiptCar.SuspendLayout();
            this.tpRemark.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRoutine)).BeginInit();
            this.SuspendLayout();
            // 
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // GroupBox1
            // 
            resources.ApplyResources(this.GroupBox1, "GroupBox1");
            this.GroupBox1.Controls.Add(this.label3);
            this.GroupBox1.Controls.Add(this.label2);
            this.GroupBox1.Controls.Add(this.label1);
            this.GroupBox1.Controls.Add(this.dtpReceipt);
            this.GroupBox1.Controls.Add(this.dtpRepair);
            this.GroupBox1.Controls.Add(this.txtBillCode);
            this.GroupBox1.Controls.Add(this.label12);
            this.GroupBox1.Controls.Add(this.dtpInvoiceDate);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // dtpReceipt
            // 
            resources.ApplyResources(this.dtpReceipt, "dtpReceipt");
            this.dtpReceipt.MinDate = new System.DateTime(1753, 7, 30, 0, 0, 0, 0);
            this.dtpReceipt.Name = "dtpReceipt";
            // 
            // dtpRepair
            // 
            resources.ApplyResources(this.dtpRepair, "dtpRepair");
            this.dtpRepair.MinDate = new System.DateTime(1753, 7, 30, 0, 0, 0, 0);
            this.dtpRepair.Name = "dtpRepair";
            // 
            // txtBillCode
            // 
            resources.ApplyResources(this.txtBillCode, "txtBillCode");
            this.txtBillCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtBillCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillCode.Name = "txtBillCode";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // dtpInvoiceDate
            // 
            resources.ApplyResources(this.dtpInvoiceDate, "dtpInvoiceDate");
            this.dtpInvoiceDate.MinDate = new System.DateTime(1753, 7, 30, 0, 0, 0, 0);
            this.dtpInvoiceDate.Name = "dtpInvoiceDate";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tc
            // 
            resources.ApplyResources(this.tc, "tc");
            this.tc.Controls.Add(this.tpReceiptCar);
            this.tc.Controls.Add(this.tpRemark);
            this.tc.Name = "tc";
            this.tc.SelectedIndex = 0;
            // 
            // tpReceiptCar
            // 
            this.tpReceiptCar.Controls.Add(this.BrowseMechanics);
            this.tpReceiptCar.Controls.Add(this.label6);
            this.tpReceiptCar.Controls.Add(this.txtMechanics);
            this.tpReceiptCar.Controls.Add(this.label5);
            this.tpReceiptCar.Controls.Add(this.txtKiloReceipt);
            this.tpReceiptCar.Controls.Add(this.label4);
            this.tpReceiptCar.Controls.Add(this.txtKiloRepair);
            resources.ApplyResources(this.tpReceiptCar, "tpReceiptCar");
            this.tpReceiptCar.Name = "tpReceiptCar";
            this.tpReceiptCar.UseVisualStyleBackColor = true;
            // 
            // BrowseMechanics
            // 
            resources.ApplyResources(this.BrowseMechanics, "BrowseMechanics");
            this.BrowseMechanics.Name = "BrowseMechanics";
            this.BrowseMechanics.ButtonClick += new Drarivan.C.uBrowse.buttonClick(this.BrowseMechanics_ButtonClick);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtMechanics
            // 
            resources.ApplyResources(this.txtMechanics, "txtMechanics");
            this.txtMechanics.BackColor = System.Drawing.SystemColors.Window;
            this.txtMechanics.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMechanics.Name = "txtMechanics";
            this.txtMechanics.ReadOnly = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtKiloReceipt
            // 
            resources.ApplyResources(this.txtKiloReceipt, "txtKiloReceipt");
            this.txtKiloReceipt.BackColor = System.Drawing.SystemColors.Window;
            this.txtKiloReceipt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKiloReceipt.Name = "txtKiloReceipt";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtKiloRepair
            // 
            resources.ApplyResources(this.txtKiloRepair, "txtKiloRepair");
            this.txtKiloRepair.BackColor = System.Drawing.SystemColors.Window;
            this.txtKiloRepair.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKiloRepair.Name = "txtKiloRepair";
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
            resources.ApplyResources(this.txtRemark, "txtRemark");
            this.txtRemark.Name = "txtRemark";
            // 
            // chkPrint
            // 
            resources.ApplyResources(this.chkPrint, "chkPrint");
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.UseVisualStyleBackColor = true;
            // 
            // gridRoutine
            // 
            this.gridRoutine.AllowUserToAddRows = false;
            this.gridRoutine.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gridRoutine.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.gridRoutine, "gridRoutine");
            this.gridRoutine.BackgroundColor = System.Drawing.Color.FromArgb(246, 255, 171);
            this.gridRoutine.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridRoutine.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridRoutine.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cFaultID,
            this.cFaultCode,
            this.cSelected,
            this.cFaultName});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(246, 255, 171);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridRoutine.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridRoutine.Name = "gridRoutine";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridRoutine.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridRoutine.RowHeadersVisible = false;
            this.gridRoutine.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridRoutine.TabStop = false;
            this.gridRoutine.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridRoutine_CellClick);
            this.gridRoutine.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridRoutine_CellValueChanged);
            this.gridRoutine.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridRoutine_ColumnHeaderMouseClick);
            this.gridRoutine.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridRoutine_CurrentCellDirtyStateChanged);
            // 
            // cFaultID
            // 
            this.cFaultID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cFaultID.DataPropertyName = "FaultID";
            resources.ApplyResources(this.cFaultID, "cFaultID");
            this.cFaultID.Name = "cFaultID";
            this.cFaultID.ReadOnly = true;
            // 
            // cFaultCode
            // 
            this.cFaultCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cFaultCode.DataPropertyName = "FaultCode";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cFaultCode.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.cFaultCode, "cFaultCode");
            this.cFaultCode.Name = "cFaultCode";
            this.cFaultCode.ReadOnly = true;
            // 
            // cSelected
            // 
            this.cSelected.DataPropertyName = "Selected";
            this.cSelected.FillWeight = 30F;
            resources.ApplyResources(this.cSelected, "cSelected");
            this.cSelected.Name = "cSelected";
            this.cSelected.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cFaultName
            // 
            this.cFaultName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cFaultName.DataPropertyName = "FaultName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cFaultName.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.cFaultName, "cFaultName");
            this.cFaultName.Name = "cFaultName";
            this.cFaultName.ReadOnly = true;
            this.cFaultName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnPrintForm
            // 
            resources.ApplyResources(this.btnPrintForm, "btnPrintForm");
            this.btnPrintForm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintForm.Name = "btnPrintForm";
            this.btnPrintForm.Click += new System.EventHandler(this.btnPrintForm_Click);
            // 
            // grid
            // 
            resources.ApplyResources(this.grid, "grid");
            this.grid.AutoGenerateColumns = true;
            this.grid.DataSource = null;
            this.grid.Name = "grid";
            this.grid.ReadOnly = false;
            this.grid.Load += new System.EventHandler(this.grid_Load);
            // 
            // uHeaderCustomer
            // 
            resources.ApplyResources(this.uHeaderCustomer, "uHeaderCustomer");
            this.uHeaderCustomer.Name = "uHeaderCustomer";
            // 
            // uReceiptCar
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnPrintForm);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.gridRoutine);
            this.Controls.Add(this.chkPrint);
            this.Controls.Add(this.tc);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.uHeaderCustomer);
            this.Name = "uReceiptCar";
            this.Tag = "ใบรับรถ";
            this.Load += new System.EventHandler(this.uReceiptCar_Load);
            this.Resize += new System.EventHandler(this.uReceiptCar_Resize);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.tc.ResumeLayout(false);
            this.tpReceiptCar.ResumeLayout(false);
            this.tpReceiptCar.PerformLayout();
            this.tpRemark.ResumeLayout(false);
            this.tpRemark.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRoutine)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.ComponentModel.BackgroundWorker bw;
        private uHeaderCustomer uHeaderCustomer;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.TextBox txtBillCode;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.DateTimePicker dtpInvoiceDate;
        internal System.Windows.Forms.Button btnSave;
        internal System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabControl tc;
        private System.Windows.Forms.TabPage tpRemark;
        internal System.Windows.Forms.CheckBox chkPrint;
        internal System.Windows.Forms.DateTimePicker dtpReceipt;
        internal System.Windows.Forms.DateTimePicker dtpRepair;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.TabPage tpReceiptCar;
        internal Drarivan.C.uBrowse BrowseMechanics;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.TextBox txtMechanics;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.TextBox txtKiloReceipt;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox txtKiloRepair;
        internal System.Windows.Forms.DataGridView gridRoutine;
        private uGridFault grid;
        internal System.Windows.Forms.Button btnPrintForm;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFaultID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFaultCode;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFaultName;
    }
}
