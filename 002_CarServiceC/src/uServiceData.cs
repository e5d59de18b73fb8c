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
    public class uServiceData : uEdit
    {
        private Services _o;

        public uServiceData(int ServiceID = 0)
        {
            InitializeComponent();
            // The ID is kept in the code box's Tag until the control loads.
            txtServiceCode.Tag = ServiceID;
            SetCaption();
        }

        private void SetCaption()
        {
            if (Global.Config.Language != Global.Config.eLanguage.Th) Tag = "Service";
        }

        public void Keydown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void uServiceData_Load(object sender, EventArgs e)
        {
            // The category list is filled before the service loads so LoadData can select by value.
            App.Combo.Load(cboCategory, new ServiceCategories());
            _o = new Services();
            _o.Load((int)txtServiceCode.Tag);
            if (_o.ServiceID != 0) LoadData();
            txtServiceCode.Focus();
            DisableControl();
        }

        private void DisableControl()
        {
            base.DisableControl();
        }

        private void LoadData()
        {
            txtServiceCode.Text = _o.ServiceCode;
            txtServiceName.Text = _o.ServiceName;
            txtServicePrice.Text = string.Format("{0:#,0.00}", _o.ServicePrice);
            txtRemark.Text = _o.ServiceRemark;
            cboCategory.SelectedValue = _o.ServiceCategoryID;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!ValidateData()) return;

            App.DB.BeginTransaction();
            try
            {
                SaveData(App.DB.GetActiveTransaction());
                MessageBox.Show(Message.Save.Complete, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ParentForm.DialogResult = DialogResult.OK;
                ParentForm.Close();
            }
            catch (Exception ex)
            {
                App.DB.RollbackTransaction();
                MessageBox.Show(Message.Save.Error.BecauseOf(ex.Message), Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private bool ValidateData()
        {
            try
            {
                langauge lang = App.Language;
                if (txtServiceCode.Text == "") throw new Exception(Message.Please.Select(lang.DB.GetString("รหัสบริการ")).BeforeSave);
                if (txtServiceName.Text == "") throw new Exception(Message.Please.Select(lang.DB.GetString("ชื่อบริการ")).BeforeSave);
                if (cboCategory.Text == lang.GetString("+เพิ่มใหม่") || cboCategory.Text == "")
                    throw new Exception(Message.Please.Select(lang.DB.GetString("ประเภทบริการ")).BeforeSave);
                decimal price;
                if (!decimal.TryParse(txtServicePrice.Text, out price))
                    throw new Exception(Message.Please.Select(lang.DB.GetString("ราคา")).BeforeSave);

                Services o = new Services();
                o.drSearch["ServiceCode"] = txtServiceCode.Text;
                o.Load(o.drSearch);
                if (o.CurrentDataTable.Rows.Count > 0 && o.ServiceID != _o.ServiceID)
                    throw new Exception(Message.Duplicate(lang.DB.GetString("รหัสบริการ")).NewDataAgain);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        private void SaveData(IDbTransaction Trans)
        {
            _o.ServiceCode = txtServiceCode.Text;
            _o.ServiceName = txtServiceName.Text;
            _o.ServicePrice = Convert.ToDecimal(txtServicePrice.Text);
            _o.ServiceRemark = txtRemark.Text;
            _o.ServiceDiscount = "";
            // A new category typed into the combo is saved first and its ID is used.
            _o.ServiceCategoryID = App.Combo.Save(cboCategory, _o.ServiceCategoryID, Trans);

            if (_o.ServiceID == 0) _o.CurrentDataTable.Rows.Add(_o.CurrentDataRow);
            _o.Save(Trans);
            // The cached default service row is read again on next use, in case this was it.
            App.Setting._drDefaultService = null;
        }

        private void txtServicePrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.utFormat.ValidateValue(Drarivan.C.Utility.Format.eValidate.UFloat, sender, ref e);
        }

        private void InitializeComponent()
        {
            label1 = new Label { Location = new Point(12, 15), AutoSize = true, Name = "label1", Text = "รหัสบริการ" };
            txtServiceCode = new TextBox { Location = new Point(110, 12), Size = new Size(150, 24), Name = "txtServiceCode", BorderStyle = BorderStyle.FixedSingle };
            label2 = new Label { Location = new Point(12, 45), AutoSize = true, Name = "label2", Text = "ชื่อบริการ" };
            txtServiceName = new TextBox { Location = new Point(110, 42), Size = new Size(330, 24), Name = "txtServiceName", BorderStyle = BorderStyle.FixedSingle };
            label3 = new Label { Location = new Point(12, 75), AutoSize = true, Name = "label3", Text = "ประเภทบริการ" };
            cboCategory = new ComboBox { Location = new Point(110, 72), Size = new Size(200, 24), Name = "cboCategory" };
            label4 = new Label { Location = new Point(12, 105), AutoSize = true, Name = "label4", Text = "ราคา" };
            txtServicePrice = new TextBox { Location = new Point(110, 102), Size = new Size(150, 24), Name = "txtServicePrice", BorderStyle = BorderStyle.FixedSingle, TextAlign = HorizontalAlignment.Right, Text = "0.00" };
            label5 = new Label { Location = new Point(265, 105), AutoSize = true, Name = "label5", Text = "บาท" };
            label6 = new Label { Location = new Point(12, 135), AutoSize = true, Name = "label6", Text = "หมายเหตุ" };
            txtRemark = new TextBox { Location = new Point(110, 132), Size = new Size(330, 50), Name = "txtRemark", BorderStyle = BorderStyle.FixedSingle, Multiline = true };
            SuspendLayout();
            btnSave.Location = new Point(265, 197);
            btnSave.Click += btnSave_Click;
            btnCancel.Location = new Point(360, 197);
            txtServicePrice.KeyPress += txtServicePrice_KeyPress;
            // uServiceData
            Font = new Font("Tahoma", 10F);
            Controls.AddRange(new Control[] { label1, txtServiceCode, label2, txtServiceName, label3, cboCategory, label4, txtServicePrice, label5, label6, txtRemark });
            Name = "uServiceData";
            Size = new Size(455, 235);
            Tag = "บริการ";
            Load += uServiceData_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        private Label label1, label2, label3, label4, label5, label6;
        internal TextBox txtServiceCode, txtServiceName, txtServicePrice, txtRemark;
        internal ComboBox cboCategory;
    }
}
