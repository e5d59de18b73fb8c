/*
 * Maps one floors record onto typed properties. The schema is fetched for a table named after the
 * runtime class, "Floors". Getters read through base.GetValue, and setters write into _dr by the
 * same key.
 */
using System.Data;
using System.Data.OleDb;
using System.Web;
using Drarivan.C.Global;

namespace CarService.C.DataObject
{
    class Floors : Drarivan.C.DataObject.Base
    {
        public Floors()
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            string tableName = this.GetType().Name;
            this.drSearch = base.GetSchema(tableName);
        }

        internal int FloorsID
        {
            get
            {
                // An unboxing cast, so the stored value must be a boxed int; any other type,
                // DBNull included, throws InvalidCastException.
                return (int)base.GetValue("FloorsID");
            }
            set
            {
                this._dr["FloorsID"] = value;
            }
        }

        internal string FloorsName
        {
            get
            {
                return (string)base.GetValue("FloorsName");
            }
            set
            {
                this._dr["FloorsName"] = value;
            }
        }

    }
}
