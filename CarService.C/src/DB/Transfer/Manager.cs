using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Drarivan.C.Global;

namespace CarService.C.DB.Transfer
{
    /// <summary>
    /// โอนข้อมูลจากฐานข้อมูลรุ่นเก่า (ไฟล์ที่ผู้ใช้เลือก) เข้าฐานข้อมูลปัจจุบัน: หัวข้อที่โอนได้และตารางของแต่ละหัวข้อ
    /// อยู่ในตาราง TransferDB_Title / TransferDB_Table / TransferDB_Details ของฐานปัจจุบัน.
    /// ไฟล์ต้นทางถูกเปิดคู่กับฐานปัจจุบันในชื่อ src และคัดลอกเฉพาะคอลัมน์ที่ทั้งสองฐานมีชื่อตรงกัน
    /// </summary>
    public class Manager
    {
        public Source sourceDB = new Source();
        /// <summary>โอนบิลบริการด้วย: เมื่อไม่รวม ตารางบิลขายโอนเฉพาะบิลที่ไม่มีรายการบริการ</summary>
        public bool IsIncludeService;

        /// <summary>ตารางที่ผูกกับ CustomerInvoiceMasters.BillID (บิลขายและบิลบริการใช้ร่วมกัน)</summary>
        static readonly string[] InvoiceTables = { "CustomerInvoiceMasters", "CustomerInvoiceDetails", "Receipts", "PaymentDetail" };

        /// <summary>ฐานข้อมูลต้นทาง</summary>
        public class Source
        {
            public string FilePath = "";

