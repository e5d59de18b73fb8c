using System;
using Drarivan.C.Global;
using Drarivan.C.DataObject;

namespace CarService.C.DataObject
{
    /// <summary>
    /// The database's version row: UpdateDate is the date of the last schema update applied.
    /// </summary>
    public class Versions : Base
    {
        public Versions(Drarivan.C.Global.Config.eDBType DBType)
            : base(DBType)
        {
            drSearch = GetSchema(this.GetType().Name);
        }

        internal string Version
        {
            get { return (string)this.GetValue("Version"); }
            set { _dr["Version"] = value; }
        }
        internal DateTime UpdateDate
        {
            get { return (DateTime)this.GetValue("UpdateDate"); }
            set { _dr["UpdateDate"] = value; }
        }
    }
}
