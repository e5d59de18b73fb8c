/*
 * Runs business-layer SQL through the current newDB connection. Fill, Table and Execute all pass
 * through Prepare, which binds the command to an explicit or currently active transaction before
 * it runs.
 */
using System.Data;
using System.Data.Common;

namespace Drarivan.C.Biz
{
    /// <summary>
    /// คำสั่งของชั้นธุรกิจผ่านการเชื่อมต่อปัจจุบัน (newDB). มี Transaction ก็ทำงานบนการเชื่อมต่อของ Transaction นั้น
    /// </summary>
    internal static class BizDB
    {
        /// <summary>
        /// ชุดคำสั่งที่คั่นด้วย ; ได้ตารางละหนึ่งคำสั่ง (Table, Table1, ...)
        /// </summary>
        internal static DataSet Fill(DbCommand cmd, IDbTransaction trans)
        {
            // The transaction chosen by Prepare is also handed to newDB.Load, so loading and
            // binding agree.
            return Global.newDB.Load(cmd, Prepare(cmd, trans));
        }

        private static IDbTransaction Prepare(DbCommand cmd, IDbTransaction trans)
        {
            // ไม่ระบุ Transaction ก็ใช้ Transaction ที่เปิดอยู่เมื่ออยู่บนการเชื่อมต่อเดียวกัน: คำสั่งอาจสร้างไว้ก่อนเริ่ม
            // หรือก่อนจบ Transaction
            if (trans == null)
            {
                IDbTransaction active = Global.newDB.GetActiveTransaction();
                // The active transaction is adopted only when the command has no connection yet or
                // already shares that transaction's connection.
                if (active != null && (cmd.Connection == null || cmd.Connection == active.Connection)) trans = active;
            }
            // A transaction with no connection is treated as none.
            if (trans != null && trans.Connection != null)
            {
                cmd.Connection = (DbConnection)trans.Connection;
                cmd.Transaction = (DbTransaction)trans;
            }
            else cmd.Transaction = null;
            return trans;
        }

        /// <summary>
        /// ค่าส่งเป็นพารามิเตอร์ @p0, @p1, ...
        /// </summary>
        internal static DataTable Table(string sql, IDbTransaction trans, params object[] args)
        {
            return Fill(Command(sql, args), trans).Tables[0];
        }

        internal static int Execute(string sql, IDbTransaction trans, params object[] args)
        {
            DbCommand cmd = Command(sql, args);
            Prepare(cmd, trans);
            // Returns the provider's affected-row count.
            return cmd.ExecuteNonQuery();
        }

        private static DbCommand Command(string sql, object[] args)
        {
            DbCommand cmd = Global.newDB.GetCommand();
            cmd.CommandText = sql;
            // Positional binding: Table("... WHERE GroupID = @p0 AND CodeID = @p1", t, 3, 7) binds
            // 3 to @p0 and 7 to @p1.
            for (int i = 0; i < args.Length; i++) Global.newDB.AddParameter(cmd, "@p" + i, args[i]);
            return cmd;
        }
    }
}
