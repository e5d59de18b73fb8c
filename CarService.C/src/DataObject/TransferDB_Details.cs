/*
 * Maps a transfer detail record linking a title id to a table id. Unlike most data objects here,
 * it uses the SQL database type. The schema is named after the class and loaded into drSearch.
 */
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Web;
using Drarivan.C.Global;

namespace CarService.C.DataObject
{
    class TransferDB_Details : Drarivan.C.DataObject.Base
    {
        public TransferDB_Details()
            : base(Drarivan.C.Global.Config.eDBType.SQL)
        {
            // The schema lookup uses the runtime class name, "TransferDB_Details".
            string tableName = this.GetType().Name;
            this.drSearch = base.GetSchema(tableName);
        }

        internal int TitleID
        {
            get
            { 
                // Both ids unbox, so each stored value must be exactly a boxed int.
                return (int)base.GetValue("TitleID");
            }
            set
            {
                this._dr["TitleID"] = value;
            }
        }

        internal int TableID
        {
            get
            {
                return (int)base.GetValue("TableID");
            }
            set
            {
                this._dr["TableID"] = value;
            }
        }

    }
}
