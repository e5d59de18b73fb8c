using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Drarivan.C.Global;

namespace Drarivan.C.DataObject
{
    /// <summary>
    /// แถวของตารางหนึ่งตาราง: ชื่อตาราง = ชื่อคลาส (หรือชื่อที่ส่งให้ GetSchema). ค้นหาด้วย drSearch
    /// (คอลัมน์ที่ไม่ว่างเป็นเงื่อนไข "เท่ากับ"), บันทึกการเปลี่ยนแปลงของ CurrentDataTable ด้วย INSERT/UPDATE/DELETE ของคอลัมน์ในตารางเอง
    /// </summary>
    public class Base
    {
        /// <summary>
        /// Set by GetSchema; an empty name falls back to the class name.
        /// </summary>
        protected string TableName;
        /// <summary>คอลัมน์คีย์ของตาราง (คอลัมน์แรกเมื่อตารางไม่ได้กำหนดคีย์) และเป็นเลขอัตโนมัติหรือไม่</summary>
        private List<string> keys = new List<string>();
        /// <summary>
        /// True only for a single INTEGER primary key, which SQLite numbers itself when no value is
        /// given.
        /// </summary>
        private bool autoKey;
        private DataTable info;

        /// <summary>
        /// All its columns default to DBNull, so only columns the caller sets become filters.
        /// </summary>
        public DataRow drSearch { get; set; }
        public DataTable CurrentDataTable { get; set; }
        public DataRow CurrentDataRow { get; set; }
        /// <summary>แถวปัจจุบัน (ตัวเดียวกับ CurrentDataRow)</summary>
        protected DataRow _dr { get { return CurrentDataRow; } }

        /// <summary>
        /// Creates no table; GetSchema must be called before any Load or Save.
        /// </summary>
        public Base() { }
        /// <summary>ทุกชนิดการเชื่อมต่อใช้ฐานข้อมูลปัจจุบันฐานเดียวกัน</summary>
        public Base(Config.eDBType DBType) { }
        /// <summary>
        /// The transaction is not stored.
        /// </summary>
        public Base(IDbTransaction Trans) { }
        public Base(string TableName) { drSearch = GetSchema(TableName); }

        /// <summary>ค่าของคอลัมน์ในแถวปัจจุบัน: ค่าว่าง (DBNull) คืนเป็น null ให้การแปลงชนิด (string) ของผู้เรียกได้ null</summary>
        public object GetValue(string ColumnName) { object v = _dr[ColumnName]; return v == DBNull.Value ? null : v; }

        /// <summary>
        /// อ่านโครงสร้างตาราง: CurrentDataTable ว่าง และ CurrentDataRow เป็นแถวใหม่ที่ยังไม่อยู่ในตาราง มีค่าเริ่มต้นของตาราง.
        /// คืนแถวค้นหาที่ทุกคอลัมน์ว่าง
        /// </summary>
        public DataRow GetSchema(string TableName, IDbTransaction Trans = null)
        {
            this.TableName = string.IsNullOrEmpty(TableName) ? GetType().Name : TableName;
            info = newDB.Execute(Command("PRAGMA table_info([" + this.TableName + "])"));
            // pk gives each column's position in the key, so ordering by it keeps a composite key
            // in declared order.
            keys = info.Select("pk > 0", "pk").Select(r => (string)r["name"]).ToList();
            // With no declared key, the first column serves as the key for ORDER BY, Load(ID) and
            // the WHERE clause of UPDATE and DELETE.
            if (keys.Count == 0) keys.Add((string)info.Rows[0]["name"]);
            autoKey = keys.Count == 1 && info.Select("pk > 0 AND type = 'INTEGER'").Length == 1;
            // WHERE 1=0 returns the columns with no rows.
            DataTable dt = Shape(newDB.Execute(Command("SELECT * FROM [" + this.TableName + "] WHERE 1=0")));
            CurrentDataTable = dt;
            CurrentDataRow = dt.NewRow();
            // The clone gives the search row DBNull defaults while CurrentDataTable keeps the
            // table's defaults.
            DataTable search = dt.Clone();
            foreach (DataColumn c in search.Columns) c.DefaultValue = DBNull.Value;
            return search.NewRow();
        }

