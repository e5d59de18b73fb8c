/*
 * Holds one line of a customer invoice: product, quantity, unit, price and discount. Unlike most
 * sibling classes, every getter reads _dr by indexer and never goes through GetValue, so whatever
 * the row holds for a column is cast as is. One constructor accepts a transaction and passes it
 * both to the base and to GetSchema, so the schema lookup is given that transaction.
 */
using Drarivan.C.Global;
using Drarivan.C.DataObject;

namespace CarService.C.DataObject
{
    internal class CustomerInvoiceDetails : Base
    {
        public CustomerInvoiceDetails(string ClassName)
            : base()
        {
            if (ClassName == null)
            {
                ClassName = this.GetType().Name;
            }
            drSearch = GetSchema(ClassName);
        }

        public CustomerInvoiceDetails()
            : base()
        {
            drSearch = GetSchema(this.GetType().Name);
        }

        /// <summary>
        /// Because Trans is optional, new CustomerInvoiceDetails() still binds to the parameterless
        /// constructor, which C# prefers over one that needs a default argument. This one runs only
        /// when a transaction argument is passed explicitly.
        /// </summary>
        public CustomerInvoiceDetails(System.Data.IDbTransaction Trans = null)
            : base(Trans)
        {
            drSearch = GetSchema(this.GetType().Name, Trans);
        }

        internal int BillDetailID
        {
            get { return (int)_dr["BillDetailID"]; }
            set { _dr["BillDetailID"] = value; }
        }
        internal int BillID
        {
            get { return (int)_dr["BillID"]; }
            set { _dr["BillID"] = value; }
        }
        internal int ProductID
        {
            get { return (int)_dr["ProductID"]; }
            set { _dr["ProductID"] = value; }
        }
        internal string ProductCode
        {
            get { return (string)_dr["ProductCode"]; }
            set { _dr["ProductCode"] = value; }
        }
        internal string ProductName
        {
            get { return (string)_dr["ProductName"]; }
            set { _dr["ProductName"] = value; }
        }
        /// <summary>
        /// A (float) unboxing cast needs a stored Single; a boxed Double or Decimal would throw
        /// instead of converting.
        /// </summary>
        internal float Quantity
        {
            get { return (float)_dr["Quantity"]; }
            set { _dr["Quantity"] = value; }
        }
        internal string UnitName
        {
            get { return (string)_dr["UnitName"]; }
            set { _dr["UnitName"] = value; }
        }
        internal decimal Price
        {
            get { return (decimal)_dr["Price"]; }
            set { _dr["Price"] = value; }
        }
        /// <summary>
        /// Discount is kept as a string, separate from the decimal DiscountPrice, and this class
        /// only stores it.
        /// </summary>
        internal string Discount
        {
            get { return (string)_dr["Discount"]; }
            set { _dr["Discount"] = value; }
        }
        internal decimal DiscountPrice
        {
            get { return (decimal)_dr["DiscountPrice"]; }
            set { _dr["DiscountPrice"] = value; }
        }
    }
}
