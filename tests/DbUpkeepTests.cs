/*
 * Runs the program's database upkeep actions on SQLite files in a per-instance temp folder: new
 * database, connect, recent list, save as, backup, clean, transfer and upgrade. The real dialogs
 * are driven through Ui helpers. xUnit makes a new instance for each test, so the constructor
 * creates Dir and the data folder, and Dispose closes newDB before deleting Dir so no open
 * connection holds a file there. The static constructor sets XDG_CONFIG_HOME to a temp folder when
 * nothing has set it. Answer feeds a path to a file dialog, and NewDB builds on it to create a
 * fresh database and switch to it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CarService.C;
using Drarivan.C.Global;
using Xunit;

namespace Tests
{
    // Database upkeep (new, save as, backup, clean, transfer, upgrade) on files of the database stand-in.
    // The program's data folder (~/.config/<product>) is moved to a temp folder for these tests.
    public class DbUpkeepTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID for each instance keeps each test's files apart, even when runs overlap.
        /// </summary>
        readonly string Dir = Path.Combine(Path.GetTempPath(), "upkeep-tests-" + Guid.NewGuid().ToString("N"));

        static DbUpkeepTests()
        {
            // .ci/run sets it for the whole run; a run of its own gets a temp folder too.
            if (Environment.GetEnvironmentVariable("XDG_CONFIG_HOME") == null)
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "upkeep-config-" + Guid.NewGuid().ToString("N")));
        }

        public DbUpkeepTests()
        {
            Directory.CreateDirectory(Dir);
            Directory.CreateDirectory(Config.DataFolder);   // as the program's start does; the file dialogs open there
        }

        public void Dispose()
        {
            newDB.Close();
            Directory.Delete(Dir, true);
        }

        /// <summary>Runs the call, answering its file dialog (Mono's own) with the path and its Save/Open button; closes message boxes.</summary>
        static void Answer(string path, Action call)
        {
            // The file-name box is recognised as the visible ComboBox with DropDown style, which
            // makes it editable. A window without one returns early and gets no path.
            Ui.Click(call, null, top =>
            {
                ComboBox name = Ui.All(top).OfType<ComboBox>().FirstOrDefault(c => c.Visible && c.DropDownStyle == ComboBoxStyle.DropDown);
                if (name == null) return;
                name.Text = path;
                top.BeginInvoke((Action)Ui.All(top).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick);   // after this tick, so the timer still ticks in a message box it opens
            });
        }

        /// <summary>
        /// Creates name in Dir through the New-database dialog and checks the program switched to
        /// it, so later Exec and Scalar calls act on this file.
        /// </summary>
        string NewDB(string name)
        {
            string path = Path.Combine(Dir, name);
            Answer(path, () => Assert.True(App.DB.Dialog.NewDB()));
            Assert.Equal(path, App.DB.CurrentDB.FilePath);
            return path;
        }

        static object Scalar(string sql, DbConnection conn = null)
        {
            DbCommand cmd = conn == null ? App.DB.GetCommand() : conn.CreateCommand();
            cmd.CommandText = sql;
            object o = cmd.ExecuteScalar();
            // SQLite returns COUNT(*) as a long. Turning it into an int lets tests compare it with
            // int literals and cast it with (int), while other types pass through unchanged.
            return o is long ? (object)Convert.ToInt32(o) : o;
        }

        static void Exec(string sql)
        {
            DbCommand cmd = App.DB.GetCommand();
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
        }

        [Fact]
        public void NewDatabaseHasEveryTableAndSeedRow()
        {
            NewDB("new.mdb");
            // Every CREATE TABLE in newDB.Schema must appear in sqlite_master, and every table the
            // schema seeds with INSERT must hold rows. The check therefore follows the schema
            // text, not a fixed list.
            foreach (Match m in Regex.Matches(newDB.Schema, @"CREATE TABLE (\w+)"))
                Assert.Equal(1, Scalar("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = '" + m.Groups[1].Value + "'"));
            foreach (string table in Regex.Matches(newDB.Schema, @"INSERT INTO (\w+)").Cast<Match>().Select(m => m.Groups[1].Value).Distinct())
                Assert.True((int)Scalar("SELECT COUNT(*) FROM " + table) > 0, table);
            // Exact seed counts are nine document rows and one selected System_Setting row, and
            // the newest database heads RecentDB.
            Assert.Equal(9, Scalar("SELECT COUNT(*) FROM System_Document"));
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM System_Setting WHERE IsSelected = 1"));
            Assert.True(App.DB.UpToDate());
            Assert.Equal(App.DB.CurrentDB.FilePath, App.DB.DBSetting.RecentDB[0]);

            // Connect to another database, then back to this one through the recent-database menu.
            string other = NewDB("other.mdb");
            string first = Path.Combine(Dir, "new.mdb");
            // The connect dialog is answered with the first file. The recent menu then lists the
            // most recently used database first, so first comes before other.
            Answer(first, () => Assert.Equal(DialogResult.OK, App.DB.Dialog.DBConnect.ShowDialog()));
            Assert.Equal(first, App.DB.CurrentDB.FilePath);
            ToolStripMenuItem recent = new ToolStripMenuItem();
            App.DB.DBSetting.LoadRecentMenu(recent);
            Assert.Equal(new[] { first, other }, recent.DropDownItems.Cast<ToolStripItem>().Take(2).Select(i => i.Text));
            // Clicking a recent entry switches the current database to that entry's path.
            recent.DropDownItems[1].PerformClick();
            Assert.Equal(other, App.DB.CurrentDB.FilePath);
        }

        // After each switch from the main window's menus the sale screen offers the prefix of the database now
        // in use, and the recent list holds each database once however it was named.
        [Fact]
        public void SwitchFromTheMainWindowRunsOnTheSettingsOfTheDatabaseInUse()
        {
            // A fresh DBSetting drops recent databases left by earlier tests, so the count below
            // sees only this test's files.
            newDB.DBSetting = new Drarivan.C.FileSetting.DB.DBSetting();
            string first = NewDB("first.mdb");
            Exec("UPDATE System_Document SET Prefix = 'HSV' WHERE SettingID = 1");
            Config.ActiveUser = Drarivan.C.Biz.Users.Login("admin", "admin");
            CarService40.frmMain main = new CarService40.frmMain();
            main.Show();
            // Opens the sale screen from the menu, waits for the UI to settle, and reads the
            // proposed bill code, whose prefix comes from System_Document of the current database.
            Func<string> code = () =>
            {
                main.mnuSale.PerformClick();
                Ui.Settle(main);
                return Ui.Get<TextBox>(main.MdiChildren.OfType<CarService40.frmSale2>().Single(), "txtBillCode").Text;
            };
            Assert.StartsWith("HSV", code());
            // A new database keeps the seeded IV prefix. Going back through the recent menu must
            // bring HSV again, so settings are read again on each switch.
            Answer(Path.Combine(Dir, "second.mdb"), main.mnuNewDB.PerformClick);
            Assert.StartsWith("IV", code());
            main.mnuRecentDB.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == first).PerformClick();
            Assert.StartsWith("HSV", code());
            // A bare name and its full path in the data folder are the same file, so RecentDB
            // gains one entry only: first, second and demo make three.
            App.DB.DBSetting.Use("demo.mdb");   // a file of the data folder by its bare name, as the start names the demo
            App.DB.DBSetting.Use(Path.Combine(Config.DataFolder, "demo.mdb"));
            Assert.Equal(3, App.DB.DBSetting.RecentDB.Count);
            main.Dispose();
        }

        [Fact]
        public void SaveAsAndBackupLeaveCopiesThatOpenWithTheSameRows()
        {
            string first = NewDB("saveas.mdb");
            // The customer inserted before the backup and the save-as must appear in the original,
            // the backup and the copy, each opened on its own connection.
            Exec("INSERT INTO Customers (CustomerName) VALUES ('ลูกค้าสำรอง')");
            string backup = Path.Combine(Dir, "saveas.bak");
            Answer(backup, () => Assert.Equal(DialogResult.OK, App.DB.Dialog.BackupDB.ShowDialog()));
            string copy = Path.Combine(Dir, "saveas-copy.mdb");
            Answer(copy, () => Assert.True(App.DB.Dialog.SaveAs()));
            // Save as leaves the program working on the copy.
            Assert.Equal(copy, App.DB.CurrentDB.FilePath);
            foreach (string file in new[] { first, backup, copy })
                using (DbConnection c = newDB.Open(file))
                    Assert.Equal(1, Scalar("SELECT COUNT(*) FROM Customers WHERE CustomerName = 'ลูกค้าสำรอง'", c));
        }

        [Fact]
        public void CleanMergesThePeriodsBillsAndRecordsHistory()
        {
            NewDB("clean.mdb");
            Exec("INSERT INTO Products (ProductID, ProductCode, ProductName) VALUES (1, 'P1', 'น้ำมันเครื่อง')");
            Exec("INSERT INTO Suppliers (SupplierID, CompanyName) VALUES (1, 'ร้านอะไหล่')");
            // Three dated pairs of supplier and customer bills are added: two in 2020 on or before
            // the cutoff, and one in 2024 after it. last_insert_rowid() ties each detail line to
            // the master just inserted.
            foreach (string date in new[] { "2020-01-05", "2020-02-05", "2024-06-01" })
            {
                Exec("INSERT INTO SupplierInvoiceMasters (SupplierID, BillCode, BillDate) VALUES (1, 'PO-" + date + "', '" + date + " 10:00:00')");
                Exec("INSERT INTO SupplierInvoiceDetails (BillID, ProductID, ProductCode, ProductName, Quantity, Price) VALUES (last_insert_rowid(), 1, 'P1', 'น้ำมันเครื่อง', 2, 100)");
                Exec("INSERT INTO CustomerInvoiceMasters (BillCode, BillDate, BillStatusID) VALUES ('IV-" + date + "', '" + date + " 10:00:00', 1)");
                Exec("INSERT INTO CustomerInvoiceDetails (BillID, ProductID, ProductCode, ProductName, Quantity, Price) VALUES (last_insert_rowid(), 1, 'P1', 'น้ำมันเครื่อง', 3, 150)");
            }

            uCleanSQLDB clean = new uCleanSQLDB();
            DateTime endOf2020 = new DateTime(2020, 12, 31, 23, 59, 59);
            // Clean must report the two 2020 bills for each bill kind.
            Assert.Equal(2, clean.Clean(endOf2020, (int)uCleanSQLDB.eDeleteBill.SupplierInvoice, false));
            Assert.Equal(2, clean.Clean(endOf2020, (int)uCleanSQLDB.eDeleteBill.Invoice, false));

            foreach (string table in new[] { "SupplierInvoice", "CustomerInvoice" })
            {
                Assert.Equal(0, Scalar("SELECT COUNT(*) FROM " + table + "Masters WHERE BillCode LIKE '%2020-%'"));
                Assert.Equal(1, Scalar("SELECT COUNT(*) FROM " + table + "Masters WHERE BillCode LIKE '%2024-06-01'"));
                // The old bills are replaced by one bill with this code, dated no later than the
                // cutoff, while the 2024 bill is kept.
                Assert.Equal(1, Scalar("SELECT COUNT(*) FROM " + table + "Masters WHERE BillCode = 'บิลที่ล้าง' AND BillDate <= '2020-12-31 23:59:59'"));
            }
            // The merged bill's lines add the quantities: supplier 2 + 2 = 4, customer 3 + 3 = 6.
            // DBCleanHistory records the merged bill with BillType 0 for supplier bills and 1 for
            // customer bills.
            Assert.Equal(4.0, Convert.ToDouble(Scalar("SELECT SUM(Quantity) FROM SupplierInvoiceDetails d JOIN SupplierInvoiceMasters m ON m.BillID = d.BillID WHERE BillCode = 'บิลที่ล้าง'")));
            Assert.Equal(6.0, Convert.ToDouble(Scalar("SELECT SUM(Quantity) FROM CustomerInvoiceDetails d JOIN CustomerInvoiceMasters m ON m.BillID = d.BillID WHERE BillCode = 'บิลที่ล้าง'")));
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM DBCleanHistory h JOIN SupplierInvoiceMasters m ON m.BillID = h.DBCleanHistoryRefID WHERE h.BillType = 0 AND m.BillCode = 'บิลที่ล้าง'"));
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM DBCleanHistory h JOIN CustomerInvoiceMasters m ON m.BillID = h.DBCleanHistoryRefID WHERE h.BillType = 1 AND m.BillCode = 'บิลที่ล้าง'"));
        }

        [Fact]
        public void TransferCopiesACustomerAndAProductFromTheOlderDatabase()
        {
            string source = Path.Combine(Dir, "older.mdb");
            int customers;
            // The test relies on newDB.Open giving a database with the full schema at a new path,
            // because the inserts below need its Customers and Products tables.
            using (DbConnection c = newDB.Open(source))
            {
                DbCommand cmd = c.CreateCommand();
                cmd.CommandText = "INSERT INTO Customers (CustomerID, CustomerCode, CustomerName) VALUES (7, 'C007', 'ลูกค้าเก่า');"
                                + "INSERT INTO Products (ProductID, ProductCode, ProductName, UnitPrice) VALUES (9, 'P009', 'ผ้าเบรก', 450)";
                cmd.ExecuteNonQuery();
                // customers counts the seeded rows plus customer 7, the least number of customer
                // rows the transfer must move.
                customers = (int)Scalar("SELECT COUNT(*) FROM Customers", c);
            }
            NewDB("transfer.mdb");

            CarService.C.DB.Transfer.Manager t = new CarService.C.DB.Transfer.Manager();
            t.sourceDB.FilePath = source;
            Assert.True(t.sourceDB.TestConnect(""));
            Drarivan.C.DataObject.Base versions = t.sourceDB.GetDataObject("Versions");
            versions.Load();
            CarService.C.DataObject.Versions current = new CarService.C.DataObject.Versions(Config.eDBType.Access);
            current.Load();
            // The source's Versions row has the same UpdateDate as the current Versions, so the
            // source file has the current layout.
            Assert.Equal(current.CurrentDataRow["UpdateDate"], (DateTime)versions.CurrentDataRow["UpdateDate"]);

            // List gives the transferable titles for v3. The Customers and Products titles are
            // expanded by GetRelatedTables into the tables to copy, which may be more than two;
            // hence moved must be at least customers + 1, the extra one being product 9.
            DataTable list = t.List(CarService.C.DB.Transfer.eVersion.v3);
            int[] titles = list.AsEnumerable().Where(r => r.Field<string>("TableName") == "Customers" || r.Field<string>("TableName") == "Products").Select(r => r.Field<int>("TitleID")).ToArray();
            Assert.Equal(2, titles.Length);
            Assert.Equal(customers, t.GetRecords("Customers"));
            int moved = 0;
            foreach (DataRow table in t.GetRelatedTables(titles).Rows) moved += t.TransferData((string)table["TableName"]);
            Assert.True(moved >= customers + 1);

            // The copied rows keep their source IDs 7 and 9 along with their code, name and price.
            Assert.Equal("ลูกค้าเก่า", Scalar("SELECT CustomerName FROM Customers WHERE CustomerID = 7 AND CustomerCode = 'C007'"));
            Assert.Equal(450m, Convert.ToDecimal(Scalar("SELECT UnitPrice FROM Products WHERE ProductID = 9 AND ProductName = 'ผ้าเบรก'")));
        }

        [Fact]
        public void UpdateDBBringsAnOlderDatabaseUpToDateAndLeavesACurrentOneAlone()
        {
            NewDB("upgrade.mdb");
            // Dropping Images and the MinLevel1 column and backdating Versions make the file look
            // older, so UpToDate turns false.
            Exec("DROP TABLE Images");
            Exec("ALTER TABLE Products DROP COLUMN MinLevel1");
            Exec("INSERT INTO Products (ProductCode, ProductName) VALUES ('P1', 'หลอดไฟ')");
            Exec("UPDATE Versions SET UpdateDate = '2015-06-01 00:00:00'");
            Assert.False(App.DB.UpToDate());

            App.UpdateDB();
            Assert.True(App.DB.UpToDate());
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM sqlite_master WHERE name = 'Images'"));
            // UpdateDB recreates the table and restores the column, and the existing row gets 0 in
            // MinLevel1.
            Assert.Equal(0, Scalar("SELECT MinLevel1 FROM Products WHERE ProductName = 'หลอดไฟ'"));

            string backups = Path.Combine(Config.DataFolder, "Backup");
            // A second UpdateDB on a current database writes no new backup file and leaves the
            // single product row in place.
            int count = Directory.GetFiles(backups).Length;
            App.UpdateDB();
            Assert.Equal(count, Directory.GetFiles(backups).Length);
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM Products"));
        }
    }
}
