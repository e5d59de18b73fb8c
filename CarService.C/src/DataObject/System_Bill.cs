/*
 * Bill printing options keyed by SystemID, stored as flags named OrderByProduct, IsShowProductCode
 * and IsEnglishPrint. Each flag reads through GetValue with a bool cast and writes straight to
 * _dr. The constructor loads the schema named after the runtime type.
 */
using System.Data;
using Drarivan.C.Global;
using Drarivan.C.DataObject;

namespace CarService.C.DataObject
{
    public class System_Bill : Base
    {
        public System_Bill()
            : base()
		{
            var ClassName = this.GetType().Name;
			drSearch = GetSchema(ClassName);
		}

        public int SystemID
		{
            get { return (int)this.GetValue("SystemID"); }
            set { _dr["SystemID"] = value; }
		}

        public bool OrderByProduct
        {
            get { return (bool)this.GetValue("OrderByProduct"); }
            set { _dr["OrderByProduct"] = value; }
        }

        public bool IsShowProductCode
        {
            get { return (bool)this.GetValue("IsShowProductCode"); }
            set { _dr["IsShowProductCode"] = value; }
        }

        /// <summary>
        /// IsEnglishPrint is internal while the other members are public, so only this assembly can
        /// reach it.
        /// </summary>
        internal bool IsEnglishPrint
        {
            get { return (bool)this.GetValue("IsEnglishPrint"); }
            set { _dr["IsEnglishPrint"] = value; }
        }
	}
}
