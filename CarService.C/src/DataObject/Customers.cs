/*
 * Public customer record with identity, address, contact numbers, card and branch details,
 * customer type and birth date. Unlike most sibling data objects, all members are public, so
 * callers outside the assembly can read and set them. The constructor loads the schema named after
 * the runtime type. Each property reads through GetValue and writes directly to _dr, using its own
 * name as the column key.
 */
using System;
using Drarivan.C.Global;
using Drarivan.C.DataObject;

namespace CarService.C.DataObject
{
    public class Customers : Base
    {
        public Customers()
            : base()
        {
            // GetType returns the runtime type, so a class derived from Customers would load a
            // schema under its own name.
            var ClassName = this.GetType().Name;
            drSearch = GetSchema(ClassName);
        }

        public int CustomerID
        {
            get { return (int)this.GetValue("CustomerID"); }
            set { _dr["CustomerID"] = value; }
        }
        public string CustomerCode
        {
            get { return (string)this.GetValue("CustomerCode"); }
            set { _dr["CustomerCode"] = value; }
        }
        public string CustomerName
        {
            get { return (string)this.GetValue("CustomerName"); }
            set { _dr["CustomerName"] = value; }
        }
        public string Address
        {
            get { return (string)this.GetValue("Address"); }
            set { _dr["Address"] = value; }
        }
        public string District
        {
            get { return (string)this.GetValue("District"); }
            set { _dr["District"] = value; }
        }
        public string Province
        {
            get { return (string)this.GetValue("Province"); }
            set { _dr["Province"] = value; }
        }
        /// <summary>
        /// PostCode is a string, so leading zeros in a stored code are kept.
        /// </summary>
        public string PostCode
        {
            get { return (string)this.GetValue("PostCode"); }
            set { _dr["PostCode"] = value; }
        }
        public string PhoneNo
        {
            get { return (string)this.GetValue("PhoneNo"); }
            set { _dr["PhoneNo"] = value; }
        }
        public string FaxNo
        {
            get { return (string)this.GetValue("FaxNo"); }
            set { _dr["FaxNo"] = value; }
        }
        public string MobileNo
        {
            get { return (string)this.GetValue("MobileNo"); }
            set { _dr["MobileNo"] = value; }
        }
        public string CardID
        {
            get { return (string)this.GetValue("CardID"); }
            set { _dr["CardID"] = value; }
        }
        public string BranchNo
        {
            get { return (string)this.GetValue("BranchNo"); }
            set { _dr["BranchNo"] = value; }
        }
        public string BranchName
        {
            get { return (string)this.GetValue("BranchName"); }
            set { _dr["BranchName"] = value; }
        }
        public int CustomerTypeID
        {
            get { return (int)this.GetValue("CustomerTypeID"); }
            set { _dr["CustomerTypeID"] = value; }
        }
        /// <summary>
        /// DateOfBirth is cast straight to DateTime. UseDOB is a separate flag stored beside it,
        /// and nothing here ties reading the date to that flag.
        /// </summary>
        public DateTime DateOfBirth
        {
            get { return (DateTime)this.GetValue("DateOfBirth"); }
            set { _dr["DateOfBirth"] = value; }
        }
        public bool UseDOB
        {
            get { return (bool)this.GetValue("UseDOB"); }
            set { _dr["UseDOB"] = value; }
        }
    }
}
