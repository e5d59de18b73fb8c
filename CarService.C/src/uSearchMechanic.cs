using System.Collections.Generic;

namespace CarService.C
{
    /// <summary>
    /// Advanced search for the mechanic list. Name and card number only mirror the list's own filters;
    /// phone, address and province are the extra criteria that Employee.AdvanceSearchMechanic reads.
    /// </summary>
    public class uSearchMechanic : uSearchPanel
    {
        /// <summary>
        /// The mechanic list reads the criteria under this name.
        /// </summary>
        internal Dictionary<string, object> colAdvSearch
        {
            get { return dicAdvSearch; }
        }

        public uSearchMechanic()
            : base("ค้นหาช่าง", "Search mechanic")
        {
            txtMechanicName = Mirror("ชื่อช่าง", "txtMechanicName");
            txtCardID = Mirror("เลขบัตรประชาชน", "txtCardID");
            txtPhoneNo = Criterion("โทรศัพท์", "txtPhoneNo");
            txtAddress = Criterion("ที่อยู่", "txtAddress");
            txtProvince = Criterion("จังหวัด", "txtProvince");
        }

        /// <summary>
        /// Shows the list's current filters in the read-only boxes.
        /// </summary>
        internal void RefreshUI(string MechanicName, string CardID)
        {
            txtMechanicName.Text = MechanicName;
            txtCardID.Text = CardID;
        }

        internal System.Windows.Forms.TextBox txtMechanicName, txtCardID, txtPhoneNo, txtAddress, txtProvince;
    }
}
