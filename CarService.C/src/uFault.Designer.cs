namespace CarService.C
{
    partial class uFault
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uFault));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkIsRoutine = new System.Windows.Forms.CheckBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFaultName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFaultCode = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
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
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.chkIsRoutine);
            this.groupBox1.Controls.Add(this.txtRemark);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtFaultName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtFaultCode);
            this.groupBox1.Controls.Add(this.Label6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkIsRoutine
            // 
            resources.ApplyResources(this.chkIsRoutine, "chkIsRoutine");
            this.chkIsRoutine.Name = "chkIsRoutine";
            this.chkIsRoutine.UseVisualStyleBackColor = true;
            // 
            // txtRemark
            // 
            resources.ApplyResources(this.txtRemark, "txtRemark");
            this.txtRemark.BackColor = System.Drawing.SystemColors.Window;
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark.Name = "txtRemark";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtFaultName
            // 
            resources.ApplyResources(this.txtFaultName, "txtFaultName");
            this.txtFaultName.BackColor = System.Drawing.SystemColors.Window;
            this.txtFaultName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFaultName.Name = "txtFaultName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtFaultCode
            // 
            resources.ApplyResources(this.txtFaultCode, "txtFaultCode");
            this.txtFaultCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtFaultCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFaultCode.Name = "txtFaultCode";
            // 
            // Label6
            // 
            resources.ApplyResources(this.Label6, "Label6");
            this.Label6.Name = "Label6";
            // 
            // uFault
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "uFault";
            this.Tag = "เพิ่ม/แก้ไข ข้อบกพร่อง";
            this.Load += new System.EventHandler(this.uFault_Load);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.TextBox txtRemark;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox txtFaultName;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtFaultCode;
        internal System.Windows.Forms.Label Label6;
        private System.Windows.Forms.CheckBox chkIsRoutine;
    }
}
