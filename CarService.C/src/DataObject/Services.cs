/*
 * Exposes one service record, with code, name, price, discount text and category, as typed
 * properties. The constructor loads the schema named "Services" into drSearch. Most getters unbox
 * base.GetValue results. The price and category id are converted, so they tolerate other numeric
 * storage types. Setters write into _dr by key.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Web;
using Drarivan.C.Global;


namespace CarService.C.DataObject
{
    class Services : Drarivan.C.DataObject.Base
    {
        public Services()
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            string tableName = this.GetType().Name;
            this.drSearch = base.GetSchema(tableName);
        }

        internal int ServiceID
        {
            get
            {
                // A strict unbox: only a boxed int passes, unlike ServiceCategoryID below, which
                // converts.
                return (int)base.GetValue("ServiceID");
            }
            set
            {
                this._dr["ServiceID"] = value;
            }
        }

        internal string ServiceCode
        {
            get
            {
                return (string)base.GetValue("ServiceCode");
            }
            set
            {
                this._dr["ServiceCode"] = value;
            }
        }

        internal string ServiceName
        {
            get
            {
                return (string)base.GetValue("ServiceName");
            }
            set
            {
                this._dr["ServiceName"] = value;
            }
        }

        internal decimal ServicePrice
        {
            get
            { 
                // Converted rather than unboxed: a price stored as double 350.5 becomes 350.5m,
                // and a null reference gives 0m.
                return Convert.ToDecimal(base.GetValue("ServicePrice"));
            }
            set
            {
                this._dr["ServicePrice"] = value;
            }
        }

        internal string ServiceRemark
        {
            get
            {
                return (string)base.GetValue("ServiceRemark");
            }
            set
            {
                this._dr["ServiceRemark"] = value;
            }
        }

        internal string ServiceDiscount
        {
            get
            {
                return (string)base.GetValue("ServiceDiscount");
            }
            set
            {
                this._dr["ServiceDiscount"] = value;
            }
        }

        internal int ServiceCategoryID
        {
            get
            {
                // Convert.ToInt32 accepts a long or double, for example 4.5 becomes 4 by
                // round-half-to-even. A null reference gives 0, but DBNull.Value throws.
                return Convert.ToInt32(base.GetValue("ServiceCategoryID"));
            }
            set
            {
                this._dr["ServiceCategoryID"] = value;
            }
        }
    }
}
