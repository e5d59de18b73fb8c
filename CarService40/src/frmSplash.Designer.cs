using Global = Drarivan.C.Global;
using System;
using Drarivan.C;
using System.Windows.Forms;

using CarService40.Properties;

namespace CarService40
{
    /// <summary>
    /// Splash screen ของโปรแกรม
    /// </summary>
    public class frmSplash : Drarivan.C.frmSplash
    {
        public bool isSetupProcess = false;

        public frmSplash()
        {
            InitializeComponent();
            this.BackgroundImage = imgSplash;
            this.Refresh();

            lblCopyRight.Visible = true;
        }

        private static System.Drawing.Image imgSplash
        {
            get
            {
                System.Drawing.Bitmap Result = Resources.Splash40ENT;
                if (Global.Config.Edition != Global.Config.eEdition.Enterprise)
                {
                    Result = Resources.splashEx;
                    if (Global.Config.Edition != Global.Config.eEdition.Express)
                        Result = Resources.Splash40Std;
                }
                return Result;
            }
        }

        private void frmSplash_Activated(object sender, System.EventArgs e)
        {
            if (isSetupProcess == true)
                return;

            isSetupProcess = true;
            if (Global.Install.vcredist_x86.Installed == false)
            {
                if (Global.Install.SAP_CrystalRuntime.Installed == false)
                {
                    this.ProgressText = "ติดตั้ง add-on (ใช้งานครั้งแรก)";
                
                    if (Global.Install.Install_vcredist_x86())
                        Global.Install.Install_CrytalReport("");
                    else
                        Global.Install.Install_SAP_CrytalReport();
                }
            }
        }

    #region  Windows Form Designer generated code 

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // lblCopyRight
            // 
            this.lblCopyRight.ForeColor = System.Drawing.Color.Silver;
            this.lblCopyRight.Location = new System.Drawing.Point(361, 356);
            this.lblCopyRight.Text = "© 2020 DRARIVAN  All rights reserved.";
            // 
            // lblProgress
            // 
            this.lblProgress.Location = new System.Drawing.Point(15, 266);
            this.lblProgress.Size = new System.Drawing.Size(716, 21);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(510, 289);
            // 
            // frmSplash
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackgroundImage = global::CarService40.Properties.Resources.Splash40Std;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(740, 378);
            this.Name = "frmSplash";
            this.Text = "frmSplash";
            this.Activated += new System.EventHandler(this.frmSplash_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
