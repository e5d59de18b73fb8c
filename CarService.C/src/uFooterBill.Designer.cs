namespace CarService.C
{
    partial class uFooterBill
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
            this.SuspendLayout();
            // 
            // txtBeforeVat
            // 
            this.txtBeforeVat.BackColor = System.Drawing.Color.LightCoral;
            // 
            // txtVat
            // 
            this.txtVat.BackColor = System.Drawing.Color.LightCoral;
            // 
            // cboDiscountType
            // 
            this.cboDiscountType.Size = new System.Drawing.Size(53, 24);
            // 
            // txtDiscountPercent
            // 
            this.txtDiscountPercent.ShortcutsEnabled = false;
            // 
            // txtGrandTotal
            // 
            this.txtGrandTotal.BackColor = System.Drawing.Color.LightCoral;
            // 
            // txtDiscount
            // 
            this.txtDiscount.BackColor = System.Drawing.Color.LightCoral;
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.Color.LightCoral;
            // 
            // uFooterBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "uFooterBill";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
