/*
 * Maps one transfer table entry, an id and a table name, onto typed properties. The schema named
 * after the class is loaded for whichever database type the caller picks.
 */
using System.Data;
using System.Data.OleDb;
using System.Web;
using Drarivan.C.DataObject;
using Drarivan.C.Global;

namespace CarService.C.DataObject
{
    class TransferDB_Table : Drarivan.C.DataObject.Base
    {
        /// <summary>
        /// Defaults to the SQL database type, but a caller may pass OleDb; the schema name stays
        /// "TransferDB_Table" either way.
        /// </summary>
        public TransferDB_Table(Drarivan.C.Global.Config.eDBType e = Drarivan.C.Global.Config.eDBType.SQL)
            : base(e)
        {
            string tableName = this.GetType().Name;
            this.drSearch = base.GetSchema(tableName);
        }

        internal int TableID
        {
            get
            {
                // Requires a boxed int; DBNull.Value throws InvalidCastException.
                return (int)base.GetValue("TableID");
            }
            set
            {
                this._dr["TableID"] = value;
            }
        }

        internal string TableName
        {
            get
            {
                return (string)base.GetValue("TableName");
            }
            set
            {
                this._dr["TableName"] = value;
            }
        }
    }
}
