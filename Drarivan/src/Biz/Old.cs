/*
 * Adapts legacy entry points to the newer classes. OleDb commands are rebuilt as newDB commands,
 * transactions passed as object are cast to IDbTransaction, and legacy enums are converted to the
 * new ones by integer value.
 */
using System;
using System.Data;
using System.Data.Common;
using Stubs.OleDb;

// ชื่อรุ่นเก่าที่ไลบรารี CarService ใช้ ส่งงานต่อให้คลาสรุ่นใหม่ (Drarivan.C.*). Transaction ส่งแบบ object
namespace Drarivan
{
    public static partial class mdConfig
    {
        /// <summary>
        /// These numbers must match AppSetting.eBillStatus, because Format converts between the two
        /// enums through int.
        /// </summary>
        public enum eBillStatus { Paid = 1, Unpaid = 2, Cancel = 3 }
    }

    public static partial class mdUtility
    {
        /// <summary>
        /// บันทึกข้อผิดพลาดลงคอนโซล (stderr)
        /// </summary>
        public static void WriteError(Exception ex)
        {
            // The "s" format gives a sortable timestamp, and the exception's ToString adds type,
            // message and stack trace.
            Console.Error.WriteLine(DateTime.Now.ToString("s") + " " + ex);
        }

        /// <summary>
        /// คำสั่ง OleDb ของไลบรารีรุ่นเก่าเป็นคำสั่งของชั้นข้อมูล: ข้อความและพารามิเตอร์เดิม (ชื่อและค่า ตามลำดับที่เพิ่ม)
        /// </summary>
        public static DbCommand ToDBCommand(OleDbCommand cmd)
        {
            DbCommand c = C.Global.newDB.GetCommand();
            c.CommandText = cmd.CommandText;
            // Only name and value are copied; the type, size and direction of each parameter are
            // not carried over.
            foreach (OleDbParameter p in cmd.Parameters) C.Global.newDB.AddParameter(c, p.ParameterName, p.Value);
            return c;
        }
    }
}

namespace Drarivan.Utility
{
    public class Format
    {
        public string GetBillStatusName(mdConfig.eBillStatus status)
        {
            return C.Global.AppSetting.GetBillStatusName((C.Global.AppSetting.eBillStatus)(int)status);
        }
    }
}

namespace Drarivan.BizObject
{
    public class BillBase : C.Biz.BillBase
    {
        protected object Load(OleDbCommand cmd, ref object Trans, bool schemaWithKey)
        {
            // A null Trans passes through as null, and a non-transaction object throws
            // InvalidCastException; the ref argument is never reassigned.
            return Load(mdUtility.ToDBCommand(cmd), (IDbTransaction)Trans, schemaWithKey);
        }
    }

    /// <summary>
    /// โปรโมชันส่วนลดของประเภทลูกค้า: แถวในตาราง DiscountPromotion
    /// </summary>
    public class DiscountPromotion : C.DataObject.Base
    {
        public DiscountPromotion()
        {
            // Names the table explicitly, so the row maps to DiscountPromotion regardless of class
            // name.
            drSearch = GetSchema("DiscountPromotion");
        }
    }

    public class CustomerBase
    {
        /// <summary>
        /// ลบแถวปัจจุบันของโปรโมชันแล้วบันทึก
        /// </summary>
        protected bool DeleteDiscountPromotion(DiscountPromotion o, object Trans)
        {
            // Delete marks a loaded row as Deleted so Save issues a DELETE by its original key; a
            // row still in the Added state is removed outright and nothing is written.
            o.CurrentDataRow.Delete();
            return o.Save((IDbTransaction)Trans);
        }
    }

    public class StockManager
    {
        /// <summary>
        /// Keeps the numeric value of the newer enum, so the cast at UpdateStockMovement passes it
        /// through unchanged.
        /// </summary>
        public enum eMovingDocument { SaleInvoice = (int)C.Biz.StockManager.eMovingDocument.AR_Invoice }

        /// <summary>
        /// Billno คือ BillID เป็นข้อความ, Status คือชื่อสถานะบิล (Format.GetBillStatusName)
        /// </summary>
        public class Bill
        {
            public string Billno { get; set; }
            public DateTime BillDate { get; set; }
            public eMovingDocument Type { get; set; }
            public string Status { get; set; }
            public DataTable dtDetail { get; set; }
        }

        public bool UpdateStockMovement(Bill bill, object Trans)
        {
            C.Biz.StockManager.Bill b = new C.Biz.StockManager.Bill(null);
            // int.Parse throws on a Billno that is not numeric.
            b.BillID = int.Parse(bill.Billno);
            b.BillDate = bill.BillDate;
            b.Type = (int)bill.Type;
            // The status name is matched back to its enum by trying every value. The last match
            // wins, and no match leaves b.Status unchanged.
            foreach (mdConfig.eBillStatus s in Enum.GetValues(typeof(mdConfig.eBillStatus)))
                if (new Utility.Format().GetBillStatusName(s) == bill.Status) b.Status = (int)s;
            b.dtDetail = bill.dtDetail;
            return new C.Biz.StockManager().UpdateStock(b, (IDbTransaction)Trans);
        }
    }
}
