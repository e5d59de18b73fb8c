/*
 * Keeps the program's settings as name=value lines in Setting.ini inside the per-user data folder.
 * LoadSetting always installs a fresh DBSetting on newDB first, so defaults apply when the file is
 * missing. It fills the current connection, Language, Edition and the recent list. SaveSetting
 * writes the same keys back from newDB.DBSetting. Recent entries are written in list order, one
 * line each, so a reload keeps their order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Drarivan.C.FileSetting.DB;

namespace Drarivan.C.Global
{
    /// <summary>
    /// ค่าตั้งที่โปรแกรมจำไว้ระหว่างการใช้งาน (ชนิดและที่อยู่ฐานข้อมูล ภาษา รุ่น ฐานข้อมูลล่าสุด)
    /// เป็นไฟล์ข้อความ ชื่อ=ค่า ในโฟลเดอร์ข้อมูลของโปรแกรมในโฟลเดอร์ของผู้ใช้
    /// </summary>
    public static partial class Config
    {
        public static string DataFolder
        {
            // Resolved on each call from the roaming application data folder plus ProductName, so
            // every settings, log and relative database path shares this root.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ProductName); }
        }
        private static string SettingFile { get { return Path.Combine(DataFolder, "Setting.ini"); } }

        /// <summary>ตั้งฐานข้อมูลตัวอย่างเป็นฐานปัจจุบัน และสร้างไฟล์พร้อมตารางและข้อมูลเริ่มต้นเมื่อยังไม่มี</summary>
        public static void CreateDefaultDBSetting(string dbName)
        {
            // Use records the name in the recent list and saves the settings. GetConnection then
            // opens the file, and newDB.Open runs the schema script when the file does not exist
            // yet.
            newDB.DBSetting.Use(dbName);
            newDB.GetConnection();
        }

        public static void LoadSetting()
        {
            DBSetting s = new DBSetting();
            newDB.DBSetting = s;
            if (!File.Exists(SettingFile)) return;
            foreach (string line in File.ReadAllLines(SettingFile))
            {
                // The split is at the first '=', so values may contain '='. For example,
                // "ServerName=a=b" gives the key ServerName and the value "a=b". Lines without '='
                // are skipped.
                int i = line.IndexOf('=');
                if (i < 0) continue;
                string v = line.Substring(i + 1);
                // Unknown keys fall through and are ignored. Enum.Parse throws on a name the enum
                // does not have, which ends loading at that line.
                switch (line.Substring(0, i))
                {
                    case "DatabaseType": DatabaseType = s.Current.DatabaseType = (eDBType)Enum.Parse(typeof(eDBType), v); break;
                    case "ServerName": s.Current.ServerName = v; break;
                    case "DatabaseName": s.Current.DatabaseName = v; break;
                    case "Language": Language = (eLanguage)Enum.Parse(typeof(eLanguage), v); break;
                    case "Edition": Edition = (eEdition)Enum.Parse(typeof(eEdition), v); break;
                    case "Recent": s.RecentDB.Add(v); break;
                }
            }
        }

        public static void SaveSetting()
        {
            DBSetting s = newDB.DBSetting;
            List<string> lines = new List<string> { "DatabaseType=" + s.Current.DatabaseType, "ServerName=" + s.Current.ServerName,
                "DatabaseName=" + s.Current.DatabaseName, "Language=" + Language, "Edition=" + Edition };
            foreach (string r in s.RecentDB) lines.Add("Recent=" + r);
            // The data folder may not exist on first save, and WriteAllLines does not create
            // folders.
            Directory.CreateDirectory(DataFolder);
            File.WriteAllLines(SettingFile, lines);
        }
    }
}
