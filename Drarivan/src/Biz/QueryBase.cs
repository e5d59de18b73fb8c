using System.Data;
using System.Data.Common;
using System.Text;

namespace Drarivan.C.Biz
{
    /// <summary>
    /// ตัวช่วยสร้างคำค้นที่บิล บุคคล และรายงานใช้ร่วมกัน: cmd, Where และ Concat เป็นของวัตถุหนึ่งตัว
    /// แต่ละครั้งที่เรียกจึงต่อเงื่อนไขจากครั้งก่อน. Concat เริ่มที่ " Where "
    /// </summary>
    public class QueryBase
    {
        protected DbCommand cmd = Global.newDB.GetCommand();
        protected StringBuilder Where = new StringBuilder();
        protected string Concat = " Where ";

        protected DataTable Execute(DbCommand cmd, IDbTransaction Trans = null)
        {
            return BizDB.Fill(cmd, Trans).Tables[0];
        }
    }

    public class PersonBase : QueryBase
    {
    }

    public class ReportBase : QueryBase
    {
        /// <summary>
        /// ชุดคำสั่งที่คั่นด้วย ; ได้ตารางละหนึ่งคำสั่ง ตามลำดับ
        /// </summary>
        protected DataSet Load(DbCommand cmd, IDbTransaction Trans = null)
        {
            return BizDB.Fill(cmd, Trans);
        }

        /// <summary>
        /// คำค้นภาษีของเดือนและปีที่ส่งมาเป็นพารามิเตอร์ @Month และ @Year. ปีรับได้ทั้ง ค.ศ. และ พ.ศ.
        /// (รายการปีในจอมาจาก ListBillYear ซึ่งเป็น พ.ศ. บน SQL Server); การลบทำให้ค่าข้อความจากช่องปีเทียบเป็นตัวเลข
        /// </summary>
        protected string qryTax(string sql)
        {
            return "SELECT * FROM (" + sql + ") AS qryTax WHERE Month(BillDate) - @Month = 0"
                + " AND (Year(BillDate) - @Year = 0 OR Year(BillDate) + 543 - @Year = 0)";
        }
    }
}
