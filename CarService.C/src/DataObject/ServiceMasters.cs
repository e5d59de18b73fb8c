/*
 * Header of a service job: car, odometer reading, mechanic, the people who brought, assessed,
 * audited and received the car, receive date, customer name and linked customer invoice. All
 * getters read the _dr indexer directly rather than through GetValue, and all setters write to the
 * same indexer. ServiceMasterID is the only getter that replaces DBNull, storing 0 before it
 * returns.
 */
using Drarivan.C.Global;
using Drarivan.C.DataObject;

namespace CarService.C.DataObject
{
    internal class ServiceMasters : Base
    {
        public ServiceMasters(string ClassName)
            : base()
        {
            if (ClassName == null)
            {
                ClassName = this.GetType().Name;
            }
            drSearch = GetSchema(ClassName);
        }

        public ServiceMasters()
            : base()
        {
            drSearch = GetSchema(this.GetType().Name);
        }

        /// <summary>
        /// When the id column holds DBNull, as it can in a row not yet saved, 0 is written into the
        /// row and returned instead of the cast throwing. The row keeps that 0 afterwards.
        /// </summary>
        internal int ServiceMasterID
        {
            get
            {
                if (_dr["ServiceMasterID"] == System.DBNull.Value) _dr["ServiceMasterID"] = 0;
                return (int)_dr["ServiceMasterID"];
            }
            set { _dr["ServiceMasterID"] = value; }
        }
        internal int CarID
        {
            get { return (int)_dr["CarID"]; }
            set { _dr["CarID"] = value; }
        }
        /// <summary>
        /// Kilometers is text, so no numeric check happens on assignment.
        /// </summary>
        internal string Kilometers
        {
            get { return (string)_dr["Kilometers"]; }
            set { _dr["Kilometers"] = value; }
        }
        internal int MechanicID
        {
            get { return (int)_dr["MechanicID"]; }
            set { _dr["MechanicID"] = value; }
        }
        internal string Bringer
        {
            get { return (string)_dr["Bringer"]; }
            set { _dr["Bringer"] = value; }
        }
        internal string Assessor
        {
            get { return (string)_dr["Assessor"]; }
            set { _dr["Assessor"] = value; }
        }
        internal string Auditor
        {
            get { return (string)_dr["Auditor"]; }
            set { _dr["Auditor"] = value; }
        }
        internal string Recipient
        {
            get { return (string)_dr["Recipient"]; }
            set { _dr["Recipient"] = value; }
        }
        internal System.DateTime ReceiveDate
        {
            get { return (System.DateTime)_dr["ReceiveDate"]; }
            set { _dr["ReceiveDate"] = value; }
        }
        internal string CustomerName
        {
            get { return (string)_dr["CustomerName"]; }
            set { _dr["CustomerName"] = value; }
        }
        /// <summary>
        /// CustomerInvoiceMasterID is cast without the DBNull check that ServiceMasterID has.
        /// </summary>
        internal int CustomerInvoiceMasterID
        {
            get
            {
                return (int)_dr["CustomerInvoiceMasterID"];
            }
            set { _dr["CustomerInvoiceMasterID"] = value; }
        }
    }
}
