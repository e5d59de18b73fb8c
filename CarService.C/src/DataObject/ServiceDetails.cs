/*
 * One line of a service job: service code and name, quantity, price, discount and the owning
 * service master. SDID, ServiceID, ServiceCode and ServiceName read through GetValue, while
 * Quantity, Price, Discount, DiscountPrice and ServiceMasterID read the _dr indexer directly.
 * Every setter writes to _dr.
 */
using System;
using System.Data;
using Drarivan.C.Global;
using Drarivan.C.DataObject;

namespace CarService.C.DataObject
{
    internal class ServiceDetails : Base
    {
        /// <summary>
        /// A null ClassName picks the runtime type name for the schema, the same as the
        /// parameterless constructor.
        /// </summary>
        public ServiceDetails(string ClassName)
            : base()
        {
            if (ClassName == null)
            {
                ClassName = this.GetType().Name;
            }
            drSearch = GetSchema(ClassName);
        }

        public ServiceDetails()
            : base()
        {
            drSearch = GetSchema(this.GetType().Name);
        }

        internal int SDID
        {
            get { return (int)this.GetValue("SDID"); }
            set { _dr["SDID"] = value; }
        }
        internal int ServiceID
        {
            get { return (int)this.GetValue("ServiceID"); }
            set { _dr["ServiceID"] = value; }
        }
        internal string ServiceCode
        {
            get { return (string)this.GetValue("ServiceCode"); }
            set { _dr["ServiceCode"] = value; }
        }
        internal string ServiceName
        {
            get { return (string)this.GetValue("ServiceName"); }
            set { _dr["ServiceName"] = value; }
        }
        /// <summary>
        /// Quantity is float here and unboxed directly, whereas Adjust_StockDetails reads its
        /// Quantity as double.
        /// </summary>
        internal float Quantity
        {
            get { return (float)_dr["Quantity"]; }
            set { _dr["Quantity"] = value; }
        }
        internal decimal Price
        {
            get { return (decimal)_dr["Price"]; }
            set { _dr["Price"] = value; }
        }
        internal string Discount
        {
            get { return (string)_dr["Discount"]; }
            set { _dr["Discount"] = value; }
        }
        /// <summary>
        /// The getter writes to the row when it finds DBNull, so reading this property can change
        /// the stored value before the cast runs.
        /// </summary>
        internal decimal DiscountPrice
        {
            get
            {
                if (_dr["DiscountPrice"] == System.DBNull.Value) _dr["DiscountPrice"] = false;
                return (decimal)_dr["DiscountPrice"];
            }
            set { _dr["DiscountPrice"] = value; }
        }
        internal int ServiceMasterID
        {
            get
            {
                return (int)_dr["ServiceMasterID"];
            }
            set { _dr["ServiceMasterID"] = value; }
        }
    }
}
