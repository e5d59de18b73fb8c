/*
 * Exposes an invoice header to COM callers by forwarding each property and method to one
 * AR_Invoice.Master object that the constructor creates. The class keeps no data of its own: every
 * getter reads from that object and every setter writes to it. Money fields are held as decimal in
 * the backing object and converted to and from double here, while Vat passes through as float.
 * Rows can be staged with RowsAdd, Save hands a table and an optional transaction to the backing
 * object, and GetLastID reads the latest ID outside any caller transaction. The nested interface
 * fixes the dispatch IDs that late-bound callers bind to.
 */
using System;
using System.Runtime.InteropServices;
using System.Data;
using CarService.BizObject.Version30.Bill;

namespace CarService.o
{
    /// <summary>
    /// Invoice Header
    /// </summary>	
    [Guid("B834A14F-36AE-4B48-AAC3-FF06C5C4494F")]
    [ClassInterface(ClassInterfaceType.None)]
    [Microsoft.VisualBasic.ComClass("B834A14F-36AE-4B48-AAC3-FF06C5C4494F", "DABEE913-DC0C-433F-A0F8-9F8B104DCA80", "3F1A246D-F397-4D88-9E23-B43826885093")]
    public class AR_InvoiceMaster : AR_InvoiceMaster._AR_InvoiceMaster
    {
        /// <summary>
        /// These three GUIDs repeat the ones in the ComClass attribute. The class GUID also appears
        /// in the Guid attribute on the class, and the interface GUID appears on _AR_InvoiceMaster,
        /// so a change has to be made in every place at once or the COM registration will no longer
        /// match.
        /// </summary>
        public const string ClassId = "B834A14F-36AE-4B48-AAC3-FF06C5C4494F";
        public const string InterfaceId = "DABEE913-DC0C-433F-A0F8-9F8B104DCA80";
        public const string EventsId = "3F1A246D-F397-4D88-9E23-B43826885093";

