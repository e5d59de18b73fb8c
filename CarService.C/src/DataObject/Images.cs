/*
 * Exposes one image record, including its raw bytes, as typed properties. The constructor fetches
 * the schema named after the class, "Images", into drSearch. Getters cast base.GetValue results
 * and setters write into _dr, with one property stored under a key that differs from its own name.
 */
using System.Data;
using System.Data.OleDb;
using System.Web;
using Drarivan.C.Global;

namespace CarService.C.DataObject
{
    public class Images : Drarivan.C.DataObject.Base
    {
        public Images() 
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            string tableName = this.GetType().Name;
            this.drSearch = base.GetSchema(tableName);
        }

        public int ImageID
        {
            get
            {
                return (int)base.GetValue("ImageID");
            }
            set
            {
                this._dr["ImageID"] = value;
            }
        }

        /// <summary>
        /// DataID has no field of its own: both accessors use the "ProductID" key, so a record
        /// looked up by ProductID is what DataID reads and writes.
        /// </summary>
        public int DataID
        {
            get
            {
                return (int)base.GetValue("ProductID");
            }
            set
            {
                this._dr["ProductID"] = value;
            }
        }

        public string TypeName
        {
            get
            {
                return (string)base.GetValue("TypeName");
            }
            set
            {
                this._dr["TypeName"] = value;
            }
        }

        public byte[] Image
        {
            get
            {
                // A reference cast, not an unboxing one. A null stored value comes back as null,
                // while any non-array type throws InvalidCastException.
                return (byte[])base.GetValue("Image");
            }
            set
            {
                this._dr["Image"] = value;
            }
        }
    }
}
