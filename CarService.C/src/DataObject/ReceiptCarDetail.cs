/*
 * Maps one detail line of a car-receipt bill onto typed properties: the fault, its bill, a routine
 * flag, a fault name and a remark. A constructor loads a schema into drSearch before use. Getters
 * unbox values from base.GetValue, and setters write into _dr by key.
 */
using Drarivan.C.Global;
using System.Data;
using System.Data.OleDb;
using System.Web;

namespace CarService.C.DataObject
{
    class ReceiptCarDetail : Drarivan.C.DataObject.Base
    {
         /// <summary>
         /// Null selects the class name, "ReceiptCarDetail"; any other string is forwarded to
         /// GetSchema as is.
         /// </summary>
         public ReceiptCarDetail(string ClassName)
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            if (ClassName == null)
            {
                ClassName = this.GetType().Name;
            }
            this.drSearch = base.GetSchema(ClassName);
        }

        public ReceiptCarDetail()
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            this.drSearch = base.GetSchema(this.GetType().Name);
        }

        internal int ReceiptCarDetailID
        {
            get
            {
                return (int)base.GetValue("ReceiptCarDetailID");
            }
            set
            {
                this._dr["ReceiptCarDetailID"] = value;
            }
        }
        
        internal int FaultID
        {
            get
            {
                // Requires a boxed int; DBNull.Value throws InvalidCastException.
                return (int)base.GetValue("FaultID");
            }
            set
            {
                this._dr["FaultID"] = value;
            }
        }

        internal int BillID
        {
            get
            {
                return (int)base.GetValue("BillID");
            }
            set
            {
                this._dr["BillID"] = value;
            }
        }
        
        internal bool IsRoutine
        {
            get
            {
                // Only a boxed bool unboxes; an integer flag throws.
                return (bool)base.GetValue("IsRoutine");
            }
            set
            {
                this._dr["IsRoutine"] = value;
            }
        }

        internal string FaultName
        {
            get
            {
                // FaultName has its own field on the line; setting FaultID does not update it,
                // since each setter writes only its own key.
                return (string)base.GetValue("FaultName");
            }
            set
            {
                this._dr["FaultName"] = value;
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
