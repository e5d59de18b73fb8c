using System.ComponentModel;
using System.Windows.Forms;
using Drarivan.C;

namespace CarService.C
{
    partial class uService
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uService));
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.chkPrintRequisition = new System.Windows.Forms.CheckBox();
            this.pnlCustomer = new System.Windows.Forms.Panel();
            this.txtDisplay = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.chkPrintTax = new System.Windows.Forms.CheckBox();
            this.chkPrintReceipt = new System.Windows.Forms.CheckBox();
            this.chkPrintService = new System.Windows.Forms.CheckBox();
            this.tc = new System.Windows.Forms.TabControl();
            this.tpService = new System.Windows.Forms.TabPage();
            this.lblIServicetems = new System.Windows.Forms.Label();
            this.txtServiceTotal = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.uGridService = new CarService.C.uGridService();
            this.tpProduct = new System.Windows.Forms.TabPage();
            this.uGridInvoice = new CarService.C.uGridInvoice();
            this.lblIProducttems = new System.Windows.Forms.Label();
            this.txtProductTotal = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tcFooter = new System.Windows.Forms.TabControl();
            this.tpEmployee = new System.Windows.Forms.TabPage();
            this.tpPayment = new System.Windows.Forms.TabPage();
            this.tpRemark = new System.Windows.Forms.TabPage();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.BrowseQuotation = new Drarivan.C.uBrowse();
            this.txtQuotationCode = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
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
            this.chkPromptpay = new System.Windows.Forms.CheckBox();
            this.uFooter = new CarService.C.uFooterBill();
            this.tc.SuspendLayout();
            this.tpService.SuspendLayout();
            this.tpProduct.SuspendLayout();
            this.tcFooter.SuspendLayout();
            this.tpRemark.SuspendLayout();
            this.GroupBox1.SuspendLayout();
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
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // chkPrintRequisition
            // 
            resources.ApplyResources(this.chkPrintRequisition, "chkPrintRequisition");
            this.chkPrintRequisition.Name = "chkPrintRequisition";
            this.chkPrintRequisition.UseVisualStyleBackColor = true;
            // 
            // pnlCustomer
            // 
            resources.ApplyResources(this.pnlCustomer, "pnlCustomer");
            this.pnlCustomer.Name = "pnlCustomer";
            // 
            // txtDisplay
            // 
            resources.ApplyResources(this.txtDisplay, "txtDisplay");
            this.txtDisplay.BackColor = System.Drawing.Color.Black;
            this.txtDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDisplay.ForeColor = System.Drawing.Color.Red;
            this.txtDisplay.Name = "txtDisplay";
            this.txtDisplay.ReadOnly = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // chkPrintTax
            // 
            resources.ApplyResources(this.chkPrintTax, "chkPrintTax");
            this.chkPrintTax.Name = "chkPrintTax";
            this.chkPrintTax.UseVisualStyleBackColor = true;
            // 
            // chkPrintReceipt
            // 
            resources.ApplyResources(this.chkPrintReceipt, "chkPrintReceipt");
            this.chkPrintReceipt.Name = "chkPrintReceipt";
            this.chkPrintReceipt.UseVisualStyleBackColor = true;
            // 
            // chkPrintService
            // 
            resources.ApplyResources(this.chkPrintService, "chkPrintService");
            this.chkPrintService.Name = "chkPrintService";
            this.chkPrintService.UseVisualStyleBackColor = true;
            // 
            // tc
            // 
            resources.ApplyResources(this.tc, "tc");
            this.tc.Controls.Add(this.tpService);
            this.tc.Controls.Add(this.tpProduct);
            this.tc.HotTrack = true;
            this.tc.Name = "tc";
            this.tc.SelectedIndex = 0;
            this.tc.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // tpService
            // 
            this.tpService.Controls.Add(this.lblIServicetems);
            this.tpService.Controls.Add(this.txtServiceTotal);
            this.tpService.Controls.Add(this.label7);
            this.tpService.Controls.Add(this.uGridService);
            resources.ApplyResources(this.tpService, "tpService");
            this.tpService.Name = "tpService";
            this.tpService.UseVisualStyleBackColor = true;
            // 
            // lblIServicetems
            // 
            resources.ApplyResources(this.lblIServicetems, "lblIServicetems");
            this.lblIServicetems.Name = "lblIServicetems";
            // 
            // txtServiceTotal
            // 
            resources.ApplyResources(this.txtServiceTotal, "txtServiceTotal");
            this.txtServiceTotal.BackColor = System.Drawing.Color.LightCoral;
            this.txtServiceTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtServiceTotal.ForeColor = System.Drawing.Color.Blue;
            this.txtServiceTotal.Name = "txtServiceTotal";
            this.txtServiceTotal.ReadOnly = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // uGridService
            // 
            resources.ApplyResources(this.uGridService, "uGridService");
            this.uGridService.AutoGenerateColumns = true;
            this.uGridService.DataSource = null;
            this.uGridService.Name = "uGridService";
            this.uGridService.ReadOnly = false;
            // 
            // tpProduct
            // 
            this.tpProduct.Controls.Add(this.uGridInvoice);
            this.tpProduct.Controls.Add(this.lblIProducttems);
            this.tpProduct.Controls.Add(this.txtProductTotal);
            this.tpProduct.Controls.Add(this.label11);
            resources.ApplyResources(this.tpProduct, "tpProduct");
            this.tpProduct.Name = "tpProduct";
            this.tpProduct.UseVisualStyleBackColor = true;
            // 
            // uGridInvoice
            // 
            resources.ApplyResources(this.uGridInvoice, "uGridInvoice");
            this.uGridInvoice.AutoGenerateColumns = true;
            this.uGridInvoice.cSelectedProductID = "ProductID";
            this.uGridInvoice.DataSource = null;
            this.uGridInvoice.dtSeletedProduct = null;
            this.uGridInvoice.Name = "uGridInvoice";
            this.uGridInvoice.ReadOnly = false;
            this.uGridInvoice.uListProduct = null;
            // 
            // lblIProducttems
            // 
            resources.ApplyResources(this.lblIProducttems, "lblIProducttems");
            this.lblIProducttems.Name = "lblIProducttems";
            // 
            // txtProductTotal
            // 
            resources.ApplyResources(this.txtProductTotal, "txtProductTotal");
            this.txtProductTotal.BackColor = System.Drawing.Color.LightCoral;
            this.txtProductTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductTotal.ForeColor = System.Drawing.Color.Blue;
            this.txtProductTotal.Name = "txtProductTotal";
            this.txtProductTotal.ReadOnly = true;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // tcFooter
            // 
            resources.ApplyResources(this.tcFooter, "tcFooter");
            this.tcFooter.Controls.Add(this.tpEmployee);
            this.tcFooter.Controls.Add(this.tpPayment);
            this.tcFooter.Controls.Add(this.tpRemark);
            this.tcFooter.Multiline = true;
            this.tcFooter.Name = "tcFooter";
            this.tcFooter.SelectedIndex = 0;
            // 
            // tpEmployee
            // 
            resources.ApplyResources(this.tpEmployee, "tpEmployee");
            this.tpEmployee.Name = "tpEmployee";
            this.tpEmployee.UseVisualStyleBackColor = true;
            // 
            // tpPayment
            // 
            resources.ApplyResources(this.tpPayment, "tpPayment");
            this.tpPayment.Name = "tpPayment";
            this.tpPayment.UseVisualStyleBackColor = true;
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
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark.Name = "txtRemark";
            // 
            // GroupBox1
            // 
            resources.ApplyResources(this.GroupBox1, "GroupBox1");
            this.GroupBox1.Controls.Add(this.BrowseQuotation);
            this.GroupBox1.Controls.Add(this.txtQuotationCode);
            this.GroupBox1.Controls.Add(this.label12);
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
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.TabStop = false;
            // 
            // BrowseQuotation
            // 
            resources.ApplyResources(this.BrowseQuotation, "BrowseQuotation");
            this.BrowseQuotation.Name = "BrowseQuotation";
            this.BrowseQuotation.ButtonClick += new Drarivan.C.uBrowse.buttonClick(this.BrowseQuotation_ButtonClick);
            // 
            // txtQuotationCode
            // 
            resources.ApplyResources(this.txtQuotationCode, "txtQuotationCode");
            this.txtQuotationCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtQuotationCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQuotationCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtQuotationCode.Name = "txtQuotationCode";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // txtReceiptNo
            // 
            resources.ApplyResources(this.txtReceiptNo, "txtReceiptNo");
            this.txtReceiptNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtReceiptNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReceiptNo.Name = "txtReceiptNo";
            // 
            // lblReceiptNo
            // 
            resources.ApplyResources(this.lblReceiptNo, "lblReceiptNo");
            this.lblReceiptNo.Name = "lblReceiptNo";
            // 
            // dtpInvoiceDate
            // 
            resources.ApplyResources(this.dtpInvoiceDate, "dtpInvoiceDate");
            this.dtpInvoiceDate.MinDate = new System.DateTime(1753, 7, 30, 0, 0, 0, 0);
            this.dtpInvoiceDate.Name = "dtpInvoiceDate";
            // 
            // cboStatus
            // 
            resources.ApplyResources(this.cboStatus, "cboStatus");
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.SelectedIndexChanged += new System.EventHandler(this.CboStatus_SelectedIndexChanged);
            // 
            // Label1
            // 
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.Name = "Label1";
            // 
            // dtpDueDate
            // 
            resources.ApplyResources(this.dtpDueDate, "dtpDueDate");
            this.dtpDueDate.Name = "dtpDueDate";
            this.dtpDueDate.Value = new System.DateTime(2004, 2, 20, 10, 9, 33, 718);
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
            // chkPromptpay
            // 
            resources.ApplyResources(this.chkPromptpay, "chkPromptpay");
            this.chkPromptpay.Name = "chkPromptpay";
            this.chkPromptpay.UseVisualStyleBackColor = true;
            // 
            // uFooter
            // 
            resources.ApplyResources(this.uFooter, "uFooter");
            this.uFooter.DecimalPlaces = 2;
            this.uFooter.IsFixedDiscount = false;
            this.uFooter.Name = "uFooter";
            // 
            // uService
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.chkPromptpay);
            this.Controls.Add(this.chkPrintRequisition);
            this.Controls.Add(this.pnlCustomer);
            this.Controls.Add(this.txtDisplay);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.chkPrintTax);
            this.Controls.Add(this.chkPrintReceipt);
            this.Controls.Add(this.chkPrintService);
            this.Controls.Add(this.tc);
            this.Controls.Add(this.tcFooter);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.uFooter);
            this.Name = "uService";
            this.Tag = "ซ่อมรถ";
            this.Load += new System.EventHandler(this.uService_Load);
            this.Resize += new System.EventHandler(this.uService_Resize);
            this.Controls.SetChildIndex(this.uFooter, 0);
            this.Controls.SetChildIndex(this.GroupBox1, 0);
            this.Controls.SetChildIndex(this.tcFooter, 0);
            this.Controls.SetChildIndex(this.tc, 0);
            this.Controls.SetChildIndex(this.chkPrintService, 0);
            this.Controls.SetChildIndex(this.chkPrintReceipt, 0);
            this.Controls.SetChildIndex(this.chkPrintTax, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.txtDisplay, 0);
            this.Controls.SetChildIndex(this.pnlCustomer, 0);
            this.Controls.SetChildIndex(this.chkPrintRequisition, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.chkPromptpay, 0);
            this.tc.ResumeLayout(false);
            this.tpService.ResumeLayout(false);
            this.tpService.PerformLayout();
            this.tpProduct.ResumeLayout(false);
            this.tpProduct.PerformLayout();
            this.tcFooter.ResumeLayout(false);
            this.tpRemark.ResumeLayout(false);
            this.tpRemark.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        internal CheckBox chkPromptpay;
        public TabControl tcFooter;
        internal Label lblIServicetems;
        private uFooterBill uFooter;
        internal Label Label6;
        internal Label Label5;
        internal TextBox txtBillCode;
        internal Label Label3;
        internal DateTimePicker dtpDueDate;
        internal Label Label1;
        internal ComboBox cboStatus;
        internal DateTimePicker dtpInvoiceDate;
        internal Label lblReceiptNo;
        internal TextBox txtReceiptNo;
        internal Label label12;
        internal TextBox txtQuotationCode;
        internal uBrowse BrowseQuotation;
        internal GroupBox GroupBox1;
        internal TextBox txtRemark;
        private TabPage tpRemark;
        private TabPage tpPayment;
        private TabPage tpEmployee;

        internal Label lblIProducttems;
        internal TextBox txtProductTotal;
        internal Label label11;
        private uGridInvoice uGridInvoice;
        private TabPage tpProduct;
        internal Label label7;
        internal TextBox txtServiceTotal;
        private uGridService uGridService;
        private TabPage tpService;
        internal TabControl tc;
    }
}
