/*
 * Maps one transfer title record, with parent title and related table ids, onto typed properties.
 * It uses the OleDb database type, unlike TransferDB_Details and the default of TransferDB_Table.
 * The schema named after the class is loaded into drSearch, and accessors read through
 * base.GetValue and write into _dr.
 */
using System.Data;
using System.Data.OleDb;
using System.Web;
using Drarivan.C.Global;

namespace CarService.C.DataObject
{
    class TransferDB_Title : Drarivan.C.DataObject.Base
    {
        /// <summary>
        /// OleDb is fixed here, and no overload chooses another database type.
        /// </summary>
        public TransferDB_Title()
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            string tableName = this.GetType().Name;
            this.drSearch = base.GetSchema(tableName);
        }

        internal int TitleID
        {
            get
            { 
                return (int)base.GetValue("TitleID");
            }
            set
            {
                this._dr["TitleID"] = value;
            }
        }

        /// <summary>
        /// The property is named UnitName but both accessors use the "TitleName" key, so it reads
        /// and writes the title's name.
        /// </summary>
        internal string UnitName
        {
            get
            {
                return (string)base.GetValue("TitleName");
            }
            set
            {
                this._dr["TitleName"] = value;
            }
        }

        internal string Description
        {
            get
            { 
                return (string)base.GetValue("Description");
            }
            set
            {
                this._dr["Description"] = value;
            }
        }

        internal int ParentTitleID
        {
            get
            {
                // An unboxing cast: ParentTitleID and RelatedTableID must be stored as boxed ints,
                // and DBNull.Value throws.
                return (int)base.GetValue("ParentTitleID");
            }
            set
            {
                this._dr["ParentTitleID"] = value;
            }
        }

        internal int RelatedTableID
        {
            get
            {
                return (int)base.GetValue("RelatedTableID");
            }
            set
            {
                this._dr["RelatedTableID"] = value;
            }
        }
    }
}
