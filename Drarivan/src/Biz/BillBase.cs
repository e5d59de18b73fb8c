/*
 * Loads a bill's header and detail rows with one batched command and keeps the header row, the
 * detail table and the whole DataSet for subclasses and printing. Subclasses set qryMaster and
 * qryDetail before calling Load.
 */
using System;
using System.Data;
using System.Data.Common;

namespace Drarivan.C.Biz
{
    /// <summary>
    /// บิลแบบหัวบิลและรายการ: qryMaster กับ qryDetail โหลดเป็นชุดเดียวกัน (qryDetail มีได้หลายคำสั่งคั่นด้วย ;).
    /// ไม่พบหัวบิล (BillID 0) drMaster เป็นแถวใหม่ที่ยังไม่อยู่ในตาราง ให้ผู้บันทึกเพิ่มเข้าตารางเอง
    /// </summary>
    public class BillBase : QueryBase
    {
        protected string qryMaster;
        protected string qryDetail;
        protected DataRow drMaster;
        public DataTable dtDetail;

        /// <summary>
        /// ชุดข้อมูลที่โหลดครั้งล่าสุด ใช้พิมพ์บิล
        /// </summary>
        public DataSet ReportSource { get; private set; }

        /// <summary>
        /// ตารางที่ได้ไม่มีคีย์ (ผู้เรียกทุกที่ส่ง schemaWithKey = false)
        /// </summary>
        protected DataSet Load(DbCommand cmd, IDbTransaction Trans, bool schemaWithKey = false)
        {
            // The header query must yield table 0 and the first detail statement table 1. Any
            // further detail statements only land in later tables of ReportSource.
            cmd.CommandText = qryMaster + ";" + qryDetail;
            DataSet ds = BizDB.Fill(cmd, Trans);
            DataTable master = ds.Tables[0];
            // Only the first header row is used.
            drMaster = master.Rows.Count > 0 ? master.Rows[0] : master.NewRow();
            // หัวบิลใหม่ได้ค่าเริ่มต้นตามชนิดคอลัมน์ ('' / 0 / false / วันนี้) แทนค่าว่าง เหมือนแถวใหม่ของตาราง
            if (master.Rows.Count == 0)
                foreach (DataColumn c in master.Columns)
                    drMaster[c] = c.DataType == typeof(string) ? "" : c.DataType == typeof(bool) ? false : c.DataType == typeof(DateTime) ? DateTime.Today
                        : c.DataType.IsPrimitive || c.DataType == typeof(decimal) ? Convert.ChangeType(0, c.DataType) : DBNull.Value;
            // Points dtDetail at the loaded table, so changes made through dtDetail are visible in
            // ReportSource too.
            dtDetail = ds.Tables[1];
            ReportSource = ds;
            return ds;
        }
    }
}
