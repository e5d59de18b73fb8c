/*
 * Exposes company details and system options to COM by forwarding each property to one
 * System_Setting object created in the constructor. String properties and the data row and table
 * pass straight through. The getters for IsIncludeVat, AutoSearch, VatRate and ID catch any
 * exception and return false or 0 instead, whereas every setter lets exceptions propagate. A
 * failed read therefore looks the same as a stored false or zero, while a failed write reaches the
 * caller. The nested interface fixes the dispatch IDs used by late-bound callers.
 */
using System;
using System.Runtime.InteropServices;
using System.Data;
using Microsoft.VisualBasic;
using CarService.C.DataObject;
namespace CarService.o
{
    /// <summary>
    /// System_Company Class
    /// ข้อมูลที่จำเป็นสำหรับการออกใบเสนอราคา ซึ่งข้อมูลเหล่านี้ จะดึงมาจาก File Config.xml
    /// </summary>
    [Guid("FA72B375-0BD9-46E7-BAC1-3B8BD5E6ADEA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComClass("FA72B375-0BD9-46E7-BAC1-3B8BD5E6ADEA", "28127FD0-8B67-4A7C-B230-55477EDF2B6F", "C21D06B7-57C9-4313-A690-396D291B6B7B")]
    public class System_Company : System_Company._System_Company
    {
        /// <summary>
        /// These GUIDs repeat those in the Guid and ComClass attributes and on the nested
        /// interface, so all copies must change together.
        /// </summary>
        public const string ClassId = "FA72B375-0BD9-46E7-BAC1-3B8BD5E6ADEA";
        public const string InterfaceId = "28127FD0-8B67-4A7C-B230-55477EDF2B6F";
        public const string EventsId = "C21D06B7-57C9-4313-A690-396D291B6B7B";

        /// <summary>
        /// Private by default, and it holds all of the state. Each wrapper instance gets its own
        /// System_Setting.
        /// </summary>
        CarService.C.DataObject.System_Setting o;
        public System_Company()
        {
            o = new CarService.C.DataObject.System_Setting();
        }
        public System.Data.DataRow CurrentDatarow
        {
            get { return o.CurrentDataRow; }
            set { o.CurrentDataRow = value; }
        }
        public System.Data.DataTable CurrentDataTable
        {
            get { return o.CurrentDataTable; }
            set { o.CurrentDataTable = value; }
        }
        /// <summary>
        /// ชื่อบริษัท
        /// </summary>
        /// <returns>String</returns>
        public String CompanyName
        {
            get { return o.CompanyName; }
            set { o.CompanyName = value; }
        }
        /// <summary>
        /// ที่อยู่บริษัท
        /// </summary>
        /// <returns>String</returns>
        public String CompanyAddress
        {
            get { return o.CompanyAddress; }
            set { o.CompanyAddress = value; }
        }
        /// <summary>
        /// รหัสเลขประจำตัวผู้เสียภาษี
        /// </summary>
        /// <returns>String</returns>
        public String TaxID
        {
            get { return o.TaxID; }
            set { o.TaxID = value; }
        }
        /// <summary>
        /// เลขสาขา
        /// </summary>
        /// <returns>String</returns>
        public String BranchNo
        {
            get { return o.BranchNo; }
            set { o.BranchNo = value; }
        }

        /// <summary>
        /// ชื่อสาขา
        /// </summary>
        /// <returns>String</returns>
        public String BranchName
        {
            get { return o.BranchName; }
            set { o.BranchName = value; }
        }
        /// <summary>
        /// หมายเลขโทรศัพท์
        /// </summary>
        /// <returns>String</returns>
        public String Phone
        {
            get { return o.Phone; }
            set { o.Phone = value; }
        }
        /// <summary>
        /// หมายเลขแฟ๊กซ์
        /// </summary>
        /// <returns>String</returns>
        public String Fax
        {
            get { return o.Fax; }
            set { o.Fax = value; }
        }
        /// <summary>
        /// ประกาศสินค้าภาษี
        /// ⌂ = 1 ประกาศสินค้าภาษี
        /// ⌂ = 0 ไม่ประกาศสินค้าภาษี
        /// </summary>
        /// <returns>Boolean</returns>
        public bool IsIncludeVat
        {
            get
            {
                // Starts as false, so if reading the backing value throws, the getter returns
                // false.
                bool functionReturnValue = default(bool);
                try
                {
                    functionReturnValue = o.IsIncludeVat;
                }
                catch (Exception ex)
                {

                }
                return functionReturnValue;
            }
            set
            {
                // Not guarded, so any exception from the backing setter reaches the COM caller,
                // unlike the getter.
                o.IsIncludeVat = value;
            }
        }
        /// <summary>
        /// เพิมลูกค้า อัตโนมัติ
        /// จะเพิ่มลูกค้าใหม่ ถ้าไม่พบรายการลูกค้า
        /// </summary>
        public bool AutoSearch
        {
            get
            {
                bool functionReturnValue = default(bool);
                try
                {
                    functionReturnValue = o.AutoSearch;
                }
                catch (Exception ex)
                {
                    // Sets the value that the variable already started with, so any failure while
                    // reading AutoSearch returns false.
                    functionReturnValue = false;
                }
                return functionReturnValue;
            }
            set
            {
                o.AutoSearch = value;
            }
        }
        /// <summary>
        /// อัตราภาษีมูลค่าเพิ่ม
        /// </summary>
        public int VatRate
        {
            get
            {
                // Starts at 0, so a failed read of the rate returns 0, which is the same result as
                // a rate stored as zero.
                int functionReturnValue = default(int);
                try
                {
                    functionReturnValue = o.VatRate;
                }
                catch (Exception ex)
                {
                }
                return functionReturnValue;

            }
            set
            {
                // Writes are not wrapped in try/catch, so a failure here propagates.
                o.VatRate = value;
            }
        }
        /// <summary>
        /// Path รูปบริษัท
        /// ต้องกำหนด ให้แต่ละเครื่องด้วย
        /// </summary>
        public string SavePicturePath
        {
            get { return o.SavePicturePath; }
            set { o.SavePicturePath = value; }
        }
        public int ID
        {
            get
            {
                // As with VatRate, an exception while reading ID is swallowed and the getter
                // returns 0.
                int functionReturnValue = default(int);
                try
                {
                    functionReturnValue = o.ID;
                }
                catch (Exception ex)
                {
                }
                return functionReturnValue;

            }
            set
            {
                o.ID = value;
            }
        }

        /// <summary>
        /// The DispId values are the numbers that late-bound clients bind to. They follow the
        /// interface's own order, with CurrentDatarow as 1 and CurrentDataTable as 2, not the order
        /// of the properties in the class, so existing numbers must stay fixed.
        /// </summary>
        [Guid("28127FD0-8B67-4A7C-B230-55477EDF2B6F")]
        [ComVisible(true)]
        public interface _System_Company
        {
            [DispId(1)]
            System.Data.DataRow CurrentDatarow { [DispId(1)] get; [DispId(1)] set; }
            [DispId(2)]
            System.Data.DataTable CurrentDataTable { [DispId(2)] get; [DispId(2)] set; }
            [DispId(3)]
            String CompanyName { [DispId(3)] get; [DispId(3)] set; }
            [DispId(4)]
            String CompanyAddress { [DispId(4)] get; [DispId(4)] set; }
            [DispId(5)]
            String TaxID { [DispId(5)] get; [DispId(5)] set; }
            [DispId(6)]
            String BranchNo { [DispId(6)] get; [DispId(6)] set; }
            [DispId(7)]
            String BranchName { [DispId(7)] get; [DispId(7)] set; }
            [DispId(8)]
            String Phone { [DispId(8)] get; [DispId(8)] set; }
            [DispId(9)]
            String Fax { [DispId(9)] get; [DispId(9)] set; }
            [DispId(10)]
            bool IsIncludeVat { [DispId(10)] get; [DispId(10)] set; }
            [DispId(11)]
            bool AutoSearch { [DispId(11)] get; [DispId(11)] set; }
            [DispId(12)]
            int VatRate { [DispId(12)] get; [DispId(12)] set; }
            [DispId(13)]
            string SavePicturePath { [DispId(13)] get; [DispId(13)] set; }
            /// <summary>
            /// ID is the last dispatch number. A new member should take 15 or higher.
            /// </summary>
            [DispId(14)]
            int ID { [DispId(14)] get; [DispId(14)] set; }

        }

    }
}
