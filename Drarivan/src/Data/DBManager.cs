/*
 * Wraps the static newDB connection, command and transaction calls in an instance API, so every
 * caller shares one connection and one open transaction. It also upgrades an older database file
 * against a template. The template is built once per process from the embedded schema script into
 * a temp file. Each upgrade step attaches it as "tpl" to the current connection, compares or
 * copies tables, columns and the Versions date, and then detaches it. Dialog wraps file pickers
 * that create, copy, back up or switch the current database file.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Drarivan.C.FileSetting.DB;
using Drarivan.C.Global;

namespace Drarivan.C
{
    /// <summary>
    /// ตัวจัดการฐานข้อมูลของโปรแกรม (App.DB): คำสั่ง การเชื่อมต่อ Transaction ผ่าน newDB
    /// และการปรับโครงสร้างฐานข้อมูลเก่าตามแม่แบบ (สคริปต์สร้างฐานข้อมูลใหม่)
    /// </summary>
    public class DBManager
    {
        public DBSetting DBSetting { get { return newDB.DBSetting; } set { newDB.DBSetting = value; } }
        public CurrentDBConnection CurrentDB { get { return newDB.CurrentDB; } }
        public Utility.DB.Dialog Dialog = new Utility.DB.Dialog();

        public DbCommand GetCommand(Config.eDBType DBType = Config.eDBType.Unknow) { return newDB.GetCommand(DBType); }
        public void AddParameter(IDbCommand cmd, string Name, object Value, Config.eDBType DBType = Config.eDBType.Unknow) { newDB.AddParameter(cmd, Name, Value); }
        public DbConnection GetConnection() { return newDB.GetConnection(); }
        /// <summary>ฐานข้อมูลของบริษัทอื่น: การเชื่อมต่อแยกต่างหาก (null = ฐานปัจจุบัน)</summary>
        public DbConnection GetConnection(LinkDB linkDB) { return linkDB == null ? newDB.GetConnection() : newDB.Open(linkDB.FilePath); }
        public DataTable Execute(IDbCommand cmd, IDbTransaction Trans = null, Config.eDBType DBType = Config.eDBType.Unknow) { return newDB.Execute(cmd, Trans); }
        public void ConfigConnection(IDbCommand cmd, IDbTransaction Trans, Config.eDBType DBType = Config.eDBType.Unknow)
        {
            // The command always joins the transaction newDB currently holds, so it sees rows
            // written earlier in that transaction.
            cmd.Connection = newDB.GetConnection();
            cmd.Transaction = newDB.GetActiveTransaction();
        }
        public DbTransaction BeginTransaction(Config.eDBType DBType = Config.eDBType.Unknow) { return newDB.BeginTransaction(DBType); }
        /// <summary>
        /// newDB clears its shared transaction before committing or rolling back, so a later
        /// BeginTransaction starts a new one.
        /// </summary>
        public void CommitTransaction(Config.eDBType DBType = Config.eDBType.Unknow) { newDB.CommitTransaction(DBType); }
        public void RollbackTransaction(Config.eDBType DBType = Config.eDBType.Unknow) { newDB.RollbackTransaction(DBType); }
        public DbTransaction GetActiveTransaction(Config.eDBType DBType = Config.eDBType.Unknow) { return newDB.GetActiveTransaction(DBType); }

        /// <summary>ใส่ค่าคีย์ของแถวหลัก (เช่น BillID ที่เพิ่งได้) ลงคอลัมน์ชื่อเดียวกันของทุกแถวใน dt ที่ยังไม่ถูกลบ</summary>
        public void UpdateForeignKeyColumn(DataColumn Column, object Value, DataTable dt)
        {
            // Rows marked Deleted are skipped because reading their current values throws. Rows
            // that already hold Value are not written.
            foreach (DataRow row in dt.Rows)
                if (row.RowState != DataRowState.Deleted && !Equals(row[Column.ColumnName], Value)) row[Column.ColumnName] = Value;
        }

        #region "ปรับโครงสร้างฐานข้อมูล"
        /// <summary>
        /// Null until the Template getter first runs, and then holds the path of the temp template
        /// file for the rest of the process.
        /// </summary>
        private static string template;
        /// <summary>ฐานข้อมูลแม่แบบจากสคริปต์ สร้างครั้งเดียวต่อการรันโปรแกรม</summary>
        private static string Template
        {
            get
            {
                if (template == null)
                {
                    // The process id keeps separate running instances on separate files. For
                    // example, process 4120 uses template-4120.db. A leftover file is deleted so
                    // that Open sees no file and builds a fresh one.
                    string path = Path.Combine(Path.GetTempPath(), "template-" + System.Diagnostics.Process.GetCurrentProcess().Id + ".db");
                    if (File.Exists(path)) File.Delete(path);
                    // Opening a missing file runs the schema script. Only the resulting file is
                    // needed, so the connection is disposed at once.
                    newDB.Open(path).Dispose();
                    template = path;
                }
                return template;
            }
        }

        private static DataTable Table(string sql, params object[] args)
        {
            DbCommand cmd = newDB.GetCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++) newDB.AddParameter(cmd, "@p" + i, args[i]);
            return newDB.Execute(cmd);
        }
        /// <summary>
        /// Same binding as Table, but runs the statement without reading results.
        /// </summary>
        private static void Run(string sql, params object[] args)
        {
            DbCommand cmd = newDB.GetCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++) newDB.AddParameter(cmd, "@p" + i, args[i]);
            cmd.ExecuteNonQuery();
        }

        private static DateTime UpdateDate(string db)
        {
            // db is a schema name such as "main" or "tpl". Any failure yields DateTime.MinValue,
            // so an unversioned database counts as older than everything. Failures include a
            // missing Versions table, or an empty one whose MAX is NULL, which cannot convert to
            // DateTime.
            try { return Convert.ToDateTime(Table("SELECT MAX(UpdateDate) FROM " + db + ".Versions").Rows[0][0], CultureInfo.InvariantCulture); }
            catch (Exception) { return DateTime.MinValue; }
        }
        private static T WithTemplate<T>(Func<T> f)
        {
            // Reading Template here builds the template file on first use. DETACH runs in finally,
            // so an exception inside f still frees the "tpl" name for the next attach.
            Run("ATTACH DATABASE @p0 AS tpl", Template);
            try { return f(); }
            finally { Run("DETACH DATABASE tpl"); }
        }

        /// <summary>ฐานข้อมูลปรับถึงรุ่นของแม่แบบแล้ว</summary>
        public bool UpToDate() { return WithTemplate(() => UpdateDate("main") >= UpdateDate("tpl")); }
        /// <summary>ฐานข้อมูลปรับถึงวันที่ "ว-ด-ปี พ.ศ." แล้ว</summary>
        public bool UpToDate(string Date)
        {
            // The date is day-month-year in the Buddhist era. For example, "15-6-2567" splits into
            // [15, 6, 2567] and compares against 15 June 2024 (2567 - 543).
            int[] d = Date.Split('-').Select(int.Parse).ToArray();
            return UpdateDate("main") >= new DateTime(d[2] - 543, d[1], d[0]);
        }
        /// <summary>บันทึกว่าฐานข้อมูลปรับถึงรุ่นของแม่แบบแล้ว</summary>
        public void SaveUpdateDate()
        {
            // The template date is read while the template is attached. The write then goes to
            // main's Versions table, inserting the first row or updating every existing row.
            DateTime d = WithTemplate(() => UpdateDate("tpl"));
            if (Table("SELECT COUNT(*) FROM Versions").Rows[0][0].Equals(0)) Run("INSERT INTO Versions (UpdateDate) VALUES (@p0)", d);
            else Run("UPDATE Versions SET UpdateDate = @p0", d);
        }

        /// <summary>สร้างตารางจากแม่แบบเมื่อยังไม่มี (พร้อมข้อมูลเริ่มต้นของแม่แบบเมื่อ WithData)</summary>
        public bool CopyTable(string TableName, bool WithData = false)
        {
            return WithTemplate(() =>
            {
                // Runs only when main has no object with this name. It replays each stored CREATE
                // statement of the template for that table. "sql IS NOT NULL" skips SQLite's
                // automatic indexes, which have no SQL text.
                if (Table("SELECT name FROM main.sqlite_master WHERE name = @p0", TableName).Rows.Count == 0)
                    foreach (DataRow r in Table("SELECT sql FROM tpl.sqlite_master WHERE tbl_name = @p0 AND sql IS NOT NULL ORDER BY type", TableName).Rows) Run((string)r[0]);
                if (WithData)
                {
                    // The column list comes from the template, so it works even if main's copy has
                    // extra columns. For example, it builds "[ID], [Name]". INSERT OR IGNORE skips
                    // template rows whose keys already exist in main.
                    string cols = string.Join(", ", Table("PRAGMA tpl.table_info([" + TableName + "])").Rows.Cast<DataRow>().Select(r => "[" + r["name"] + "]"));
                    Run("INSERT OR IGNORE INTO main.[" + TableName + "] (" + cols + ") SELECT " + cols + " FROM tpl.[" + TableName + "]");
                }
                return true;
            });
        }

        /// <summary>เพิ่มคอลัมน์ที่แม่แบบมีแต่ตารางในฐานข้อมูลยังไม่มี</summary>
        public bool UpdateTable(string TableName)
        {
            // The table is created first if missing, so the loop below only adds columns to a
            // table that already existed.
            CopyTable(TableName);
            return WithTemplate(() =>
            {
                DataTable have = Table("PRAGMA main.table_info([" + TableName + "])");
                // A template column counts as missing when main has no column of the same name. It
                // is added with the template's type, plus its default only when the template
                // defines one (dflt_value is text, not DBNull).
                foreach (DataRow c in Table("PRAGMA tpl.table_info([" + TableName + "])").Rows)
                    if (have.Select("name = '" + c["name"] + "'").Length == 0)
                        Run("ALTER TABLE main.[" + TableName + "] ADD COLUMN [" + c["name"] + "] " + c["type"] + (c["dflt_value"] is string ? " DEFAULT " + c["dflt_value"] : ""));
                return true;
            });
        }

        public bool DeleteTable(string TableName)
        {
            // IF EXISTS makes dropping an absent table a no-op, so this returns true either way.
            Run("DROP TABLE IF EXISTS [" + TableName + "]");
            return true;
        }

        /// <summary>
        /// สำรองไฟล์ฐานข้อมูลไปที่ Path ("" = โฟลเดอร์ Backup ในโฟลเดอร์ข้อมูล ชื่อฐานข้อมูลตามด้วยวันเวลา)
        /// </summary>
        public bool BackupDB(string Path, bool ShowMessage)
        {
            try
            {
                string source = CurrentDB.FilePath;
                // For example, with an empty Path a source named Shop.db becomes
                // Backup\Shop_yyyyMMdd_HHmmss.bak in the data folder, with the current time filled
                // in.
                if (Path == "") Path = System.IO.Path.Combine(Config.DataFolder, "Backup", System.IO.Path.GetFileNameWithoutExtension(source) + DateTime.Now.ToString("_yyyyMMdd_HHmmss", CultureInfo.InvariantCulture) + ".bak");
                // GetFullPath gives a relative Path a real folder to create, so the copy does not
                // fail on a missing directory.
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)));
                File.Copy(source, Path, true);
                if (ShowMessage) MessageBox.Show("สำรองฐานข้อมูลเรียบร้อย\n" + Path, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, from path building through the copy, returns false. The message
                // goes to the console, and to a warning box when ShowMessage is set.
                Console.WriteLine(ex.Message);
                if (ShowMessage) MessageBox.Show(ex.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }
        #endregion
    }
}

namespace Drarivan.C.Utility.DB
{
    /// <summary>หน้าต่างเลือกไฟล์ของเมนูฐานข้อมูล: สร้างใหม่ บันทึกเป็น สำรอง เชื่อมต่อ</summary>
    public class Dialog
    {
        private const string Filter = "Access (*.mdb)|*.mdb|All Files (*.*)|*.*";

        /// <summary>
        /// Returns the chosen file name, or null when the user cancels.
        /// </summary>
        private static string Ask(FileDialog dlg)
        {
            dlg.Filter = Filter;
            dlg.InitialDirectory = Global.Config.DataFolder;
            return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : null;
        }

        /// <summary>ฐานข้อมูลใหม่ (ไฟล์ใหม่ที่มีตารางและข้อมูลเริ่มต้น) แล้วใช้เป็นฐานปัจจุบัน</summary>
        public bool NewDB()
        {
            string path = Ask(new SaveFileDialog());
            if (path == null) return false;
            // The connection is closed before switching, so the old file is released and any open
            // transaction is dropped.
            Global.newDB.Close();
            Global.newDB.DBSetting.Use(path);
            // The path is taken from CurrentDB, because Use may have reduced the chosen name.
            // Removing an existing file makes GetConnection's Open see a missing file and build a
            // fresh database from the schema script.
            if (File.Exists(Global.newDB.CurrentDB.FilePath)) File.Delete(Global.newDB.CurrentDB.FilePath);
            Global.newDB.GetConnection();
            return true;
        }

        /// <summary>คัดลอกฐานข้อมูลปัจจุบันเป็นไฟล์ใหม่ แล้วใช้ไฟล์ใหม่</summary>
        public bool SaveAs()
        {
            string path = Ask(new SaveFileDialog());
            if (path == null) return false;
            // The source path is read before Use replaces Current. Closing first releases the file
            // before it is copied.
            string source = Global.newDB.CurrentDB.FilePath;
            Global.newDB.Close();
            Global.newDB.DBSetting.Use(path);
            // Copying a file onto itself would throw, so the copy is skipped when the new path is
            // the current one.
            if (Global.newDB.CurrentDB.FilePath != source) File.Copy(source, Global.newDB.CurrentDB.FilePath, true);
            return true;
        }

        public SaveFileDialog BackupDB
        {
            get
            {
                SaveFileDialog dlg = new SaveFileDialog { Filter = "Backup (*.bak)|*.bak|All Files (*.*)|*.*", FileName = Path.GetFileNameWithoutExtension(Global.newDB.CurrentDB.FilePath) + DateTime.Now.ToString("_yyyyMMdd") + ".bak" };
                // The returned dialog does nothing until the caller shows it. When the user
                // confirms a name, FileOk backs up to that path with messages shown.
                dlg.FileOk += delegate { new DBManager().BackupDB(dlg.FileName, true); };
                return dlg;
            }
        }

        public OpenFileDialog DBConnect
        {
            get
            {
                OpenFileDialog dlg = new OpenFileDialog { Filter = Filter, InitialDirectory = Global.Config.DataFolder };
                // Only the setting changes here. The next GetConnection sees a different path and
                // reopens on the new file.
                dlg.FileOk += delegate { Global.newDB.DBSetting.Use(dlg.FileName); };
                return dlg;
            }
        }
    }
}
