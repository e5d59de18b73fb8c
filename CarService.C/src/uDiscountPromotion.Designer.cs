namespace CarService.C
{
    partial class uDiscountPromotion
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uDiscountPromotion));
            this.lblUnit = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOrderQuantity = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtOrderUnitPrice = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.lblProductCode = new System.Windows.Forms.Label();
            this.lblProductName = new System.Windows.Forms.Label();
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
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Name = "lblUnit";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtOrderQuantity
            // 
            resources.ApplyResources(this.txtOrderQuantity, "txtOrderQuantity");
            this.txtOrderQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrderQuantity.Name = "txtOrderQuantity";
            // 
            // Label4
            // 
            resources.ApplyResources(this.Label4, "Label4");
            this.Label4.Name = "Label4";
            // 
            // txtOrderUnitPrice
            // 
            resources.ApplyResources(this.txtOrderUnitPrice, "txtOrderUnitPrice");
            this.txtOrderUnitPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrderUnitPrice.Name = "txtOrderUnitPrice";
            // 
            // Label7
            // 
            resources.ApplyResources(this.Label7, "Label7");
            this.Label7.Name = "Label7";
            // 
            // lblProductCode
            // 
            resources.ApplyResources(this.lblProductCode, "lblProductCode");
            this.lblProductCode.Name = "lblProductCode";
            // 
            // lblProductName
            // 
            resources.ApplyResources(this.lblProductName, "lblProductName");
            this.lblProductName.Name = "lblProductName";
            // 
            // uDiscountPromotion
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblProductCode);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtOrderQuantity);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.txtOrderUnitPrice);
            this.Controls.Add(this.Label7);
            this.Name = "uDiscountPromotion";
            this.Tag = "กำหนดโปรโมชั่น";
            this.Load += new System.EventHandler(this.uDiscountPromotion_Load);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.Label7, 0);
            this.Controls.SetChildIndex(this.txtOrderUnitPrice, 0);
            this.Controls.SetChildIndex(this.Label4, 0);
            this.Controls.SetChildIndex(this.txtOrderQuantity, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lblUnit, 0);
            this.Controls.SetChildIndex(this.lblProductName, 0);
            this.Controls.SetChildIndex(this.lblProductCode, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Label lblUnit;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtOrderQuantity;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.TextBox txtOrderUnitPrice;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Label lblProductCode;
        internal System.Windows.Forms.Label lblProductName;
    }
}
