/*
 * Maps one payment line onto typed properties. Several getters use Convert instead of casts, so
 * numeric reads tolerate other stored numeric types while text reads still require real strings. A
 * constructor fills drSearch from GetSchema before use. Setters write into _dr by key.
 */
using System;
using Drarivan.C.Global;

namespace CarService.C.DataObject
{
    public class PaymentDetail : Drarivan.C.DataObject.Base
    {
        /// <summary>
        /// A call with no arguments binds to the parameterless constructor below, because C#
        /// prefers the overload that needs no defaults. This one runs only when an argument is
        /// passed: null falls back to the class name and any other string goes to GetSchema
        /// unchanged.
        /// </summary>
        public PaymentDetail(string ClassName = "")
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            if (ClassName == null)
            {
                ClassName = this.GetType().Name;
            }
            this.drSearch = base.GetSchema(ClassName);
        }

        public PaymentDetail()
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            string tableName = this.GetType().Name;
            this.drSearch = base.GetSchema(tableName);
        }

        public int BillID
        {
            get
            {
                // Convert.ToInt32 accepts any IConvertible: a stored 12L gives 12 and a double 2.5
                // gives 2 by round-half-to-even. A null reference gives 0, while DBNull.Value
                // throws.
                return Convert.ToInt32(base.GetValue("BillID"));
            }
            set
            {
                this._dr["BillID"] = value;
            }
        }

        public string BillType
        {
            get
            {
                return (string)base.GetValue("BillType");
            }
            set
            {
                this._dr["BillType"] = value;
            }
        }

        public string PaymentType
        {
            get
            {
                return (string)base.GetValue("PaymentType");
            }
            set
            {
                this._dr["PaymentType"] = value;
            }
        }

        public decimal Amount
        {
            get
            {
                // Accepts a stored double or int as well as a decimal. For example, 150.25 as
                // double becomes 150.25m; a null reference yields 0m.
                return Convert.ToDecimal(base.GetValue("Amount"));
            }
            set
            {
                this._dr["Amount"] = value;
            }
        }

        public string CardID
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

        public int ChargePercent
        {
            get
            {
                // Converted, not unboxed, so a percentage stored as a short or a double works. For
                // example, 3.5 rounds to 4 by round-half-to-even.
                return Convert.ToInt32(base.GetValue("ChargePercent"));
            }
            set
            {
                this._dr["ChargePercent"] = value;
            }
        }

        public string BankName
        {
            get
            {
                return (string)base.GetValue("BankName");
            }
            set
            {
                this._dr["BankName"] = value;
            }
        }
    }
}
