// Stands in for the data readers of the Access and SQL Server providers: reads SQLite results and
// hands SQLite's 64-bit integers (keys, COUNT, literals) out as the 32-bit integers those engines give.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace Stubs.Database
{
    public class Reader : DbDataReader
    {
        readonly DbDataReader r;
        public Reader(DbDataReader r) { this.r = r; }
        static object Int(object o) { return o is long ? (object)Convert.ToInt32(o) : o; }

        public override Type GetFieldType(int i) { Type t = r.GetFieldType(i); return t == typeof(long) ? typeof(int) : t; }
        public override object GetValue(int i) { return Int(r.GetValue(i)); }
        public override int GetValues(object[] values)
        {
            int n = r.GetValues(values);
            for (int i = 0; i < n; i++) values[i] = Int(values[i]);
            return n;
        }
        public override DataTable GetSchemaTable()
        {
            DataTable t = r.GetSchemaTable();
            if (t != null && t.Columns.Contains("DataType"))
                foreach (DataRow row in t.Rows) if ((Type)row["DataType"] == typeof(long)) row["DataType"] = typeof(int);
            return t;
        }
        public override object this[int i] { get { return GetValue(i); } }
        public override object this[string name] { get { return GetValue(r.GetOrdinal(name)); } }
        public override int GetInt32(int i) { return Convert.ToInt32(r.GetValue(i)); }
        public override int Depth { get { return r.Depth; } }
        public override int FieldCount { get { return r.FieldCount; } }
        public override bool HasRows { get { return r.HasRows; } }
        public override bool IsClosed { get { return r.IsClosed; } }
        public override int RecordsAffected { get { return r.RecordsAffected; } }
        public override void Close() { r.Close(); }
        public override bool NextResult() { return r.NextResult(); }
        public override bool Read() { return r.Read(); }
        public override bool GetBoolean(int i) { return r.GetBoolean(i); }
        public override byte GetByte(int i) { return r.GetByte(i); }
        public override long GetBytes(int i, long o, byte[] b, int bo, int n) { return r.GetBytes(i, o, b, bo, n); }
        public override char GetChar(int i) { return r.GetChar(i); }
        public override long GetChars(int i, long o, char[] b, int bo, int n) { return r.GetChars(i, o, b, bo, n); }
        public override string GetDataTypeName(int i) { return r.GetDataTypeName(i); }
        public override DateTime GetDateTime(int i) { return r.GetDateTime(i); }
        public override decimal GetDecimal(int i) { return r.GetDecimal(i); }
        public override double GetDouble(int i) { return r.GetDouble(i); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override float GetFloat(int i) { return r.GetFloat(i); }
        public override Guid GetGuid(int i) { return r.GetGuid(i); }
        public override short GetInt16(int i) { return r.GetInt16(i); }
        public override long GetInt64(int i) { return r.GetInt64(i); }
        public override string GetName(int i) { return r.GetName(i); }
        public override int GetOrdinal(string name) { return r.GetOrdinal(name); }
        public override string GetString(int i) { return r.GetString(i); }
        public override bool IsDBNull(int i) { return r.IsDBNull(i); }
    }
}
