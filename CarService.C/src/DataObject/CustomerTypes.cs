using System.Data;
using Drarivan.C.Global;
using Drarivan.C.DataObject;

namespace CarService.C.DataObject
{
    /// <summary>
    /// Record for one customer type. Customers.CustomerTypeID refers to CustomerTypeID here; the row
    /// named S_SYSTEM_CODE belongs to the system and is hidden in lists.
    /// </summary>
    public class CustomerTypes : Base
    {
        public CustomerTypes()
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            drSearch = GetSchema(this.GetType().Name);
        }

        internal int CustomerTypeID
        {
            get { return (int)this.GetValue("CustomerTypeID"); }
            set { _dr["CustomerTypeID"] = value; }
        }
        internal string CustomerTypeName
        {
            get { return (string)this.GetValue("CustomerTypeName"); }
            set { _dr["CustomerTypeName"] = value; }
        }
        /// <summary>
        /// Credit term in days.
        /// </summary>
        internal int Credit
        {
            get { return (int)this.GetValue("Credit"); }
            set { _dr["Credit"] = value; }
        }
        /// <summary>
        /// Discount in percent for the whole bill.
        /// </summary>
        internal int Discount
        {
            get { return (int)this.GetValue("Discount"); }
            set { _dr["Discount"] = value; }
        }
        internal string Remark
        {
            get { return (string)this.GetValue("Remark"); }
            set { _dr["Remark"] = value; }
        }
        /// <summary>
        /// The type sells at the prices of its DiscountPromotion rows.
        /// </summary>
        internal bool UsedDiscountPromotion
        {
            get { return (bool)this.GetValue("UsedDiscountPromotion"); }
            set { _dr["UsedDiscountPromotion"] = value; }
        }
    }
}