        /// <summary>ค่าเริ่มต้นของคอลัมน์ตามตาราง: แถวใหม่ได้ 0, '' หรือ false แทนค่าว่าง</summary>
        private DataTable Shape(DataTable dt)
        {
            foreach (DataRow r in info.Rows)
            {
                DataColumn c = dt.Columns[(string)r["name"]];
                string d = r["dflt_value"] as string;
                if (c == null || d == null) continue;
                // SQLite keeps text defaults quoted, so '0' becomes 0 for a numeric column; for
                // bool, any value other than "0" is true.
                d = d.Trim('\'');
                c.DefaultValue = c.DataType == typeof(bool) ? d != "0" : Convert.ChangeType(d, c.DataType, System.Globalization.CultureInfo.InvariantCulture);
            }
            // A default of 0 marks a new row's key as not yet numbered, which Save treats as "let
            // the database assign it".
            if (autoKey) dt.Columns[keys[0]].DefaultValue = 0;
            dt.TableName = TableName;
            return dt;
        }

        private DbCommand Command(string sql)
        {
            DbCommand cmd = newDB.GetCommand();
            cmd.CommandText = sql;
            return cmd;
        }

        private DataTable Load(DbCommand cmd)
        {
            // Ordering by key makes Rows[0] the row with the lowest key.
            cmd.CommandText += " ORDER BY " + string.Join(", ", keys.Select(k => "[" + k + "]"));
            CurrentDataTable = Shape(newDB.Execute(cmd));
            // An empty result leaves a detached new row to fill in.
            CurrentDataRow = CurrentDataTable.Rows.Count > 0 ? CurrentDataTable.Rows[0] : CurrentDataTable.NewRow();
            return CurrentDataTable;
        }

        /// <summary>ทุกแถวของตาราง</summary>
        public DataTable Load() { return Load(Command("SELECT * FROM [" + TableName + "]")); }

        /// <summary>แถวที่คีย์ = ID. ไม่พบ (เช่น 0) ได้ตารางว่างกับแถวใหม่</summary>
        public DataTable Load(int ID, IDbTransaction Trans = null)
        {
            // Uses the first key column only.
            DbCommand cmd = Command("SELECT * FROM [" + TableName + "] WHERE [" + keys[0] + "] = @ID");
            newDB.AddParameter(cmd, "@ID", ID);
            return Load(cmd);
        }

        /// <summary>แถวที่ทุกคอลัมน์ที่มีค่าใน drSearch เท่ากัน</summary>
        public DataTable Load(DataRow drSearch, IDbTransaction Trans = null)
        {
            DbCommand cmd = Command("SELECT * FROM [" + TableName + "]");
            string concat = " WHERE ";
            // Example: a search row with BillID 5 and everything else null gives "SELECT * FROM
            // [table] WHERE [BillID] = @BillID ORDER BY ...".
            foreach (DataColumn c in drSearch.Table.Columns)
            {
                if (drSearch.IsNull(c)) continue;
                cmd.CommandText += concat + "[" + c.ColumnName + "] = @" + c.ColumnName;
                newDB.AddParameter(cmd, "@" + c.ColumnName, drSearch[c]);
                concat = " AND ";
            }
            return Load(cmd);
        }
        public DataTable Load(int ID, ref object Trans) { return Load(ID, Trans as IDbTransaction); }

        public bool Save() { return Save((DataTable)null, null); }
        public bool Save(IDbTransaction Trans) { return Save((DataTable)null, Trans); }
        public bool Save(DataTable dt, ref object Trans) { return Save(dt, Trans as IDbTransaction); }

