/*
 * Subclasses the library System_Document and, after the base constructor runs, replaces drSearch
 * with the schema named after this runtime type.
 */
using Drarivan.C.DataObject;

namespace CarService.C.DataObject
{
    public class System_Document : Drarivan.C.DataObject.System_Document
    {
        public System_Document() : base()
        {
            this.drSearch = GetSchema(this.GetType().Name);
        }        
    }
}
