/*
 * Reports which runtimes the program depends on and remembers when it first ran. InstalledDate
 * keeps a timestamp file per key under Config.DataFolder, the runtime properties build a fresh
 * Runtime flag on each read, and the Install_ methods only print that flag to the console through
 * Report. Utility.Install exposes the same checks to instance callers.
 */
using System;
using System.IO;

namespace Drarivan.C.Global
{
    /// <summary>
    /// ส่วนเสริมที่โปรแกรมต้องใช้ (runtime ของรายงาน, vcredist) และวันที่ติดตั้งโปรแกรม.
    /// เครื่องนี้ติดตั้ง runtime ของ Windows ไม่ได้: บอกเพียงว่ามีอยู่หรือไม่ ไม่ติดตั้งสิ่งใด
    /// </summary>
    public static partial class Install
    {
        /// <summary>
        /// วันที่ติดตั้งครั้งแรก เก็บในแฟ้มเล็ก ๆ ในโฟลเดอร์ข้อมูลของผู้ใช้ เขียนเมื่อเรียกครั้งแรก
        /// </summary>
        /// <param name="InstalledName">Key ในการเข้า Application</param>
        public static DateTime InstalledDate(string InstalledName)
        {
            string dir = Config.DataFolder;
            string file = Path.Combine(dir, "Installed" + InstalledName + ".txt");
            // Parsed with the invariant culture to match the format written below; text that does
            // not parse throws.
            if (File.Exists(file)) return DateTime.Parse(File.ReadAllText(file).Trim(), System.Globalization.CultureInfo.InvariantCulture);
            // The folder is created before the first write, since WriteAllText does not create
            // folders.
            Directory.CreateDirectory(dir);
            DateTime now = DateTime.Now;
            // Example: key Car writes InstalledCar.txt, and later calls return that stored time
            // rather than the current one.
            File.WriteAllText(file, now.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
            return now;
        }

        /// <summary>
        /// Visual C++ runtime: เป็นของ Windows ไม่มีสิ่งใดต้องติดตั้งที่นี่
        /// </summary>
        public static Utility.Install.Runtime vcredist_x86 { get { return new Utility.Install.Runtime(true); } }

        /// <summary>
        /// runtime ของ Crystal Reports: มีอยู่เมื่อโหลดชนิด ReportDocument ได้
        /// </summary>
        public static Utility.Install.Runtime SAP_CrystalRuntime
        {
            // Type.GetType returns null rather than throwing when the type cannot be found, which
            // becomes Installed = false.
            get { return new Utility.Install.Runtime(Type.GetType("CrystalDecisions.CrystalReports.Engine.ReportDocument, stubs") != null); }
        }

        public static bool Install_vcredist_x86()
        {
            return Report("vcredist_x86", vcredist_x86.Installed);
        }

        public static void Install_CrytalReport(string SetupFile)
        {
            Report("Crystal Reports runtime", SAP_CrystalRuntime.Installed);
        }

        public static void Install_SAP_CrytalReport()
        {
            Report("SAP Crystal Reports runtime", SAP_CrystalRuntime.Installed);
        }

        /// <summary>
        /// Returns the flag unchanged so Install_vcredist_x86 can pass it back to its caller.
        /// </summary>
        private static bool Report(string name, bool installed)
        {
            Console.WriteLine(name + (installed ? ": ติดตั้งแล้ว" : ": ไม่พบ (ไม่ได้ติดตั้ง)"));
            return installed;
        }
    }
}

namespace Drarivan.C.Utility
{
    /// <summary>
    /// Global.Install แบบ instance (uLogin)
    /// </summary>
    public class Install
    {
        /// <summary>
        /// Immutable once built; because each property getter creates a new one, every read re-runs
        /// the check.
        /// </summary>
        public class Runtime
        {
            public Runtime(bool installed) { Installed = installed; }
            public bool Installed { get; private set; }
        }

        public Runtime CrystalRuntime { get { return Global.Install.SAP_CrystalRuntime; } }

        public void Install_CrytalReport(string SetupFile)
        {
            Global.Install.Install_CrytalReport(SetupFile);
        }
    }
}
