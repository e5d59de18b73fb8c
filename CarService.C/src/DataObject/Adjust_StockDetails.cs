/*
 * Maps one stock-adjustment line onto named, typed properties over the row object inherited from
 * Base. Each constructor stores in drSearch the schema that GetSchema returns for a class name.
 * Every property reads through GetValue and writes straight into _dr, using a column key equal to
 * the property name. Reads use direct casts, so the stored value must already be of the cast type.
 */
using Drarivan.C.DataObject;

namespace CarService.C.DataObject
{
    internal class Adjust_StockDetails : Base
    {
        /// <summary>
        /// A null ClassName falls back to the runtime type name, so new Adjust_StockDetails(null)
        /// loads the same schema as the parameterless constructor. Any other string selects that
        /// name's schema while the object keeps this class's properties.
        /// </summary>
        public Adjust_StockDetails(string ClassName)
            : base()
        {
            if (ClassName == null)
            {
                ClassName = this.GetType().Name;
            }
            drSearch = GetSchema(ClassName);
        }

        public Adjust_StockDetails()
            : base()
        {
            drSearch = GetSchema(this.GetType().Name);
        }

        internal int BillDetailID
        {
            get { return (int)this.GetValue("BillDetailID"); }
            set { _dr["BillDetailID"] = value; }
        }
        internal int BillID
        {
            get { return (int)this.GetValue("BillID"); }
            set { _dr["BillID"] = value; }
        }
        internal int ProductID
        {
            get { return (int)this.GetValue("ProductID"); }
            set { _dr["ProductID"] = value; }
        }
        internal string ProductCode
        {
            get { return (string)this.GetValue("ProductCode"); }
            set { _dr["ProductCode"] = value; }
        }
        internal string ProductName
        {
            get { return (string)this.GetValue("ProductName"); }
            set { _dr["ProductName"] = value; }
        }
        internal decimal UnitPrice
        {
            get { return (decimal)this.GetValue("UnitPrice"); }
            set { _dr["UnitPrice"] = value; }
        }
        /// <summary>
        /// Quantity is read as double here; a boxed value of another numeric type fails the cast
        /// rather than being converted.
        /// </summary>
        internal double Quantity
        {
            get { return (double)this.GetValue("Quantity"); }
            set { _dr["Quantity"] = value; }
        }
        internal string UnitName
        {
            get { return (string)this.GetValue("UnitName"); }
            set { _dr["UnitName"] = value; }
        }
        internal string ProductType
        {
            get { return (string)this.GetValue("ProductType"); }
            set { _dr["ProductType"] = value; }
        }
        internal int AdjustType
        {
            get { return (int)this.GetValue("AdjustType"); }
            set { _dr["AdjustType"] = value; }
        }
    }
}
