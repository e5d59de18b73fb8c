using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CarService.C;
using Drarivan.C;
using Drarivan.C.Global;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
    /// <summary>Drives the project's screens under Xvfb the way the user would.</summary>
    static class Drive
    {
        /// <summary>Shows the screen in a window of its own (as the main window's panel holds it) and lets it load.</summary>
        public static Form Show(Control screen)
        {
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form form = new Form { Width = 1000, Height = 700 };
            screen.Dock = DockStyle.Fill;
            form.Controls.Add(screen);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Pumps the message loop until done (a background search, a dialog answered ...).</summary>
        public static void Until(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "the screen did not finish");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>A protected or private member of a screen or of its framework base (button, worker, box ...).</summary>
        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>Clicks the search button of a list or report screen and waits for its rows.</summary>
        public static DataGridView Search(Control screen)
        {
            BackgroundWorker bw = Get<BackgroundWorker>(screen, "bw");
            Until(() => !bw.IsBusy);
            Get<Button>(screen, "btnSearch").PerformClick();
            Until(() => !bw.IsBusy);
            return Get<DataGridView>(screen, "grid");
        }

        /// <summary>
        /// While alive, answers each modal window on top (the newest open form but the given ones) with step, and closes
        /// message boxes (Mono's MessageBoxForm), keeping their texts. A step that opens another modal window must
        /// BeginInvoke it: the timer does not tick again while its handler runs. After 30 seconds it closes whatever is
        /// on top, so no test hangs.
        /// </summary>
        public static Timer Answer(List<string> messages, Action<Form> step, params Form[] skip)
        {
            Timer timer = new Timer { Interval = 300 };
            DateTime end = DateTime.Now.AddSeconds(30);
            timer.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => !skip.Contains(f));
                if (top == null) return;
                if (DateTime.Now > end) top.Close();
                else if (top.GetType().Name == "MessageBoxForm")
                {
                    messages.Add((string)top.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(top));
                    top.Close();
                }
                else step(top);
            };
            timer.Start();
            return timer;
        }

        public static IEnumerable<Control> All(Control c)
        {
            return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All));
        }

        public static Control Find(Control c, string name)
        {
            return All(c).First(x => x.Name == name);
        }
    }

    // Issue 5: list, edit and report screens on the framework bases; the amount-in-words and key-filter rules.
    public class ScreenBaseTests
    {
        static int Car(string registration, string brand, int customer)
        {
            return TestDb.Add("Cars", "CarRegistration", registration, "Province", "กรุงเทพมหานคร", "Brand", brand, "CustomerID", customer);
        }

        [Fact]
        public void CarListShowsTheCarsAndItsSearchNarrowsThem()
        {
            using (new TestDb())
            {
                App.RefreshSystem();
                int owner = TestDb.Add("Customers", "CustomerName", "สมชาย");
                Car("กข 1234", "Toyota", owner);
                Car("กข 5678", "Honda", owner);
                Car("ขค 9999", "Toyota", owner);
                uListCar list = new uListCar();
                using (Drive.Show(list))
                {
                    DataGridView grid = Drive.Search(list);
                    Assert.Equal(3, grid.Rows.Count);
                    Drive.Find(list, "txtBrand").Text = "Toyota";
                    Drive.Search(list);
                    Assert.Equal(new[] { "กข 1234", "ขค 9999" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["cCarRegistration"].Value).OrderBy(s => s));
                    Drive.Find(list, "txtCarRegistration").Text = "99";
                    Drive.Search(list);
                    Assert.Equal("ขค 9999", grid.Rows.Cast<DataGridViewRow>().Single().Cells["cCarRegistration"].Value);
                }
            }
        }

        // Add on the car list opens uCar; its owner is picked from the customer list, Save keeps the car and the list,
        // searching again, shows it (and commits the save).
        [Fact]
        public void NewCarIsSavedThroughItsEditScreen()
        {
            using (new TestDb())
            {
                App.RefreshSystem();
                int owner = TestDb.Add("Customers", "CustomerName", "สมชาย");
                uListCar list = new uListCar();
                List<string> messages = new List<string>();
                bool saved = false;
                using (Form main = Drive.Show(list))
                using (Drive.Answer(messages, top =>
                {
                    Control screen = (top as frmLookup)?.ActiveControl;
                    if (screen is uCar car)
                    {
                        if (Drive.Find(car, "txtCarRegistration").Text == "")
                        {
                            Drive.Find(car, "txtCarRegistration").Text = "กข 1234";
                            Drive.Find(car, "txtProvince").Text = "เชียงใหม่";
                            Drive.Find(car, "txtBrand").Text = "Toyota";
                            top.BeginInvoke((Action)((Button)car.BrowseCustomer.Controls[0]).PerformClick);
                        }
                        else if (Drive.Find(car, "txtCustomerName").Text != "" && !saved)
                        {
                            saved = true;
                            top.BeginInvoke((Action)Drive.Get<Button>(car, "btnSave").PerformClick);
                        }
                    }
                    else if (screen is uListCustomer customers && !Drive.Get<BackgroundWorker>(customers, "bw").IsBusy)
                    {
                        DataGridView grid = Drive.Get<DataGridView>(customers, "grid");
                        DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells["cCustomerName"].Value == "สมชาย");
                        if (row == null) { Drive.Get<Button>(customers, "btnSearch").PerformClick(); return; }
                        grid.CurrentCell = row.Cells["cCustomerName"];
                        Drive.Get<Button>(customers, "btnOK").PerformClick();
                    }
                }, main))
                {
                    Drive.Get<Button>(list, "btnAdd").PerformClick();
                    Drive.Until(() => !Drive.Get<BackgroundWorker>(list, "bw").IsBusy);
                }
                Assert.Equal(new[] { CarService.C.Message.Save.Complete }, messages);
                Assert.Null(App.DB.GetActiveTransaction());
                DataRow shown = ((DataTable)list.grid.DataSource).Rows.Cast<DataRow>().Single();
                Assert.Equal("กข 1234", shown["CarRegistration"]);
                CarService.C.DataObject.Cars car2 = new CarService.C.DataObject.Cars();
                car2.Load(Convert.ToInt32(shown["CarID"]));
                Assert.Equal(new object[] { "เชียงใหม่", "Toyota", owner }, new object[] { car2.Province, car2.Brand, car2.CustomerID });
            }
        }

        // The purchase history report shows the purchases of the chosen dates, the last day to its end; unticking the
        // dates shows them all.
        [Fact]
        public void ReportShowsTheRowsOfItsDateRange()
        {
            using (new TestDb())
            {
                App.RefreshSystem();
                int supplier = TestDb.Add("Suppliers", "CompanyName", "ร้านอะไหล่");
                foreach (var bill in new[] { Tuple.Create("PO1", DateTime.Today.AddHours(15)), Tuple.Create("PO2", DateTime.Today.AddDays(-10)), Tuple.Create("PO3", DateTime.Today.AddDays(-40)) })
                {
                    int id = TestDb.Add("SupplierInvoiceMasters", "BillCode", bill.Item1, "BillDate", bill.Item2, "SupplierID", supplier);
                    TestDb.Add("SupplierInvoiceDetails", "BillID", id, "ProductCode", "P1", "ProductName", "น้ำมันเครื่อง", "Quantity", 2f, "Price", 100m);
                }
                uReportHistoryBuy report = new uReportHistoryBuy();
                using (Drive.Show(report))
                {
                    uDateBetween dates = Drive.All(report).OfType<uDateBetween>().Single();
                    dates.DateStart = DateTime.Today.AddDays(-30);
                    dates.DateEnd = DateTime.Today;
                    Func<string[]> codes = () => Drive.Search(report).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["cBillCode"].Value).OrderBy(s => s).ToArray();
                    Assert.Equal(new[] { "PO1", "PO2" }, codes());
                    Assert.True(Drive.Get<Button>(report, "btnPrint").Enabled);
                    dates.Checked = false;
                    Assert.Equal(new[] { "PO1", "PO2", "PO3" }, codes());
                }
            }
        }

        [Fact]
        public void AmountInThaiWords()
        {
            Func<object, string> words = a => utFormat.ThaiBahtText(a, false);
            Assert.Equal("ศูนย์บาทถ้วน", words(""));
            Assert.Equal("หนึ่งบาทถ้วน", words(1m));
            Assert.Equal("สิบเอ็ดบาทถ้วน", words(11));
            Assert.Equal("ยี่สิบเอ็ดบาทถ้วน", words(21.0));
            Assert.Equal("หนึ่งร้อยเอ็ดบาทห้าสิบสตางค์", words(101.5m));
            Assert.Equal("หนึ่งพันสองร้อยสามสิบสี่บาทเจ็ดสิบเอ็ดสตางค์", words("1,234.705"));   // the footer's text, rounded
            Assert.Equal("หนึ่งล้านเอ็ดบาทถ้วน", words(1000001m));
            Assert.Equal("สิบเอ็ดล้านสองแสนบาทหนึ่งสตางค์", words(11200000.01m));
            Assert.Equal("(สองบาทถ้วน)", utFormat.ThaiBahtText(2m, true));
        }

        /// <summary>Types the keys into the box at its caret as the key filter lets them through.</summary>
        static string Type(TextBox box, Drarivan.C.Utility.Format.eValidate type, string keys, int decimals = -1)
        {
            foreach (char c in keys)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                utFormat.ValidateValue(type, box, ref e, decimals);
                if (!e.Handled && !char.IsControl(c)) box.SelectedText = c.ToString();
            }
            return box.Text;
        }

        [Fact]
        public void KeyFilterLetsThroughOnlyItsKindOfValue()
        {
            Func<Drarivan.C.Utility.Format.eValidate, string, int, string> type = (t, keys, d) => Type(new TextBox(), t, keys, d);
            Assert.Equal("12.345", type(Drarivan.C.Utility.Format.eValidate.UFloat, "1-2.3.4a5", -1));
            Assert.Equal("-125", type(Drarivan.C.Utility.Format.eValidate.Numeric, "-12.-5", 0));
            Assert.Equal("123", type(Drarivan.C.Utility.Format.eValidate.Digit, "1a2.3-", -1));
            Assert.Equal("123", type(Drarivan.C.Utility.Format.eValidate.Long, "1 2.3", 0));
            Assert.Equal("กิ่งA", type(Drarivan.C.Utility.Format.eValidate.Alphabet, "กิ่ง1 A", 0));
            Assert.Equal("AB 12", type(Drarivan.C.Utility.Format.eValidate.ALPHABET_DIGIT, "AB 12-/", -1));

            // At most two decimals: a third is refused, a digit before the point still goes in; Backspace always passes.
            TextBox price = new TextBox();
            Assert.Equal("1.25", Type(price, Drarivan.C.Utility.Format.eValidate.decimal_number, "1.253", 2));
            price.SelectionStart = 0;
            Assert.Equal("91.25", Type(price, Drarivan.C.Utility.Format.eValidate.decimal_number, "9", 2));
            KeyPressEventArgs back = new KeyPressEventArgs('\b');
            utFormat.ValidateValue(Drarivan.C.Utility.Format.eValidate.Digit, price, ref back);
            Assert.False(back.Handled);
        }
    }
}
