/*
 * Shows a product edit panel: it fills the unit, category and floor lists, loads the product and
 * its images by the ID passed to the constructor, and shows the stored values with the current
 * stock remaining. On save it checks the input, then writes the product, its list choices and its
 * image rows inside one database transaction. When system option 201 is on, it also builds a
 * change message for the product in App.network.line.msg. Some fields are hidden by edition and by
 * feature support.
 */
using Global = Drarivan.C.Global;
using System;
using System.Data;
using System.Windows.Forms;

using Drarivan.C.Global;
using Drarivan.C.Utility.Resources;
using Drarivan.C;
using CarService.C;
using CarService.C.DataObject;
using CarService.C.Biz;

namespace CarService.C
{
    public class uProduct : uEdit
    {
        internal TextBox txtProductCode;
        internal Label label4;
        internal TextBox txtProductName;
        internal Label label2;
        internal TextBox txtBuyPrice;
        internal Label label1;
        internal TextBox txtSalePrice;
        internal Label label3;
        internal TextBox txtAmount;
        internal Label label5;
        internal Label Label29;
        internal ComboBox cboCategory;
        internal ComboBox cboUnit;
        internal Label lblFloor;

        internal Label label6;
        internal Label label8;

        /// <summary>
        /// The product being edited, loaded in uProduct_Load and then read by LoadData,
        /// ValidateData and SaveData; a ProductID of 0 means a new product.
        /// </summary>
        private CarService.C.DataObject.Products _o;
        /// <summary>
        /// Image rows for this product, looked up by DataID and TypeName; SaveData rewrites both
        /// keys before saving the rows.
        /// </summary>
        protected Images pImage;
        private TextBox txtMinlevel1;
        private Label lblMinLevel1;
        private Label lblMinLevel1Unit;

        /// <summary>
        /// The ID is parked in txtProductCode.Tag until the Load event, where it is cast back to
        /// int; the default 0 opens an empty form for a new product.
        /// </summary>
        public uProduct(int ProductID = 0)
        {
            InitializeComponent();
            this.txtProductCode.Tag = ProductID;
            // Runs after InitializeComponent, so for languages other than Th it replaces the
            // caption that the designer puts in Tag.
            this.SetCaption();
        }

        private uImageShow uImage;
        private ComboBox cboFloor;

        private System.ComponentModel.IContainer components = null;

        private void SetCaption()
        {
            if (Global.Config.Language != Global.Config.eLanguage.Th)
                this.Tag = "Product";
        }

