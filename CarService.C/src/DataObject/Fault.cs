/*
 * Exposes one fault record as typed properties over the base data object. A constructor must load
 * a schema into drSearch before any property is used. Reads go through base.GetValue with a cast
 * to the property type. Writes go directly into _dr under the same key, so each setter touches
 * only its own field.
 */
using Drarivan.C.Global;
using System.Data;
using System.Data.OleDb;
using System.Web;

namespace CarService.C.DataObject
{
    class Fault : Drarivan.C.DataObject.Base
    {
        /// <summary>
        /// Lets the caller pick the schema name. Null falls back to the runtime class name,
        /// "Fault". Any other string, an empty one included, is passed to GetSchema unchanged.
        /// </summary>
        public Fault(string ClassName)
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            if (ClassName == null)
            {
                ClassName = this.GetType().Name;
            }
            this.drSearch = base.GetSchema(ClassName);
        }

        public Fault() 
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            this.drSearch = base.GetSchema(this.GetType().Name);
        }
                
        internal int FaultID
        {
            get
            {
                // An unboxing cast needs a boxed int exactly: a long, a string or DBNull.Value
                // throws InvalidCastException.
                return (int)base.GetValue("FaultID");
            }
            set
            {
                this._dr["FaultID"] = value;
            }
        }

        internal string FaultCode
        {
            get
            {
                return (string)base.GetValue("FaultCode");
            }
            set
            {
                this._dr["FaultCode"] = value;
            }
        }

        internal string FaultName
        {
            get
            {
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

        internal bool IsRoutine
        {
            get
            {
                // Same rule for bool: only a boxed bool unboxes, so a stored 0 or 1 integer would
                // throw rather than convert.
                return (bool)base.GetValue("IsRoutine");
            }
            set
            {
                this._dr["IsRoutine"] = value;
            }
        }
    }
}
