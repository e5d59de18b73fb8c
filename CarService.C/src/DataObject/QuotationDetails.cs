/*
 * Maps one line of a quotation onto typed properties: the product or service, quantity, price and
 * discount. A constructor must fill drSearch from GetSchema first, optionally under a
 * caller-chosen name. Getters unbox base.GetValue results to the exact property type. Setters
 * store into _dr by key.
 */
using Drarivan.C.Global;
using System.Data;
using System.Data.OleDb;
using System.Web;

namespace CarService.C.DataObject
{
    public class QuotationDetails : Drarivan.C.DataObject.Base
    {
        /// <summary>
        /// Null selects the runtime class name, "QuotationDetails"; any other string, empty
        /// included, is sent to GetSchema as given.
        /// </summary>
        public QuotationDetails(string ClassName)
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            if (ClassName == null)
            {
                ClassName = this.GetType().Name;
            }
            this.drSearch = base.GetSchema(ClassName);
        }

        public QuotationDetails()
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            this.drSearch = base.GetSchema(this.GetType().Name);
        }

        internal int QuotationDetailID
        {
            get
            {
                // The unbox works only for a boxed int; DBNull.Value or a long throws
                // InvalidCastException.
                return (int)base.GetValue("QuotationDetailID");
            }
            set
            {
                this._dr["QuotationDetailID"] = value;
            }
        }

        internal int QuotationID
        {
            get
            {
                return (int)base.GetValue("QuotationID");
            }
            set
            {
                this._dr["QuotationID"] = value;
            }
        }

        internal int ProductServiceID
        {
            get
            {
                return (int)base.GetValue("ProductServiceID");
            }
            set
            {
                this._dr["ProductServiceID"] = value;
            }
        }

        internal string ProductServiceCode
        {
            get
            {
                return (string)base.GetValue("ProductServiceCode");
            }
            set
            {
                this._dr["ProductServiceCode"] = value;
            }
        }

        internal string ProductServiceName
        {
            get
            {
                return (string)base.GetValue("ProductServiceName");
            }
            set
            {
                this._dr["ProductServiceName"] = value;
            }
        }

        internal float Quantity
        {
            get
            {
                // Unboxing to float needs a stored System.Single: a quantity held as a double,
                // such as 2.5, throws InvalidCastException instead of converting.
                return (float)base.GetValue("Quantity");
            }
            set
            {
                this._dr["Quantity"] = value;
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

        internal decimal Price
        {
            get
            {
                // Decimal unboxing is exact-type too, so a price stored as a double throws.
                return (decimal)base.GetValue("Price");
            }
            set
            {
                this._dr["Price"] = value;
            }
        }

        internal string Discount
        {
            get
            {
                // Discount is text while DiscountPrice below is a decimal. Each setter writes only
                // its own key, so changing Price or Discount never recomputes DiscountPrice.
                return (string)base.GetValue("Discount");
            }
            set
            {
                this._dr["Discount"] = value;
            }
        }

        internal decimal DiscountPrice
        {
            get
            {
                return (decimal)base.GetValue("DiscountPrice");
            }
            set
            {
                this._dr["DiscountPrice"] = value;
            }
        }

        internal bool ProductServiceStatus
        {
            get
            {
                // Only a boxed bool unboxes; an integer flag would throw.
                return (bool)base.GetValue("ProductServiceStatus");
            }
            set
            {
                this._dr["ProductServiceStatus"] = value;
            }
        }
    }
}
