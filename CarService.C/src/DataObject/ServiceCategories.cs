/*
 * Maps one service category record onto typed properties. The constructor fetches the schema named
 * after the class, "ServiceCategories", into drSearch. Getters cast base.GetValue results, and
 * setters store into _dr by the same key.
 */
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Web;
using Drarivan.C.Global;

namespace CarService.C.DataObject
{
    class ServiceCategories : Drarivan.C.DataObject.Base
    {
        public ServiceCategories()
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            string tableName = this.GetType().Name;
            this.drSearch = base.GetSchema(tableName);
        }

        internal int ServiceCategoryID
        {
            get
            {
                // Unboxing requires a stored int exactly; DBNull.Value or a long throws
                // InvalidCastException.
                return (int)base.GetValue("ServiceCategoryID");
            }
            set
            {
                this._dr["ServiceCategoryID"] = value;
            }
        }

        internal string ServiceCategoryName
        {
            get
            {
                // A null string passes through the cast, but a non-string value throws.
                return (string)base.GetValue("ServiceCategoryName");
            }
            set
            {
                this._dr["ServiceCategoryName"] = value;
            }
        }

        internal string ServiceCategoryRemark
        {
            get
            {
                return (string)base.GetValue("ServiceCategoryRemark");
            }
            set
            {
                this._dr["ServiceCategoryRemark"] = value;
            }
        }
    }
}
