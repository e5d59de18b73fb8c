/*
 * Lays out ten labelled text boxes for a supplier record, loads that record by ID in the
 * constructor, and copies it into the boxes when the panel loads if it already exists. As
 * overrides of uEditData, CheckData requires a company name that no other supplier uses. SaveData
 * copies the boxes back into the record, adds its row when it is new, and saves it inside the
 * given transaction.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CarService.C.DataObject;

namespace CarService.C
{
    /// <summary>
    /// Edit panel for one supplier. SupplierID 0 opens a blank new supplier.
    /// </summary>
    public class uSupplier : uEditData
    {
        /// <summary>
        /// Record loaded in the constructor; while its SupplierID is 0 it has no row in its table
        /// until SaveData adds one.
        /// </summary>
        private Suppliers _o;
        /// <summary>
        /// The boxes kept in the columns of their names.
        /// </summary>
        private TextBox[] _texts;

        public uSupplier(int SupplierID = 0)
            : base("ผู้จำหน่าย", "Supplier", 585, 240)
        {
            txtCompanyName = Fields.Add(this, "ชื่อบริษัท", "txtCompanyName", 12, 130, 12, 440);
            txtCompanyName.BackColor = Color.LightCoral;
            txtContactName = Fields.Add(this, "ชื่อผู้ติดต่อ", "txtContactName", 12, 130, 42, 440);
            txtCardID = Fields.Add(this, "เลขผู้เสียภาษี", "txtCardID", 12, 130, 72, 150);
            txtBranchNo = Fields.Add(this, "สาขาที่", "txtBranchNo", 290, 345, 72, 60);
            txtBranchName = Fields.Add(this, "ชื่อสาขา", "txtBranchName", 410, 470, 72, 100);
            txtAddress = Fields.Add(this, "ที่อยู่", "txtAddress", 12, 130, 102, 440);
            txtDistrict = Fields.Add(this, "อำเภอ/เขต", "txtDistrict", 12, 130, 132, 150);
            txtProvince = Fields.Add(this, "จังหวัด", "txtProvince", 290, 390, 132, 180);
            txtPostCode = Fields.Add(this, "รหัสไปรษณีย์", "txtPostCode", 12, 130, 162, 150);
            txtPhoneNo = Fields.Add(this, "โทรศัพท์", "txtPhoneNo", 290, 390, 162, 180);
            // A box created above but not listed here is never passed to LoadText or SaveText.
            _texts = new[] { txtCompanyName, txtContactName, txtCardID, txtBranchNo, txtBranchName, txtAddress, txtDistrict, txtProvince, txtPostCode, txtPhoneNo };
            Load += uSupplier_Load;
            _o = new Suppliers();
            _o.Load(SupplierID);
        }

        private void uSupplier_Load(object sender, EventArgs e)
        {
            // A new supplier (ID 0) keeps its boxes blank.
            if (_o.SupplierID != 0) LoadText(_o, _texts);
            txtCompanyName.Focus();
        }

        protected override void CheckData()
        {
            // Only an empty string fails here; a name made of spaces passes on to the uniqueness
            // check.
            if (txtCompanyName.Text == "")
            {
                txtCompanyName.Focus();
                throw new Exception(Message.Please.Select(App.Language.DB.GetString("ชื่อบริษัท")).BeforeSave);
            }
            // The company name is the supplier's key in the lists, so another supplier may not
            // hold it.
            CheckUnique(new Suppliers(), "CompanyName", txtCompanyName.Text, s => s.SupplierID, _o.SupplierID, "ชื่อบริษัท");
        }

        protected override void SaveData(IDbTransaction Trans)
        {
            SaveText(_o, _texts);
            // The new record's row is added to its table before Save; an existing record's row is
            // already there.
            if (_o.SupplierID == 0) _o.CurrentDataTable.Rows.Add(_o.CurrentDataRow);
            _o.Save(Trans);
        }

        internal TextBox txtCompanyName, txtContactName, txtCardID, txtBranchNo, txtBranchName, txtAddress, txtDistrict, txtProvince, txtPostCode, txtPhoneNo;
    }
}
