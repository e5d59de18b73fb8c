namespace CarService.C
{
    /// <summary>
    /// Advanced search for the car list. The registration and brand only mirror the list's own filters; the
    /// other boxes are the extra criteria that Biz.Customer.AdvanceSearchCar reads.
    /// </summary>
    public class uSearchCar : uSearchPanel
    {
        public uSearchCar()
            : base("ค้นหารถยนต์", "Search car")
        {
            txtCarRegistration = Mirror("ทะเบียนรถ", "txtCarRegistration");
            txtBrand = Mirror("ยี่ห้อ", "txtBrand");
            txtCustomerName = Criterion("ชื่อลูกค้า", "txtCustomerName");
            txtProvince = Criterion("จังหวัด", "txtProvince");
            txtModel = Criterion("รุ่น", "txtModel");
            txtColor = Criterion("สี", "txtColor");
            txtEngineNo = Criterion("เลขเครื่อง", "txtEngineNo");
            txtChassisNo = Criterion("เลขตัวถัง", "txtChassisNo");
        }

        /// <summary>
        /// Shows the list's current filters in the read-only boxes.
        /// </summary>
        internal void RefreshUI(string CarRegistration, string Brand)
        {
            txtCarRegistration.Text = CarRegistration;
            txtBrand.Text = Brand;
        }

        internal System.Windows.Forms.TextBox txtCarRegistration, txtBrand, txtCustomerName, txtProvince, txtModel, txtColor, txtEngineNo, txtChassisNo;
    }
}
