/*
 * Wraps a CarService.C.DataObject.CustomerInvoiceDetails line item and forwards each property to
 * it, converting prices between decimal and double and reading a database-null detail ID as 0. The
 * class has no access modifier, so it is internal and not exposed to COM.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace CarService.o
{
    class CustomerInvoiceDetails
    {
        private CarService.C.DataObject.CustomerInvoiceDetails o;
        public CustomerInvoiceDetails()
        {
            o = new CarService.C.DataObject.CustomerInvoiceDetails();
        }
        public int BillDetailID
        {
            // A DBNull in BillDetailID reads as 0, and any other value is converted to int. For
            // example, DBNull gives 0 and 17 gives 17. No other property here checks for DBNull.
            get { return Conversions.ToInteger(Interaction.IIf(Information.IsDBNull(o.BillDetailID), 0, o.BillDetailID)); }
            set { o.BillDetailID = value; }
        }
        public int BillID
        {
            get { return o.BillID; }
            set { o.BillID = value; }
        }
        public int ProductID
        {
            get { return o.ProductID; }
            set { o.ProductID = value; }
        }
        public string ProductCode
        {
            get { return o.ProductCode; }
            set { o.ProductCode = value; }
        }
        public string ProductName
        {
            get { return o.ProductName; }
            set { o.ProductName = value; }
        }
        public float Quantity
        {
            get { return o.Quantity; }
            set { o.Quantity = value; }
        }
        public string UnitName
        {
            get { return o.UnitName; }
            set { o.UnitName = value; }
        }
        public double Price
        {
            // Price is decimal in the backing object. Convert.ToDecimal on write throws
            // OverflowException for NaN, infinity or values beyond the decimal range.
            get { return Convert.ToDouble(o.Price); }
            set { o.Price = Convert.ToDecimal(value); }
        }
        public string Discount
        {
            get { return o.Discount; }
            set { o.Discount = value; }
        }
        public double DiscountPrice
        {
            get { return Convert.ToDouble(o.DiscountPrice); }
            set { o.DiscountPrice = Convert.ToDecimal(value); }
        }
    }
}
