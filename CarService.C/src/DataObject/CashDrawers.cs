/*
 * Row wrapper for a cash-drawer entry: date, status, amount, staff, linked bill and document type,
 * point-of-sale name and comment. The class is public, but its constructor and properties are
 * internal, so only code in the same assembly can create or read it. GetValue serves reads, _dr
 * takes writes, and drSearch holds the schema for the class name.
 */
using System;
using System.Data;
using System.Data.Common;
using Drarivan.C.DataObject;
using Drarivan.C.Global;

namespace CarService.C.DataObject
{
    public class CashDrawers : Base
    {
        internal CashDrawers()
            : base()
        {
            drSearch = GetSchema(this.GetType().Name);
        }
        internal int ID
        {
            get { return (int)this.GetValue("ID"); }
            set { _dr["ID"] = value; }
        }
        internal DateTime CashDate
        {
            get { return (System.DateTime)this.GetValue("CashDate"); }
            set { _dr["CashDate"] = value; }
        }
        internal string Status
        {
            get { return (string)this.GetValue("Status"); }
            set { _dr["Status"] = value; }
        }
        internal decimal Cost
        {
            get { return (decimal)this.GetValue("Cost"); }
            set { _dr["Cost"] = value; }
        }
        internal string Staff
        {
            get { return (string)this.GetValue("Staff"); }
            set { _dr["Staff"] = value; }
        }
        /// <summary>
        /// Int32 and int are the same type, so BillID reads and writes like the other integer
        /// fields.
        /// </summary>
        internal Int32 BillID
        {
            get { return (int)this.GetValue("BillID"); }
            set { _dr["BillID"] = value; }
        }
        internal decimal GrandTotal
        {
            get { return (decimal)this.GetValue("GrandTotal"); }
            set { _dr["GrandTotal"] = value; }
        }
        internal int RefDocTypeID
        {
            get { return (int)this.GetValue("RefDocTypeID"); }
            set { _dr["RefDocTypeID"] = value; }
        }
        /// <summary>
        /// GetValue is called here without the this. prefix used elsewhere; the call is the same.
        /// </summary>
        internal string PosName
        {
            get { return (string)GetValue("PosName"); }
            set { _dr["PosName"] = value; }
        }
        internal string Comment
        {
            get { return (string)GetValue("Comment"); }
            set { _dr["Comment"] = value; }
        }
    }
}