        public void Keydown(KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        /// <summary>
        /// The lists are filled before LoadData so that the stored unit, category and floor IDs can
        /// be selected in them.
        /// </summary>
        private void uProduct_Load(object sender, System.EventArgs e)
        {
            try
            {
                App.Combo.Load(this.cboUnit, new Units());
                App.Combo.Load(this.cboCategory, new Categories());
                App.Combo.Load(this.cboFloor, new Floors());
               
                _o = new Products();
                _o.Load((int)this.txtProductCode.Tag);
                pImage = new Images();
                pImage.drSearch["DataID"] = _o.ProductID;
                pImage.drSearch["TypeName"] = _o.GetType().Name;
                pImage.Load(pImage.drSearch);
                LoadData();
            }
            catch (Exception ex)
            {
                // On any load error the message goes only to the console, and the focus step and
                // DisableControl are skipped.
                System.Console.Write(ex.Message);
                return;
            }
            txtProductCode.Focus();
            // Puts the caret after the last character of the code.
            txtProductCode.SelectionStart = txtProductCode.TextLength;

            DisableControl();
        }

        /// <summary>
        /// Editions other than Gold hide the level-1 fields, and editions that are neither Gold nor
        /// Silver also hide the floor fields.
        /// </summary>
        private void DisableControl()
        {
            if (Global.Config.Edition != Global.Config.eEdition.Gold)
            {
                this.lblMinLevel1Unit.Visible = false;
                this.lblMinLevel1.Visible = false;
                this.txtMinlevel1.Visible = false;

                if (Global.Config.Edition != Global.Config.eEdition.Silver)
                {
                    this.lblFloor.Visible = false;
                    this.cboFloor.Visible = false;
                }
            }

            // When the feature is not supported, the panel also loses one text box of height; the
            // edition check above hides the same fields without shrinking it.
            if (Global.Config.IsSupportedFeature("Unknow") == false)
            {
                this.lblMinLevel1Unit.Visible = false;
                this.lblMinLevel1.Visible = false;
                this.txtMinlevel1.Visible = false;
                this.Height -= this.txtMinlevel1.Height;
            }

            base.DisableControl();
        }

        /// <summary>
        /// Prices are shown with thousands separators and two decimals, so 1234.5 appears as
        /// "1,234.50".
        /// </summary>
        private void LoadData()
        {

            txtProductCode.Text = _o.ProductCode;
            txtProductName.Text = _o.ProductName;
            txtBuyPrice.Text = string.Format("{0:#,0.00}", _o.BuyPrice);
            txtSalePrice.Text = string.Format("{0:#,0.00}", _o.UnitPrice);

            // List selections are set only for a stored product; a new one keeps whatever the
            // freshly filled lists show.
            if (_o.ProductID != 0)
            {
                cboUnit.SelectedValue = _o.UnitID;
                cboCategory.SelectedValue = _o.CategoryID;
                cboFloor.SelectedValue = _o.FloorsID;
            }

            StockManager oStock = new StockManager();
            // Stock remaining is read-only and comes from StockManager, not from the product row.
            txtAmount.Text = string.Format("{0:#,0.00}", oStock.ProductRemain(_o.ProductID, null, null,"",null));
            
            //Image
            if (pImage.CurrentDataTable.Rows.Count > 0)
                ((uBrowseImage)uImage).Image = pImage.Image;
            uImage.dtImage = pImage.CurrentDataTable;
            txtMinlevel1.Text = _o.MinLevel1.ToString();

        }

        /// <summary>
        /// The save, the success message and closing the parent form with OK all happen inside the
        /// try, so an error in any of them rolls the transaction back and keeps the form open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
                return;

            App.DB.BeginTransaction();
            try
            {
                this.SaveData(App.DB.GetActiveTransaction());
                System.Windows.Forms.MessageBox.Show(Drarivan.C.Message.Save.Complete, Global.Config.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.ParentForm.DialogResult = DialogResult.OK;
                this.ParentForm.Close();
            }
            catch (Exception ex)
            {
                App.DB.RollbackTransaction();
                System.Windows.Forms.MessageBox.Show(Drarivan.C.Message.Save.Error.BecauseOf(ex.Message), Global.Config.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Each check throws, the catch shows the first failing message, and the method returns
        /// false, so the user sees one problem at a time.
        /// </summary>
        private bool ValidateData()
        {
            try
            {
                string strProductCode = txtProductCode.Text;
                langauge objLanguage = App.Language;
                db Message = objLanguage.DB;
                try
                {
                    // The character check runs before the empty check; its error is prefixed with
                    // the localized field name.
                    Global.utFormat.IsValidChars(strProductCode);
                }
                catch (Exception ex)
                {
                    throw new Exception(Message.GetString("รหัสสินค้า") + " " + ex.Message);
                }

                if (strProductCode == "")
                    throw new Exception(Drarivan.C.Message.Please.Select("รหัสสินค้า").BeforeSave);
                if (txtProductName.Text == "")
                    throw new Exception(Drarivan.C.Message.Please.Select("ชื่อสินค้า").BeforeSave);
                // Text that matches the localized add-new entry counts as no choice, the same as
                // empty text.
                if (cboCategory.Text == objLanguage.GetString("+เพิ่มใหม่") || cboCategory.Text == "")
                    throw new Exception(Drarivan.C.Message.Please.Select("ประเภทสินค้า").BeforeSave);
                if (cboUnit.Text == objLanguage.GetString("+เพิ่มใหม่") || cboUnit.Text == "")
                    throw new Exception(Drarivan.C.Message.Please.Select("หน่วยนับ").BeforeSave);
                if (cboFloor.Text == objLanguage.GetString("+เพิ่มใหม่") || cboFloor.Text == "")
                    throw new Exception(Drarivan.C.Message.Please.Select("ชั้นจัดเก็บ").BeforeSave);
                if (txtMinlevel1.Text == "")
                    throw new Exception(Drarivan.C.Message.Please.Select("แจ้งเตือนระดับ 1").BeforeSave);
             
                Products objProducts = new Products();
                objProducts.drSearch["ProductCode"] = txtProductCode.Text;
                objProducts.Load(objProducts.drSearch);
                // A code already stored on the same product passes, so an edit that keeps its code
                // is allowed; a new product (ID 0) fails on any match.
                if(objProducts.CurrentDataTable.Rows.Count>0)
                    if (objProducts.ProductID != _o.ProductID)
                        throw new Exception(Drarivan.C.Message.Duplicate("รหัสสินค้า").NewDataAgain);

                objProducts = null;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Global.Config.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Change notes are built from the old values in _o, so they must run before the form
        /// values are copied into it.
        /// </summary>
        private void SaveData(IDbTransaction Trans)
        {
            if (App.oSystem.IsUse(201))
            {
                if (_o.ProductID == 0)
                {
                    // A new product replaces the message, while an edited product appends to it
                    // below.
                    App.network.line.msg = App.Language.GetString("เพิ่มสินค้าใหม่") + " " + App.Language.GetString("รหัสสินค้า") + " " + txtProductCode.Text + " " + App.Language.GetString("ชื่อสินค้า") + " " + txtProductName.Text;
                    
                }
                else
                {
                    // Each change after the first is separated from the previous one by a blank
                    // line; the sale price is last, so it does not set the separator.
                    string strNewLine = "";
                    if (_o.ProductCode != txtProductCode.Text)
                    {
                        App.network.line.msg += strNewLine + App.Language.GetString("มีการเปลี่ยนรหัสสินค้า") + " " + App.Language.GetString("จาก") + "\n" + _o.ProductCode + " -> " + txtProductCode.Text;
                        strNewLine = "\n\n";
                    }
                    if (_o.ProductName != txtProductName.Text)
                    {
                        App.network.line.msg += strNewLine + App.Language.GetString("มีการเปลี่ยนชื่อสินค้า") + " " + App.Language.GetString("จาก") + "\n" + _o.ProductName + " -> " + txtProductName.Text;
                        strNewLine = "\n\n";
                    }
                    if (_o.BuyPrice != Convert.ToDecimal (txtBuyPrice.Text))
                    {
                        App.network.line.msg += string.Format("{0}{1} {2}\n{3} {4} -> {5} {6}", strNewLine, App.Language.GetString("มีการเปลี่ยนราคาซื้อสินค้า"), App.Language.GetString("จาก"), _o.BuyPrice, App.Language.GetString("บาท"), Convert.ToDecimal(txtBuyPrice.Text), App.Language.GetString("บาท"));
                        strNewLine = "\n\n";
                    }
                    if (_o.UnitPrice != Convert.ToDecimal(txtSalePrice.Text))
                        App.network.line.msg += string.Format("{0}{1} {2}\n{3} {4} -> {5} {6}", strNewLine, App.Language.GetString("มีการเปลี่ยนราคาขายสินค้า"), App.Language.GetString("จาก"), _o.UnitPrice, App.Language.GetString("บาท"), Convert.ToDecimal(txtSalePrice.Text), App.Language.GetString("บาท"));
                }
            }

            _o.ProductCode = txtProductCode.Text;
            _o.ProductName = txtProductName.Text;
            _o.BuyPrice = Convert.ToDecimal(txtBuyPrice.Text);
            _o.UnitPrice = Convert.ToDecimal(txtSalePrice.Text);
            // App.Combo.Save returns the ID to store, given the combo and the current ID, inside
            // the same transaction.
            _o.CategoryID = App.Combo.Save(cboCategory, _o.CategoryID, Trans);
            _o.UnitID = App.Combo.Save(cboUnit, _o.UnitID, Trans);

            _o.FloorsID = App.Combo.Save(cboFloor, _o.FloorsID, Trans);
            _o.UnitDiscount = "";
            _o.MinLevel1 = Convert.ToInt32(txtMinlevel1.Text);

            // A new product's row is added to its table before Save so that it is included in the
            // write.
            if (_o.ProductID == 0)
                _o.CurrentDataTable.Rows.Add(_o.CurrentDataRow);
            _o.Save(Trans);

            //Image
            if (pImage.CurrentDataTable.Rows.Count > 0)
            {
                // A new product starts at ProductID 0, so these keys are set after _o.Save and
                // take the ID the product holds then.
                App.DB.UpdateForeignKeyColumn(pImage.CurrentDataTable.Columns["DataID"], _o.ProductID, pImage.CurrentDataTable);
                App.DB.UpdateForeignKeyColumn(pImage.CurrentDataTable.Columns["TypeName"], _o.GetType().Name, pImage.CurrentDataTable);
                pImage.Save(pImage.CurrentDataTable, Trans);
            }
        }

        private void txtBuyPrice_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only unsigned decimal input is allowed; the designer also turns off shortcuts on
            // this box so text cannot be pasted past the check.
            Global.utFormat.ValidateValue(Drarivan.C.Utility.Format.eValidate.UFloat, sender, ref e);
        }

        private void txtSalePrice_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            Global.utFormat.ValidateValue(Drarivan.C.Utility.Format.eValidate.UFloat, sender, ref e);
        }

        /// <summary>
        /// Copies the selected value into the combo's Tag, and returns without doing so when
        /// nothing is selected.
        /// </summary>
        private void cbo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox objSender = (ComboBox)sender;
            if (objSender.SelectedValue == null)
                return;
            if (objSender.DisplayMember == null)
                return;
            objSender.Tag = objSender.SelectedValue;
        }

        private void cbo_TextChanged(object sender, EventArgs e)
        {
            // Only the floor combo is wired to this handler, so its Tag is also refreshed when its
            // text changes.
            cbo_SelectedIndexChanged(sender, null);
        }

        private void txtMinlevel1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only unsigned whole numbers are allowed, matching Convert.ToInt32 in SaveData.
            Global.utFormat.ValidateValue(Drarivan.C.Utility.Format.eValidate.UInt, sender, ref e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer caption set in Tag here is replaced by SetCaption for languages other than
        /// Th.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uProduct));
            this.txtProductCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBuyPrice = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSalePrice = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Label29 = new System.Windows.Forms.Label();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.cboUnit = new System.Windows.Forms.ComboBox();
            this.lblFloor = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtMinlevel1 = new System.Windows.Forms.TextBox();
            this.lblMinLevel1 = new System.Windows.Forms.Label();
            this.lblMinLevel1Unit = new System.Windows.Forms.Label();
            this.cboFloor = new System.Windows.Forms.ComboBox();
            this.uImage = new uImageShow();
            this.SuspendLayout();
            // btnCancel
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // btnSave
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // txtProductCode
            resources.ApplyResources(this.txtProductCode, "txtProductCode");
            this.txtProductCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtProductCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductCode.Name = "txtProductCode";
            // label4
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // txtProductName
            resources.ApplyResources(this.txtProductName, "txtProductName");
            this.txtProductName.BackColor = System.Drawing.SystemColors.Window;
            this.txtProductName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductName.Name = "txtProductName";
            // label2
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // txtBuyPrice
            resources.ApplyResources(this.txtBuyPrice, "txtBuyPrice");
            this.txtBuyPrice.BackColor = System.Drawing.SystemColors.Window;
            this.txtBuyPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBuyPrice.Name = "txtBuyPrice";
            this.txtBuyPrice.ShortcutsEnabled = false;
            this.txtBuyPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBuyPrice_KeyPress);
            // label1
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // txtSalePrice
            resources.ApplyResources(this.txtSalePrice, "txtSalePrice");
            this.txtSalePrice.BackColor = System.Drawing.SystemColors.Window;
            this.txtSalePrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSalePrice.Name = "txtSalePrice";
            this.txtSalePrice.ShortcutsEnabled = false;
            this.txtSalePrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSalePrice_KeyPress);
            // label3
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // txtAmount
            this.txtAmount.BackColor = System.Drawing.Color.LightCoral;
            this.txtAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtAmount, "txtAmount");
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ReadOnly = true;
            // label5
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // Label29
            resources.ApplyResources(this.Label29, "Label29");
            this.Label29.Name = "Label29";
            // cboCategory
            resources.ApplyResources(this.cboCategory, "cboCategory");
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
            // cboUnit
            this.cboUnit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboUnit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            resources.ApplyResources(this.cboUnit, "cboUnit");
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
            // lblFloor
            resources.ApplyResources(this.lblFloor, "lblFloor");
            this.lblFloor.Name = "lblFloor";
            // label6
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // label8
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // txtMinlevel1
            resources.ApplyResources(this.txtMinlevel1, "txtMinlevel1");
            this.txtMinlevel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMinlevel1.Name = "txtMinlevel1";
            this.txtMinlevel1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinlevel1_KeyPress);
            // lblMinLevel1
            resources.ApplyResources(this.lblMinLevel1, "lblMinLevel1");
            this.lblMinLevel1.Name = "lblMinLevel1";
            // lblMinLevel1Unit
            resources.ApplyResources(this.lblMinLevel1Unit, "lblMinLevel1Unit");
            this.lblMinLevel1Unit.Name = "lblMinLevel1Unit";
            // cboFloor
            resources.ApplyResources(this.cboFloor, "cboFloor");
            this.cboFloor.FormattingEnabled = true;
            this.cboFloor.Name = "cboFloor";
            this.cboFloor.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
            this.cboFloor.TextChanged += new System.EventHandler(this.cbo_TextChanged);
            // uImage
            this.uImage.dtImage = null;
            resources.ApplyResources(this.uImage, "uImage");
            ((uBrowseImage)this.uImage).Image = resources.GetObject("uImage.Image");
            ((Control)this.uImage).Name = "uImage";
            // uProduct
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.cboFloor);
            this.Controls.Add(this.uImage);
            this.Controls.Add(this.lblMinLevel1Unit);
            this.Controls.Add(this.lblMinLevel1);
            this.Controls.Add(this.txtMinlevel1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblFloor);
            this.Controls.Add(this.cboUnit);
            this.Controls.Add(this.Label29);
            this.Controls.Add(this.cboCategory);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtSalePrice);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtBuyPrice);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtProductCode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtProductName);
            this.Controls.Add(this.label2);
            this.Name = "uProduct";
            this.Tag = "อะไหล่";
            this.Load += new System.EventHandler(this.uProduct_Load);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtProductName, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.txtProductCode, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtBuyPrice, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txtSalePrice, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.txtAmount, 0);
            this.Controls.SetChildIndex(this.cboCategory, 0);
            this.Controls.SetChildIndex(this.Label29, 0);
            this.Controls.SetChildIndex(this.cboUnit, 0);
            this.Controls.SetChildIndex(this.lblFloor, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.txtMinlevel1, 0);
            this.Controls.SetChildIndex(this.lblMinLevel1, 0);
            this.Controls.SetChildIndex(this.lblMinLevel1Unit, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.uImage, 0);
            this.Controls.SetChildIndex(this.cboFloor, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
