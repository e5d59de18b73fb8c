using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CarService.C;
using CarService40;
using Drarivan.C.Global;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
    // The login (uLogin) and the permissions that gate frmMain's menus; the start up to a logged-in frmMain.
    public class StartTests
    {
        /// <summary>Answers the login dialog as admin with each password in turn, then cancels it.</summary>
        static Action<Form> Login(params string[] passwords)
        {
            int next = 0;
            return top =>
            {
                if (!(top.ActiveControl is uLogin login)) return;
                Func<string, Control> c = n => Ui.Field<Control>(login, n);
                if (next == passwords.Length) { ((Button)c("btnCancel")).PerformClick(); return; }
                c("txtUserName").Text = "admin";
                c("txtPassword").Text = passwords[next++];
                top.BeginInvoke((Action)((Button)c("btnSave")).PerformClick);   // the refusal's message box must not block the tick
            };
        }

        /// <summary>frmMain shown to the user logged in, of a group of his own with each permission given allowed or refused.</summary>
        static frmMain MainOf(string user, params object[] permissionAllow)
        {
            TestDb.Add("UserGroups", "GroupID", 2, "GroupName", user);
            for (int i = 0; i < permissionAllow.Length; i += 2)
                TestDb.Add("GroupPermission", "GroupID", 2, "CodeID", (int)permissionAllow[i], "Allow", permissionAllow[i + 1]);
            TestDb.Add("Users", "UserName", user, "Password", "1234", "GroupID", 2);
            Config.ActiveUser = Drarivan.C.Biz.Users.Login(user, "1234");
            frmMain main = new frmMain();
            main.Show();
            Application.DoEvents();
            return main;
        }

        [Fact]
        public void LoginRefusesAWrongPasswordAndLogsTheAdministratorIn()
        {
            using (new TestDb())
            {
                Config.ActiveUser = null;
                // "ชื่อผู้ใช้ หรือ รหัสผ่าน ไม่ถูกต้อง", the dialog stays for another try
                Assert.Single(Ui.Click(() => Assert.False(App.Dialog.Login), null, Login("wrong")));
                Assert.Null(Config.ActiveUser);
                Ui.Click(() => Assert.True(App.Dialog.Login), null, Login("admin"));
                Assert.Equal("admin", Config.ActiveUser.UserName);
            }
        }

        [Fact]
        public void UserOfAGroupWithoutSalePermissionSeesTheSaleMenuDisabled()
        {
            using (new TestDb())
            {
                frmMain main = MainOf("mechanic", App.Setting.ePermission.Service, true, App.Setting.ePermission.Sale, false);

                Assert.False(main.mnuSale.Enabled);
                Assert.False(main.sideMenu.Groups[main.mnuWork.Name].Items[main.mnuSale.Name].Enabled);
                Assert.True(main.mnuService.Enabled);
                frmSale2 page = main.MdiChildren.OfType<frmSale2>().Single();
                Assert.False(page.tbInvoice.Enabled);
                Assert.IsType<uService>(page.pnl.Controls.OfType<UserControl>().Single());   // the first page it may use
                main.Dispose();
            }
        }

        /// <summary>
        /// The side-bar items of receipt, quotation and adjust stock open nothing the group is refused, nor while
        /// nobody is logged in; logging out and in again brings the main window back with its work page and the
        /// recent-database list.
        /// </summary>
        [Fact]
        public void SideBarOpensNoRefusedPageAndALoginAfterTheLogoutRebuildsTheMainWindow()
        {
            using (TestDb db = new TestDb())
            {
                App.DB.DBSetting.RecentDB.Add(db.FilePath);
                frmMain main = MainOf("seller", App.Setting.ePermission.Sale, true);
                Action side = () =>
                {
                    foreach (var m in new[] { main.mnuReceiptCar, main.mnuQuotation, main.mnuAdjustStock })
                        main.sideMenu.Controls.OfType<Button>().Single(b => b.Text == m.Text).PerformClick();
                };

                side();
                Assert.IsType<uInvoice>(main.MdiChildren.OfType<frmSale2>().Single().pnl.Controls.OfType<UserControl>().Single());
                // แฟ้ม > ออกจากระบบ answered yes, the login dialog cancelled
                main.BeginInvoke((Action)(() => Application.OpenForms.Cast<Form>().Last().DialogResult = DialogResult.Yes));
                Ui.Click(main.mnuLogIn.PerformClick, null, Login());
                side();
                Assert.Empty(main.MdiChildren);
                Ui.Click(main.mnuLogIn.PerformClick, null, Login("admin"));
                Assert.IsType<uService>(main.MdiChildren.OfType<frmSale2>().Single().pnl.Controls.OfType<UserControl>().Single());
                Assert.Equal(db.FilePath, main.mnuRecentDB.DropDownItems.Cast<ToolStripItem>().Single().Text);
                main.Dispose();
            }
        }

        /// <summary>With the company's overdue alert on, the list of unpaid bills at the start closes with its ปิด button.</summary>
        [Fact]
        public void OverdueAlertAtTheStartClosesWithItsButtonAndTheMainWindowComesUp()
        {
            using (new TestDb())
            {
                App.oSystem.Company.IsAlertArrears = true;
                Assert.True(App.oSystem.Company.Save());
                for (int i = 0; i < 2; i++) TestDb.Add("CustomerInvoiceMasters", "BillCode", "IV" + i, "CustomerID", 1, "BillDueDate", DateTime.Today);
                frmMain main = new frmMain();
                List<string> closed = Ui.Click(main.Show, null, top =>
                {
                    var page = (uReportOverdue)((Drarivan.C.frmLookup)top).ActiveControl;
                    if (!Ui.Field<BackgroundWorker>(page, "bw").IsBusy) Ui.Field<Button>(page, "btnPrint").PerformClick();
                });
                Assert.StartsWith("มีลูกค้าค้างชำระจำนวน 2 บิล", Assert.Single(closed));   // the list was closed by its button
                Assert.True(main.Visible);
                main.Dispose();
            }
        }

        /// <summary>Program.Main in a data folder of its own (a first run), the login answered as the user would.</summary>
        [Fact]
        public void StartRunsToTheLoggedInMainWindowOnAFreshDatabase()
        {
            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), fresh = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", fresh);
            string user = null, page = null, db = null;
            int room = 0;
            Exception error = null;
            ThreadExceptionEventHandler fail = (s, e) => { error = e.Exception; Application.ExitThread(); };
            Timer seen = new Timer { Interval = 300 };
            seen.Tick += delegate
            {
                frmMain main = Application.OpenForms.OfType<frmMain>().FirstOrDefault(f => f.Visible);
                if (main == null) return;
                seen.Stop();
                user = Config.ActiveUser.UserName;
                page = main.MdiChildren.OfType<frmSale2>().Select(f => f.pnl.Controls.OfType<UserControl>().First().GetType().Name).FirstOrDefault();
                db = App.DB.CurrentDB.FilePath;
                room = main.MdiChildren.OfType<frmSale2>().Select(f => f.pnl.ClientSize.Width).FirstOrDefault();
                main.Dispose();
            };
            Application.ThreadException += fail;
            try
            {
                seen.Start();
                // A first run is on trial: no licence message.
                Assert.Empty(Ui.Click(() => typeof(frmMain).Assembly.EntryPoint.Invoke(null, null), null, Login("admin")));
                Assert.Null(error);
                Assert.Equal("admin", user);
                Assert.Equal("uService", page);   // frmSale2 with the administrator's first work page
                Assert.StartsWith("Demo of ", Path.GetFileName(db));
                Assert.True(room >= 1031, room.ToString());   // the work page has the sale screen's designed width (uInvoice)
                Assert.True(File.Exists(db));
            }
            finally
            {
                seen.Dispose();
                Application.ThreadException -= fail;
                newDB.Close();
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
                if (Directory.Exists(fresh)) Directory.Delete(fresh, true);
            }
        }
    }
}
