/*
 * Shows product search criteria: code, name, and category and floor lists that each include an all
 * entry. The search and cancel buttons both close the parent form with OK; cancel first sets both
 * lists back to value 0. colAdvSearch turns the two list choices into name-to-text pairs and
 * leaves out any list still on the all entry.
 */
using Global = Drarivan.C.Global;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Drarivan.C;
using Drarivan.C.Global;
using static Drarivan.C.Utility.UI;
using CarService.C;

namespace CarService.C
{
    public class uSearchProduct : uSearch
    {
        internal Label Label3;
        internal TextBox txtProductName;
        internal Label Label4;
        internal TextBox txtProductCode;
        internal Label label7;
        internal ComboBox cboFloorsName;
        internal Label Label29;
        internal ComboBox cboCategoryName;

        /// <summary>
        /// Hides the base property. Keys are the combo control names, so choosing a category while
        /// the floor stays on all gives one entry, with key cboCategoryName and the category text
        /// as its value.
        /// </summary>
        internal new Dictionary<string, object> colAdvSearch
        {
            get
            {
                Dictionary<string, object> Col;
                Col = new Dictionary<string, object>();
                if (cboCategoryName.Text != App.Language.Common.GetString("ทั้งหมด"))
                    Col.Add(cboCategoryName.Name, cboCategoryName.Text);
                if (cboFloorsName.Text != App.Language.Common.GetString("ทั้งหมด"))
                    Col.Add(cboFloorsName.Name, cboFloorsName.Text);
                return Col;
            }
        }

        public void Keydown(KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        private System.ComponentModel.IContainer components = null;

        public uSearchProduct()
        {
            InitializeComponent();
            this.SetCaption();
        }

        private void SetCaption()
        {
            if (Global.Config.Language != Global.Config.eLanguage.Th)
                this.Tag = "Search Product";
        }

        /// <summary>
        /// Fills the code and name boxes, for example with values from an earlier search.
        /// </summary>
        internal void RefreshUI(string ProductCode, string ProductName)
        {
            this.txtProductCode.Text = ProductCode;
            this.txtProductName.Text = ProductName;
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            this.ParentForm.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void uSearchProduct_Load(object sender, System.EventArgs e)
        {
            // The all entry added here is the text that colAdvSearch leaves out.
            App.Combo.Load(cboCategoryName, new CarService.C.DataObject.Categories(), Drarivan.C.Utility.UI.eComboList.WithAllItem);
            App.Combo.Load(cboFloorsName, new CarService.C.DataObject.Floors(), Drarivan.C.Utility.UI.eComboList.WithAllItem);
            DisableControl();
           
        }

        private void DisableControl()
        {
            base.DisableControl();
            
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel still closes with OK, so the caller receives both lists at value 0.
            cboCategoryName.SelectedValue = 0;
            cboFloorsName.SelectedValue = 0;
             this.ParentForm.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uSearchProduct));
            this.Label3 = new System.Windows.Forms.Label();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtProductCode = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cboFloorsName = new System.Windows.Forms.ComboBox();
            this.Label29 = new System.Windows.Forms.Label();
            this.cboCategoryName = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // btnCancel
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // btnSearch
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // Label3
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";
            // txtProductName
            resources.ApplyResources(this.txtProductName, "txtProductName");
            this.txtProductName.BackColor = System.Drawing.Color.LightCoral;
            this.txtProductName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductName.Name = "txtProductName";
            // Label4
            resources.ApplyResources(this.Label4, "Label4");
            this.Label4.Name = "Label4";
            // txtProductCode
            resources.ApplyResources(this.txtProductCode, "txtProductCode");
            this.txtProductCode.BackColor = System.Drawing.Color.LightCoral;
            this.txtProductCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductCode.Name = "txtProductCode";
            // label7
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // cboFloorsName
            resources.ApplyResources(this.cboFloorsName, "cboFloorsName");
            this.cboFloorsName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFloorsName.FormattingEnabled = true;
            this.cboFloorsName.Name = "cboFloorsName";
            // Label29
            resources.ApplyResources(this.Label29, "Label29");
            this.Label29.Name = "Label29";
            // cboCategoryName
            resources.ApplyResources(this.cboCategoryName, "cboCategoryName");
            this.cboCategoryName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCategoryName.FormattingEnabled = true;
            this.cboCategoryName.Name = "cboCategoryName";
            // uSearchProduct
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cboFloorsName);
            this.Controls.Add(this.Label29);
            this.Controls.Add(this.cboCategoryName);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.txtProductName);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.txtProductCode);
            this.Name = "uSearchProduct";
            this.Tag = "ค้นหาสินค้า";
            this.Load += new System.EventHandler(this.uSearchProduct_Load);
            this.Controls.SetChildIndex(this.txtProductCode, 0);
            this.Controls.SetChildIndex(this.Label4, 0);
            this.Controls.SetChildIndex(this.txtProductName, 0);
            this.Controls.SetChildIndex(this.Label3, 0);
            this.Controls.SetChildIndex(this.cboCategoryName, 0);
            this.Controls.SetChildIndex(this.Label29, 0);
            this.Controls.SetChildIndex(this.cboFloorsName, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.btnSearch, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
