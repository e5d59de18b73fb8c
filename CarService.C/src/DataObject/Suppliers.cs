/*
 * Maps one supplier record, contact, address and branch fields included, onto typed properties. A
 * constructor loads a schema into drSearch before use. Getters cast base.GetValue results, so each
 * stored value must match its property type. Setters assign into _dr under the same key.
 */
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Web;
using Drarivan.C.Global;

namespace CarService.C.DataObject
{
    class Suppliers : Drarivan.C.DataObject.Base
    {
        /// <summary>
        /// With no arguments C# binds to the parameterless overload, so this one runs only for an
        /// explicit argument. Null then falls back to "Suppliers", and any other string is passed
        /// to GetSchema unchanged.
        /// </summary>
        public Suppliers(string ClassName = null)
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            if (ClassName == null)
            {
                ClassName = this.GetType().Name;
            }
            this.drSearch = base.GetSchema(ClassName);
        }

        /// <summary>
        /// Same result as passing null to the overload above.
        /// </summary>
        public Suppliers()
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            string tableName = this.GetType().Name;
            this.drSearch = base.GetSchema(tableName);
        }

        internal int SupplierID
        {
            get
            {
                // An unboxing cast: only a boxed int succeeds, and DBNull.Value throws
                // InvalidCastException.
                return (int)base.GetValue("SupplierID");
            }
            set
            {
                this._dr["SupplierID"] = value;
            }
        }

        internal string CompanyName
        {
            get
            {
                // Reference casts to string let null through but throw on DBNull.Value or a
                // non-string value; all the text properties below behave alike.
                return (string)base.GetValue("CompanyName");
            }
            set
            {
                this._dr["CompanyName"] = value;
            }
        }

        internal string ContactName
        {
            get
            {
                return (string)base.GetValue("ContactName");
            }
            set
            {
                this._dr["ContactName"] = value;
            }
        }

        internal string Address
        {
            get
            {
                return (string)base.GetValue("Address");
            }
            set
            {
                this._dr["Address"] = value;
            }
        }

        internal string District
        {
            get
            {
                return (string)base.GetValue("District");
            }
            set
            {
                this._dr["District"] = value;
            }
        }

        internal string Province
        {
            get
            {
                return (string)base.GetValue("Province");
            }
            set
            {
                this._dr["Province"] = value;
            }
        }

        internal string PostCode
        {
            get
            {
                return (string)base.GetValue("PostCode");
            }
            set
            {
                this._dr["PostCode"] = value;
            }
        }

        internal string PhoneNo
        {
            get
            {
                return (string)base.GetValue("PhoneNo");
            }
            set
            {
                this._dr["PhoneNo"] = value;
            }
        }

        internal string CardID
        {
            get
            {
                return (string)base.GetValue("CardID");
            }
            set
            {
                this._dr["CardID"] = value;
            }
        }

        internal string BranchName
        {
            get
            {
                return (string)base.GetValue("BranchName");
            }
            set
            {
                this._dr["BranchName"] = value;
            }
        }

        internal string BranchNo
        {
            get
            {
                // BranchNo is text, so leading zeros are preserved.
                return (string)base.GetValue("BranchNo");
            }
            set
            {
                this._dr["BranchNo"] = value;
            }
        }
    }
}