        /// <summary>
        /// The single backing object that every member reads from and writes to, so two wrappers
        /// never share invoice state.
        /// </summary>
        private AR_Invoice.Master o;
        public AR_InvoiceMaster()
        {
            // Created once per wrapper with a null argument, and the same instance then serves
            // every property, RowsAdd, Save and GetLastID call for the life of the wrapper.
            o = new AR_Invoice.Master(null);
        }
        /// <summary>
        /// รหัสใบเสร็จ
        /// </summary>
        /// <returns>Int</returns>
        public int BillID
        {
            get { return o.BillID; }
            set { o.BillID = value; }
        }
        /// <summary>
        /// รหัสใบเสร็จ
        /// </summary>
        /// <returns>String</returns>
        public string BillCode
        {
            get { return o.BillCode; }
            set { o.BillCode = value; }
        }
        /// <summary>
        /// วันที่ออกใบเสร็จ
        /// </summary>
        /// <returns>Datetime</returns>
        public DateTime BillDate
        {
            get { return o.BillDate; }
            set { o.BillDate = value; }
        }
        /// <summary>
        /// วันที่ครบกำหนดเวลาชำระค่าสินค้า
        /// </summary>
        /// <returns>Datetime</returns>
        public DateTime BillDueDate
        {
            get { return o.BillDueDate; }
            set { o.BillDueDate = value; }
        }
        /// <summary>
        /// รหัสลูกค้า
        /// </summary>
        /// <returns>Int</returns>
        public int CustomerID
        {
            get { return o.CustomerID; }
            set { o.CustomerID = value; }
        }
        /// <summary>
        /// มูลค่าสินค้า
        /// </summary>
        /// <returns>Double</returns>
        public double NetPrice
        {
            // The backing value is decimal. Reading converts it to double, and writing goes
            // through Convert.ToDecimal, which keeps at most 15 significant digits and throws
            // OverflowException for NaN, infinity or values beyond the decimal range.
            get { return Convert.ToDouble(o.NetPrice); }
            set { o.NetPrice = Convert.ToDecimal(value); }
        }
        /// <summary>
        /// ภาษีมูลค่าเพิ่ม
        /// </summary>
        /// <returns>Float</returns>
        public float Vat
        {
            // Unlike the price fields, Vat is passed through as float with no conversion.
            get { return o.Vat; }
            set { o.Vat = value; }
        }
        /// <summary>
        /// ประกสินค้าภาษี
        /// </summary>
        /// <returns>Boolean</returns>
        public bool IsIncludeVat
        {
            get { return o.IsIncludeVat; }
            set { o.IsIncludeVat = value; }
        }
        /// <summary>
        /// ราคาที่ลด
        /// </summary>
        /// <returns>Double</returns>
        public double DiscountPrice
        {
            // Same decimal and double round trip as NetPrice, so a COM caller that writes 12.5
            // reads back 12.5, but NaN or infinity throws on write.
            get { return Convert.ToDouble(o.DiscountPrice); }
            set { o.DiscountPrice = Convert.ToDecimal(value); }
        }
        /// <summary>
        /// เครื่องหมายส่วนลด
        /// </summary>
        /// <returns>String</returns>
        public string DiscountSign
        {
            get { return o.DiscountSign; }
            set { o.DiscountSign = value; }
        }
        /// <summary>
        /// ราคารวมขายทั้งหมด
        /// </summary>
        /// <returns>Double</returns>
        public double TotalPrice
        {
            // Same conversion as NetPrice. Whatever consistency TotalText keeps with this amount
            // is left to the backing object or the caller, because this wrapper sets the two
            // independently.
            get { return Convert.ToDouble(o.TotalPrice); }
            set { o.TotalPrice = Convert.ToDecimal(value); }
        }
        /// <summary>
        /// ราคารวมขายเป็นตัวหนังสือ
        /// </summary>
        /// <returns>String</returns>
        public string TotalText
        {
            get { return o.TotalText; }
            set { o.TotalText = value; }
        }
        /// <summary>
        /// หมายเหตุ
        /// </summary>
        /// <returns>String</returns>
        public string Note
        {
            get { return o.Note; }
            set { o.Note = value; }
        }
        /// <summary>
        /// รหัสสถานะการชำระ
        /// 0 =  ยังไม่ชำระ
        /// 1 =  ชำระแล้ว
        /// </summary>
        /// <returns>Int</returns>
        public int BillStatusID
        {
            get { return o.BillStatusID; }
            set { o.BillStatusID = value; }
        }
        /// <summary>
        /// รหัสใบเสนอราคา
        /// </summary>
        /// <returns>Int</returns>
        public int QuotationID
        {
            get { return o.QuotationID; }
            set { o.QuotationID = value; }
        }
        /// <summary>
        /// เลขที่ใบเสร็จ
        /// </summary>
        /// <returns>String</returns>
        public string BillCodeReceipt
        {
            get { return o.BillCodeReceipt; }
            set { o.BillCodeReceipt = value; }
        }
        /// <summary>
        /// รหัสระบบ
        /// 0 = ไม่ใช่ระบบคาร์ซอฟท์
        /// = 1 ระบบคาร์ซอฟท์
        /// </summary>
        /// <returns>Int</returns>
        public int SystemID
        {
            get { return o.SystemID; }
            set { o.SystemID = value; }
        }
        /// <summary>
        /// รหัสลูกค้า
        /// </summary>
        /// <returns>String</returns>
        public string CustomerCode
        {
            get { return o.CustomerCode; }
            set { o.CustomerCode = value; }
        }
        /// <summary>
        /// ประเภทของลูกค้า
        /// ทั่่วไป, นิติบุคคล
        /// </summary>
        /// <returns>String</returns>
        public string CustomerTypeName
        {
            get { return o.CustomerTypeName; }
            set { o.CustomerTypeName = value; }
        }
        /// <summary>
        /// ชื่อลูกค้า
        /// </summary>
        /// <returns>String</returns>
        public string CustomerName
        {
            get { return o.CustomerName; }
            set { o.CustomerName = value; }
        }
        /// <summary>
        /// ที่อยู่ลูกค้า
        /// </summary>
        /// <returns>String</returns>
        public string Address
        {
            get { return o.Address; }
            set { o.Address = value; }
        }
        /// <summary>
        /// เบอร์โทรศัพท์
        /// </summary>
        /// <returns>String</returns>
        public string PhoneNo
        {
            get { return o.PhoneNo; }
            set { o.PhoneNo = value; }
        }

