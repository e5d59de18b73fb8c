/*
 * Edits one Customers record in a panel built on uEditData: the constructor builds the fields and
 * loads the record, Load fills the type combo and copies the record into the fields, and a
 * connected ID card reader can fill them from a card. The twelve text boxes in _texts move to and
 * from the record by name through LoadText and SaveText, while the type, the birthday flag and the
 * date are copied one by one. On save, CheckData throws on a missing name or type or on a code
 * held by another customer, and SaveData adds the row first when the record is new.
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
    /// Edit panel for one customer. CustomerID 0 opens a blank new customer. A Thai ID card put
    /// into the reader fills the name, card number, address and birthday.
    /// </summary>
    public class uCustomer : uEditData
    {
        /// <summary>
        /// The record being edited; a CustomerID of 0 marks it as new in both Load and SaveData.
        /// </summary>
        private Customers _o;
        /// <summary>
        /// True only when the card handler was attached, so HandleDestroyed detaches it and stops
        /// the reader just in that case.
        /// </summary>
        private bool _IsReaderOn;
        /// <summary>
        /// The boxes kept in the columns of their names.
        /// </summary>
        private TextBox[] _texts;

        public uCustomer(int CustomerID = 0)
            : base("ลูกค้า", "Customer", 585, 300)
        {
            txtCustomerCode = Fields.Add(this, "รหัสลูกค้า", "txtCustomerCode", 12, 130, 12, 150);
            cboCustomerType = Fields.Add(this, "ประเภทลูกค้า", new ComboBox { Name = "cboCustomerType", DropDownStyle = ComboBoxStyle.DropDownList }, 290, 390, 12, 180);
            txtCustomerName = Fields.Add(this, "ชื่อลูกค้า", "txtCustomerName", 12, 130, 42, 440);
            // The name is the one text box that CheckData requires.
            txtCustomerName.BackColor = Color.LightCoral;
            txtCardID = Fields.Add(this, "เลขบัตรประชาชน", "txtCardID", 12, 130, 72, 150);
            txtBranchNo = Fields.Add(this, "สาขาที่", "txtBranchNo", 290, 345, 72, 60);
            txtBranchName = Fields.Add(this, "ชื่อสาขา", "txtBranchName", 410, 470, 72, 100);
            txtAddress = Fields.Add(this, "ที่อยู่", "txtAddress", 12, 130, 102, 440);
            txtDistrict = Fields.Add(this, "อำเภอ/เขต", "txtDistrict", 12, 130, 132, 150);
            txtProvince = Fields.Add(this, "จังหวัด", "txtProvince", 290, 390, 132, 180);
            txtPostCode = Fields.Add(this, "รหัสไปรษณีย์", "txtPostCode", 12, 130, 162, 150);
            txtPhoneNo = Fields.Add(this, "โทรศัพท์", "txtPhoneNo", 290, 390, 162, 180);
            txtMobileNo = Fields.Add(this, "มือถือ", "txtMobileNo", 12, 130, 192, 150);
            txtFaxNo = Fields.Add(this, "แฟกซ์", "txtFaxNo", 290, 390, 192, 180);
            chkUseDOB = new CheckBox { Location = new Point(12, 223), AutoSize = true, Name = "chkUseDOB", Text = "วันเกิด" };
            dtpDOB = new DateTimePicker { Location = new Point(130, 222), Size = new Size(150, 24), Name = "dtpDOB", Format = DateTimePickerFormat.Short, Enabled = false };
            // The date can be picked only while the box is ticked, and SaveData stores it only
            // then.
            chkUseDOB.CheckedChanged += delegate { dtpDOB.Enabled = chkUseDOB.Checked; };
            Controls.AddRange(new Control[] { chkUseDOB, dtpDOB });
            // Each name without its "txt" prefix is the column read and written, e.g. txtPostCode
            // maps to PostCode, so any box added here needs a column of that name.
            _texts = new[] { txtCustomerCode, txtCustomerName, txtCardID, txtBranchNo, txtBranchName, txtAddress, txtDistrict, txtProvince, txtPostCode, txtPhoneNo, txtMobileNo, txtFaxNo };
            Load += uCustomer_Load;
            HandleDestroyed += uCustomer_HandleDestroyed;
            _o = new Customers();
            // Loaded here, before the Load event, which tests CustomerID to decide whether to show
            // the record.
            _o.Load(CustomerID);
        }

        private void uCustomer_Load(object sender, EventArgs e)
        {
            // The list leaves out the system customer type, the same as the customer type list.
            Global.UI.SetComboSource(cboCustomerType, new Biz.Customer().ListCustomerType(), "CustomerTypeID", "CustomerTypeName", Drarivan.C.Utility.UI.eComboList.Data);
            // A new customer keeps the empty fields.
            if (_o.CustomerID != 0) LoadData();
            // IsConnectReader also starts watching the reader.
            _IsReaderOn = App.Device.CardID.IsConnectReader;
            if (_IsReaderOn) App.Device.CardID.Reader.eventCardInserted += Reader_CardInserted;
            txtCustomerCode.Focus();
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
                // Fields the card does not fill, such as the code, postcode and phones, keep what
                // was typed.
                txtCustomerName.Text = p.ThaiName;
                txtCardID.Text = p.CitizenID;
                txtAddress.Text = p.Address;
                txtDistrict.Text = p.Amphoe;
                txtProvince.Text = p.Province;
                dtpDOB.Value = p.Birthday;
                // Ticked after the date is set, so the card's birthday is saved along with the
                // rest.
                chkUseDOB.Checked = true;
            });
        }

        private void LoadData()
        {
            LoadText(_o, _texts);
            cboCustomerType.SelectedValue = _o.CustomerTypeID;
            // DateOfBirth is read only when UseDOB is set; the column may be empty otherwise.
            chkUseDOB.Checked = _o.UseDOB;
            if (_o.UseDOB) dtpDOB.Value = _o.DateOfBirth;
        }

        protected override void CheckData()
        {
            // The checks run in field order and stop at the first failure, whose field gets the
            // focus; uEditData shows the thrown message and skips the save.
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
                CheckUnique(new Customers(), "CustomerCode", txtCustomerCode.Text, c => c.CustomerID, _o.CustomerID, "รหัสลูกค้า");
        }

        protected override void SaveData(IDbTransaction Trans)
        {
            SaveText(_o, _texts);
            _o.CustomerTypeID = Convert.ToInt32(cboCustomerType.SelectedValue);
            _o.UseDOB = chkUseDOB.Checked;
            // Only the date part is kept, so a time of day never reaches the column.
            if (chkUseDOB.Checked) _o.DateOfBirth = dtpDOB.Value.Date;

            // A new record's row is not in its table yet and must be added before Save; a loaded
            // record's row already is.
            if (_o.CustomerID == 0) _o.CurrentDataTable.Rows.Add(_o.CurrentDataRow);
            _o.Save(Trans);
        }

        internal TextBox txtCustomerCode, txtCustomerName, txtCardID, txtBranchNo, txtBranchName, txtAddress, txtDistrict, txtProvince, txtPostCode, txtPhoneNo, txtMobileNo, txtFaxNo;
        internal ComboBox cboCustomerType;
        private CheckBox chkUseDOB;
        private DateTimePicker dtpDOB;
    }
}
