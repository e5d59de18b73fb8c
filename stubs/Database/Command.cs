// Stands in for the OleDbCommand (Access/Jet) and SqlCommand (SQL Server) the program was written for:
// a command on a SQLite connection that rewrites the Access and T-SQL text into SQLite's dialect
// (see Sql.Translate) and binds the parameters the way the code adds them when it is executed.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Stubs.Database
{
    public class Command : DbCommand
    {
        readonly SqliteCommand inner = new SqliteCommand();
        DbConnection connection;
        DbTransaction transaction;

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get { return connection; } set { connection = value; } }
        protected override DbTransaction DbTransaction { get { return transaction; } set { transaction = value; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }
        public override void Cancel() { }
        public override void Prepare() { }

        /// <summary>
        /// The text is translated on every run, so callers may keep appending to CommandText.
        /// `?` markers are bound in the order the parameters were added; named markers bind by
        /// name, with or without the @ the caller gave.
        /// </summary>
        SqliteCommand Ready()
        {
            inner.Connection = (SqliteConnection)connection;
            inner.CommandText = Sql.Translate(CommandText ?? "", inner.Connection);
            int n = 0;
            foreach (SqliteParameter p in inner.Parameters)
            {
                if (inner.CommandText.Contains("@__p")) p.ParameterName = "@__p" + (++n);
                object v = p.Value;
                if (v is DateTime) { p.Value = ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); p.DbType = DbType.String; }
                else if (v is Enum) { p.Value = Convert.ToInt32(v); p.DbType = DbType.Int32; }
                else if (v == null) p.Value = DBNull.Value;
            }
            return inner;
        }
        public override int ExecuteNonQuery() { return Ready().ExecuteNonQuery(); }
        public override object ExecuteScalar()
        {
            object o = Ready().ExecuteScalar();
            return o is long ? (object)Convert.ToInt32(o) : o;
        }
        /// <summary>Every result set is read through Sql.Fill, so all readers see the engines' column types and names.</summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var tables = new List<DataTable>();
            using (DbDataReader r = Ready().ExecuteReader(behavior))
                do tables.Add(Sql.Fill(r)); while (r.NextResult());
            return new DataTableReader(tables.ToArray());
        }
    }
}
