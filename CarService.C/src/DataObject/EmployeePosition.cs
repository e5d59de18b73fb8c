/*
 * Two-column lookup for employee positions, holding an id and a name, read through GetValue and
 * written to _dr under matching column names. The constructor loads the schema named after the
 * runtime type.
 */
using System.Data;
using Drarivan.C.Global;
using Drarivan.C.DataObject;

namespace CarService.C.DataObject
{
    internal class EmployeePosition : Base
    {
        public EmployeePosition()
            : base()
		{
            var ClassName = this.GetType().Name;
			drSearch = GetSchema(ClassName);
		}

        internal int PositionID
        {
            get { return (int)this.GetValue("PositionID"); }
            set { _dr["PositionID"] = value; }
        }
        internal string PositionName
        {
            get { return (string)this.GetValue("PositionName"); }
            set { _dr["PositionName"] = value; }
        }
    }
}
