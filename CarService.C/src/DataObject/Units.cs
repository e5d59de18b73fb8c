/*
 * Maps one unit record, an id and a name, onto typed properties. The schema named after the class,
 * "Units", is loaded into drSearch. Getters read through base.GetValue, and setters write into _dr
 * by key.
 */
using System.Data;
using System.Data.OleDb;
using System.Web;
using Drarivan.C.Global;

namespace CarService.C.DataObject
{
    class Units : Drarivan.C.DataObject.Base
    {
        public Units()
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            string tableName = this.GetType().Name;
            this.drSearch = base.GetSchema(tableName);
        }

        internal int UnitID
        {
            get
            {
                // Only a boxed int unboxes; any other stored type throws InvalidCastException.
                return (int)base.GetValue("UnitID");
            }
            set
            {
                this._dr["UnitID"] = value;
            }
        }

        internal string UnitName
        {
            get
            {
                return (string)base.GetValue("UnitName");
            }
            set
            {
                this._dr["UnitName"] = value;
            }
        }
    }
}
