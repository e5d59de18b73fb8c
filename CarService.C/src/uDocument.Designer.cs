namespace CarService.C
{
    partial class uDocument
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
            this.pnlCopy.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtExample
            // 
            this.txtExample.Location = new System.Drawing.Point(322, 33);
            this.txtExample.Size = new System.Drawing.Size(394, 24);
            // 
            // txtPrefix
            // 
            this.txtPrefix.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtPrefix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // chkPrintLogo
            // 
            this.chkPrintLogo.Location = new System.Drawing.Point(322, 9);
            // 
            // chkPrintDefault
            // 
            this.chkPrintDefault.Location = new System.Drawing.Point(10, 33);
            // 
            // cboPrinter
            // 
            this.cboPrinter.Location = new System.Drawing.Point(149, 138);
            this.cboPrinter.Size = new System.Drawing.Size(566, 25);
            // 
            // lblPrinter
            // 
            this.lblPrinter.Location = new System.Drawing.Point(72, 141);
            // 
            // cboPaperSize
            // 
            this.cboPaperSize.Location = new System.Drawing.Point(149, 112);
            this.cboPaperSize.Size = new System.Drawing.Size(566, 25);
            // 
            // lblPaperSize
            // 
            this.lblPaperSize.Location = new System.Drawing.Point(57, 115);
            // 
            // pnlMagin
            // 
            this.pnlMagin.Location = new System.Drawing.Point(7, 225);
            this.pnlMagin.Size = new System.Drawing.Size(708, 60);
            // 
            // pnlCopy
            // 
            this.pnlCopy.Location = new System.Drawing.Point(7, 165);
            this.pnlCopy.Size = new System.Drawing.Size(707, 58);
            // 
            // txtFooterBill
            // 
            this.txtFooterBill.Size = new System.Drawing.Size(567, 24);
            this.txtFooterBill.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtFooterBill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // txtHeaderBill
            // 
            this.txtHeaderBill.Size = new System.Drawing.Size(567, 24);
            this.txtHeaderBill.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtHeaderBill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // uDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "uDocument";
            this.Size = new System.Drawing.Size(736, 286);
            this.pnlCopy.ResumeLayout(false);
            this.pnlCopy.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
