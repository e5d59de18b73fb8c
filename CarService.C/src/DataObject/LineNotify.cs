/*
 * Maps one notification record onto typed properties over the base data object. Either constructor
 * loads a schema into drSearch. The string overload can load one under a name other than the class
 * name. Getters cast values from base.GetValue, and setters assign into _dr under the matching
 * key.
 */
using Drarivan.C.Global;
using System.Data;
using System.Windows.Forms;
using System.Web;

namespace CarService.C.DataObject
{
    class LineNotify : Drarivan.C.DataObject.Base
    {
        /// <summary>
        /// Null means "use the class name", so new LineNotify(null) and new LineNotify() request
        /// the same schema. Any other string, empty included, goes to GetSchema as given.
        /// </summary>
        public LineNotify(string ClassName)
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            if (ClassName == null)
            {
                ClassName = this.GetType().Name;
            }
            this.drSearch = base.GetSchema(ClassName);
        }

        public LineNotify()
            : base(Drarivan.C.Global.Config.eDBType.OleDb)
        {
            // This path is identical to passing null to the overload above.
            this.drSearch = base.GetSchema(this.GetType().Name);
        }
        
        internal int NotifyID
        {
            get
            {
                return (int)base.GetValue("NotifyID");
            }
            set
            {
                this._dr["NotifyID"] = value;
            }
        }

        internal string NotifyName
        {
            get
            {
                return (string)base.GetValue("NotifyName");
            }
            set
            {
                this._dr["NotifyName"] = value;
            }
        }

        internal string NotifyEngName
        {
            get
            {
                return (string)base.GetValue("NotifyEngName");
            }
            set
            {
                this._dr["NotifyEngName"] = value;
            }
        }

        internal int ParentID
        {
            get
            {
                // The unboxing cast succeeds only for a boxed int, so a missing value stored as
                // DBNull.Value throws InvalidCastException instead of yielding 0.
                return (int)base.GetValue("ParentID");
            }
            set
            {
                this._dr["ParentID"] = value;
            }
        }

        internal bool IsUse
        {
            get
            {
                // Only a boxed bool unboxes here; a numeric 0 or 1 would throw.
                return (bool)base.GetValue("IsUse");
            }
            set
            {
                this._dr["IsUse"] = value;
            }
        }
    }
}
