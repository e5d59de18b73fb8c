namespace CarService.C
{
    partial class uInvoice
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
            this.chkPrintRequisition = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.chkPrintTax = new System.Windows.Forms.CheckBox();
            this.chkPrintReceipt = new System.Windows.Forms.CheckBox();
            this.chkPrintInvoice = new System.Windows.Forms.CheckBox();
            this.tc = new System.Windows.Forms.TabControl();
            this.tpPayment = new System.Windows.Forms.TabPage();
            this.tpRemark = new System.Windows.Forms.TabPage();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblItems = new System.Windows.Forms.Label();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.txtDisplay = new System.Windows.Forms.TextBox();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.btnAddCustomer = new System.Windows.Forms.Button();
            this.txtCustomerCode = new System.Windows.Forms.TextBox();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.BrowseCustomer = new Drarivan.C.uBrowse();
            this.Label93 = new System.Windows.Forms.Label();
            this.Label94 = new System.Windows.Forms.Label();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.txtReceiptNo = new System.Windows.Forms.TextBox();
            this.lblReceiptNo = new System.Windows.Forms.Label();
            this.dtpInvoiceDate = new System.Windows.Forms.DateTimePicker();
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.dtpDueDate = new System.Windows.Forms.DateTimePicker();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtBillCode = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.uGrid = new CarService.C.uGridInvoice();
            this.uFooter = new CarService.C.uFooterBill();
            this.chkPromptpay = new System.Windows.Forms.CheckBox();
            this.tc.SuspendLayout();
            this.tpRemark.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            this.btnCancel.Location = new System.Drawing.Point(938, 584);
            // 
            // btnSave
            // 
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            this.btnSave.Location = new System.Drawing.Point(844, 584);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkPrintRequisition
            // 
            this.chkPrintRequisition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPrintRequisition.AutoSize = true;
            this.chkPrintRequisition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkPrintRequisition.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkPrintRequisition.Location = new System.Drawing.Point(739, 572);
            this.chkPrintRequisition.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkPrintRequisition.Name = "chkPrintRequisition";
            this.chkPrintRequisition.Size = new System.Drawing.Size(100, 21);
            this.chkPrintRequisition.TabIndex = 345;
            this.chkPrintRequisition.Text = "ใบเบิกอะไหล่";
            this.chkPrintRequisition.UseVisualStyleBackColor = true;
            this.chkPrintRequisition.Visible = false;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(651, 552);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(36, 17);
            this.label9.TabIndex = 344;
            this.label9.Text = "พิมพ์";
            // 
            // chkPrintTax
            // 
            this.chkPrintTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPrintTax.AutoSize = true;
            this.chkPrintTax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkPrintTax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkPrintTax.Location = new System.Drawing.Point(739, 599);
            this.chkPrintTax.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkPrintTax.Name = "chkPrintTax";
            this.chkPrintTax.Size = new System.Drawing.Size(97, 21);
            this.chkPrintTax.TabIndex = 343;
            this.chkPrintTax.Text = "ใบกำกับภาษี";
            this.chkPrintTax.UseVisualStyleBackColor = true;
            // 
            // chkPrintReceipt
            // 
            this.chkPrintReceipt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPrintReceipt.AutoSize = true;
            this.chkPrintReceipt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkPrintReceipt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkPrintReceipt.Location = new System.Drawing.Point(583, 572);
            this.chkPrintReceipt.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkPrintReceipt.Name = "chkPrintReceipt";
            this.chkPrintReceipt.Size = new System.Drawing.Size(67, 21);
            this.chkPrintReceipt.TabIndex = 342;
            this.chkPrintReceipt.Text = "ใบเสร็จ";
            this.chkPrintReceipt.UseVisualStyleBackColor = true;
            // 
            // chkPrintInvoice
            // 
            this.chkPrintInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPrintInvoice.AutoSize = true;
            this.chkPrintInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkPrintInvoice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkPrintInvoice.Location = new System.Drawing.Point(655, 572);
            this.chkPrintInvoice.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkPrintInvoice.Name = "chkPrintInvoice";
            this.chkPrintInvoice.Size = new System.Drawing.Size(79, 21);
            this.chkPrintInvoice.TabIndex = 341;
            this.chkPrintInvoice.Text = "ใบส่งของ";
            this.chkPrintInvoice.UseVisualStyleBackColor = true;
            // 
            // tc
            // 
            this.tc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tc.Controls.Add(this.tpPayment);
            this.tc.Controls.Add(this.tpRemark);
            this.tc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tc.Location = new System.Drawing.Point(3, 439);
            this.tc.Multiline = true;
            this.tc.Name = "tc";
            this.tc.SelectedIndex = 0;
            this.tc.Size = new System.Drawing.Size(575, 185);
            this.tc.TabIndex = 347;
            // 
            // tpPayment
            // 
            this.tpPayment.AllowDrop = true;
            this.tpPayment.AutoScroll = true;
            this.tpPayment.Location = new System.Drawing.Point(4, 25);
            this.tpPayment.Name = "tpPayment";
            this.tpPayment.Padding = new System.Windows.Forms.Padding(3);
            this.tpPayment.Size = new System.Drawing.Size(567, 156);
            this.tpPayment.TabIndex = 2;
            this.tpPayment.Text = "ชำระเงิน";
            this.tpPayment.UseVisualStyleBackColor = true;
            this.tpPayment.UseWaitCursor = true;
            // 
            // tpRemark
            // 
            this.tpRemark.Controls.Add(this.txtRemark);
            this.tpRemark.Location = new System.Drawing.Point(4, 25);
            this.tpRemark.Name = "tpRemark";
            this.tpRemark.Padding = new System.Windows.Forms.Padding(3);
            this.tpRemark.Size = new System.Drawing.Size(567, 156);
            this.tpRemark.TabIndex = 1;
            this.tpRemark.Text = "หมายเหตุ";
            this.tpRemark.UseVisualStyleBackColor = true;
            // 
            // txtRemark
            // 
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemark.Location = new System.Drawing.Point(3, 3);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtRemark.MaxLength = 255;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemark.Size = new System.Drawing.Size(561, 150);
            this.txtRemark.TabIndex = 270;
            // 
            // lblItems
            // 
            this.lblItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblItems.AutoSize = true;
            this.lblItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblItems.Location = new System.Drawing.Point(457, 443);
            this.lblItems.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblItems.Name = "lblItems";
            this.lblItems.Size = new System.Drawing.Size(110, 17);
            this.lblItems.TabIndex = 348;
            this.lblItems.Text = "จำนวน ... รายการ";
            this.lblItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // txtDisplay
            // 
            this.txtDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDisplay.BackColor = System.Drawing.Color.Black;
            this.txtDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDisplay.Font = new System.Drawing.Font("Tahoma", 90F, System.Drawing.FontStyle.Bold);
            this.txtDisplay.ForeColor = System.Drawing.Color.Red;
            this.txtDisplay.Location = new System.Drawing.Point(11, 13);
            this.txtDisplay.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtDisplay.Name = "txtDisplay";
            this.txtDisplay.ReadOnly = true;
            this.txtDisplay.Size = new System.Drawing.Size(574, 152);
            this.txtDisplay.TabIndex = 351;
            this.txtDisplay.Text = "0";
            this.txtDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GroupBox2
            // 
            this.GroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBox2.Controls.Add(this.btnAddCustomer);
            this.GroupBox2.Controls.Add(this.txtCustomerCode);
            this.GroupBox2.Controls.Add(this.txtCustomerName);
            this.GroupBox2.Controls.Add(this.BrowseCustomer);
            this.GroupBox2.Controls.Add(this.Label93);
            this.GroupBox2.Controls.Add(this.Label94);
            this.GroupBox2.Location = new System.Drawing.Point(589, 111);
            this.GroupBox2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.GroupBox2.Size = new System.Drawing.Size(433, 53);
            this.GroupBox2.TabIndex = 350;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "ลูกค้า";
            // 
            // btnAddCustomer
            // 
            this.btnAddCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddCustomer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddCustomer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddCustomer.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnAddCustomer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAddCustomer.Location = new System.Drawing.Point(402, 19);
            this.btnAddCustomer.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnAddCustomer.Name = "btnAddCustomer";
            this.btnAddCustomer.Size = new System.Drawing.Size(24, 24);
            this.btnAddCustomer.TabIndex = 253;
            this.btnAddCustomer.Text = "+";
            this.btnAddCustomer.Click += new System.EventHandler(this.btnAddCustomer_Click);
            // 
            // txtCustomerCode
            // 
            this.txtCustomerCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomerCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtCustomerCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustomerCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCustomerCode.Location = new System.Drawing.Point(43, 19);
            this.txtCustomerCode.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtCustomerCode.MaxLength = 50;
            this.txtCustomerCode.Name = "txtCustomerCode";
            this.txtCustomerCode.Size = new System.Drawing.Size(82, 24);
            this.txtCustomerCode.TabIndex = 218;
            this.txtCustomerCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustomerCode_KeyPress);
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomerName.BackColor = System.Drawing.Color.LightCoral;
            this.txtCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustomerName.ForeColor = System.Drawing.Color.Blue;
            this.txtCustomerName.Location = new System.Drawing.Point(185, 19);
            this.txtCustomerName.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(213, 24);
            this.txtCustomerName.TabIndex = 213;
            this.txtCustomerName.MouseEnter += new System.EventHandler(this.txtCustomerName_MouseEnter);
            // 
            // BrowseCustomer
            // 
            this.BrowseCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseCustomer.AutoSize = true;
            this.BrowseCustomer.Font = new System.Drawing.Font("Tahoma", 10F);
            this.BrowseCustomer.Location = new System.Drawing.Point(126, 20);
            this.BrowseCustomer.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.BrowseCustomer.Name = "BrowseCustomer";
            this.BrowseCustomer.Size = new System.Drawing.Size(26, 25);
            this.BrowseCustomer.TabIndex = 212;
            this.BrowseCustomer.ButtonClick += new Drarivan.C.uBrowse.buttonClick(this.BrowseCustomer_ButtonClick);
            // 
            // Label93
            // 
            this.Label93.AutoSize = true;
            this.Label93.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label93.Location = new System.Drawing.Point(158, 23);
            this.Label93.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label93.Name = "Label93";
            this.Label93.Size = new System.Drawing.Size(25, 17);
            this.Label93.TabIndex = 39;
            this.Label93.Text = "ชื่อ";
            // 
            // Label94
            // 
            this.Label94.AutoSize = true;
            this.Label94.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label94.Location = new System.Drawing.Point(9, 23);
            this.Label94.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label94.Name = "Label94";
            this.Label94.Size = new System.Drawing.Size(32, 17);
            this.Label94.TabIndex = 38;
            this.Label94.Text = "รหัส";
            // 
            // GroupBox1
            // 
            this.GroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBox1.Controls.Add(this.txtReceiptNo);
            this.GroupBox1.Controls.Add(this.lblReceiptNo);
            this.GroupBox1.Controls.Add(this.dtpInvoiceDate);
            this.GroupBox1.Controls.Add(this.cboStatus);
            this.GroupBox1.Controls.Add(this.Label1);
            this.GroupBox1.Controls.Add(this.dtpDueDate);
            this.GroupBox1.Controls.Add(this.Label3);
            this.GroupBox1.Controls.Add(this.txtBillCode);
            this.GroupBox1.Controls.Add(this.Label5);
            this.GroupBox1.Controls.Add(this.Label6);
            this.GroupBox1.Location = new System.Drawing.Point(589, 4);
            this.GroupBox1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Padding = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.GroupBox1.Size = new System.Drawing.Size(433, 105);
            this.GroupBox1.TabIndex = 349;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "เอกสาร";
            // 
            // txtReceiptNo
            // 
            this.txtReceiptNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReceiptNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtReceiptNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReceiptNo.Location = new System.Drawing.Point(66, 46);
            this.txtReceiptNo.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.txtReceiptNo.MaxLength = 50;
            this.txtReceiptNo.Name = "txtReceiptNo";
            this.txtReceiptNo.Size = new System.Drawing.Size(138, 24);
            this.txtReceiptNo.TabIndex = 222;
            // 
            // lblReceiptNo
            // 
            this.lblReceiptNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReceiptNo.AutoSize = true;
            this.lblReceiptNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblReceiptNo.Location = new System.Drawing.Point(15, 50);
            this.lblReceiptNo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblReceiptNo.Name = "lblReceiptNo";
            this.lblReceiptNo.Size = new System.Drawing.Size(51, 17);
            this.lblReceiptNo.TabIndex = 223;
            this.lblReceiptNo.Text = "ใบเสร็จ";
            // 
            // dtpInvoiceDate
            // 
            this.dtpInvoiceDate.Location = new System.Drawing.Point(286, 18);
            this.dtpInvoiceDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpInvoiceDate.MinDate = new System.DateTime(1753, 7, 30, 0, 0, 0, 0);
            this.dtpInvoiceDate.Name = "dtpInvoiceDate";
            this.dtpInvoiceDate.Size = new System.Drawing.Size(143, 24);
            this.dtpInvoiceDate.TabIndex = 101;
            // 
            // cboStatus
            // 
            this.cboStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboStatus.Location = new System.Drawing.Point(286, 74);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(143, 24);
            this.cboStatus.TabIndex = 100;
            this.cboStatus.SelectedIndexChanged += new System.EventHandler(this.cboStatus_SelectedIndexChanged);
            // 
            // Label1
            // 
            this.Label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label1.AutoSize = true;
            this.Label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label1.Location = new System.Drawing.Point(239, 78);
            this.Label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(47, 17);
            this.Label1.TabIndex = 99;
            this.Label1.Text = "สถานะ";
            // 
            // dtpDueDate
            // 
            this.dtpDueDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDueDate.Location = new System.Drawing.Point(286, 47);
            this.dtpDueDate.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.dtpDueDate.Name = "dtpDueDate";
            this.dtpDueDate.Size = new System.Drawing.Size(143, 24);
            this.dtpDueDate.TabIndex = 95;
            this.dtpDueDate.Value = new System.DateTime(2020, 8, 27, 0, 0, 0, 0);
            // 
            // Label3
            // 
            this.Label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label3.AutoSize = true;
            this.Label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label3.Location = new System.Drawing.Point(208, 50);
            this.Label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(78, 17);
            this.Label3.TabIndex = 98;
            this.Label3.Text = "กำหนดชำระ";
            // 
            // txtBillCode
            // 
            this.txtBillCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBillCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtBillCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillCode.Location = new System.Drawing.Point(66, 18);
            this.txtBillCode.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.txtBillCode.MaxLength = 50;
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.Size = new System.Drawing.Size(138, 24);
            this.txtBillCode.TabIndex = 93;
            // 
            // Label5
            // 
            this.Label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label5.AutoSize = true;
            this.Label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label5.Location = new System.Drawing.Point(246, 22);
            this.Label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(34, 17);
            this.Label5.TabIndex = 97;
            this.Label5.Text = "วันที่";
            // 
            // Label6
            // 
            this.Label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label6.AutoSize = true;
            this.Label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label6.Location = new System.Drawing.Point(1, 22);
            this.Label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(63, 17);
            this.Label6.TabIndex = 96;
            this.Label6.Text = "ใบส่งของ";
            // 
            // uGrid
            // 
            this.uGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uGrid.AutoGenerateColumns = true;
            this.uGrid.cSelectedProductID = null;
            this.uGrid.DataSource = null;
            this.uGrid.dtSeletedProduct = null;
            this.uGrid.Font = new System.Drawing.Font("Tahoma", 10F);
            this.uGrid.Location = new System.Drawing.Point(11, 171);
            this.uGrid.Name = "uGrid";
            this.uGrid.ReadOnly = false;
            this.uGrid.Size = new System.Drawing.Size(1011, 263);
            this.uGrid.TabIndex = 346;
            this.uGrid.uListProduct = null;
            // 
            // uFooter
            // 
            this.uFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uFooter.AutoSize = true;
            this.uFooter.DecimalPlaces = 2;
            this.uFooter.Font = new System.Drawing.Font("Tahoma", 10F);
            this.uFooter.IsFixedDiscount = false;
            this.uFooter.Location = new System.Drawing.Point(633, 438);
            this.uFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uFooter.Name = "uFooter";
            this.uFooter.Size = new System.Drawing.Size(395, 141);
            this.uFooter.TabIndex = 287;
            // 
            // chkPromptpay
            // 
            this.chkPromptpay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPromptpay.AutoSize = true;
            this.chkPromptpay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkPromptpay.Font = new System.Drawing.Font("Tahoma", 10F);
            this.chkPromptpay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkPromptpay.Location = new System.Drawing.Point(580, 597);
            this.chkPromptpay.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkPromptpay.Name = "chkPromptpay";
            this.chkPromptpay.Size = new System.Drawing.Size(150, 21);
            this.chkPromptpay.TabIndex = 352;
            this.chkPromptpay.Text = "ชำระผ่าน PromptPay";
            this.chkPromptpay.UseVisualStyleBackColor = true;
            // 
            // uInvoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.chkPromptpay);
            this.Controls.Add(this.txtDisplay);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.lblItems);
            this.Controls.Add(this.tc);
            this.Controls.Add(this.uGrid);
            this.Controls.Add(this.chkPrintRequisition);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.chkPrintTax);
            this.Controls.Add(this.chkPrintReceipt);
            this.Controls.Add(this.chkPrintInvoice);
            this.Controls.Add(this.uFooter);
            this.Name = "uInvoice";
            this.Size = new System.Drawing.Size(1031, 627);
            this.Tag = "แก้ไข / ลบ บิลขาย";
            this.Load += new System.EventHandler(this.uInvoice2_Load);
            this.Controls.SetChildIndex(this.uFooter, 0);
            this.Controls.SetChildIndex(this.chkPrintInvoice, 0);
            this.Controls.SetChildIndex(this.chkPrintReceipt, 0);
            this.Controls.SetChildIndex(this.chkPrintTax, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.chkPrintRequisition, 0);
            this.Controls.SetChildIndex(this.uGrid, 0);
            this.Controls.SetChildIndex(this.tc, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.lblItems, 0);
            this.Controls.SetChildIndex(this.GroupBox1, 0);
            this.Controls.SetChildIndex(this.GroupBox2, 0);
            this.Controls.SetChildIndex(this.txtDisplay, 0);
            this.Controls.SetChildIndex(this.chkPromptpay, 0);
            this.tc.ResumeLayout(false);
            this.tpRemark.ResumeLayout(false);
            this.tpRemark.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private uFooterBill uFooter;
        internal System.Windows.Forms.CheckBox chkPrintRequisition;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.CheckBox chkPrintTax;
        internal System.Windows.Forms.CheckBox chkPrintReceipt;
        internal System.Windows.Forms.CheckBox chkPrintInvoice;
        private uGridInvoice uGrid;
        private System.Windows.Forms.TabControl tc;
        private System.Windows.Forms.TabPage tpPayment;
        private System.Windows.Forms.TabPage tpRemark;
        internal System.Windows.Forms.TextBox txtRemark;
        internal System.Windows.Forms.Label lblItems;
        internal System.ComponentModel.BackgroundWorker bw;
        internal System.Windows.Forms.TextBox txtDisplay;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.Button btnAddCustomer;
        internal System.Windows.Forms.TextBox txtCustomerCode;
        internal System.Windows.Forms.TextBox txtCustomerName;
        internal Drarivan.C.uBrowse BrowseCustomer;
        internal System.Windows.Forms.Label Label93;
        internal System.Windows.Forms.Label Label94;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.TextBox txtReceiptNo;
        internal System.Windows.Forms.Label lblReceiptNo;
        internal System.Windows.Forms.DateTimePicker dtpInvoiceDate;
        internal System.Windows.Forms.ComboBox cboStatus;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.DateTimePicker dtpDueDate;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TextBox txtBillCode;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.CheckBox chkPromptpay;
    }
}