        /// <summary>
        /// รหัสบัตรประชาชน
        /// </summary>
        /// <returns>String</returns>
        public string CardID
        {
            get { return o.CardID; }
            set { o.CardID = value; }
        }
        /// <summary>
        /// เลขสาขา
        /// </summary>
        /// <returns>String</returns>
        public string BranchNo
        {
            get { return o.BranchNo; }
            set { o.BranchNo = value; }
        }
        /// <summary>
        /// ชื่อสาขา
        /// </summary>
        /// <returns>String</returns>
        public string BranchName
        {
            get { return o.BranchName; }
            set { o.BranchName = value; }
        }
        /// <summary>
        /// อำเภอ
        /// </summary>
        /// <returns>String</returns>
        public string District
        {
            get { return o.District; }
            set { o.District = value; }
        }
        /// <summary>
        /// จังหวัด
        /// </summary>
        /// <returns>String</returns>
        public string Province
        {
            get { return o.Province; }
            set { o.Province = value; }
        }
        /// <summary>
        /// รหัสไปรษณีย์
        /// </summary>
        /// <returns>String</returns>
        public string PostCode
        {
            get { return o.PostCode; }
            set { o.PostCode = value; }
        }
        /// <summary>
        /// เบอร์แฟ็กซ์
        /// </summary>
        /// <returns>String</returns>
        public string FaxNo
        {
            get { return o.FaxNo; }
            set { o.FaxNo = value; }
        }
        /// <summary>
        /// เบอร์ถือถือ
        /// </summary>
        /// <returns>String</returns>
        public string MobileNo
        {
            get { return o.MobileNo; }
            set { o.MobileNo = value; }
        }

