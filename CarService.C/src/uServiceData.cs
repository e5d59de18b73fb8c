/*
 * Edits one service record. The constructor lays out the fields and keeps the requested ID. Load
 * fills the category combo and loads the Services object. CheckData validates the boxes and the
 * code's uniqueness, and SaveData copies the boxes back and saves inside the caller's transaction.
 * _o is the loaded record that both CheckData and SaveData read. Its ServiceID of 0 makes SaveData
 * add a new row.
 */
using Global = Drarivan.C.Global;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Drarivan.C;
using CarService.C.DataObject;

namespace CarService.C
{
    /// <summary>
    /// Edit panel for one service (labour item). ServiceID 0 opens a blank service.
    /// </summary>
    public class uServiceData : uEditData
    {
        /// <summary>
        /// The record being edited. It is created in Load, so CheckData and SaveData rely on Load
        /// having run.
        /// </summary>
        private Services _o;

        public uServiceData(int ServiceID = 0)
            : base("บริการ", "Service", 455, 235)
        {
            txtServiceCode = Fields.Add(this, "รหัสบริการ", "txtServiceCode", 12, 110, 12, 150);
            txtServiceName = Fields.Add(this, "ชื่อบริการ", "txtServiceName", 12, 110, 42, 330);
            cboCategory = Fields.Add(this, "ประเภทบริการ", new ComboBox { Name = "cboCategory" }, 12, 110, 72, 200);
            txtServicePrice = Fields.Add(this, "ราคา", "txtServicePrice", 12, 110, 102, 150);
            txtServicePrice.TextAlign = HorizontalAlignment.Right;
            // Starts at 0.00, so a new service shows a price that decimal.TryParse in CheckData
            // accepts.
            txtServicePrice.Text = "0.00";
            txtServicePrice.KeyPress += txtServicePrice_KeyPress;
            Controls.Add(new Label { Location = new Point(265, 105), AutoSize = true, Text = "บาท" });
            txtRemark = Fields.Add(this, "หมายเหตุ", "txtRemark", 12, 110, 132, 330);
            txtRemark.Multiline = true;
            txtRemark.Height = 50;
            Load += uServiceData_Load;
            // The ID is kept in the code box's Tag until the control loads.
            txtServiceCode.Tag = ServiceID;
        }

        private void uServiceData_Load(object sender, EventArgs e)
        {
            // The category list is filled before the service loads so LoadData can select by value.
            App.Combo.Load(cboCategory, new ServiceCategories());
            _o = new Services();
            // LoadData runs only when the loaded ServiceID is non-zero. Otherwise the boxes keep
            // their blank defaults and the price stays 0.00.
            _o.Load((int)txtServiceCode.Tag);
            if (_o.ServiceID != 0) LoadData();
            txtServiceCode.Focus();
        }

        private void LoadData()
        {
            txtServiceCode.Text = _o.ServiceCode;
            txtServiceName.Text = _o.ServiceName;
            // "#,0.00" gives group separators and two decimals, so 1234.5 becomes 1,234.50.
            // decimal.TryParse and Convert.ToDecimal read this back because their default number
            // style allows thousands separators.
            txtServicePrice.Text = string.Format("{0:#,0.00}", _o.ServicePrice);
            txtRemark.Text = _o.ServiceRemark;
            cboCategory.SelectedValue = _o.ServiceCategoryID;
        }

        protected override void CheckData()
        {
            langauge lang = App.Language;
            // The checks run in order and the first failure throws, so only one message is shown
            // per save attempt.
            if (txtServiceCode.Text == "") throw new Exception(Message.Please.Select(lang.DB.GetString("รหัสบริการ")).BeforeSave);
            if (txtServiceName.Text == "") throw new Exception(Message.Please.Select(lang.DB.GetString("ชื่อบริการ")).BeforeSave);
            // Both the add-new entry's text and an empty text count as no category chosen.
            if (cboCategory.Text == lang.GetString("+เพิ่มใหม่") || cboCategory.Text == "")
                throw new Exception(Message.Please.Select(lang.DB.GetString("ประเภทบริการ")).BeforeSave);
            decimal price;
            // The price is parsed here only to reject bad input. SaveData parses the same text
            // again with Convert.ToDecimal.
            if (!decimal.TryParse(txtServicePrice.Text, out price))
                throw new Exception(Message.Please.Select(lang.DB.GetString("ราคา")).BeforeSave);
            // Passes the code, the ID selector and the current ServiceID (0 for a new service) to
            // the uniqueness check, which runs after all box checks pass.
            CheckUnique(new Services(), "ServiceCode", txtServiceCode.Text, o => o.ServiceID, _o.ServiceID, "รหัสบริการ");
        }

        protected override void SaveData(IDbTransaction Trans)
        {
            _o.ServiceCode = txtServiceCode.Text;
            _o.ServiceName = txtServiceName.Text;
            _o.ServicePrice = Convert.ToDecimal(txtServicePrice.Text);
            _o.ServiceRemark = txtRemark.Text;
            _o.ServiceDiscount = "";
            // A new category typed into the combo is saved first and its ID is used.
            _o.ServiceCategoryID = App.Combo.Save(cboCategory, _o.ServiceCategoryID, Trans);

            // A new record's row is attached to its table before Save, in the same transaction as
            // the category save above.
            if (_o.ServiceID == 0) _o.CurrentDataTable.Rows.Add(_o.CurrentDataRow);
            _o.Save(Trans);
            // The cached default service row is read again on next use, in case this was it.
            App.Setting._drDefaultService = null;
        }

        private void txtServicePrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The key event is passed by ref, so the UFloat rule can change or handle the key
            // press.
            Global.utFormat.ValidateValue(Drarivan.C.Utility.Format.eValidate.UFloat, sender, ref e);
        }

        internal TextBox txtServiceCode, txtServiceName, txtServicePrice, txtRemark;
        internal ComboBox cboCategory;
    }
}
