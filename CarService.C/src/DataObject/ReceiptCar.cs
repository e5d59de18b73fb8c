/*
 * Maps one car-receipt bill onto typed properties: bill code and date, the car, repair and receipt
 * dates, odometer readings and the mechanic. A constructor loads a schema into drSearch first, for
 * the class name or a caller-given one. Getters unbox what base.GetValue returns. Setters assign
 * into _dr under the same key.
 */
using Drarivan.C.Global;
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;

namespace CarService.C.DataObject
{
    class ReceiptCar : Drarivan.C.DataObject.Base
    {
        /// <summary>
        /// Null falls back to the runtime class name, "ReceiptCar"; a non-null string, even empty,
        /// is passed to GetSchema unchanged.
        /// </summary>
        public ReceiptCar(string ClassName)
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            if (ClassName == null)
            {
                ClassName = this.GetType().Name;
            }
            this.drSearch = base.GetSchema(ClassName);
        }

        public ReceiptCar()
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            this.drSearch = base.GetSchema(this.GetType().Name);
        }

        internal int BillID
        {
            get
            {
                // An unboxing cast, so the stored value must be exactly a boxed int; DBNull.Value
                // throws InvalidCastException.
                return (int)base.GetValue("BillID");
            }
            set
            {
                this._dr["BillID"] = value;
            }
        }

        internal string BillCode
        {
            get
            {
                return (string)base.GetValue("BillCode");
            }
            set
            {
                this._dr["BillCode"] = value;
            }
        }

        internal DateTime BillDate
        {
            get
            {
                // Needs a boxed DateTime; a missing date stored as DBNull.Value throws rather than
                // returning DateTime.MinValue. DateRepair and DateReceipt follow the same rule.
                return (DateTime)base.GetValue("BillDate");
            }
            set
            {
                this._dr["BillDate"] = value;
            }
        }

        internal int CarID
        {
            get
            {
                return (int)base.GetValue("CarID");
            }
            set
            {
                this._dr["CarID"] = value;
            }
        }

        internal DateTime DateRepair
        {
            get
            {
                return (DateTime)base.GetValue("DateRepair");
            }
            set
            {
                this._dr["DateRepair"] = value;
            }
        }

        internal DateTime DateReceipt
        {
            get
            {
                return (DateTime)base.GetValue("DateReceipt");
            }
            set
            {
                this._dr["DateReceipt"] = value;
            }
        }

        internal string KiloRepair
        {
            get
            {
                // Odometer readings are held as strings, so no numeric check or ordering between
                // KiloRepair and KiloReceipt is done here.
                return (string)base.GetValue("KiloRepair");
            }
            set
            {
                this._dr["KiloRepair"] = value;
            }
        }

        internal string KiloReceipt
        {
            get
            {
                return (string)base.GetValue("KiloReceipt");
            }
            set
            {
                this._dr["KiloReceipt"] = value;
            }
        }

        internal int MechanicID
        {
            get
            {
                // Same strict int unbox as BillID.
                return (int)base.GetValue("MechanicID");
            }
            set
            {
                this._dr["MechanicID"] = value;
            }
        }

        internal string Remark
        {
            get
            {
                return (string)base.GetValue("Remark");
            }
            set
            {
                this._dr["Remark"] = value;
            }
        }
    }
}
