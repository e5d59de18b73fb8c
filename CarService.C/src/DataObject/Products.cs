/*
 * Exposes one product record, with prices, unit and stock fields, as typed properties. The
 * constructor loads the schema named after the class, "Products", into drSearch. Getters cast
 * base.GetValue results by unboxing, so stored types must match the property types exactly.
 * Setters write each value into _dr under its own key.
 */
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Web;
using Drarivan.C.Global;

namespace CarService.C.DataObject
{
    class Products : Drarivan.C.DataObject.Base
    {
        public Products()
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            // The schema lookup uses the runtime class name, so this class and its table name must
            // stay in step.
            string tableName = this.GetType().Name;
            this.drSearch = base.GetSchema(tableName);
        }

        internal int ProductID
        {
            get
            {
                // The stored value must be a boxed int; a long or DBNull.Value throws
                // InvalidCastException.
                return (int)base.GetValue("ProductID");
            }
            set
            {
                this._dr["ProductID"] = value;
            }
        }

        internal string ProductCode
        {
            get
            {
                return (string)base.GetValue("ProductCode");
            }
            set
            {
                this._dr["ProductCode"] = value;
            }
        }

        internal string ProductName
        {
            get
            {
                return (string)base.GetValue("ProductName");
            }
            set
            {
                this._dr["ProductName"] = value;
            }
        }

        internal int CategoryID
        {
            get
            {
                return (int)base.GetValue("CategoryID");
            }
            set
            {
                this._dr["CategoryID"] = value;
            }
        }

        internal decimal UnitPrice
        {
            get
            {
                // Unboxing to decimal is strict: a price stored as a double such as 10.5 throws
                // even though a conversion would succeed. BuyPrice follows the same rule.
                return (decimal)base.GetValue("UnitPrice");
            }
            set
            {
                this._dr["UnitPrice"] = value;
            }
        }

        internal int UnitID
        {
            get
            {
                return (int)base.GetValue("UnitID");
            }
            set
            {
                this._dr["UnitID"] = value;
            }
        }

        internal int FloorsID 
        {
            get
            {
                return (int)base.GetValue("FloorsID");
            }
            set
            {
                this._dr["FloorsID"] = value;
            }
        }

        internal decimal BuyPrice
        {
            get
            {
                return (decimal)base.GetValue("BuyPrice");
            }
            set
            {
                this._dr["BuyPrice"] = value;
            }
        }

        internal string UnitDiscount
        {
            get
            {
                // The discount is kept as text, so any numeric meaning must be parsed by the
                // caller.
                return (string)base.GetValue("UnitDiscount");
            }
            set
            {
                this._dr["UnitDiscount"] = value;
            }
        }        

        internal string Picture
        {
            get
            {
                return (string)base.GetValue("Picture");
            }
            set
            {
                this._dr["Picture"] = value;
            }
        }      

        internal int MinLevel1
        {
            get
            {
                // Another strict int unbox; a missing value stored as DBNull.Value throws rather
                // than returning 0.
                return (int)base.GetValue("MinLevel1");
            }
            set
            {
                this._dr["MinLevel1"] = value;
            }
        }
    }
}
