namespace CarService.C
{
    partial class uReportSummaryIncome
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uReportSummaryIncome));
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.BrowseCustomer = new Drarivan.C.uBrowse();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCarRegistration = new System.Windows.Forms.TextBox();
            this.ทะเบียนรถ = new System.Windows.Forms.Label();
            this.grid = new System.Windows.Forms.DataGridView();
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboIncomeType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBillCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBillCodeReceipt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtReceiptCode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.BrowseCar = new Drarivan.C.uBrowse();
            this.uDate = new Drarivan.C.uDateBetween();
            this.cBillDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBillCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCarRegistration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTotalPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBillCodeReceipt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cReceiptCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cx = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.cx.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb
            // 
            this.gb.Controls.Add(this.panel2);
            this.gb.Controls.Add(this.panel1);
            this.gb.Controls.Add(this.uDate);
            this.gb.Controls.Add(this.txtReceiptCode);
            this.gb.Controls.Add(this.label6);
            this.gb.Controls.Add(this.txtBillCodeReceipt);
            this.gb.Controls.Add(this.label5);
            this.gb.Controls.Add(this.txtBillCode);
            this.gb.Controls.Add(this.label4);
            this.gb.Controls.Add(this.cboIncomeType);
            this.gb.Controls.Add(this.label3);
            this.gb.Controls.Add(this.cboStatus);
            this.gb.Controls.Add(this.label2);
            this.gb.Controls.Add(this.txtCustomerName);
            this.gb.Controls.Add(this.label1);
            this.gb.Controls.Add(this.txtCarRegistration);
            this.gb.Controls.Add(this.ทะเบียนรถ);
            resources.ApplyResources(this.gb, "gb");
            this.gb.Controls.SetChildIndex(this.btnSearch, 0);
            this.gb.Controls.SetChildIndex(this.ทะเบียนรถ, 0);
            this.gb.Controls.SetChildIndex(this.txtCarRegistration, 0);
            this.gb.Controls.SetChildIndex(this.label1, 0);
            this.gb.Controls.SetChildIndex(this.txtCustomerName, 0);
            this.gb.Controls.SetChildIndex(this.label2, 0);
            this.gb.Controls.SetChildIndex(this.cboStatus, 0);
            this.gb.Controls.SetChildIndex(this.label3, 0);
            this.gb.Controls.SetChildIndex(this.cboIncomeType, 0);
            this.gb.Controls.SetChildIndex(this.label4, 0);
            this.gb.Controls.SetChildIndex(this.txtBillCode, 0);
            this.gb.Controls.SetChildIndex(this.label5, 0);
            this.gb.Controls.SetChildIndex(this.txtBillCodeReceipt, 0);
            this.gb.Controls.SetChildIndex(this.label6, 0);
            this.gb.Controls.SetChildIndex(this.txtReceiptCode, 0);
            this.gb.Controls.SetChildIndex(this.uDate, 0);
            this.gb.Controls.SetChildIndex(this.panel1, 0);
            this.gb.Controls.SetChildIndex(this.panel2, 0);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblRecords
            // 
            resources.ApplyResources(this.lblRecords, "lblRecords");
            // 
            // chkPreview
            // 
            resources.ApplyResources(this.chkPreview, "chkPreview");
            // 
            // btnPrint
            // 
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Bw_RunWorkerCompleted);
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.BackColor = System.Drawing.Color.LightCoral;
            this.txtCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtCustomerName, "txtCustomerName");
            this.txtCustomerName.ForeColor = System.Drawing.Color.Blue;
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.TabStop = false;
            this.txtCustomerName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtCustomerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // BrowseCustomer
            // 
            resources.ApplyResources(this.BrowseCustomer, "BrowseCustomer");
            this.BrowseCustomer.Name = "BrowseCustomer";
            this.BrowseCustomer.TabStop = false;
            this.BrowseCustomer.ButtonClick += new Drarivan.C.uBrowse.buttonClick(this.BrowseCustomer_ButtonClick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtCarRegistration
            // 
            this.txtCarRegistration.BackColor = System.Drawing.Color.LightCoral;
            this.txtCarRegistration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtCarRegistration, "txtCarRegistration");
            this.txtCarRegistration.ForeColor = System.Drawing.Color.Blue;
            this.txtCarRegistration.Name = "txtCarRegistration";
            this.txtCarRegistration.TabStop = false;
            this.txtCarRegistration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtCarRegistration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // ทะเบียนรถ
            // 
            resources.ApplyResources(this.ทะเบียนรถ, "ทะเบียนรถ");
            this.ทะเบียนรถ.Name = "ทะเบียนรถ";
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
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cBillDate,
            this.cBillCode,
            this.cCustomerName,
            this.cCarRegistration,
            this.cTotalPrice,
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
            this.grid.TabStop = false;
            this.grid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_CellMouseClick);
            // 
            // cboStatus
            // 
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStatus, "cboStatus");
            this.cboStatus.Name = "cboStatus";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cboIncomeType
            // 
            this.cboIncomeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboIncomeType, "cboIncomeType");
            this.cboIncomeType.Name = "cboIncomeType";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtBillCode
            // 
            this.txtBillCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtBillCode, "txtBillCode");
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtBillCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtBillCodeReceipt
            // 
            this.txtBillCodeReceipt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtBillCodeReceipt, "txtBillCodeReceipt");
            this.txtBillCodeReceipt.Name = "txtBillCodeReceipt";
            this.txtBillCodeReceipt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtBillCodeReceipt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtReceiptCode
            // 
            this.txtReceiptCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtReceiptCode, "txtReceiptCode");
            this.txtReceiptCode.Name = "txtReceiptCode";
            this.txtReceiptCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtReceiptCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // BrowseCar
            // 
            resources.ApplyResources(this.BrowseCar, "BrowseCar");
            this.BrowseCar.Name = "BrowseCar";
            this.BrowseCar.TabStop = false;
            this.BrowseCar.ButtonClick += new Drarivan.C.uBrowse.buttonClick(this.BrowseCar_ButtonClick);
            // 
            // uDate
            // 
            this.uDate.Checked = false;
            this.uDate.DateEnd = new System.DateTime(2021, 1, 7, 0, 0, 0, 0);
            this.uDate.DateStart = new System.DateTime(2020, 10, 7, 0, 0, 0, 0);
            resources.ApplyResources(this.uDate, "uDate");
            this.uDate.Name = "uDate";
            this.uDate.UsedCheckDate = true;
            // 
            // cBillDate
            // 
            this.cBillDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cBillDate.DataPropertyName = "BillDate";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "D";
            dataGridViewCellStyle5.NullValue = null;
            this.cBillDate.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.cBillDate, "cBillDate");
            this.cBillDate.Name = "cBillDate";
            this.cBillDate.ReadOnly = true;
            this.cBillDate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cBillCode
            // 
            this.cBillCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cBillCode.DataPropertyName = "BillCode";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.NullValue = null;
            this.cBillCode.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.cBillCode, "cBillCode");
            this.cBillCode.Name = "cBillCode";
            this.cBillCode.ReadOnly = true;
            this.cBillCode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cCustomerName
            // 
            this.cCustomerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cCustomerName.DataPropertyName = "CustomerName";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cCustomerName.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.cCustomerName, "cCustomerName");
            this.cCustomerName.Name = "cCustomerName";
            this.cCustomerName.ReadOnly = true;
            // 
            // cCarRegistration
            // 
            this.cCarRegistration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cCarRegistration.DataPropertyName = "CarRegistration";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cCarRegistration.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.cCarRegistration, "cCarRegistration");
            this.cCarRegistration.Name = "cCarRegistration";
            this.cCarRegistration.ReadOnly = true;
            // 
            // cTotalPrice
            // 
            this.cTotalPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cTotalPrice.DataPropertyName = "TotalPrice";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = "0";
            this.cTotalPrice.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.cTotalPrice, "cTotalPrice");
            this.cTotalPrice.Name = "cTotalPrice";
            this.cTotalPrice.ReadOnly = true;
            // 
            // cBillCodeReceipt
            // 
            this.cBillCodeReceipt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cBillCodeReceipt.DataPropertyName = "BillCodeReceipt";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.NullValue = null;
            this.cBillCodeReceipt.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.cBillCodeReceipt, "cBillCodeReceipt");
            this.cBillCodeReceipt.Name = "cBillCodeReceipt";
            this.cBillCodeReceipt.ReadOnly = true;
            // 
            // cReceiptCode
            // 
            this.cReceiptCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cReceiptCode.DataPropertyName = "ReceiptCode";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cReceiptCode.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.cReceiptCode, "cReceiptCode");
            this.cReceiptCode.Name = "cReceiptCode";
            this.cReceiptCode.ReadOnly = true;
            this.cReceiptCode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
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
            this.mnuCopy.Name = "mnuCopy";
            resources.ApplyResources(this.mnuCopy, "mnuCopy");
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BrowseCustomer);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.BrowseCar);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // uReportSummaryIncome
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Name = "uReportSummaryIncome";
            this.Tag = "สรุปรายรับ";
            this.Load += new System.EventHandler(this.uReportSummaryIncome_Load);
            this.Controls.SetChildIndex(this.gb, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.chkPreview, 0);
            this.Controls.SetChildIndex(this.lblRecords, 0);
            this.Controls.SetChildIndex(this.grid, 0);
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.cx.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox txtCustomerName;
        internal Drarivan.C.uBrowse BrowseCustomer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCarRegistration;
        private System.Windows.Forms.Label ทะเบียนรถ;
        internal System.Windows.Forms.DataGridView grid;
        internal System.Windows.Forms.ComboBox cboIncomeType;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.ComboBox cboStatus;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtReceiptCode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtBillCodeReceipt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtBillCode;
        private System.Windows.Forms.Label label4;
        private Drarivan.C.uDateBetween uDate;
        internal Drarivan.C.uBrowse BrowseCar;
        private System.Windows.Forms.DataGridViewTextBoxColumn cBillDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cBillCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCarRegistration;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTotalPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cBillCodeReceipt;
        private System.Windows.Forms.DataGridViewTextBoxColumn cReceiptCode;
        private System.Windows.Forms.ContextMenuStrip cx;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
    }
}
