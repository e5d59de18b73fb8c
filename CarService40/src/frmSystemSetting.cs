/*
 * Shows a settings screen whose toolbar buttons each load a settings control into the panel pnl
 * through App.UI.ShowControl. The constructor builds the controls, then SetMenu enables each
 * button only if the active user has the matching permission. Because KeyPreview is on, the form
 * receives key presses first and hands them to the active control's own Keydown method, chosen by
 * that control's exact type. The user-list button also subscribes this form to the list's
 * permission-load event.
 */
using Global = Drarivan.C.Global;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Drarivan.C;

using CarService40.Properties;

namespace CarService40
{
    public class frmSystemSetting : System.Windows.Forms.Form
    {

    #region  Windows Form Designer generated code 

        public frmSystemSetting()
        {
    InitializeComponent();

  // KeyPreview lets the form's KeyDown handler see keys before the focused control does; without
  // it, frmSystemSetting_KeyDown would not forward keys to the hosted settings control.
  KeyPreview = true;
  // SetMenu must come after InitializeComponent, because the buttons it enables or disables are
  // created there.
  SetMenu();
        }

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

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Panel pnl;
        internal System.Windows.Forms.ToolStrip tsSystem;
        internal System.Windows.Forms.ToolStripButton tbCompany;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
        internal System.Windows.Forms.ToolStripButton tbDocument;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
        internal System.Windows.Forms.ToolStripButton tbUser;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSystemSetting));
            this.pnl = new System.Windows.Forms.Panel();
            this.tsSystem = new System.Windows.Forms.ToolStrip();
            this.tbCompany = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbDocument = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbUser = new System.Windows.Forms.ToolStripButton();
            this.pnl.SuspendLayout();
            this.tsSystem.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Controls.Add(this.tsSystem);
            resources.ApplyResources(this.pnl, "pnl");
            this.pnl.Name = "pnl";
            // 
            // tsSystem
            // 
            this.tsSystem.BackColor = System.Drawing.Color.Red;
            this.tsSystem.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsSystem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbCompany,
            this.ToolStripSeparator1,
            this.tbDocument,
            this.ToolStripSeparator2,
            this.tbUser});
            resources.ApplyResources(this.tsSystem, "tsSystem");
            this.tsSystem.Name = "tsSystem";
            this.tsSystem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsSystem_ItemClicked);
            // 
            // tbCompany
            // 
            resources.ApplyResources(this.tbCompany, "tbCompany");
            this.tbCompany.Name = "tbCompany";
            this.tbCompany.Click += new System.EventHandler(this.TbCompany_Click);
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            resources.ApplyResources(this.ToolStripSeparator1, "ToolStripSeparator1");
            // 
            // tbDocument
            // 
            resources.ApplyResources(this.tbDocument, "tbDocument");
            this.tbDocument.Name = "tbDocument";
            this.tbDocument.Click += new System.EventHandler(this.tbDocument_Click);
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            resources.ApplyResources(this.ToolStripSeparator2, "ToolStripSeparator2");
            // 
            // tbUser
            // 
            resources.ApplyResources(this.tbUser, "tbUser");
            this.tbUser.Name = "tbUser";
            this.tbUser.Click += new System.EventHandler(this.tbUser_Click);
            // 
            // frmSystemSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.pnl);
            this.Name = "frmSystemSetting";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSystemSetting_KeyDown);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.tsSystem.ResumeLayout(false);
            this.tsSystem.PerformLayout();
            this.ResumeLayout(false);

        }

    #endregion

        /// <summary>
        /// Each button is enabled only when Global.Config.ActiveUser has its permission code, so a
        /// user lacking, say, System_Document cannot click tbDocument and its handler never runs.
        /// </summary>
        private void SetMenu()
        {
            Drarivan.C.Biz.Users user = Global.Config.ActiveUser;
            this.tbCompany.Enabled = user.HasPermission((int)CarService.C.App.Setting.ePermission.System_Company);
            this.tbDocument.Enabled = user.HasPermission((int)CarService.C.App.Setting.ePermission.System_Document);
            this.tbUser.Enabled = user.HasPermission((int)CarService.C.App.Setting.ePermission.System_Permission);
        }

        private void TbCompany_Click(object sender, EventArgs e)
        {
            // Every button uses the same call, with pnl as the host and "u" as the last argument;
            // only the control type changes.
            CarService.C.App.UI.ShowControl(typeof(CarService.C.uCompany), this.pnl, null, "u");
        }

        private void tbDocument_Click(object sender, EventArgs e)
        {
            CarService.C.App.UI.ShowControl(typeof(CarService.C.uSystem_Document), this.pnl, null, "u");
        }

        private void tbUser_Click(object sender, EventArgs e)
        {
            Type T = typeof(Drarivan.C.uListUser);
            CarService.C.App.UI.ShowControl(T, this.pnl, null, "u");
            // The type test guards the cast below, so the event is hooked only when the first
            // control in pnl really is a uListUser.
            if (this.pnl.Controls[0].GetType() == T)
            {
                var listUser = (Drarivan.C.uListUser)this.pnl.Controls[0];
                // After this, the list's permission table is passed to After_LoadPermission
                // whenever the list raises the event.
                listUser.After_LoadPermissionEvent += new Drarivan.C.uUserGroup.After_LoadPermission(this.After_LoadPermission);
                this.pnl.Controls[0].Focus();
            }
        }

        /// <summary>
        /// Send By Event
        /// </summary>
        private void After_LoadPermission(DataTable dtPermission)
        {
            List<int> the_ListRemovePermission = new List<int>();
            foreach (int gi in the_ListRemovePermission)
            {
                DataRow[] ArrayRow = dtPermission.Select(string.Format("CodeID={0}", gi));
                if (ArrayRow.Length > 0)
                    ArrayRow[0].Delete();
            }
        }

        private void tsSystem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Toolbar clicks go to the shared App.UI.ItemChecked helper instead of being handled
            // here.
            CarService.C.App.UI.ItemChecked(sender, e);
        }
        private void frmSystemSetting_KeyDown(object sender, KeyEventArgs e)
        {
            // With nothing focused, there is no control to pass the key to.
            if (this.ActiveControl == null)
                return;
            var subject = this.ActiveControl.GetType();
            // The cases compare exact runtime types, so a key reaches Keydown only when the active
            // control is exactly one of these three types; any other control gets nothing from
            // this handler.
            switch (subject)
            {
                case var @case when @case == typeof(CarService.C.uCompany):
                    {
                        ((CarService.C.uCompany)this.ActiveControl).Keydown(e);
                        break;
                    }

                case var case1 when case1 == typeof(CarService.C.uSystem_Document):
                    {
                        ((CarService.C.uSystem_Document)this.ActiveControl).Keydown(e);
                        break;
                    }

                case var case2 when case2 == typeof(Drarivan.C.uListUser):
                    {
                        ((Drarivan.C.uListUser)this.ActiveControl).Keydown(e);
                        break;
                    }
            }
        }
    }
}
