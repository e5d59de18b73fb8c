/*
 * Holds the app's fixed codes for bill status, cash drawer actions, documents, paper sizes and
 * permissions, plus their display names. Several enums give two names the same value. Combo fills
 * a combo box either from a supported enum, via the name functions with duplicate values removed,
 * or from a table loaded by a Base object, taking the first column as ID and the first column
 * ending in "Name" as the text.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Drarivan.C.Global
{
    /// <summary>
    /// ค่าคงที่ของเอกสาร สถานะบิล ขนาดกระดาษ และรายการใน Combo
    /// </summary>
    public static partial class AppSetting
    {
        /// <summary>
        /// สถานะบิล: ค่าเริ่มที่ 1 ตามลำดับ; Pay และ Receipt อยู่ถัดจากสถานะชำระ/ค้างชำระ/ยกเลิก
        /// </summary>
        public enum eBillStatus
        {
            /// <summary>
            /// Aliases share a value, so Paid, Complete and Request are indistinguishable at run
            /// time and all get the same display name.
            /// </summary>
            Paid = 1, Complete = 1, Request = 1,
            Unpaid = 2, NotPayment = 2,
            Cancel = 3,
            Pay = 4,
            Receipt = 5
        }
        public enum eCashDrawerEditType { Opened = 1, Closed = 2 }
        public enum eDocument { AP_Invoice = 1, AR_Invoice = 2, AR_Service = 3, Quotation = 4, AdjustStock = 5, ReceiptCar = 6 }
        public enum eMenu { LINE_NOTIFY = 1 }
        /// <summary>
        /// รหัสขนาดกระดาษของ System_Document.PaperSize: 2 และ 4 เป็น A5, 5 และ 6 เป็นกระดาษม้วน
        /// </summary>
        public enum ePaperSize { A4 = 1, A5 = 2, Slip = 3, A5L = 4, A5Lanscape = 4, PD = 5, PW76 = 6, A5R = 7, Cash = 8 }
        /// <summary>
        /// รหัสสิทธิ์ตามตารางสิทธิ์ของโปรแกรม: แก้ไขบิลขาย และลบบิลขาย
        /// </summary>
        public enum ePermission { Invoice = 7, InvoiceDelete = 1202 }
        /// <summary>
        /// จ่ายออกที่ไม่ตัดล็อตรับเข้า รายงานสต๊อกจึงหักเอง: ใบปรับปรุงสต๊อก (StockManager.eMovingDocument.AdjustStock)
        /// </summary>
        public enum eStockMovesOutRefDocType { BuyService = 6 }

        /// <summary>
        /// A5L and A5Lanscape share 4, so this is 4.
        /// </summary>
        public static int A5_LandsPaperIndex { get { return (int)ePaperSize.A5L; } }

        /// <summary>
        /// Case Paid also matches Complete and Request. Receipt and any undefined value fall to the
        /// default name.
        /// </summary>
        public static string GetBillStatusName(eBillStatus status)
        {
            switch (status)
            {
                case eBillStatus.Paid: return "ชำระแล้ว";
                case eBillStatus.Unpaid: return "ค้างชำระ";
                case eBillStatus.Cancel: return "ยกเลิก";
                case eBillStatus.Pay: return "วางบิล";
                default: return "รับชำระ";
            }
        }

        public static string GetCashDrawerEditTypeName(eCashDrawerEditType type)
        {
            // Any value other than Opened, including undefined ones, gets the closing name.
            return type == eCashDrawerEditType.Opened ? "เปิดลิ้นชัก" : "ปิดลิ้นชัก";
        }

        /// <summary>
        /// Case A5L also matches A5Lanscape. Cash and any undefined value fall to the default name.
        /// </summary>
        public static string GetPaperSizeName(ePaperSize size)
        {
            switch (size)
            {
                case ePaperSize.A4: return "A4";
                case ePaperSize.A5: return "A5";
                case ePaperSize.Slip: return "Slip";
                case ePaperSize.A5L: return "A5 แนวนอน";
                case ePaperSize.PD: return "กระดาษม้วน 80 มม.";
                case ePaperSize.PW76: return "กระดาษม้วน 58 มม.";
                case ePaperSize.A5R: return "A5 แนวตั้ง";
                default: return "ลิ้นชักเงินสด";
            }
        }

        public static class Combo
        {
            /// <summary>
            /// รายการจาก enum ของระบบ: ID / Name, 0 = ทั้งหมด เมื่อ All. enum อื่นให้โปรแกรมตั้งชื่อเอง
            /// </summary>
            public static void Load(ComboBox cbo, Type t, bool All = false)
            {
                Func<int, string> name;
                if (t == typeof(eBillStatus)) name = i => GetBillStatusName((eBillStatus)i);
                else if (t == typeof(eCashDrawerEditType)) name = i => GetCashDrawerEditTypeName((eCashDrawerEditType)i);
                else if (t == typeof(ePaperSize)) name = i => GetPaperSizeName((ePaperSize)i);
                else throw new NotSupportedException(t.Name);

                DataTable dt = UI.NewListDataTable;
                if (All) dt.Rows.Add(0, "ทั้งหมด");
                // Distinct drops aliased values: eBillStatus gives 5 rows (1 to 5), and ePaperSize
                // gives 8 rows, with 4 listed once. With All, the 0 row comes first.
                foreach (int i in Enum.GetValues(t).Cast<int>().Distinct()) dt.Rows.Add(i, name(i));
                UI.SetComboList(cbo, dt, "ID", "Name");
            }

            /// <summary>
            /// รายการจากตาราง: ID = คอลัมน์แรก, Name = คอลัมน์แรกที่ลงท้ายด้วย Name
            /// </summary>
            public static void Load(ComboBox cbo, Drarivan.C.DataObject.Base o, Drarivan.C.Utility.UI.eComboList eList)
            {
                // Copy keeps the rename below from changing the table o returned.
                DataTable dt = o.Load().Copy();
                dt.TableName = o.GetType().Name;
                // Matching is by suffix. For example, columns CompanyID and CompanyName give ID =
                // CompanyID and Name = CompanyName. A table with no such column is rejected.
                DataColumn name = dt.Columns.Cast<DataColumn>().FirstOrDefault(c => c.ColumnName.EndsWith("Name"));
                if (name == null) throw new NotSupportedException(o.GetType().Name);
                UI.SetComboSource(cbo, dt, dt.Columns[0].ColumnName, name.ColumnName, eList);
            }
        }
    }
}
