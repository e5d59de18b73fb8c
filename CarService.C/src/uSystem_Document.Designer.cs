namespace CarService.C
{
    partial class uSystem_Document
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uSystem_Document));
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tcDocument = new System.Windows.Forms.TabControl();
            this.tpSupplierInvoice = new System.Windows.Forms.TabPage();
            this.tpCustomerInvoice = new System.Windows.Forms.TabPage();
            this.tpReceipt = new System.Windows.Forms.TabPage();
            this.tpTax = new System.Windows.Forms.TabPage();
            this.tpQuatation = new System.Windows.Forms.TabPage();
            this.tpService = new System.Windows.Forms.TabPage();
            this.tbAdjustStock = new System.Windows.Forms.TabPage();
            this.tpRequisition = new System.Windows.Forms.TabPage();
            this.tpReceiptCar = new System.Windows.Forms.TabPage();
            this.gb = new System.Windows.Forms.GroupBox();
            this.chkIsEnglishPrint = new System.Windows.Forms.CheckBox();
            this.pnlOrderItem = new System.Windows.Forms.Panel();
            this.Label1 = new System.Windows.Forms.Label();
            this.optByService = new System.Windows.Forms.RadioButton();
            this.optByProduct = new System.Windows.Forms.RadioButton();
            this.chkShowProductCode = new System.Windows.Forms.CheckBox();
            this.tcDocument.SuspendLayout();
            this.gb.SuspendLayout();
            this.pnlOrderItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackColor = System.Drawing.Color.Cyan;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.Cyan;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // tcDocument
            // 
            resources.ApplyResources(this.tcDocument, "tcDocument");
            this.tcDocument.Controls.Add(this.tpSupplierInvoice);
            this.tcDocument.Controls.Add(this.tpCustomerInvoice);
            this.tcDocument.Controls.Add(this.tpReceipt);
            this.tcDocument.Controls.Add(this.tpTax);
            this.tcDocument.Controls.Add(this.tpQuatation);
            this.tcDocument.Controls.Add(this.tpService);
            this.tcDocument.Controls.Add(this.tbAdjustStock);
            this.tcDocument.Controls.Add(this.tpRequisition);
            this.tcDocument.Controls.Add(this.tpReceiptCar);
            this.tcDocument.Multiline = true;
            this.tcDocument.Name = "tcDocument";
            this.tcDocument.SelectedIndex = 0;
            this.tcDocument.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tcDocument.SelectedIndexChanged += new System.EventHandler(this.TcDocument_SelectedIndexChanged);
            // 
            // tpSupplierInvoice
            // 
            resources.ApplyResources(this.tpSupplierInvoice, "tpSupplierInvoice");
            this.tpSupplierInvoice.Name = "tpSupplierInvoice";
            this.tpSupplierInvoice.UseVisualStyleBackColor = true;
            // 
            // tpCustomerInvoice
            // 
            resources.ApplyResources(this.tpCustomerInvoice, "tpCustomerInvoice");
            this.tpCustomerInvoice.Name = "tpCustomerInvoice";
            this.tpCustomerInvoice.UseVisualStyleBackColor = true;
            // 
            // tpReceipt
            // 
            resources.ApplyResources(this.tpReceipt, "tpReceipt");
            this.tpReceipt.Name = "tpReceipt";
            this.tpReceipt.UseVisualStyleBackColor = true;
            // 
            // tpTax
            // 
            resources.ApplyResources(this.tpTax, "tpTax");
            this.tpTax.Name = "tpTax";
            this.tpTax.UseVisualStyleBackColor = true;
            // 
            // tpQuatation
            // 
            resources.ApplyResources(this.tpQuatation, "tpQuatation");
            this.tpQuatation.Name = "tpQuatation";
            this.tpQuatation.UseVisualStyleBackColor = true;
            // 
            // tpService
            // 
            resources.ApplyResources(this.tpService, "tpService");
            this.tpService.Name = "tpService";
            this.tpService.UseVisualStyleBackColor = true;
            // 
            // tbAdjustStock
            // 
            resources.ApplyResources(this.tbAdjustStock, "tbAdjustStock");
            this.tbAdjustStock.Name = "tbAdjustStock";
            this.tbAdjustStock.UseVisualStyleBackColor = true;
            // 
            // tpRequisition
            // 
            resources.ApplyResources(this.tpRequisition, "tpRequisition");
            this.tpRequisition.Name = "tpRequisition";
            this.tpRequisition.UseVisualStyleBackColor = true;
            // 
            // tpReceiptCar
            // 
            resources.ApplyResources(this.tpReceiptCar, "tpReceiptCar");
            this.tpReceiptCar.Name = "tpReceiptCar";
            this.tpReceiptCar.UseVisualStyleBackColor = true;
            // 
            // gb
            // 
            resources.ApplyResources(this.gb, "gb");
            this.gb.Controls.Add(this.chkIsEnglishPrint);
            this.gb.Controls.Add(this.pnlOrderItem);
            this.gb.Controls.Add(this.chkShowProductCode);
            this.gb.Name = "gb";
            this.gb.TabStop = false;
            // 
            // chkIsEnglishPrint
            // 
            resources.ApplyResources(this.chkIsEnglishPrint, "chkIsEnglishPrint");
            this.chkIsEnglishPrint.Name = "chkIsEnglishPrint";
            this.chkIsEnglishPrint.UseVisualStyleBackColor = true;
            // 
            // pnlOrderItem
            // 
            this.pnlOrderItem.Controls.Add(this.Label1);
            this.pnlOrderItem.Controls.Add(this.optByService);
            this.pnlOrderItem.Controls.Add(this.optByProduct);
            resources.ApplyResources(this.pnlOrderItem, "pnlOrderItem");
            this.pnlOrderItem.Name = "pnlOrderItem";
            // 
            // Label1
            // 
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.Name = "Label1";
            // 
            // optByService
            // 
            resources.ApplyResources(this.optByService, "optByService");
            this.optByService.Name = "optByService";
            this.optByService.UseVisualStyleBackColor = true;
            // 
            // optByProduct
            // 
            resources.ApplyResources(this.optByProduct, "optByProduct");
            this.optByProduct.Checked = true;
            this.optByProduct.Name = "optByProduct";
            this.optByProduct.TabStop = true;
            this.optByProduct.UseVisualStyleBackColor = true;
            // 
            // chkShowProductCode
            // 
            resources.ApplyResources(this.chkShowProductCode, "chkShowProductCode");
            this.chkShowProductCode.Name = "chkShowProductCode";
            this.chkShowProductCode.UseVisualStyleBackColor = true;
            // 
            // uSystem_Document
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb);
            this.Controls.Add(this.tcDocument);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Name = "uSystem_Document";
            this.Load += new System.EventHandler(this.USystem_Document_Load);
            this.tcDocument.ResumeLayout(false);
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            this.pnlOrderItem.ResumeLayout(false);
            this.pnlOrderItem.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected internal System.Windows.Forms.Button btnSave;
        protected internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.TabControl tcDocument;
        internal System.Windows.Forms.TabPage tpSupplierInvoice;
        internal System.Windows.Forms.TabPage tpCustomerInvoice;
        internal System.Windows.Forms.TabPage tpReceipt;
        internal System.Windows.Forms.TabPage tpTax;
        internal System.Windows.Forms.TabPage tpQuatation;
        internal System.Windows.Forms.TabPage tpService;
        internal System.Windows.Forms.GroupBox gb;
        internal System.Windows.Forms.Panel pnlOrderItem;
        internal System.Windows.Forms.Label Label1;
        private System.Windows.Forms.RadioButton optByService;
        private System.Windows.Forms.RadioButton optByProduct;
        private System.Windows.Forms.CheckBox chkShowProductCode;
        internal System.Windows.Forms.TabPage tbAdjustStock;
        private System.Windows.Forms.TabPage tpRequisition;
        private System.Windows.Forms.TabPage tpReceiptCar;
        private System.Windows.Forms.CheckBox chkIsEnglishPrint;
    }
}
