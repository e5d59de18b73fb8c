using System;
using System.Data;
using System.IO;
using Drarivan.C.DataObject;
using Drarivan.C.FileSetting.DB;
using Drarivan.C.Global;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A fresh database of the program's own schema and seed rows in the temp folder, made the current one
    /// the administrator logged in and the program's settings read from it; closed and deleted on Dispose.
    /// </summary>
    public sealed class TestDb : IDisposable
    {
        public readonly string FilePath = Path.Combine(Path.GetTempPath(), "test-" + Guid.NewGuid().ToString("N") + ".mdb");

        public TestDb()
        {
            Config.DatabaseType = Config.eDBType.Access;
            newDB.DBSetting = new DBSetting { Current = new CurrentDBConnection { DatabaseName = FilePath } };
            newDB.GetConnection();
            Config.ActiveUser = Drarivan.C.Biz.Users.Login("admin", "admin");
            CarService.C.App.RefreshSystem();
        }

        /// <summary>Adds a row through the program's data object of the table and returns its new key.</summary>
        public static int Add(string table, params object[] nameValues)
        {
            Base o = new Base(table);
            DataRow r = o.CurrentDataRow;
            for (int i = 0; i < nameValues.Length; i += 2) r[(string)nameValues[i]] = nameValues[i + 1];
            o.CurrentDataTable.Rows.Add(r);
            Assert.True(o.Save());
            return Convert.ToInt32(r[0]);
        }

        public void Dispose()
        {
            newDB.Close();
            File.Delete(FilePath);
        }
    }
}
