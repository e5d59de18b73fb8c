/*
 * Login panel built on the base language-login control. The constructor creates the designer
 * controls, then moves the labels, checkbox and language controls onto the picture and hides the
 * base picture. On Load it installs the Crystal Reports runtime when missing, then calls the base
 * DisableControl.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Drarivan.C;
using Drarivan.C.Utility;

namespace CarService.C
{
    /// <summary>
    /// Login panel with language choice, drawn over a background picture.
    /// </summary>
    public class uLogin : Drarivan.C.uLoginWithLangauge
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pic;

        public uLogin()
        {
            components = null;
            InitializeComponent();
            // The labels and checkbox have transparent backgrounds. Parenting them to pic lets the
            // picture show through.
            this.lblUserName.Parent = pic;
            this.lblPassword.Parent = pic;
            this.chkRemember.Parent = pic;
            lblLanguage.Parent = pic;
            cboLanguage.Parent = pic;
            // The base class's PictureBox1 is hidden, which leaves pic as the only picture shown.
            this.PictureBox1.Visible = false;
        }

        private void uLogin_Load(object sender, EventArgs e)
        {
            #region CrystalReportInstall

            Drarivan.C.Utility.Install Install = new Drarivan.C.Utility.Install();
            // The report runtime is installed before the panel is used. Installation is skipped
            // when it is already present.
            if (!Install.CrystalRuntime.Installed)
                Install.Install_CrytalReport("");

            #endregion

            base.DisableControl();
        }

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
        /// Each SetChildIndex call moves a control to index 0, so the last one moved sits on top,
        /// and pic, moved first, ends up behind the rest.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uLogin));
            this.pic = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.SuspendLayout();
            // 
            // cboLanguage
            // 
            this.cboLanguage.DisplayMember = "Name";
            resources.ApplyResources(this.cboLanguage, "cboLanguage");
            this.cboLanguage.ValueMember = "ID";
            // 
            // lblLanguage
            // 
            this.lblLanguage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            // 
            // chkRemember
            // 
            this.chkRemember.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.chkRemember, "chkRemember");
            this.chkRemember.UseVisualStyleBackColor = false;
            // 
            // PictureBox1
            // 
            resources.ApplyResources(this.PictureBox1, "PictureBox1");
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            // 
            // txtUserName
            // 
            resources.ApplyResources(this.txtUserName, "txtUserName");
            // 
            // lblPassword
            // 
            this.lblPassword.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblPassword, "lblPassword");
            // 
            // lblUserName
            // 
            this.lblUserName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblUserName, "lblUserName");
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnSave, "btnSave");
            // 
            // pic
            // 
            resources.ApplyResources(this.pic, "pic");
            this.pic.Image = CarService.C.Properties.Resources.Login;
            this.pic.Name = "pic";
            this.pic.TabStop = false;
            // 
            // uLogin
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pic);
            this.Name = "uLogin";
            this.Load += new System.EventHandler(this.uLogin_Load);
            this.Controls.SetChildIndex(this.pic, 0);
            this.Controls.SetChildIndex(this.lblLanguage, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.lblUserName, 0);
            this.Controls.SetChildIndex(this.lblPassword, 0);
            this.Controls.SetChildIndex(this.txtUserName, 0);
            this.Controls.SetChildIndex(this.txtPassword, 0);
            this.Controls.SetChildIndex(this.PictureBox1, 0);
            this.Controls.SetChildIndex(this.chkRemember, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.cboLanguage, 0);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
