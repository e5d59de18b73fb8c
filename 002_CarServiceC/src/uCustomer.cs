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
    /// Edit panel for one customer. CustomerID 0 opens a blank new customer. A Thai ID card put
    /// into the reader fills the name, card number, address and birthday.
    /// </summary>
    public class uCustomer : uEdit
    {
        private Customers _o;
        private bool _IsReaderOn;

        public uCustomer(int CustomerID = 0)
        {
            InitializeComponent();
            _o = new Customers();
            _o.Load(CustomerID);
            SetCaption();
        }

        private void SetCaption()
        {
            if (Global.Config.Language != Global.Config.eLanguage.TH) Tag = "Customer";
        }

        public void Keydown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void uCustomer_Load(object sender, EventArgs e)
        {
            // The list leaves out the system customer type, the same as the customer type list.
            Global.UI.SetComboSource(cboCustomerType, new Biz.Customer().ListCustomerType(), "CustomerTypeID", "CustomerTypeName", Drarivan.C.Utility.UI.eComboList.Data);
            if (_o.CustomerID != 0) LoadData();
            // IsConnectReader also starts watching the reader.
            _IsReaderOn = App.Device.CardID.IsConnectReader;
            if (_IsReaderOn) App.Device.CardID.Reader.eventCardInserted += Reader_CardInserted;
            txtCustomerCode.Focus();
            DisableControl();
        }

        private void uCustomer_HandleDestroyed(object sender, EventArgs e)
        {
            if (!_IsReaderOn) return;
            App.Device.CardID.Reader.eventCardInserted -= Reader_CardInserted;
            App.Device.CardID.Reader.MonitorStop();
        }

        /// <summary>
        /// Comes on the reader's thread, so the fields are filled on the UI thread.
        /// </summary>
        private void Reader_CardInserted(IDCard.Personal p)
        {
            BeginInvoke((MethodInvoker)delegate
            {
                txtCustomerName.Text = p.ThaiName;
                txtCardID.Text = p.CitizenID;
                txtAddress.Text = p.Address;
                txtDistrict.Text = p.Amphoe;
                txtProvince.Text = p.Province;
                dtpDOB.Value = p.Birthday;
                chkUseDOB.Checked = true;
            });
        }

        private void DisableControl()
        {
            base.DisableControl();
        }

        private void LoadData()
        {
            txtCustomerCode.Text = _o.CustomerCode;
            txtCustomerName.Text = _o.CustomerName;
            cboCustomerType.SelectedValue = _o.CustomerTypeID;
            txtCardID.Text = _o.CardID;
            txtBranchNo.Text = _o.BranchNo;
            txtBranchName.Text = _o.BranchName;
            txtAddress.Text = _o.Address;
            txtDistrict.Text = _o.District;
            txtProvince.Text = _o.Province;
            txtPostCode.Text = _o.PostCode;
            txtPhoneNo.Text = _o.PhoneNo;
            txtMobileNo.Text = _o.MobileNo;
            txtFaxNo.Text = _o.FaxNo;
            // DateOfBirth is read only when UseDOB is set; the column may be empty otherwise.
            chkUseDOB.Checked = _o.UseDOB;
            if (_o.UseDOB) dtpDOB.Value = _o.DateOfBirth;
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
                if (txtCustomerName.Text == "")
                {
                    txtCustomerName.Focus();
                    throw new Exception(Message.Please.Select(App.Language.DB.GetString("ชื่อลูกค้า")).BeforeSave);
                }
                if (cboCustomerType.SelectedValue == null)
                {
                    cboCustomerType.Focus();
                    throw new Exception(Message.Please.Select(App.Language.DB.GetString("ประเภทลูกค้า")).BeforeSave);
                }
                // A code may be left empty; a code given must not belong to another customer.
                if (txtCustomerCode.Text != "")
                {
                    Customers c = new Customers();
                    c.drSearch["CustomerCode"] = txtCustomerCode.Text;
                    c.Load(c.drSearch);
                    if (c.CurrentDataTable.Rows.Count > 0 && c.CustomerID != _o.CustomerID)
                        throw new Exception(Message.Duplicate(App.Language.DB.GetString("รหัสลูกค้า")).NewDataAgain);
                }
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
            _o.CustomerCode = txtCustomerCode.Text;
            _o.CustomerName = txtCustomerName.Text;
            _o.CustomerTypeID = Convert.ToInt32(cboCustomerType.SelectedValue);
            _o.CardID = txtCardID.Text;
            _o.BranchNo = txtBranchNo.Text;
            _o.BranchName = txtBranchName.Text;
            _o.Address = txtAddress.Text;
            _o.District = txtDistrict.Text;
            _o.Province = txtProvince.Text;
            _o.PostCode = txtPostCode.Text;
            _o.PhoneNo = txtPhoneNo.Text;
            _o.MobileNo = txtMobileNo.Text;
            _o.FaxNo = txtFaxNo.Text;
            _o.UseDOB = chkUseDOB.Checked;
            if (chkUseDOB.Checked) _o.DateOfBirth = dtpDOB.Value.Date;

            if (_o.CustomerID == 0) _o.CurrentDataTable.Rows.Add(_o.CurrentDataRow);
            _o.Save(Trans);
        }

        private void chkUseDOB_CheckedChanged(object sender, EventArgs e)
        {
            dtpDOB.Enabled = chkUseDOB.Checked;
        }

        private void InitializeComponent()
        {
            label1 = new Label { Location = new Point(12, 15), AutoSize = true, Name = "label1", Text = "รหัสลูกค้า" };
            txtCustomerCode = new TextBox { Location = new Point(130, 12), Size = new Size(150, 24), Name = "txtCustomerCode", BorderStyle = BorderStyle.FixedSingle };
            label2 = new Label { Location = new Point(290, 15), AutoSize = true, Name = "label2", Text = "ประเภทลูกค้า" };
            cboCustomerType = new ComboBox { Location = new Point(390, 12), Size = new Size(180, 24), Name = "cboCustomerType", DropDownStyle = ComboBoxStyle.DropDownList };
            label3 = new Label { Location = new Point(12, 45), AutoSize = true, Name = "label3", Text = "ชื่อลูกค้า" };
            txtCustomerName = new TextBox { Location = new Point(130, 42), Size = new Size(440, 24), Name = "txtCustomerName", BorderStyle = BorderStyle.FixedSingle, BackColor = Color.LightCoral };
            label4 = new Label { Location = new Point(12, 75), AutoSize = true, Name = "label4", Text = "เลขบัตรประชาชน" };
            txtCardID = new TextBox { Location = new Point(130, 72), Size = new Size(150, 24), Name = "txtCardID", BorderStyle = BorderStyle.FixedSingle };
            label5 = new Label { Location = new Point(290, 75), AutoSize = true, Name = "label5", Text = "สาขาที่" };
            txtBranchNo = new TextBox { Location = new Point(345, 72), Size = new Size(60, 24), Name = "txtBranchNo", BorderStyle = BorderStyle.FixedSingle };
            label6 = new Label { Location = new Point(410, 75), AutoSize = true, Name = "label6", Text = "ชื่อสาขา" };
            txtBranchName = new TextBox { Location = new Point(470, 72), Size = new Size(100, 24), Name = "txtBranchName", BorderStyle = BorderStyle.FixedSingle };
            label7 = new Label { Location = new Point(12, 105), AutoSize = true, Name = "label7", Text = "ที่อยู่" };
            txtAddress = new TextBox { Location = new Point(130, 102), Size = new Size(440, 24), Name = "txtAddress", BorderStyle = BorderStyle.FixedSingle };
            label8 = new Label { Location = new Point(12, 135), AutoSize = true, Name = "label8", Text = "อำเภอ/เขต" };
            txtDistrict = new TextBox { Location = new Point(130, 132), Size = new Size(150, 24), Name = "txtDistrict", BorderStyle = BorderStyle.FixedSingle };
            label9 = new Label { Location = new Point(290, 135), AutoSize = true, Name = "label9", Text = "จังหวัด" };
            txtProvince = new TextBox { Location = new Point(390, 132), Size = new Size(180, 24), Name = "txtProvince", BorderStyle = BorderStyle.FixedSingle };
            label10 = new Label { Location = new Point(12, 165), AutoSize = true, Name = "label10", Text = "รหัสไปรษณีย์" };
            txtPostCode = new TextBox { Location = new Point(130, 162), Size = new Size(150, 24), Name = "txtPostCode", BorderStyle = BorderStyle.FixedSingle };
            label11 = new Label { Location = new Point(290, 165), AutoSize = true, Name = "label11", Text = "โทรศัพท์" };
            txtPhoneNo = new TextBox { Location = new Point(390, 162), Size = new Size(180, 24), Name = "txtPhoneNo", BorderStyle = BorderStyle.FixedSingle };
            label12 = new Label { Location = new Point(12, 195), AutoSize = true, Name = "label12", Text = "มือถือ" };
            txtMobileNo = new TextBox { Location = new Point(130, 192), Size = new Size(150, 24), Name = "txtMobileNo", BorderStyle = BorderStyle.FixedSingle };
            label13 = new Label { Location = new Point(290, 195), AutoSize = true, Name = "label13", Text = "แฟกซ์" };
            txtFaxNo = new TextBox { Location = new Point(390, 192), Size = new Size(180, 24), Name = "txtFaxNo", BorderStyle = BorderStyle.FixedSingle };
            chkUseDOB = new CheckBox { Location = new Point(12, 223), AutoSize = true, Name = "chkUseDOB", Text = "วันเกิด" };
            dtpDOB = new DateTimePicker { Location = new Point(130, 222), Size = new Size(150, 24), Name = "dtpDOB", Format = DateTimePickerFormat.Short, Enabled = false };
            SuspendLayout();
            btnSave.Location = new Point(395, 262);
            btnSave.Click += btnSave_Click;
            btnCancel.Location = new Point(490, 262);
            chkUseDOB.CheckedChanged += chkUseDOB_CheckedChanged;
            // uCustomer
            Font = new Font("Tahoma", 10F);
            Controls.AddRange(new Control[] { label1, txtCustomerCode, label2, cboCustomerType, label3, txtCustomerName, label4, txtCardID, label5, txtBranchNo, label6, txtBranchName, label7, txtAddress, label8, txtDistrict, label9, txtProvince, label10, txtPostCode, label11, txtPhoneNo, label12, txtMobileNo, label13, txtFaxNo, chkUseDOB, dtpDOB });
            Name = "uCustomer";
            Size = new Size(585, 300);
            Tag = "ลูกค้า";
            Load += uCustomer_Load;
            HandleDestroyed += uCustomer_HandleDestroyed;
            ResumeLayout(false);
            PerformLayout();
        }

        private Label label1, label2, label3, label4, label5, label6, label7, label8, label9, label10, label11, label12, label13;
        internal TextBox txtCustomerCode, txtCustomerName, txtCardID, txtBranchNo, txtBranchName, txtAddress, txtDistrict, txtProvince, txtPostCode, txtPhoneNo, txtMobileNo, txtFaxNo;
        internal ComboBox cboCustomerType;
        private CheckBox chkUseDOB;
        private DateTimePicker dtpDOB;
    }
}
