/*
 * Header record of a stock adjustment, exposing bill number, code, date, checker, status and
 * remark as typed properties over the inherited row. Getters go through GetValue and setters
 * assign _dr directly, with the property name as the column key. The schema placed in drSearch
 * comes from GetSchema called with a class name.
 */
using System;
using Drarivan.C.Global;
using Drarivan.C.DataObject;

namespace CarService.C.DataObject
{
    internal class Adjust_Stocks : Base
    {
        /// <summary>
        /// Passing null is the same as calling the parameterless constructor. A non-null name loads
        /// that name's schema instead.
        /// </summary>
        public Adjust_Stocks(string ClassName)
            : base()
        {
            if (ClassName == null)
            {
                ClassName = this.GetType().Name;
            }
            drSearch = GetSchema(ClassName);
        }

        public Adjust_Stocks()
            : base()
        {
            drSearch = GetSchema(this.GetType().Name);
        }

        internal int BillID
        {
            get { return (int)this.GetValue("BillID"); }
            set { _dr["BillID"] = value; }
        }
        internal string BillCode
        {
            get { return (string)this.GetValue("BillCode"); }
            set { _dr["BillCode"] = value; }
        }
        internal DateTime BillDate
        {
            get
            {
                return (System.DateTime)this.GetValue("BillDate");
            }
            set { _dr["BillDate"] = value; }
        }
        internal int EmployeeCheckerID
        {
            get { return (int)this.GetValue("EmployeeCheckerID"); }
            set { _dr["EmployeeCheckerID"] = value; }
        }
        internal int BillStatusID
        {
            get { return (int)this.GetValue("BillStatusID"); }
            set { _dr["BillStatusID"] = value; }
        }
        internal string Remark
        {
            get { return (string)this.GetValue("Remark"); }
            set { _dr["Remark"] = value; }
        }
    }
}
