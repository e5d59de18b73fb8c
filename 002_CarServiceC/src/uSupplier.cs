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
    /// Edit panel for one supplier. SupplierID 0 opens a blank new supplier.
    /// </summary>
    public class uSupplier : uEdit
    {
        private Suppliers _o;

        public uSupplier(int SupplierID = 0)
        {
            InitializeComponent();
            _o = new Suppliers();
            _o.Load(SupplierID);
            SetCaption();
        }

        private void SetCaption()
        {
            if (Global.Config.Language != Global.Config.eLanguage.TH) Tag = "Supplier";
        }

        public void Keydown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void uSupplier_Load(object sender, EventArgs e)
        {
            if (_o.SupplierID != 0) LoadData();
            txtCompanyName.Focus();
            DisableControl();
        }

        private void DisableControl()
        {
            base.DisableControl();
        }

        private void LoadData()
        {
            txtCompanyName.Text = _o.CompanyName;
            txtContactName.Text = _o.ContactName;
            txtCardID.Text = _o.CardID;
            txtBranchNo.Text = _o.BranchNo;
            txtBranchName.Text = _o.BranchName;
            txtAddress.Text = _o.Address;
            txtDistrict.Text = _o.District;
            txtProvince.Text = _o.Province;
            txtPostCode.Text = _o.PostCode;
            txtPhoneNo.Text = _o.PhoneNo;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!ValidateData()) return;

            App.DB.BeginTransaction();
            try
            {
                SaveData(App.DB.GetActiveTransaction());
                MessageBox.Show(Message.Save.Complete, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ParentForm.DialogResult = DialogResult.OK;
                ParentForm.Close();
            }
            catch (Exception ex)
            {
                App.DB.RollbackTransaction();
                MessageBox.Show(Message.Save.Error.BecauseOf(ex.Message), Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private bool ValidateData()
        {
            try
            {
                if (txtCompanyName.Text == "")
                {
                    txtCompanyName.Focus();
                    throw new Exception(Message.Please.Select(App.Language.DB.GetString("ชื่อบริษัท")).BeforeSave);
                }
                // The company name is the supplier's key in the lists, so another supplier may not
                // hold it.
                Suppliers s = new Suppliers();
                s.drSearch["CompanyName"] = txtCompanyName.Text;
                s.Load(s.drSearch);
                if (s.CurrentDataTable.Rows.Count > 0 && s.SupplierID != _o.SupplierID)
                    throw new Exception(Message.Duplicate(App.Language.DB.GetString("ชื่อบริษัท")).NewDataAgain);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void SaveData(IDbTransaction Trans)
        {
            _o.CompanyName = txtCompanyName.Text;
            _o.ContactName = txtContactName.Text;
            _o.CardID = txtCardID.Text;
            _o.BranchNo = txtBranchNo.Text;
            _o.BranchName = txtBranchName.Text;
            _o.Address = txtAddress.Text;
            _o.District = txtDistrict.Text;
            _o.Province = txtProvince.Text;
            _o.PostCode = txtPostCode.Text;
            _o.PhoneNo = txtPhoneNo.Text;

            if (_o.SupplierID == 0) _o.CurrentDataTable.Rows.Add(_o.CurrentDataRow);
            _o.Save(Trans);
        }

        private void InitializeComponent()
        {
            label1 = new Label { Location = new Point(12, 15), AutoSize = true, Name = "label1", Text = "ชื่อบริษัท" };
            txtCompanyName = new TextBox { Location = new Point(130, 12), Size = new Size(440, 24), Name = "txtCompanyName", BorderStyle = BorderStyle.FixedSingle, BackColor = Color.LightCoral };
            label2 = new Label { Location = new Point(12, 45), AutoSize = true, Name = "label2", Text = "ชื่อผู้ติดต่อ" };
            txtContactName = new TextBox { Location = new Point(130, 42), Size = new Size(440, 24), Name = "txtContactName", BorderStyle = BorderStyle.FixedSingle };
            label3 = new Label { Location = new Point(12, 75), AutoSize = true, Name = "label3", Text = "เลขผู้เสียภาษี" };
            txtCardID = new TextBox { Location = new Point(130, 72), Size = new Size(150, 24), Name = "txtCardID", BorderStyle = BorderStyle.FixedSingle };
            label4 = new Label { Location = new Point(290, 75), AutoSize = true, Name = "label4", Text = "สาขาที่" };
            txtBranchNo = new TextBox { Location = new Point(345, 72), Size = new Size(60, 24), Name = "txtBranchNo", BorderStyle = BorderStyle.FixedSingle };
            label5 = new Label { Location = new Point(410, 75), AutoSize = true, Name = "label5", Text = "ชื่อสาขา" };
            txtBranchName = new TextBox { Location = new Point(470, 72), Size = new Size(100, 24), Name = "txtBranchName", BorderStyle = BorderStyle.FixedSingle };
            label6 = new Label { Location = new Point(12, 105), AutoSize = true, Name = "label6", Text = "ที่อยู่" };
            txtAddress = new TextBox { Location = new Point(130, 102), Size = new Size(440, 24), Name = "txtAddress", BorderStyle = BorderStyle.FixedSingle };
            label7 = new Label { Location = new Point(12, 135), AutoSize = true, Name = "label7", Text = "อำเภอ/เขต" };
            txtDistrict = new TextBox { Location = new Point(130, 132), Size = new Size(150, 24), Name = "txtDistrict", BorderStyle = BorderStyle.FixedSingle };
            label8 = new Label { Location = new Point(290, 135), AutoSize = true, Name = "label8", Text = "จังหวัด" };
            txtProvince = new TextBox { Location = new Point(390, 132), Size = new Size(180, 24), Name = "txtProvince", BorderStyle = BorderStyle.FixedSingle };
            label9 = new Label { Location = new Point(12, 165), AutoSize = true, Name = "label9", Text = "รหัสไปรษณีย์" };
            txtPostCode = new TextBox { Location = new Point(130, 162), Size = new Size(150, 24), Name = "txtPostCode", BorderStyle = BorderStyle.FixedSingle };
            label10 = new Label { Location = new Point(290, 165), AutoSize = true, Name = "label10", Text = "โทรศัพท์" };
            txtPhoneNo = new TextBox { Location = new Point(390, 162), Size = new Size(180, 24), Name = "txtPhoneNo", BorderStyle = BorderStyle.FixedSingle };
            SuspendLayout();
            btnSave.Location = new Point(395, 202);
            btnSave.Click += btnSave_Click;
            btnCancel.Location = new Point(490, 202);
            // uSupplier
            Font = new Font("Tahoma", 10F);
            Controls.AddRange(new Control[] { label1, txtCompanyName, label2, txtContactName, label3, txtCardID, label4, txtBranchNo, label5, txtBranchName, label6, txtAddress, label7, txtDistrict, label8, txtProvince, label9, txtPostCode, label10, txtPhoneNo });
            Name = "uSupplier";
            Size = new Size(585, 240);
            Tag = "ผู้จำหน่าย";
            Load += uSupplier_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        private Label label1, label2, label3, label4, label5, label6, label7, label8, label9, label10;
        internal TextBox txtCompanyName, txtContactName, txtCardID, txtBranchNo, txtBranchName, txtAddress, txtDistrict, txtProvince, txtPostCode, txtPhoneNo;
    }
}
