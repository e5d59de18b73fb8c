/*
 * Typed views over single rows handled by Base. Each getter reads a column by name through
 * GetValue and casts it, and the setters write straight into _dr. The direct casts throw when a
 * column holds DBNull or another type. BillType is the exception: it turns any non-string into "".
 * Each parameterless constructor names its table through GetSchema.
 */
using System;
using System.Data;

namespace Drarivan.C.DataObject
{
    /// <summary>ข้อมูลบริษัท (ตาราง System_Setting ของโปรแกรม หรือชื่อตารางที่ส่งมา)</summary>
    public class System_Company : Base
    {
        /// <summary>
        /// The table name is passed to Base, so the same wrapper can read CompanyName from any
        /// table that has that column.
        /// </summary>
        public System_Company(string TableName) : base(TableName) { }

        public string CompanyName
        {
            get { return (string)GetValue("CompanyName"); }
            set { _dr["CompanyName"] = value; }
        }
    }

    /// <summary>ค่าตั้งของเอกสารแต่ละชนิด หนึ่งแถวต่อ SettingID: เลขที่อัตโนมัติ รูปแบบเลขที่ ขนาดกระดาษ การพิมพ์</summary>
    public class System_Document : Base
    {
        /// <summary>
        /// drSearch is set to the schema of System_Document, fixing which table this object reads.
        /// </summary>
        public System_Document() { drSearch = GetSchema("System_Document"); }

        public int SettingID { get { return (int)GetValue("SettingID"); } }
        public string Prefix { get { return (string)GetValue("Prefix"); } }
        public bool AutoCode { get { return (bool)GetValue("AutoCode"); } }
        /// <summary>1 = yy-, 2 = yy, 3 = yyMM-, 4 = yyMM, 6 = yyMMdd- หน้าเลขลำดับ</summary>
        public int AutoFormat
        {
            get { return (int)GetValue("AutoFormat"); }
            set { _dr["AutoFormat"] = value; }
        }
        /// <summary>รหัส AppSetting.ePaperSize</summary>
        public int PaperSize { get { return (int)GetValue("PaperSize"); } }
        public bool PrintDefault { get { return (bool)GetValue("PrintDefault"); } }
        public bool PrintPreview { get { return (bool)GetValue("PrintPreview"); } }
    }

    /// <summary>รายการชำระเงินของบิล (ตาราง PaymentDetail)</summary>
    public class PaymentDetail : Base
    {
        public PaymentDetail() { drSearch = GetSchema("PaymentDetail"); }

        /// <summary>ชนิดบิลตาม eDocument เช่น "AR_Invoice", "" เมื่อยังไม่กำหนด</summary>
        public string BillType
        {
            // "as string" turns DBNull or a missing value into null, and "??" then makes it "", so
            // callers never get null.
            get { return GetValue("BillType") as string ?? ""; }
            set { _dr["BillType"] = value; }
        }
    }
}
