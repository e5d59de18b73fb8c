// Stands in for the cash drawer device (a drawer on a USB port or a serial COM port that springs open when
// the till sends it the kick code). There is no drawer here: each open is recorded as one line in
// cashdrawer.log in the user's temp folder ("time<TAB>open<TAB>port").
using System;
using System.IO;

namespace Stubs.CashDrawer
{
    public static class Drawer
    {
        public static string LogFile { get { return Path.Combine(Path.GetTempPath(), "cashdrawer.log"); } }

        /// <summary>Opens the drawer on the given port ("USB", "COM1", ...).</summary>
        public static void Open(string port)
        {
            File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\topen\t" + port + Environment.NewLine);
        }
    }
}
