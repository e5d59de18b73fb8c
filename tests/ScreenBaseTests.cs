/*
 * Drives list, edit and report screens through the Ui helpers against TestDb data, then tests two
 * formatting helpers directly. The list tests search with filters, sort and delete, and add a car
 * through its edit screen. The report test narrows a search by a date range. The last tests check
 * ThaiBahtText's wording and ValidateValue's key filter, which Type applies key by key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CarService.C;
using Drarivan.C;
using Drarivan.C.Global;
using Xunit;

namespace Tests
{
    // List, edit and report screens on the framework bases; the amount-in-words and key-filter rules.
    public class ScreenBaseTests
    {
        /// <summary>
        /// Adds a car in Bangkok for the given customer and returns the ID TestDb.Add gives.
        /// </summary>
        static int Car(string registration, string brand, int customer)
        {
            return TestDb.Add("Cars", "CarRegistration", registration, "Province", "กรุงเทพมหานคร", "Brand", brand, "CustomerID", customer);
        }

        [Fact]
        public void CarListShowsTheCarsAndItsSearchNarrowsThem()
        {
            using (new TestDb())
            {
                int owner = TestDb.Add("Customers", "CustomerName", "สมชาย");
                Car("กข 1234", "Toyota", owner);
                Car("กข 5678", "Honda", owner);
                Car("ขค 9999", "Toyota", owner);
                uListCar list = Ui.Show(new uListCar(), false);
                using (list.FindForm())
                {
                    // Ui.Search returns the list's grid after the search has filled it.
                    DataGridView grid = Ui.Search(list);
                    Assert.Equal(3, grid.Rows.Count);
                    Ui.Get<Control>(list, "txtBrand").Text = "Toyota";
                    Ui.Search(list);
                    Assert.Equal("จำนวน 2 รายการ", Ui.Field<Label>(list, "lblRecords").Text);
                    // Registrations are sorted before comparing, so the grid's own order does not
                    // matter.
                    Assert.Equal(new[] { "กข 1234", "ขค 9999" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["cCarRegistration"].Value).OrderBy(s => s));
                    // Filters combine: with brand still "Toyota", only "ขค 9999" contains "99".
                    Ui.Get<Control>(list, "txtCarRegistration").Text = "99";
                    Ui.Search(list);
                    Assert.Equal("ขค 9999", grid.Rows.Cast<DataGridViewRow>().Single().Cells["cCarRegistration"].Value);
                }
            }
        }

        // Sorted by a column header, the car list deletes the car picked, not the one at that place in the search's order.
        [Fact]
        public void SortedCarListDeletesTheCarPicked()
        {
            using (new TestDb())
            {
                int owner = TestDb.Add("Customers", "CustomerName", "สมชาย");
                Car("กข 1234", "Toyota", owner);
                Car("ขค 9999", "Honda", owner);
                uListCar list = Ui.Show(new uListCar(), false);
                using (list.FindForm())
                {
                    DataGridView grid = Ui.Search(list);
                    // Descending, "ขค 9999" comes first, since ข follows ก; row 0 is therefore not
                    // the first car the search returned.
                    grid.Sort(grid.Columns["cCarRegistration"], ListSortDirection.Descending);
                    grid.CurrentCell = grid.Rows[0].Cells["cCarRegistration"];
                    // Queued to run once the confirm dialog's message loop is running; it answers
                    // Yes on the last open form.
                    list.BeginInvoke((Action)(() => Application.OpenForms.Cast<Form>().Last().DialogResult = DialogResult.Yes));
                    Ui.Click(Ui.Field<Button>(list, "btnDelete"));
                    Assert.Equal("กข 1234", grid.Rows.Cast<DataGridViewRow>().Single().Cells["cCarRegistration"].Value);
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
                int owner = TestDb.Add("Customers", "CustomerName", "สมชาย");
                uListCar list = Ui.Show(new uListCar(), false);
                bool saved = false;
                List<string> messages;
                using (list.FindForm())
                    messages = Ui.Click(Ui.Field<Button>(list, "btnAdd"), top =>
                    {
                        // The callback runs again and again while dialogs are open; the top form's
                        // ActiveControl tells which screen is showing.
                        Control screen = top.ActiveControl;
                        if (screen is uCar car)
                        {
                            // An empty registration marks the first visit to uCar, when the fields
                            // are filled and the customer browse is opened.
                            if (Ui.Get<Control>(car, "txtCarRegistration").Text == "")
                            {
                                Ui.Get<Control>(car, "txtCarRegistration").Text = "กข 1234";
                                Ui.Get<Control>(car, "txtProvince").Text = "เชียงใหม่";
                                Ui.Get<Control>(car, "txtBrand").Text = "Toyota";
                                // The first child of BrowseCustomer is its button. BeginInvoke
                                // lets the click run after this callback returns, not inside it.
                                top.BeginInvoke((Action)((Button)car.BrowseCustomer.Controls[0]).PerformClick);
                            }
                            else if (Ui.Get<Control>(car, "txtCustomerName").Text != "" && !saved)
                            {
                                // The flag keeps Save from being clicked again on later calls
                                // while the name box stays filled.
                                saved = true;
                                top.BeginInvoke((Action)Ui.Field<Button>(car, "btnSave").PerformClick);
                            }
                        }
                        else if (screen is uListCustomer customers && !Ui.Field<BackgroundWorker>(customers, "bw").IsBusy)
                        {
                            // Reached only when the customer search's BackgroundWorker is idle, so
                            // the grid is not read mid-search.
                            DataGridView grid = Ui.Field<DataGridView>(customers, "grid");
                            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells["cCustomerName"].Value == "สมชาย");
                            // The customer is not listed yet: search, and look again on a later
                            // call.
                            if (row == null) { Ui.Field<Button>(customers, "btnSearch").PerformClick(); return; }
                            grid.CurrentCell = row.Cells["cCustomerName"];
                            Ui.Field<Button>(customers, "btnOK").PerformClick();
                        }
                    });
                // Save.Complete is the only message shown during the whole flow.
                Assert.Equal(new[] { CarService.C.Message.Save.Complete }, messages);
                // No transaction is left open after the save.
                Assert.Null(App.DB.GetActiveTransaction());
                DataRow shown = ((DataTable)list.grid.DataSource).Rows.Cast<DataRow>().Single();
                Assert.Equal("กข 1234", shown["CarRegistration"]);
                CarService.C.DataObject.Cars car2 = new CarService.C.DataObject.Cars();
                car2.Load(Convert.ToInt32(shown["CarID"]));
                // The owner chosen in the customer list is the customer created at the start.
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
                int supplier = TestDb.Add("Suppliers", "CompanyName", "ร้านอะไหล่");
                // PO1 is today at 15:00, PO2 is 10 days ago and PO3 is 40 days ago.
                foreach (var bill in new[] { Tuple.Create("PO1", DateTime.Today.AddHours(15)), Tuple.Create("PO2", DateTime.Today.AddDays(-10)), Tuple.Create("PO3", DateTime.Today.AddDays(-40)) })
                {
                    int id = TestDb.Add("SupplierInvoiceMasters", "BillCode", bill.Item1, "BillDate", bill.Item2, "SupplierID", supplier);
                    TestDb.Add("SupplierInvoiceDetails", "BillID", id, "ProductCode", "P1", "ProductName", "น้ำมันเครื่อง", "Quantity", 2f, "Price", 100m);
                }
                uReportHistoryBuy report = Ui.Show(new uReportHistoryBuy(), false);
                using (report.FindForm())
                {
                    uDateBetween dates = Ui.All(report).OfType<uDateBetween>().Single();
                    dates.DateStart = DateTime.Today.AddDays(-30);
                    // DateEnd is today at midnight, yet PO1 at 15:00 is listed, so the end date
                    // counts to the end of its day.
                    dates.DateEnd = DateTime.Today;
                    // Each call runs a fresh search and returns the bill codes sorted.
                    Func<string[]> codes = () => Ui.Search(report).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["cBillCode"].Value).OrderBy(s => s).ToArray();
                    Assert.Equal(new[] { "PO1", "PO2" }, codes());
                    Assert.Equal("จำนวน 2 รายการ", Ui.Field<Label>(report, "lblRecords").Text);   // not the count of the search at opening
                    Assert.True(Ui.Field<Button>(report, "btnPrint").Enabled);
                    dates.Checked = false;
                    // Clicked directly rather than through Ui.Search, so the print button can be
                    // checked while the search is still running.
                    Ui.Field<Button>(report, "btnSearch").PerformClick();
                    Assert.False(Ui.Field<Button>(report, "btnPrint").Enabled);   // not while the search runs
                    Assert.Equal(new[] { "PO1", "PO2", "PO3" }, codes());
                }
            }
        }

        [Fact]
        public void AmountInThaiWords()
        {
            Func<object, string> words = a => utFormat.ThaiBahtText(a, false);
            // An empty string reads as zero baht.
            Assert.Equal("ศูนย์บาทถ้วน", words(""));
            Assert.Equal("หนึ่งบาทถ้วน", words(1m));
            // A 1 after tens is read "เอ็ด": 11 is สิบเอ็ด and 21 is ยี่สิบเอ็ด.
            Assert.Equal("สิบเอ็ดบาทถ้วน", words(11));
            Assert.Equal("ยี่สิบเอ็ดบาทถ้วน", words(21.0));
            Assert.Equal("หนึ่งร้อยเอ็ดบาทห้าสิบสตางค์", words(101.5m));
            // The comma is accepted, and 0.705 becomes 71 satang, so a half satang rounds up.
            Assert.Equal("หนึ่งพันสองร้อยสามสิบสี่บาทเจ็ดสิบเอ็ดสตางค์", words("1,234.705"));   // the footer's text, rounded
            // The same "เอ็ด" rule holds across the million: 1,000,001 is หนึ่งล้านเอ็ด.
            Assert.Equal("หนึ่งล้านเอ็ดบาทถ้วน", words(1000001m));
            Assert.Equal("สิบเอ็ดล้านสองแสนบาทหนึ่งสตางค์", words(11200000.01m));
            Assert.Equal("(สองบาทถ้วน)", utFormat.ThaiBahtText(2m, true));
        }

        /// <summary>Types the keys into the box at its caret as the key filter lets them through.</summary>
        static string Type(TextBox box, Drarivan.C.Utility.Format.eValidate type, string keys, int decimals = -1)
        {
            // Each key goes through the filter; a key it leaves unhandled is inserted at the
            // caret, except control characters, which are never applied to the box.
            foreach (char c in keys)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                utFormat.ValidateValue(type, box, ref e, decimals);
                // SelectedText inserts at the caret and moves the caret after the inserted text,
                // so the next key lands after it.
                if (!e.Handled && !char.IsControl(c)) box.SelectedText = c.ToString();
            }
            return box.Text;
        }

        [Fact]
        public void KeyFilterLetsThroughOnlyItsKindOfValue()
        {
            Func<Drarivan.C.Utility.Format.eValidate, string, int, string> type = (t, keys, d) => Type(new TextBox(), t, keys, d);
            // The minus, the second point and the letter are refused: "1-2.3.4a5" becomes
            // "12.345".
            Assert.Equal("12.345", type(Drarivan.C.Utility.Format.eValidate.UFloat, "1-2.3.4a5", -1));
            // A leading minus is kept; the points and the later minus are refused.
            Assert.Equal("-125", type(Drarivan.C.Utility.Format.eValidate.Numeric, "-12.-5", 0));
            Assert.Equal("123", type(Drarivan.C.Utility.Format.eValidate.Digit, "1a2.3-", -1));
            // Long with 0 decimals refuses the space and the point.
            Assert.Equal("123", type(Drarivan.C.Utility.Format.eValidate.Long, "1 2.3", 0));
            // Letters, digits and the space pass; "-" and "/" are refused.
            Assert.Equal("AB 12", type(Drarivan.C.Utility.Format.eValidate.ALPHABET_DIGIT, "AB 12-/", -1));

            // At most two decimals: a third is refused, a digit before the point still goes in; Backspace always passes.
            TextBox price = new TextBox();
            // The third digit after the point is refused: "1.253" becomes "1.25".
            Assert.Equal("1.25", Type(price, Drarivan.C.Utility.Format.eValidate.decimal_number, "1.253", 2));
            price.SelectionStart = 0;
            // With the caret at the start, "9" goes in because the limit counts only digits after
            // the point.
            Assert.Equal("91.25", Type(price, Drarivan.C.Utility.Format.eValidate.decimal_number, "9", 2));
            KeyPressEventArgs back = new KeyPressEventArgs('\b');
            // Called with the default decimals; Backspace is left unhandled even under Digit.
            utFormat.ValidateValue(Drarivan.C.Utility.Format.eValidate.Digit, price, ref back);
            Assert.False(back.Handled);
        }
    }
}
