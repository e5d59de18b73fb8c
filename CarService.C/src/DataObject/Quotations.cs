/*
 * Exposes one quotation header as typed properties: dates, customer and car ids, price totals, VAT
 * settings and the names on the document. A constructor must load a schema into drSearch before
 * use, either for the class name or for a name the caller supplies. Most getters unbox
 * base.GetValue results, so stored values must match the property type exactly. Vat converts
 * instead. Setters write into _dr by key, and none of them derives one total from another.
 */
using System;
using System.Web;
using Drarivan.C.Global;

namespace CarService.C.DataObject
{
    public class Quotations : Drarivan.C.DataObject.Base
    {
        /// <summary>
        /// Passing null uses the runtime class name, "Quotations"; any other string, empty
        /// included, goes to GetSchema unchanged.
        /// </summary>
        public Quotations(string ClassName)
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            if (ClassName == null)
            {
                ClassName = this.GetType().Name;
            }
            this.drSearch = base.GetSchema(ClassName);
        }

        public Quotations()
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            this.drSearch = base.GetSchema(this.GetType().Name);
        }

        internal int QuotationID
        {
            get
            {
                // Needs a boxed int; DBNull.Value or any other numeric type throws
                // InvalidCastException.
                return (int)base.GetValue("QuotationID");
            }
            set
            {
                this._dr["QuotationID"] = value;
            }
        }

        internal int SystemID
        {
            get
            {
                return (int)base.GetValue("SystemID");
            }
            set
            {
                this._dr["SystemID"] = value;
            }
        }

        internal string QuotationCode
        {
            get
            {
                return (string)base.GetValue("QuotationCode");
            }
            set
            {
                this._dr["QuotationCode"] = value;
            }
        }

        internal DateTime QuotationDate
        {
            get
            {
                // Unboxes a DateTime, so a date stored as a string or DBNull.Value throws;
                // ReceiveDate behaves the same.
                return (DateTime)base.GetValue("QuotationDate");
            }
            set
            {
                this._dr["QuotationDate"] = value;
            }
        }

        internal DateTime ReceiveDate
        {
            get
            {
                return (DateTime)base.GetValue("ReceiveDate");
            }
            set
            {
                this._dr["ReceiveDate"] = value;
            }
        }

        internal int CarID
        {
            get
            {
                return (int)base.GetValue("CarID");
            }
            set
            {
                this._dr["CarID"] = value;
            }
        }

        internal int CustomerID
        {
            get
            {
                return (int)base.GetValue("CustomerID");
            }
            set
            {
                this._dr["CustomerID"] = value;
            }
        }

        internal decimal NetPrice
        {
            get
            {
                // NetPrice, DiscountPrice and TotalPrice are separate decimal fields. Each setter
                // writes only its own key, so callers must keep them consistent, and each getter
                // requires a boxed decimal.
                return (decimal)base.GetValue("NetPrice");
            }
            set
            {
                this._dr["NetPrice"] = value;
            }
        }

        internal string Bringer
        {
            get
            {
                return (string)base.GetValue("Bringer");
            }
            set
            {
                this._dr["Bringer"] = value;
            }
        }

        internal string DiscountSign
        {
            get
            {
                // DiscountSign is free text kept apart from DiscountPrice; nothing here interprets
                // it.
                return (string)base.GetValue("DiscountSign");
            }
            set
            {
                this._dr["DiscountSign"] = value;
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

        internal decimal TotalPrice
        {
            get
            {
                return (decimal)base.GetValue("TotalPrice");
            }
            set
            {
                this._dr["TotalPrice"] = value;
            }
        }

        internal float Vat
        {
            get
            {
                // Unlike the other getters this converts rather than unboxes. A stored decimal 7
                // gives 7f, a double 7.5 gives 7.5f, a string "7" is parsed with the current
                // culture, and a null reference gives 0f. The setter still stores the float as is.
                return Convert.ToSingle(base.GetValue("Vat"));
            }
            set
            {
                this._dr["Vat"] = value;
            }
        }

        internal bool IsIncludeVat
        {
            get
            {
                // Requires a stored bool; a 0/1 integer throws InvalidCastException.
                return (bool)base.GetValue("IsIncludeVat");
            }
            set
            {
                this._dr["IsIncludeVat"] = value;
            }
        }

        internal string Assessor
        {
            get
            {
                return (string)base.GetValue("Assessor");
            }
            set
            {
                this._dr["Assessor"] = value;
            }
        }

        internal string Auditor
        {
            get
            {
                return (string)base.GetValue("Auditor");
            }
            set
            {
                this._dr["Auditor"] = value;
            }
        }

        internal string Recipient
        {
            get
            {
                return (string)base.GetValue("Recipient");
            }
            set
            {
                this._dr["Recipient"] = value;
            }
        }

        internal string Note
        {
            get
            {
                return (string)base.GetValue("Note");
            }
            set
            {
                this._dr["Note"] = value;
            }
        }
    }
}
