/*
 * Links a receipt id and receipt code to a bill id, with typed properties over the inherited row
 * and a schema loaded by class name into drSearch.
 */
using System.Data;
using Drarivan.C.Global;
using Drarivan.C.DataObject;

namespace CarService.C.DataObject
{
    public class Receipts : Base
    {
        public Receipts()
            : base()
        {
            drSearch = GetSchema(this.GetType().Name);
        }

        /// <summary>
        /// A given transaction goes to both the base and GetSchema. new Receipts() with no
        /// arguments still binds to the parameterless constructor, which C# prefers over filling an
        /// optional parameter.
        /// </summary>
        public Receipts(System.Data.IDbTransaction Trans = null)
            : base(Trans)
        {
            drSearch = GetSchema(this.GetType().Name, Trans);
        }

        internal int ReceiptID
        {
            get { return (int)this.GetValue("ReceiptID"); }
            set { _dr["ReceiptID"] = value; }
        }
        internal int BillID
        {
            get { return (int)this.GetValue("BillID"); }
            set { _dr["BillID"] = value; }
        }
        internal string ReceiptCode
        {
            get { return (string)this.GetValue("ReceiptCode"); }
            set { _dr["ReceiptCode"] = value; }
        }
    }
}
