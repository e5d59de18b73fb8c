/*
 * Maps one category record onto typed properties. The constructor fetches a schema named after the
 * runtime class into drSearch. Getters cast what base.GetValue returns for a field, and setters
 * store straight into _dr under the same key.
 */
using System.Data;
using System.Data.OleDb;
using System.Web;
using Drarivan.C.Global;

namespace CarService.C.DataObject
{
    class Categories : Drarivan.C.DataObject.Base
    {
        public Categories()
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            // GetType().Name yields the runtime class name, "Categories" here, so renaming the
            // class changes which schema is requested.
            string tableName = this.GetType().Name;
            this.drSearch = base.GetSchema(tableName);
        }

        internal int CategoryID
        {
            get
            {
                // This is an unboxing cast, so it succeeds only when the stored value is a boxed
                // int; any other type throws.
                return (int)base.GetValue("CategoryID");
            }
            set
            {
                this._dr["CategoryID"] = value;
            }
        }

        internal string CategoryName
        {
            get
            {
                return (string)base.GetValue("CategoryName");
            }
            set
            {
                this._dr["CategoryName"] = value;
            }
        }

    }
}
