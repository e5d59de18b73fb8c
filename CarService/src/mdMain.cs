/*
 * Library code gets commands and parameters from the shared mDBManager and fills them in; Execute
 * converts the command with ToDBCommand and runs it on C.App.DB, which returns the results as a
 * DataTable.
 */
using System.Data;
using Stubs.OleDb;

namespace CarService
{
    /// <summary>
    /// ตัวจัดการฐานข้อมูลของไลบรารี ส่งงานต่อให้ C.App.DB: คำสั่ง OleDb ที่ไลบรารีสร้างทำงานด้วยข้อความและพารามิเตอร์เดิม
    /// บนการเชื่อมต่อของโปรแกรม
    /// </summary>
    internal static class mdMain
    {
        internal static readonly DBManager mDBManager = new DBManager();

        internal class DBManager
        {
            public OleDbCommand GetCommand() { return new OleDbCommand(); }
            /// <summary>
            /// Only the parameter name is set here; the DbType argument is not applied to the
            /// parameter.
            /// </summary>
            public OleDbParameter AddParameter(string Name, DbType Type) { return new OleDbParameter { ParameterName = Name }; }
            public DataTable Execute(OleDbCommand cmd) { return C.App.DB.Execute(Drarivan.mdUtility.ToDBCommand(cmd)); }
            public void UpdateForeignKeyColumn(DataColumn Column, object Value, DataTable dt) { C.App.DB.UpdateForeignKeyColumn(Column, Value, dt); }
        }
    }
}