        /// <summary>
        /// บันทึกแถวที่เพิ่ม แก้ไข หรือลบ ของ dt (null = CurrentDataTable) ลงตาราง เฉพาะคอลัมน์ที่มีในตาราง.
        /// แถวใหม่ที่คีย์เป็น 0 ได้เลขอัตโนมัติกลับมาในแถว. ผิดพลาดคืน false
        /// </summary>
        public bool Save(DataTable dt, IDbTransaction Trans = null)
        {
            if (dt == null) dt = CurrentDataTable;
            // With no table, nothing is written and the result is true.
            if (dt == null) return true;
            try
            {
                // Only columns found both in the table definition and in dt are written, so extra
                // columns in dt are ignored.
                List<string> cols = info.Rows.Cast<DataRow>().Select(r => (string)r["name"]).Where(n => dt.Columns.Contains(n)).ToList();
                // Iterates over a copy, because AcceptChanges on a deleted row removes it from
                // Rows.
                foreach (DataRow row in dt.Rows.Cast<DataRow>().ToList())
                {
                    if (row.RowState == DataRowState.Unchanged || row.RowState == DataRowState.Detached) continue;
                    DbCommand cmd = newDB.GetCommand();
                    if (row.RowState == DataRowState.Added)
                    {
                        // Null columns are skipped so table defaults apply, and an auto key of 0
                        // is skipped so SQLite numbers the row; for example, ID 0 and Name "A"
                        // give INSERT INTO [T] ([Name]) VALUES (@Name).
                        List<string> ins = cols.Where(n => !row.IsNull(n) && !(autoKey && n == keys[0] && Convert.ToInt32(row[n]) == 0)).ToList();
                        cmd.CommandText = "INSERT INTO [" + TableName + "] (" + string.Join(", ", ins.Select(n => "[" + n + "]")) + ") VALUES (" + string.Join(", ", ins.Select(n => "@" + n)) + ")";
                        // A row with every column null inserts table defaults only.
                        if (ins.Count == 0) cmd.CommandText = "INSERT INTO [" + TableName + "] DEFAULT VALUES";
                        foreach (string n in ins) newDB.AddParameter(cmd, "@" + n, row[n]);
                    }
                    else if (row.RowState == DataRowState.Modified)
                    {
                        // Writes every column and finds the row by its original key values, so a
                        // row whose key was edited is still located.
                        cmd.CommandText = "UPDATE [" + TableName + "] SET " + string.Join(", ", cols.Select(n => "[" + n + "] = @" + n)) + Where(cmd, row, DataRowVersion.Original);
                        foreach (string n in cols) newDB.AddParameter(cmd, "@" + n, row[n]);
                    }
                    else cmd.CommandText = "DELETE FROM [" + TableName + "]" + Where(cmd, row, DataRowVersion.Original);
                    cmd.ExecuteNonQuery();
                    // Reads the new number back on the same command's connection; the key column's
                    // ReadOnly flag is lifted only for this write, then restored.
                    if (row.RowState == DataRowState.Added && autoKey && dt.Columns.Contains(keys[0]) && (row.IsNull(keys[0]) || Convert.ToInt32(row[keys[0]]) == 0))
                    {
                        cmd.CommandText = "SELECT last_insert_rowid()";
                        cmd.Parameters.Clear();
                        bool ro = dt.Columns[keys[0]].ReadOnly;
                        dt.Columns[keys[0]].ReadOnly = false;
                        row[keys[0]] = Convert.ToInt32(cmd.ExecuteScalar());
                        dt.Columns[keys[0]].ReadOnly = ro;
                    }
                    // Marks the row Unchanged so a second Save skips it, and removes deleted rows
                    // from the table.
                    row.AcceptChanges();
                }
                return true;
            }
            catch (Exception ex)
            {
                // The first failing row stops the loop; rows before it stay written and accepted.
                Console.WriteLine(TableName + ": " + ex.Message);
                return false;
            }
        }

        private string Where(DbCommand cmd, DataRow row, DataRowVersion version)
        {
            // The @key_ prefix keeps key parameters apart from SET parameters for the same column.
            foreach (string k in keys) newDB.AddParameter(cmd, "@key_" + k, row[k, version]);
            return " WHERE " + string.Join(" AND ", keys.Select(k => "[" + k + "] = @key_" + k));
        }

        /// <summary>เลขคีย์สูงสุดของตาราง: แถวที่เพิ่งเพิ่ม หรือแถวล่าสุดที่ยังอยู่หลัง Rollback</summary>
        public int GetLastID(IDbTransaction Trans = null)
        {
            // IFNULL makes an empty table return 0.
            return Convert.ToInt32(Command("SELECT IFNULL(MAX([" + keys[0] + "]), 0) FROM [" + TableName + "]").ExecuteScalar());
        }
        public int GetLastID(ref object Trans) { return GetLastID(Trans as IDbTransaction); }
    }
}
