// Stands in for System.Data.OleDb's OleDbCommand, OleDbParameter and OleDbType, which Mono leaves
// unimplemented (their constructors and finalizers throw). The CarService library fills these with a command's
// text and parameters; its mdMain copies them into a command of the program's data layer, which runs it
// on the database stand-in.
using System.Collections.Generic;

namespace Stubs.OleDb
{
    public enum OleDbType { Integer, Single, VarWChar }

    /// <summary>The engine takes the value as it is, so the OLE DB type and size are not kept.</summary>
    public class OleDbParameter
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }
        public OleDbParameter() { }
        public OleDbParameter(string name, OleDbType type, int size = 0) { ParameterName = name; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public new OleDbParameter Add(OleDbParameter p) { base.Add(p); return p; }
    }

    public class OleDbCommand
    {
        public string CommandText { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();
        public OleDbCommand(string cmdText = null) { CommandText = cmdText; }
    }
}
