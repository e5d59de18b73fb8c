/*
 * Defines the header and line objects for supplier invoices. SupplierInvoiceMasters holds bill
 * code, date, supplier, VAT settings and price totals. SupplierInvoiceDetails holds per-product
 * quantity, unit, price and discount, and both classes have an int BillID column. Both read
 * through GetValue and write to _dr under column names equal to the property names, with schemas
 * loaded into drSearch by class name.
 */
using System;
using Drarivan.C.Global;
using Drarivan.C.DataObject;

namespace CarService.C.DataObject
{
    internal class SupplierInvoiceMasters : Base
    {
        /// <summary>
        /// A null ClassName resolves to the runtime type name, which matches the parameterless
        /// constructor for this class itself.
        /// </summary>
        public SupplierInvoiceMasters(string ClassName)
            : base()
        {
            if (ClassName == null)
            {
                ClassName = this.GetType().Name;
            }
            drSearch = GetSchema(ClassName);
        }

        public SupplierInvoiceMasters()
            : base()
        {
            drSearch = GetSchema(this.GetType().Name);
        }

        internal int BillID
        {
            get { return (int)this.GetValue("BillID"); }
            set { _dr["BillID"] = value; }
        }
        internal int SupplierID
        {
            get { return (int)this.GetValue("SupplierID"); }
            set { _dr["SupplierID"] = value; }
        }
        /// <summary>
        /// Vat here is Int16, not float as in CustomerInvoiceMasters, so the stored value must be a
        /// 16-bit integer for the unboxing cast to succeed.
        /// </summary>
        internal Int16 Vat
        {
            get { return (Int16)this.GetValue("Vat"); }
            set { _dr["Vat"] = value; }
        }
        internal int SystemID
        {
            get { return (int)this.GetValue("SystemID"); }
            set { _dr["SystemID"] = value; }
        }
        internal string BillCode
        {
            get { return (string)this.GetValue("BillCode"); }
            set { _dr["BillCode"] = value; }
        }
        /// <summary>
        /// NetPrice, TotalPrice and DiscountPrice are stored independently, and nothing in this
        /// class derives one from another.
        /// </summary>
        internal decimal NetPrice
        {
            get
            {
                return (decimal)this.GetValue("NetPrice");
            }
            set { _dr["NetPrice"] = value; }
        }
        internal decimal TotalPrice
        {
            get { return (decimal)this.GetValue("TotalPrice"); }
            set { _dr["TotalPrice"] = value; }
        }
        internal decimal DiscountPrice
        {
            get
            {
                return (decimal)this.GetValue("DiscountPrice");
            }
            set { _dr["DiscountPrice"] = value; }
        }
        internal DateTime BillDate
        {
            get { return (System.DateTime)this.GetValue("BillDate"); }
            set { _dr["BillDate"] = value; }
        }
        internal bool IsIncludeVat
        {
            get { return (bool)this.GetValue("IsIncludeVat"); }
            set { _dr["IsIncludeVat"] = value; }
        }
        internal string TotalText
        {
            get { return (string)this.GetValue("TotalText"); }
            set { _dr["TotalText"] = value; }
        }
        internal string Note
        {
            get { return (string)this.GetValue("Note"); }
            set { _dr["Note"] = value; }
        }
        internal string DiscountSign
        {
            get { return (string)this.GetValue("DiscountSign"); }
            set { _dr["DiscountSign"] = value; }
        }
    }
    /// <summary>
    /// Line item of a supplier invoice. Its only constructor loads the schema for its own type
    /// name, and its BillID has the same name and type as the header's BillID.
    /// </summary>
    internal class SupplierInvoiceDetails : Base
    {
        public SupplierInvoiceDetails()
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
        /// <summary>
        /// Quantity is unboxed as float, so a stored double or decimal fails the cast.
        /// </summary>
        internal float Quantity
        {
            get { return (float)this.GetValue("Quantity"); }
            set { _dr["Quantity"] = value; }
        }
        internal string UnitName
        {
            get { return (string)this.GetValue("UnitName"); }
            set { _dr["UnitName"] = value; }
        }
        internal decimal Price
        {
            get { return (decimal)this.GetValue("Price"); }
            set { _dr["Price"] = value; }
        }
        /// <summary>
        /// Discount is a string, held apart from the decimal DiscountPrice, and this class does not
        /// convert between them.
        /// </summary>
        internal string Discount
        {
            get { return (string)this.GetValue("Discount"); }
            set { _dr["Discount"] = value; }
        }
        internal decimal DiscountPrice
        {
            get { return (decimal)this.GetValue("DiscountPrice"); }
            set { _dr["DiscountPrice"] = value; }
        }
    }
}
