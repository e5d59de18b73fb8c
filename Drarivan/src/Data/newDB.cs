/*
 * Holds one process-wide connection to the current database file and one shared transaction.
 * GetCommand attaches that transaction to every new command, so all code sees uncommitted rows.
 * The connection is reopened whenever CurrentDB resolves to a different path. Close forgets both
 * the connection and the transaction. DBSetting is loaded from the settings file on first read. A
 * file that does not exist when opened is created from the embedded schema script.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Drarivan.C.FileSetting.DB;
using Stubs.Database;

namespace Drarivan.C.Global
{
    /// <summary>
    /// การเชื่อมต่อฐานข้อมูลปัจจุบัน (ตาม DBSetting) ของทั้งโปรแกรม: ทุกชนิด eDBType ที่ส่งมาใช้การเชื่อมต่อเดียวกัน
    /// และ Transaction ที่เปิดอยู่อันเดียวกัน เพื่อให้ทุกคำสั่งเห็นแถวที่ยังไม่ Commit
    /// </summary>
    public static partial class newDB
    {
        private static DBSetting _DBSetting;
        private static DbConnection conn;
        private static string connPath;
        private static DbTransaction trans;

        /// <summary>ค่าการเชื่อมต่อที่บันทึกไว้ อ่านจากไฟล์ค่าตั้งเมื่อใช้ครั้งแรก</summary>
        public static DBSetting DBSetting
        {
            // LoadSetting assigns a new DBSetting through the setter, so the getter returns it
            // afterwards.
            get { if (_DBSetting == null) Config.LoadSetting(); return _DBSetting; }
            set { _DBSetting = value; }
        }
        public static CurrentDBConnection CurrentDB { get { return DBSetting.Current; } }

        /// <summary>สคริปต์สร้างตารางและข้อมูลเริ่มต้นของฐานข้อมูลใหม่</summary>
        public static string Schema
        {
            get
            {
                // The resource name must match the embedded script. A missing resource gives a
                // null stream, which makes StreamReader throw.
                using (Stream s = typeof(newDB).Assembly.GetManifestResourceStream("Drarivan.src.Data.Schema.sql"))
                using (StreamReader r = new StreamReader(s)) return r.ReadToEnd();
            }
        }

        /// <summary>เปิดไฟล์ฐานข้อมูล; ไฟล์ที่ยังไม่มีถูกสร้างพร้อมตารางทั้งหมดและข้อมูลเริ่มต้น</summary>
        public static DbConnection Open(string path)
        {
            // Existence is tested before opening, so the schema script runs only for a file that
            // did not exist beforehand.
            bool isNew = !File.Exists(path);
            DbConnection c = Sql.Open(path);
            if (isNew)
                using (DbCommand cmd = new Command { Connection = c, CommandText = Schema }) cmd.ExecuteNonQuery();
            return c;
        }

        public static DbConnection GetConnection()
        {
            string path = CurrentDB.FilePath;
            // Reopens when there is no connection yet or when Use has changed the resolved path.
            // Close drops the old connection and its transaction first.
            if (conn == null || path != connPath)
            {
                Close();
                conn = Open(path);
                connPath = path;
            }
            // A connection closed elsewhere is reopened rather than replaced.
            if (conn.State == ConnectionState.Closed) conn.Open();
            return conn;
        }

        /// <summary>ปิดการเชื่อมต่อ (เช่น ก่อนคัดลอกไฟล์ หรือเปลี่ยนฐานข้อมูล) ครั้งถัดไปเปิดใหม่</summary>
        public static void Close()
        {
            // The transaction is forgotten without Commit, and disposing the connection ends it.
            trans = null;
            if (conn != null) conn.Dispose();
            conn = null;
        }

        public static DbCommand GetCommand(Config.eDBType DBType = Config.eDBType.Unknow)
        {
            // Carries the shared transaction, or null when none is open.
            return new Command { Connection = GetConnection(), Transaction = trans };
        }

        public static void AddParameter(IDbCommand cmd, string Name, object Value)
        {
            IDbDataParameter p = cmd.CreateParameter();
            p.ParameterName = Name;
            // ADO.NET needs DBNull.Value, not null, to send SQL NULL.
            p.Value = Value ?? DBNull.Value;
            cmd.Parameters.Add(p);
        }

        /// <summary>ขอ Transaction ขณะที่มีอยู่แล้วได้ Transaction เดิม</summary>
        public static DbTransaction BeginTransaction(Config.eDBType DBType = Config.eDBType.Unknow)
        {
            // Nested calls get the same transaction. The first Commit or Rollback ends it for
            // every caller.
            if (trans == null) trans = GetConnection().BeginTransaction();
            return trans;
        }
        public static DbTransaction GetActiveTransaction(Config.eDBType DBType = Config.eDBType.Unknow) { return trans; }
        public static void CommitTransaction(Config.eDBType DBType = Config.eDBType.Unknow)
        {
            // The field is cleared before Commit, so a failing commit still leaves no stale
            // transaction behind.
            DbTransaction t = trans;
            trans = null;
            if (t != null) t.Commit();
        }
        public static void RollbackTransaction(Config.eDBType DBType = Config.eDBType.Unknow)
        {
            DbTransaction t = trans;
            trans = null;
            if (t != null) t.Rollback();
        }

        private static void Prepare(IDbCommand cmd)
        {
            // Commands built without a connection get the shared one. Their Transaction is not set
            // here.
            if (cmd.Connection == null) cmd.Connection = GetConnection();
            if (cmd.Connection.State == ConnectionState.Closed) cmd.Connection.Open();
        }

        /// <summary>ผลลัพธ์ของคำสั่งเป็นตาราง</summary>
        public static DataTable Execute(IDbCommand cmd, IDbTransaction Trans = null)
        {
            Prepare(cmd);
            using (IDataReader r = cmd.ExecuteReader()) return Sql.Fill(r);
        }

        /// <summary>ชุดคำสั่ง a;b;... ได้ตารางละคำสั่ง (Table, Table1, ...)</summary>
        public static DataSet Load(IDbCommand cmd, IDbTransaction Trans = null)
        {
            Prepare(cmd);
            using (IDataReader r = cmd.ExecuteReader()) return Sql.FillSet(r);
        }
    }
}