        /// <summary>
        /// COM callers see the spelling CurrentDatarow from the interface, while the backing member
        /// is CurrentDataRow. Renaming either side breaks late-bound callers or the forwarding.
        /// </summary>
        public System.Data.DataRow CurrentDatarow
        {
            get { return o.CurrentDataRow; }
            set { o.CurrentDataRow = value; }
        }
        public DataTable CurrentDataTable
        {
            get { return o.CurrentDataTable; }
            set { o.CurrentDataTable = value; }
        }
        /// <summary>
        /// เเพิ่ม DataRow ลงตาราง CurrentDataTable
        /// </summary>
        public void RowsAdd(DataRow dr)
        {
            try
            {
                // Any exception from Rows.Add is caught and discarded. That covers a null
                // CurrentDataTable, a row that already belongs to a table, and a constraint
                // violation, so the caller gets no signal that the row was not added.
                o.CurrentDataTable.Rows.Add(dr);
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// ตรวจสอบความถูกต้องของข้อมูล และ บันทึกข้อมูล หากข้อมูลตาราง เคยถูกบันทึกจะ ลบข้อมูลเก่า ออกจากตาราง แล้วบันทีกลางตารางใหม่
        /// </summary>
        /// <param name="Trans">Transection </param>
        /// <returns>True =  บันทึกสำเร็จ | False = บันทึกไม่สำเร็จ</returns>
        public bool Save(DataTable dt, [Optional, DefaultParameterValue(null)]ref object Trans)
        {
            // Saves the table passed in, not CurrentDataTable. Trans is passed by reference, so
            // the backing object may replace it. COM callers may omit it, in which case it arrives
            // as null.
            return o.Save(dt, ref Trans);
        }
        /// <summary>
        /// ค่าปัจจุบัน รหัสการเสร็จล่าสุด
        /// </summary>
        public int GetLastID
        {
            get
            {
                // A fresh null transaction is used on every read, so the lookup runs outside any
                // transaction a caller passed to Save. The value is also not cached, so each read
                // queries the backing object again.
                object Trans = null;
                return o.GetLastID(ref Trans);
            }
        }

        /// <summary>
        /// The DispId numbers are what late-bound callers bind to. Each property uses one number
        /// for its getter and setter, so existing numbers must stay stable and any new member needs
        /// an unused number.
        /// </summary>
        [Guid("DABEE913-DC0C-433F-A0F8-9F8B104DCA80")]
        [ComVisible(true)]
        public interface _AR_InvoiceMaster
        {
            [DispId(1)]
            int BillID { [DispId(1)] get; [DispId(1)] set; }
            [DispId(2)]
            string BillCode { [DispId(2)] get; [DispId(2)] set; }
            [DispId(3)]
            DateTime BillDate { [DispId(3)] get; [DispId(3)] set; }
            [DispId(4)]
            DateTime BillDueDate { [DispId(4)] get; [DispId(4)] set; }
            [DispId(5)]
            int CustomerID { [DispId(5)] get; [DispId(5)] set; }
            [DispId(6)]
            double NetPrice { [DispId(6)] get; [DispId(6)] set; }
            [DispId(7)]
            float Vat { [DispId(7)] get; [DispId(7)] set; }
            [DispId(8)]
            bool IsIncludeVat { [DispId(8)] get; [DispId(8)] set; }
            [DispId(9)]
            double DiscountPrice { [DispId(9)] get; [DispId(9)] set; }
            [DispId(10)]
            string DiscountSign { [DispId(10)] get; [DispId(10)] set; }
            [DispId(11)]
            double TotalPrice { [DispId(11)] get; [DispId(11)] set; }
            [DispId(12)]
            string TotalText { [DispId(12)] get; [DispId(12)] set; }
            [DispId(13)]
            string Note { [DispId(13)] get; [DispId(13)] set; }
            [DispId(14)]
            int BillStatusID { [DispId(14)] get; [DispId(14)] set; }
            [DispId(15)]
            int QuotationID { [DispId(15)] get; [DispId(15)] set; }
            [DispId(16)]
            string BillCodeReceipt { [DispId(16)] get; [DispId(16)] set; }
            [DispId(17)]
            int SystemID { [DispId(17)] get; [DispId(17)] set; }
            [DispId(18)]
            string CustomerCode { [DispId(18)] get; [DispId(18)] set; }
            [DispId(19)]
            string CustomerTypeName { [DispId(19)] get; [DispId(19)] set; }
            [DispId(20)]
            string CustomerName { [DispId(20)] get; [DispId(20)] set; }
            [DispId(21)]
            string Address { [DispId(21)] get; [DispId(21)] set; }
            [DispId(22)]
            string PhoneNo { [DispId(22)] get; [DispId(22)] set; }
            [DispId(23)]
            string CardID { [DispId(23)] get; [DispId(23)] set; }
            [DispId(24)]
            string BranchNo { [DispId(24)] get; [DispId(24)] set; }
            [DispId(25)]
            string BranchName { [DispId(25)] get; [DispId(25)] set; }
            [DispId(26)]
            string District { [DispId(26)] get; [DispId(26)] set; }
            [DispId(27)]
            string Province { [DispId(27)] get; [DispId(27)] set; }
            [DispId(28)]
            string PostCode { [DispId(28)] get; [DispId(28)] set; }
            [DispId(29)]
            string FaxNo { [DispId(29)] get; [DispId(29)] set; }
            [DispId(30)]
            string MobileNo { [DispId(30)] get; [DispId(30)] set; }
            /// <summary>
            /// The data row and data table come after the scalar fields as 31 and 32, and the two
            /// methods follow as 33 and 34.
            /// </summary>
            [DispId(31)]
            DataRow CurrentDatarow { [DispId(31)] get; [DispId(31)] set; }
            [DispId(32)]
            DataTable CurrentDataTable { [DispId(32)] get; [DispId(32)] set; }
            [DispId(33)]
            void RowsAdd(DataRow dr);
            /// <summary>
            /// The Optional and DefaultParameterValue attributes are repeated here so that COM
            /// clients calling through the interface can leave Trans out.
            /// </summary>
            [DispId(34)]
            bool Save(DataTable dt, [Optional, DefaultParameterValue(null)]ref object Trans);
            /// <summary>
            /// Declared with only a getter, so COM clients cannot assign it.
            /// </summary>
            [DispId(35)]
            int GetLastID { [DispId(35)] get; }


        }
    }
}
