/*
 * Appends each exception's message to app.log in the data folder, one line per call, prefixed by
 * the local time in sortable "s" format. The folder is created first if needed. The stack trace is
 * not written.
 */
using System;
using System.IO;

namespace Drarivan.C.Global
{
    public static partial class UI
    {
        /// <summary>
        /// บันทึกเหตุการณ์ของโปรแกรมต่อท้ายไฟล์ app.log ในโฟลเดอร์ข้อมูลของผู้ใช้
        /// </summary>
        public static void WriteAppLog(Exception ex)
        {
            string dir = Config.DataFolder;
            Directory.CreateDirectory(dir);
            File.AppendAllText(Path.Combine(dir, "app.log"), DateTime.Now.ToString("s") + " " + ex.Message + Environment.NewLine);
        }
    }
}