            /// <summary>เปิดไฟล์ต้นทางได้และเป็นฐานข้อมูล (ไฟล์ของ Access เองเปิดไม่ได้บนเครื่องนี้)</summary>
            public bool TestConnect(string Password)
            {
                try
                {
                    // A missing file is reported as not found here rather than being left to the
                    // open call.
                    if (!File.Exists(FilePath)) throw new FileNotFoundException(FilePath);
                    using (DbConnection c = newDB.Open(FilePath))
                    using (DbCommand cmd = c.CreateCommand())
                    {
                        // Opening an SQLite file does not read it, so this query is what fails
                        // when the file is not an SQLite database.
                        cmd.CommandText = "SELECT COUNT(*) FROM sqlite_master";
                        cmd.ExecuteScalar();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("ไม่สามารถเปิดฐานข้อมูลที่ต้องการโอนได้\n" + ex.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            /// <summary>เปิดไฟล์ต้นทางคู่กับการเชื่อมต่อปัจจุบันในชื่อ src (เปิดใหม่เมื่อเปลี่ยนไฟล์หรือการเชื่อมต่อ)</summary>
            internal void Attach()
            {
                // Attaching under a name already in use fails in SQLite. An existing src is reused
                // only when it points at the same full path.
                DataRow src = Run("PRAGMA database_list").Select("name = 'src'").FirstOrDefault();
                if (src != null && Path.GetFullPath((string)src["file"]) == Path.GetFullPath(FilePath)) return;
                if (src != null) Run("DETACH DATABASE src");
                Run("ATTACH DATABASE @p0 AS src", FilePath);
            }

            /// <summary>ข้อมูลของตารางในฐานต้นทาง (ผ่านมุมมองชั่วคราว src_ชื่อตาราง)</summary>
            public Drarivan.C.DataObject.Base GetDataObject(string TableName)
            {
                Attach();
                // The view names src rather than a file, so after src is attached to another file
                // it reads the new file. IF NOT EXISTS lets repeated calls share one view per
                // table.
                Run("CREATE TEMP VIEW IF NOT EXISTS [src_" + TableName + "] AS SELECT * FROM src.[" + TableName + "]");
                return new Drarivan.C.DataObject.Base("src_" + TableName);
            }
        }

        internal static DataTable Run(string sql, params object[] args)
        {
            DbCommand cmd = App.DB.GetCommand();
            cmd.CommandText = sql;
            // Arguments bind in order as @p0, @p1 and so on, matching the placeholders in sql.
            for (int i = 0; i < args.Length; i++) App.DB.AddParameter(cmd, "@p" + i, args[i]);
            return App.DB.Execute(cmd);
        }

        public string GetVersionName(eVersion Version)
        {
            return "รุ่น " + (Version == eVersion.v3 ? "3.0" : "4.0");
        }

        /// <summary>หัวข้อที่โอนได้: Selected (0), TitleID, TitleName, Amount (0), Description, TableName (ตารางหลักของหัวข้อ)</summary>
        public DataTable List(eVersion Version)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Selected", typeof(int));
            dt.Columns.Add("TitleID", typeof(int));
            dt.Columns.Add("TitleName", typeof(string));
            dt.Columns.Add("Amount", typeof(int));
            dt.Columns.Add("Description", typeof(string));
            dt.Columns.Add("TableName", typeof(string));
            DataObject.TransferDB_Title title = new DataObject.TransferDB_Title();
            title.drSearch["ParentTitleID"] = 0;
            DataObject.TransferDB_Table table = new DataObject.TransferDB_Table();
            foreach (DataRow dr in title.Load(title.drSearch).Rows)
            {
                // TableName is read from the row loaded here, the title's RelatedTableID.
                table.Load((int)dr["RelatedTableID"]);
                dt.Rows.Add(0, dr["TitleID"], dr["TitleName"], 0, dr["Description"], table.TableName);
            }
            return dt;
        }

        /// <summary>ตารางที่หัวข้อนี้โอน (TableName) ตามลำดับที่ต้องคัดลอก</summary>
        public DataTable GetRelatedTable(int TitleID)
        {
            return GetRelatedTables(new[] { TitleID });
        }

        /// <summary>ตารางของทุกหัวข้อที่เลือก ไม่ซ้ำกัน เรียงตาม TableID (ตารางหลักก่อนตารางรายละเอียด)</summary>
        public DataTable GetRelatedTables(IEnumerable<int> Titles)
        {
            DataObject.TransferDB_Details details = new DataObject.TransferDB_Details();
            DataObject.TransferDB_Table table = new DataObject.TransferDB_Table();
            // Keying by TableID removes tables shared by several titles and sorts the result. For
            // example, titles 1 and 2 that both use table 5 give table 5 once, in TableID order.
            SortedDictionary<int, string> tables = new SortedDictionary<int, string>();
            foreach (int id in Titles)
            {
                details.drSearch["TitleID"] = id;
                foreach (DataRow dr in details.Load(details.drSearch).Rows)
                {
                    table.Load((int)dr["TableID"]);
                    tables[table.TableID] = table.TableName;
                }
            }
            DataTable dt = new DataTable();
            dt.Columns.Add("TableName", typeof(string));
            foreach (string name in tables.Values) dt.Rows.Add(name);
            return dt;
        }

        /// <summary>จำนวนแถวของตารางในฐานต้นทาง</summary>
        public int GetRecords(string TableName)
        {
            sourceDB.Attach();
            // A table missing from the source counts as 0 rows instead of failing the COUNT query.
            if (Run("SELECT name FROM src.sqlite_master WHERE type = 'table' AND name = @p0", TableName).Rows.Count == 0) return 0;
            return Convert.ToInt32(Run("SELECT COUNT(*) FROM src.[" + TableName + "]" + Where(TableName, "src")).Rows[0][0]);
        }

        /// <summary>บิลบริการไม่โอนกับตารางบิลขายเมื่อไม่ได้เลือกบิลบริการ</summary>
        string Where(string TableName, string db)
        {
            if (IsIncludeService || !InvoiceTables.Contains(TableName)) return "";
            // db picks which ServiceMasters decides: the source when counting or reading, the
            // current database when deleting.
            return " WHERE BillID NOT IN (SELECT CustomerInvoiceMasterID FROM " + db + ".ServiceMasters)";
        }

        /// <summary>
        /// ลบแถวเดิมของตารางในฐานปัจจุบัน แล้วคัดลอกแถวของฐานต้นทางเข้าไปทั้งหมด (คีย์เดิม) ในคอลัมน์ที่ทั้งสองฐานมี.
        /// ตารางที่ฐานต้นทางไม่มีไม่ถูกแตะ. คืนจำนวนแถวที่โอน
        /// </summary>
        public int TransferData(string TableName)
        {
            sourceDB.Attach();
            // No rows means the source has no such table. The current table is then left
            // untouched.
            DataTable source = Run("PRAGMA src.table_info([" + TableName + "])");
            if (source.Rows.Count == 0) return 0;
            // Columns follow the current table's order and keep only names that the source also
            // has. Columns that exist only in the current table get their defaults.
            string cols = string.Join(", ", Run("PRAGMA main.table_info([" + TableName + "])").Rows.Cast<DataRow>()
                .Where(c => source.Select("name = '" + c["name"] + "'").Length > 0).Select(c => "[" + c["name"] + "]"));
            // The delete and the insert share one transaction, so a failed insert leaves the old
            // rows in place.
            App.DB.BeginTransaction();
            try
            {
                DbCommand cmd = App.DB.GetCommand();
                // Without services, service bills already in the current database are kept,
                // because their rows are excluded here as well.
                cmd.CommandText = "DELETE FROM main.[" + TableName + "]" + Where(TableName, "main");
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO main.[" + TableName + "] (" + cols + ") SELECT " + cols + " FROM src.[" + TableName + "]" + Where(TableName, "src");
                int n = cmd.ExecuteNonQuery();
                App.DB.CommitTransaction();
                return n;
            }
            catch (Exception)
            {
                App.DB.RollbackTransaction();
                throw;
            }
        }
    }
}
