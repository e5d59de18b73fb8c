using System.Data;
using Drarivan.C.Global;
using Drarivan.C.DataObject;

namespace CarService.C.DataObject
{
    /// <summary>
    /// Promotion price of a product for one customer type, from an order quantity upward.
    /// </summary>
    public class DiscountPromotion : Base
    {
        public DiscountPromotion()
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            // drSearch takes the columns of the DiscountPromotion table, named after this class.
            drSearch = GetSchema(this.GetType().Name);
        }

        internal int DiscountID
        {
            get { return (int)this.GetValue("DiscountID"); }
            set { _dr["DiscountID"] = value; }
        }
        internal int CustomerTypeID
        {
            get { return (int)this.GetValue("CustomerTypeID"); }
            set { _dr["CustomerTypeID"] = value; }
        }
        internal int ProductID
        {
            get { return (int)this.GetValue("ProductID"); }
            set { _dr["ProductID"] = value; }
        }
        /// <summary>
        /// This is the quantity the promotion price starts from.
        /// </summary>
        internal float OrderQuantity
        {
            get { return (float)this.GetValue("OrderQuantity"); }
            set { _dr["OrderQuantity"] = value; }
        }
        internal decimal OrderUnitPrice
        {
            get { return (decimal)this.GetValue("OrderUnitPrice"); }
            set { _dr["OrderUnitPrice"] = value; }
        }
    }
}
