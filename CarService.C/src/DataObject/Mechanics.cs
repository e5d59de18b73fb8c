/*
 * Exposes one mechanic record, contact and address details included, as typed properties. The
 * constructor loads the schema named after the runtime class, "Mechanics", into drSearch before
 * any property is touched. Each getter casts what base.GetValue returns for one key. Each setter
 * assigns into _dr under that same key, and no property reads or writes another's field.
 */
using System.Data;
using System.Data.OleDb;
using System.Web;
using Drarivan.C.Global;

namespace CarService.C.DataObject
{
    class Mechanics : Drarivan.C.DataObject.Base
    {
        public Mechanics()
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            // The table name is taken from the runtime type, so a subclass would request its own
            // name's schema, not "Mechanics".
            string tableName = this.GetType().Name;
            this.drSearch = base.GetSchema(tableName);
        }

        internal int MechanicID
        {
            get
            {
                // An unboxing cast that needs exactly a boxed int; any other stored type,
                // DBNull.Value among them, throws InvalidCastException.
                return (int)base.GetValue("MechanicID");
            }
            set
            {
                this._dr["MechanicID"] = value;
            }
        }

        internal string MechanicName
        {
            get
            {
                return (string)base.GetValue("MechanicName");
            }
            set
            {
                this._dr["MechanicName"] = value;
            }
        }

        internal string Address
        {
            get
            {
                // A reference cast to string: a null value passes through as null, but
                // DBNull.Value or a non-string value throws InvalidCastException.
                return (string)base.GetValue("Address");
            }
            set
            {
                this._dr["Address"] = value;
            }
        }

        internal string District
        {
            get
            {
                return (string)base.GetValue("District");
            }
            set
            {
                this._dr["District"] = value;
            }
        }

        internal string Province
        {
            get
            {
                return (string)base.GetValue("Province");
            }
            set
            {
                this._dr["Province"] = value;
            }
        }

        internal string PostCode
        {
            get
            {
                return (string)base.GetValue("PostCode");
            }
            set
            {
                this._dr["PostCode"] = value;
            }
        }

        internal string PhoneNo
        {
            get
            {
                // PhoneNo, FaxNo and MobileNo are kept as strings, so leading zeros or separators
                // in a number survive unchanged.
                return (string)base.GetValue("PhoneNo");
            }
            set
            {
                this._dr["PhoneNo"] = value;
            }
        }

        internal string FaxNo
        {
            get
            {
                return (string)base.GetValue("FaxNo");
            }
            set
            {
                this._dr["FaxNo"] = value;
            }
        }

        internal string MobileNo
        {
            get
            {
                return (string)base.GetValue("MobileNo");
            }
            set
            {
                this._dr["MobileNo"] = value;
            }
        }

        internal string CardID
        {
            get
            {
                return (string)base.GetValue("CardID");
            }
            set
            {
                this._dr["CardID"] = value;
            }
        }

        internal int PositionID
        {
            get
            {
                // Like MechanicID, this unboxes, so the stored value must be a boxed int and not a
                // long, short or DBNull.
                return (int)base.GetValue("PositionID");
            }
            set
            {
                this._dr["PositionID"] = value;
            }
        }
    }
}
