namespace CarService.C
{
    /// <summary>
    /// Advanced search for the customer list. Code, name and card number only mirror the list's own
    /// filters; phone and address are the extra criteria that Biz.Customer.AdvanceSearchCustomer reads.
    /// </summary>
    public class uSearchCustomer : uSearchPanel
    {
        public uSearchCustomer()
            : base("ค้นหาลูกค้า", "Search customer")
        {
            txtCustomerCode = Mirror("รหัสลูกค้า", "txtCustomerCode");
            txtCustomerName = Mirror("ชื่อลูกค้า", "txtCustomerName");
            txtCardID = Mirror("เลขบัตรประชาชน", "txtCardID");
            txtPhoneNo = Criterion("โทรศัพท์", "txtPhoneNo");
            txtAddress = Criterion("ที่อยู่", "txtAddress");
        }

        /// <summary>
        /// Shows the list's current filters in the read-only boxes.
        /// </summary>
        internal void RefreshUI(string CustomerCode, string CustomerName, string CardID)
        {
            txtCustomerCode.Text = CustomerCode;
            txtCustomerName.Text = CustomerName;
            txtCardID.Text = CardID;
        }

        internal System.Windows.Forms.TextBox txtCustomerCode, txtCustomerName, txtCardID, txtPhoneNo, txtAddress;
    }
}
