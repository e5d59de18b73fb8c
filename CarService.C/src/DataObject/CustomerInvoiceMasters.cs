/*
 * Header of a customer invoice, carrying bill code and dates, customer, price totals, VAT
 * settings, discount, status, and links to a quotation and a receipt code. Constructors fill
 * drSearch from GetSchema, and properties map one-to-one to columns of the same name, reading via
 * GetValue and writing to _dr. Vat is the one getter that converts rather than casts, so it
 * accepts any convertible type stored in the column.
 */
using System;
using System.Data;
using Drarivan.C.Global;
using Drarivan.C.DataObject;

namespace CarService.C.DataObject
{
    public class CustomerInvoiceMasters : Base
    {
        /// <summary>
        /// A null ClassName means the schema of the runtime type, so a subclass passing null gets
        /// the schema for its own name, not for CustomerInvoiceMasters.
        /// </summary>
        public CustomerInvoiceMasters(string ClassName)
            : base()
        {
            if (ClassName == null)
            {
                ClassName = this.GetType().Name;
            }
            drSearch = GetSchema(ClassName);
        }

        public CustomerInvoiceMasters()
            : base()
        {
            drSearch = GetSchema(this.GetType().Name);
        }

        internal int BillID
        {
            get { return (int)this.GetValue("BillID"); }
            set { _dr["BillID"] = value; }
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
        internal DateTime BillDate
        {
            get { return (System.DateTime)this.GetValue("BillDate"); }
            set { _dr["BillDate"] = value; }
        }
        internal DateTime BillDueDate
        {
            get { return (System.DateTime)this.GetValue("BillDueDate"); }
            set { _dr["BillDueDate"] = value; }
        }
        internal int CustomerID
        {
            get { return (int)this.GetValue("CustomerID"); }
            set { _dr["CustomerID"] = value; }
        }
        internal int CustomerTypeID
        {
            get { return (int)this.GetValue("CustomerTypeID"); }
            set { _dr["CustomerTypeID"] = value; }
        }
        internal decimal NetPrice
        {
            get
            {
                return (decimal)this.GetValue("NetPrice");
            }
            set { _dr["NetPrice"] = value; }
        }
        /// <summary>
        /// Convert.ToSingle turns an int, decimal or numeric string such as "7" into 7f, where a
        /// plain (float) cast would throw for anything not already a Single. A null reference
        /// yields 0, while DBNull still throws.
        /// </summary>
        internal float Vat
        {
            get { return Convert.ToSingle(this.GetValue("Vat")); }
            set { _dr["Vat"] = value; }
        }
        internal bool IsIncludeVat
        {
            get { return (bool)this.GetValue("IsIncludeVat"); }
            set { _dr["IsIncludeVat"] = value; }
        }
        internal decimal DiscountPrice
        {
            get
            {
                return (decimal)this.GetValue("DiscountPrice");
            }
            set { _dr["DiscountPrice"] = value; }
        }
        internal string DiscountSign
        {
            get { return (string)this.GetValue("DiscountSign"); }
            set { _dr["DiscountSign"] = value; }
        }
        /// <summary>
        /// TotalPrice, NetPrice and DiscountPrice are stored separately, and no property here
        /// computes one from the others, so callers must keep them consistent.
        /// </summary>
        internal decimal TotalPrice
        {
            get
            {
                return (decimal)this.GetValue("TotalPrice");
            }
            set { _dr["TotalPrice"] = value; }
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
        internal int BillStatusID
        {
            get { return (int)this.GetValue("BillStatusID"); }
            set { _dr["BillStatusID"] = value; }
        }
        /// <summary>
        /// QuotationID and BillCodeReceipt refer to other records only by value; nothing here loads
        /// them.
        /// </summary>
        internal int QuotationID
        {
            get { return (int)this.GetValue("QuotationID"); }
            set { _dr["QuotationID"] = value; }
        }
        internal string BillCodeReceipt
        {
            get { return (string)this.GetValue("BillCodeReceipt"); }
            set { _dr["BillCodeReceipt"] = value; }
        }
    }
}
