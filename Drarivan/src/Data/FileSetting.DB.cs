/*
 * Describes where a database lives (type, server, name) and resolves that to a file path under the
 * data folder unless the name is already rooted. DBSetting holds the current database and a
 * most-recent list. Use switches the current database, keeps at most one recent entry per resolved
 * file, trims the list to ten and saves settings at once. The recent menu rebuilds items that
 * switch, reconnect and then call the caller's reload.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Drarivan.C.Global;

namespace Drarivan.C.FileSetting.DB
{
    /// <summary>
    /// ฐานข้อมูลหนึ่งฐาน: ชนิด Access คือไฟล์ตามชื่อ (ชื่อไม่มีโฟลเดอร์อยู่ในโฟลเดอร์ข้อมูลของโปรแกรม),
    /// ชนิด SQL Server คือไฟล์ชื่อเดียวกับฐานข้อมูลในโฟลเดอร์ข้อมูล
    /// </summary>
    public class CurrentDBConnection
    {
        public Config.eDBType DatabaseType = Config.eDBType.Access;
        public string ServerName = "";
        public string DatabaseName = "";

        public string FilePath
        {
            get
            {
                // For example, SqlDb with the name "Shop" resolves to DataFolder\Shop.db. Any type
                // with a rooted name like "C:\x\a.mdb" stays as given.
                string name = DatabaseType == Config.eDBType.SqlDb ? DatabaseName + ".db" : DatabaseName;
                return Path.IsPathRooted(name) ? name : Path.Combine(Config.DataFolder, name);
            }
        }
    }

    /// <summary>ฐานข้อมูลของบริษัทอื่นที่เปิดอ่านคู่กับฐานปัจจุบัน</summary>
    public class LinkDB : CurrentDBConnection { }

    /// <summary>ฐานข้อมูลปัจจุบันกับรายการฐานข้อมูลที่เคยใช้ (บันทึกในไฟล์ค่าตั้งของโปรแกรม)</summary>
    public class DBSetting
    {
        public CurrentDBConnection Current = new CurrentDBConnection();
        public List<string> RecentDB = new List<string>();

        /// <summary>
        /// ใช้ฐานข้อมูลนี้ต่อจากนี้ และจำไว้ในรายการล่าสุดครั้งเดียวต่อไฟล์ (ชนิด SQL Server: ชื่อไฟล์ที่เลือก ไม่มีโฟลเดอร์และนามสกุล เป็นชื่อฐานข้อมูล)
        /// </summary>
        public void Use(string DatabaseName)
        {
            // The type comes from the global Config.DatabaseType, not the current connection. For
            // SqlDb, "C:\d\Shop.db" becomes "Shop".
            if (Config.DatabaseType == Config.eDBType.SqlDb) DatabaseName = Path.GetFileNameWithoutExtension(DatabaseName);
            // Current is replaced by a new object, keeping ServerName, so code still holding the
            // old object keeps the old database.
            Current = new CurrentDBConnection { DatabaseType = Config.DatabaseType, ServerName = Current.ServerName, DatabaseName = DatabaseName };
            // Entries are compared by full resolved path, so different spellings of the same file
            // collapse into the one reinserted at the front.
            RecentDB.RemoveAll(name => Path.GetFullPath(new CurrentDBConnection { DatabaseType = Current.DatabaseType, DatabaseName = name }.FilePath) == Path.GetFullPath(Current.FilePath));
            RecentDB.Insert(0, DatabaseName);
            // After the insert the list holds at most 11 entries, so removing index 10 keeps the
            // ten most recent.
            if (RecentDB.Count > 10) RecentDB.RemoveAt(10);
            Config.SaveSetting();
        }

        /// <summary>เมนูฐานข้อมูลล่าสุด: เลือกแล้วเปลี่ยนไปใช้ฐานนั้น แล้วให้โปรแกรมโหลดค่าตั้งของฐานนั้น (Reload)</summary>
        public void LoadRecentMenu(ToolStripMenuItem menu, Action Reload = null)
        {
            menu.DropDownItems.Clear();
            foreach (string name in RecentDB)
            {
                string db = name;
                // The order matters: Use switches the setting, GetConnection opens the new file,
                // and only then does Reload run.
                menu.DropDownItems.Add(db, null, delegate { Use(db); newDB.GetConnection(); Reload?.Invoke(); });
            }
        }
    }
}
