namespace CarService.C
{
    /// <summary>
    /// Advanced search for the supplier list. Company and contact name only mirror the list's own
    /// filters; phone, address and province are the extra criteria that Supplier.AdvanceSearchSupplier reads.
    /// </summary>
    public class uSearchSupplier : uSearchPanel
    {
        public uSearchSupplier()
            : base("ค้นหาผู้จำหน่าย", "Search supplier")
        {
            txtCompanyName = Mirror("ชื่อบริษัท", "txtCompanyName");
            txtContactName = Mirror("ชื่อผู้ติดต่อ", "txtContactName");
            txtPhoneNo = Criterion("โทรศัพท์", "txtPhoneNo");
            txtAddress = Criterion("ที่อยู่", "txtAddress");
            txtProvince = Criterion("จังหวัด", "txtProvince");
        }

        /// <summary>
        /// Shows the list's current filters in the read-only boxes.
        /// </summary>
        internal void RefreshUI(string CompanyName, string ContactName)
        {
            txtCompanyName.Text = CompanyName;
            txtContactName.Text = ContactName;
        }

        internal System.Windows.Forms.TextBox txtCompanyName, txtContactName, txtPhoneNo, txtAddress, txtProvince;
    }
}
