/*
 * These tests drive the program's screens the way a user would and check what reaches the
 * database. Each test shows a screen through Ui, fills its controls, clicks a button or runs a
 * search, and then checks two things: how many entries the click returns, and the rows that a list
 * or report grid then holds. Rows are seeded with TestDb.Add, which takes a table name and
 * column/value pairs and returns the new row's key, so later rows can link to it. AdvanceSearch
 * and Report wrap the show, search, read and dispose sequence for lists and reports. Some tests
 * also change process-wide state: App.oSystem, the App.DB transaction and the active user in
 * Drarivan.C.Global.Config.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CarService.C;
using CarService40;
using Drarivan.C;
using Xunit;

namespace Tests
{
    // The screens written for the program, each doing its job on a database of made-up rows.
    public class ScreenTests
    {
        /// <summary>
        /// Saves the same customer code twice and checks that only the first save lands in the
        /// database.
        /// </summary>
        [Fact]
        public void CustomerSavedThroughScreenIsListedAndItsCodeCannotBeTakenAgain()
        {
            // Every data test opens a TestDb in a using block, so its Dispose runs when the test
            // ends, even after a failed assert.
            using (new TestDb())
            {
                // The second name reuses the code "C001" on purpose, so the second save has to be
                // refused by the duplicate-code check.
                foreach (string name in new[] { "สมชาย ใจดี", "สมศรี ซ้ำรหัส" })
                {
                    // A new edit screen is shown for each name, so the second save is not affected
                    // by anything the first screen left behind.
                    uCustomer edit = Ui.Show(new uCustomer());
                    edit.txtCustomerCode.Text = "C001";
                    edit.txtCustomerName.Text = name;
                    edit.txtProvince.Text = "ขอนแก่น";
                    // The save button is looked up by name through Ui.Field instead of being read
                    // as a member of the screen.
                    Assert.Single(Ui.Click(Ui.Field<Button>(edit, "btnSave")));   // "saved"; the second "code taken"
                    Assert.Equal(name != "สมชาย ใจดี", edit.FindForm() != null);   // saved closes the window, refused keeps it
                    // The null-conditional is needed because a successful save has already closed
                    // the window. Only the refused screen still has a form to dispose.
                    edit.FindForm()?.Dispose();
                }

                // Searching for the shared prefix "สม" would match both names if both had been
                // saved, so Single also proves that the refused customer was never stored.
                uListCustomer list = Ui.Show(new uListCustomer());
                list.txtCustomerName.Text = "สม";
                Ui.Search(list);
                DataRow row = Ui.Rows(list.grid).Rows.Cast<DataRow>().Single();
                Assert.Equal("สมชาย ใจดี", row["CustomerName"]);
                Assert.Equal("ขอนแก่น", row["Province"]);
                Assert.Equal(2, row["CustomerTypeID"]);   // the first type of the list; the system type is left out
                list.FindForm().Dispose();
            }
        }

        /// <summary>
        /// Saves one supplier through its edit screen and reads the row back from the supplier
        /// list.
        /// </summary>
        [Fact]
        public void SupplierSavedThroughScreenIsListed()
        {
            using (new TestDb())
            {
                uSupplier edit = Ui.Show(new uSupplier());
                edit.txtCompanyName.Text = "อะไหล่ดี จำกัด";
                edit.txtPhoneNo.Text = "02-111-2222";
                Assert.Single(Ui.Click(Ui.Field<Button>(edit, "btnSave")));
                // A null form means the save closed the window, which is the same success signal
                // as in the customer test.
                Assert.Null(edit.FindForm());

                uListSupplier list = Ui.Show(new uListSupplier());
                // The search runs with empty filters, and exactly one row comes back. That row
                // must be the supplier saved above.
                Ui.Search(list);
                DataRow row = Ui.Rows(list.grid).Rows.Cast<DataRow>().Single();
                Assert.Equal("อะไหล่ดี จำกัด", row["CompanyName"]);
                Assert.Equal("02-111-2222", row["PhoneNo"]);
                list.FindForm().Dispose();
            }
        }

        /// <summary>
        /// The service category is seeded first because the edit screen's combo box picks it by key
        /// through SelectedValue.
        /// </summary>
        [Fact]
        public void ServiceSavedThroughScreenIsListed()
        {
            using (new TestDb())
            {
                int category = TestDb.Add("ServiceCategories", "ServiceCategoryName", "ซ่อมเครื่อง");
                uServiceData edit = Ui.Show(new uServiceData());
                edit.txtServiceCode.Text = "S01";
                edit.txtServiceName.Text = "เปลี่ยนน้ำมันเครื่อง";
                edit.cboCategory.SelectedValue = category;
                // The price is typed as the text "350". The list returns it as the decimal 350m,
                // so the screen's parse and store step is checked too.
                edit.txtServicePrice.Text = "350";
                Assert.Single(Ui.Click(Ui.Field<Button>(edit, "btnSave")));
                Assert.Null(edit.FindForm());

                uListServiceData list = Ui.Show(new uListServiceData());
                Ui.Search(list);
                DataRow row = Ui.Rows(list.grid).Rows.Cast<DataRow>().Single();
                Assert.Equal("เปลี่ยนน้ำมันเครื่อง", row["ServiceName"]);
                Assert.Equal(350m, row["ServicePrice"]);
                Assert.Equal(category, row["ServiceCategoryID"]);
                list.FindForm().Dispose();
            }
        }

        /// <summary>
        /// Seeds three faults, two of whose names contain "เบรก", and one of those two flagged as
        /// routine.
        /// </summary>
        [Fact]
        public void FaultListSearchesByNameAndLeavesOutRoutineChecksWhenPicking()
        {
            using (new TestDb())
            {
                TestDb.Add("Fault", "FaultCode", "F1", "FaultName", "เบรกไม่อยู่", "IsRoutine", false);
                TestDb.Add("Fault", "FaultCode", "F2", "FaultName", "เช็คเบรกตามระยะ", "IsRoutine", true);
                TestDb.Add("Fault", "FaultCode", "F3", "FaultName", "แอร์ไม่เย็น", "IsRoutine", false);
                uListFault list = Ui.Show(new uListFault());
                Ui.Search(list);
                // A search with an empty name filter lists all three seeded faults.
                Assert.Equal(3, list.grid.Rows.Count);
                list.txtFaultName.Text = "เบรก";
                Ui.Search(list);
                // The codes are sorted before comparing, so the test does not depend on the order
                // the grid returns.
                Assert.Equal(new[] { "F1", "F2" }, Ui.Rows(list.grid).Rows.Cast<DataRow>().Select(r => (string)r["FaultCode"]).OrderBy(c => c));
                list.FindForm().Dispose();

                // With WithIsnotRoutine set, the same name search drops F2 because it is flagged
                // IsRoutine. That leaves F1 alone.
                list = Ui.Show(new uListFault { WithIsnotRoutine = true });
                list.txtFaultName.Text = "เบรก";
                Ui.Search(list);
                Assert.Equal("F1", Ui.Rows(list.grid).Rows.Cast<DataRow>().Single()["FaultCode"]);
                list.FindForm().Dispose();
            }
        }

        [Fact]
        public void CompanySettingsSavedThroughScreenAreReadBack()
        {
            using (new TestDb())
            {
                // The screen opens on the seeded company name, so the first assert checks loading
                // before any edits.
                uCompany edit = Ui.Show(new uCompany(), false);
                Assert.Equal("บริษัท ตัวอย่าง จำกัด", edit.txtCompanyName.Text);
                edit.txtCompanyName.Text = "อู่ช่างดี";
                edit.txtTaxID.Text = "0105555000001";
                edit.chkIsUsedPromptPay.Checked = true;
                edit.txtPromptPayNo.Text = "0812345678";
                // The item is found by its text rather than by a fixed index, so reordering the
                // checklist items does not break the test.
                int sale = edit.clbLineNotify.Items.IndexOf("บิลขาย");
                edit.clbLineNotify.SetItemChecked(sale, true);
                Assert.Single(Ui.Click(edit.btnSave));
                edit.FindForm().Dispose();

                // Clearing the cached object means the asserts below can only pass if the values
                // were written to the database, not merely held in memory.
                App.oSystem = null;   // read again from the database
                var company = App.oSystem.Company;
                Assert.Equal("อู่ช่างดี", company.CompanyName);
                Assert.Equal("0105555000001", company.TaxID);
                Assert.True(company.IsUsedPromptPay);
                Assert.Equal("0812345678", company.PromptPayNo);
                // The checked list item is expected to switch on IsUse(301) and to leave
                // IsUse(302) off.
                Assert.True(App.oSystem.IsUse(301));
                Assert.False(App.oSystem.IsUse(302));
            }
        }

        /// <summary>
        /// Two bills are seeded so that a tax number issued for one can be tried on the other.
        /// </summary>
        [Fact]
        public void TaxScreenIssuesNextTaxNumberKeepsItForTheBillAndRefusesItForAnother()
        {
            using (new TestDb())
            {
                int bill = TestDb.Add("CustomerInvoiceMasters", "BillCode", "IV1", "BillDate", DateTime.Today);
                int other = TestDb.Add("CustomerInvoiceMasters", "BillCode", "IV2", "BillDate", DateTime.Today);
                // All three tax screens share one open transaction. Their writes only become
                // visible to the Receipts query after the commit further down.
                var trans = App.DB.BeginTransaction();
                uTax tax = Ui.Show(new uTax(trans) { BillID = bill });
                string number = tax.txtTaxNo.Text;
                // The screen proposes a number starting with "TX" as soon as it opens. That number
                // is kept so the later steps can compare against it.
                Assert.StartsWith("TX", number);
                // A clean save returns no entries, and closing the window confirms it.
                Assert.Empty(Ui.Click(Ui.Field<Button>(tax, "btnSave")));
                Assert.Null(tax.FindForm());

                // Reopening for the same bill shows the stored number rather than issuing a new
                // one.
                tax = Ui.Show(new uTax(trans) { BillID = bill });
                Assert.Equal(number, tax.txtTaxNo.Text);
                tax.FindForm().Dispose();

                // The other bill is offered a different number. The taken number is then typed in
                // by hand to test the refusal.
                tax = Ui.Show(new uTax(trans) { BillID = other });
                Assert.NotEqual(number, tax.txtTaxNo.Text);
                tax.txtTaxNo.Text = number;
                // The refused screen stays open, so it is disposed explicitly before the commit.
                Assert.Single(Ui.Click(Ui.Field<Button>(tax, "btnSave")));   // the number is taken
                tax.FindForm().Dispose();
                App.DB.CommitTransaction();

                // The issued tax number is stored as a receipt code linked to the first bill, and
                // the search by that code must find exactly one receipt.
                var receipts = new CarService.C.DataObject.Receipts();
                receipts.drSearch["ReceiptCode"] = number;
                Assert.Equal(bill, receipts.Load(receipts.drSearch).Rows.Cast<DataRow>().Single()["BillID"]);
            }
        }

        /// <summary>
        /// Needs no TestDb, because the screen is built only from a phone number and an amount.
        /// </summary>
        [Fact]
        public void QRCodeScreenShowsThePromptPayPayloadOfNumberAndAmount()
        {
            // The number is passed with dashes, and the screen is expected to strip them. The
            // expected payload is built from digits alone.
            var screen = new CarService.C.Component.QRCode.uShowQRCode("081-234-5678", 1250.5);
            var image = (System.Drawing.Bitmap)Ui.Get<PictureBox>(screen, "picQRCode").Image;
            // The image is decoded back with ZXing, so the test checks what a scanner would read,
            // not what the screen meant to draw.
            string read = new ZXing.BarcodeReader().Decode(image).Text;
            Assert.Equal(new PromptPayQrCode.PromptPayQrCode("0812345678", 1250.5).PromptPayPayload, read);
            // In the EMV QR format that PromptPay uses, tag 54 is the amount, 07 is its length,
            // and "1250.50" is those seven characters. So 1250.5 has been written with two
            // decimals.
            Assert.Contains("54071250.50", read);
            // The label shows the same amount with a thousands separator and two decimals.
            Assert.Equal("ยอดชำระ 1,250.50 บาท", Ui.Get<Label>(screen, "lblAmount").Text);
        }

        /// <summary>Opens the list's advanced search, fills its panel, searches and returns the key column of the rows listed.</summary>
        static string[] AdvanceSearch<TPanel>(uList list, Action<TPanel> fill, string column) where TPanel : uSearch
        {
            // The list is shown with false as the second argument, and the dialog's own search
            // fills the grid.
            Ui.Show(list, false);
            // The callback runs while the advanced search dialog is open. It casts the dialog's
            // active control to the panel type the caller named, fills that panel, and clicks its
            // search button.
            Ui.Click(Ui.Field<Button>(list, "btnAdvanceSearch"), dlg =>
            {
                fill((TPanel)dlg.ActiveControl);
                Ui.Field<Button>(dlg.ActiveControl, "btnSearch").PerformClick();
            });
            // The key column is read from every row as text and sorted, so callers can compare
            // against a fixed array whatever order the query returns.
            string[] keys = Ui.Rows(Ui.Field<DataGridView>(list, "grid")).Rows.Cast<DataRow>().Select(r => r[column].ToString()).OrderBy(k => k).ToArray();
            list.FindForm().Dispose();
            return keys;
        }

        [Fact]
        public void SearchPanelsNarrowTheirListsByTheirOwnKeys()
        {
            using (new TestDb())
            {
                // Each customer's phone and address differ, so a single filter field can separate
                // the two.
                int a = TestDb.Add("Customers", "CustomerName", "สมชาย", "CustomerTypeID", 2, "PhoneNo", "081-111-1111", "Address", "1 ถนนมิตรภาพ");
                int b = TestDb.Add("Customers", "CustomerName", "สมหญิง", "CustomerTypeID", 2, "PhoneNo", "089-999-9999", "Address", "5 ถนนสุขุมวิท");
                TestDb.Add("Suppliers", "CompanyName", "อะไหล่อีสาน", "Province", "ขอนแก่น");
                TestDb.Add("Suppliers", "CompanyName", "อะไหล่ตะวันออก", "Province", "ชลบุรี");
                TestDb.Add("Mechanics", "MechanicName", "ช่างหนึ่ง", "Address", "ตลาดเก่า");
                TestDb.Add("Mechanics", "MechanicName", "ช่างสอง", "Address", "ริมน้ำ");
                int carA = TestDb.Add("Cars", "CarRegistration", "กข 1234", "Brand", "Toyota", "Color", "แดง", "CustomerID", a);
                int carB = TestDb.Add("Cars", "CarRegistration", "คง 5678", "Brand", "Honda", "Color", "ขาว", "CustomerID", b);
                // Each tuple holds a customer key, a car key and a receipt code. Each bill gets
                // BillCode "SV" plus that code and a service record linking the car to the bill,
                // which is what the service list's search goes through.
                foreach (var bill in new[] { Tuple.Create(a, carA, "RE001"), Tuple.Create(b, carB, "RE002") })
                {
                    int id = TestDb.Add("CustomerInvoiceMasters", "BillCode", "SV" + bill.Item3, "BillCodeReceipt", bill.Item3, "BillDate", DateTime.Today, "CustomerID", bill.Item1);
                    TestDb.Add("ServiceMasters", "CarID", bill.Item2, "CustomerInvoiceMasterID", id, "ReceiveDate", DateTime.Today);
                }

                // "081" matches only the first customer's phone, "081-111-1111".
                Assert.Equal(new[] { "สมชาย" }, AdvanceSearch<uSearchCustomer>(new uListCustomer(), p => p.txtPhoneNo.Text = "081", "CustomerName"));
                Assert.Equal(new[] { "สมหญิง" }, AdvanceSearch<uSearchCustomer>(new uListCustomer(), p => p.txtAddress.Text = "สุขุมวิท", "CustomerName"));
                // "ชล" is a partial match for the province "ชลบุรี", so only the eastern supplier
                // is expected.
                Assert.Equal(new[] { "อะไหล่ตะวันออก" }, AdvanceSearch<uSearchSupplier>(new uListSupplier(), p => p.txtProvince.Text = "ชล", "CompanyName"));
                // The mechanic list keeps its advanced search hidden; the panel's keys go to the Biz query alone.
                var mechanic = new uSearchMechanic();
                mechanic.txtAddress.Text = "ริม";
                Assert.Equal("ช่างสอง", new CarService.C.Biz.Person.Employee().AdvanceSearchMechanic(mechanic.colAdvSearch).Rows.Cast<DataRow>().Single()["MechanicName"]);
                // "ขาว" matches only the Honda, so the result is its registration.
                Assert.Equal(new[] { "คง 5678" }, AdvanceSearch<uSearchCar>(new uListCar(), p => p.txtColor.Text = "ขาว", "CarRegistration"));
                // The car search also filters by the owner's name through the CustomerID link,
                // which returns the Toyota.
                Assert.Equal(new[] { "กข 1234" }, AdvanceSearch<uSearchCar>(new uListCar(), p => p.txtCustomerName.Text = "สมชาย", "CarRegistration"));
                // "002" is a partial match on BillCodeReceipt, so only RE002 is expected.
                Assert.Equal(new[] { "RE002" }, AdvanceSearch<uSearchService>(new uListService(), p => p.txtCodeReceipt.Text = "002", "BillCodeReceipt"));
            }
        }

        /// <summary>Opens the report, searches with its own filters and returns the rows it lists.</summary>
        static DataRow[] Report(uReport report, Action<uReport> filter = null)
        {
            // The filter runs after the report is shown, so it changes the report's own controls
            // before the search is run.
            Ui.Show(report, false);
            filter?.Invoke(report);
            Ui.Search(report);
            // The grid's bound table is read through Ui.Rows rather than the grid's own rows, and
            // the report is disposed before its rows are returned.
            DataRow[] rows = Ui.Rows(Ui.Field<DataGridView>(report, "grid")).Rows.Cast<DataRow>().ToArray();
            report.FindForm().Dispose();
            return rows;
        }

        [Fact]
        public void NewReportsListTheRowsOfTheirQueries()
        {
            using (new TestDb())
            {
                int a = TestDb.Add("Customers", "CustomerName", "สมชาย", "CustomerTypeID", 2, "Province", "ขอนแก่น");
                int b = TestDb.Add("Customers", "CustomerName", "สมหญิง", "CustomerTypeID", 2, "Province", "ชลบุรี");
                // This customer has no car. The mailing list is expected to leave it out, which is
                // why only two names are expected there.
                TestDb.Add("Customers", "CustomerName", "ไม่มีรถ", "CustomerTypeID", 2);
                int carA = TestDb.Add("Cars", "CarRegistration", "กข 1234", "Brand", "Toyota", "CustomerID", a);
                TestDb.Add("Cars", "CarRegistration", "คง 5678", "Brand", "Honda", "CustomerID", b);
                int unit = TestDb.Add("Units", "UnitName", "ชิ้น"), category = TestDb.Add("Categories", "CategoryName", "น้ำมัน");
                // Only P1 has a MinLevel1 set. Its stock of 2 is below that level of 5, so it is
                // the one product the below-buy report should list.
                int oil = TestDb.Add("Products", "ProductCode", "P1", "ProductName", "น้ำมันเครื่อง", "UnitID", unit, "CategoryID", category, "MinLevel1", 5);
                int filter = TestDb.Add("Products", "ProductCode", "P2", "ProductName", "ไส้กรอง", "UnitID", unit, "CategoryID", category);
                TestDb.Add("Stock_MoveIns", "ProductUnitID", oil, "MoveInQuantity", 2.0, "MoveInRemain", 2.0);   // below its level of 5
                TestDb.Add("Stock_MoveIns", "ProductUnitID", filter, "MoveInQuantity", 3.0, "MoveInRemain", 3.0);
                int mechanic = TestDb.Add("Mechanics", "MechanicName", "ช่างหนึ่ง");
                DateTime day = DateTime.Today.AddDays(-3);
                // The service bill totals 300 with a rate of 7. The two sale bills add 200 for the
                // same customer and 1000 for the second customer.
                int service = TestDb.Add("CustomerInvoiceMasters", "BillCode", "SV1", "BillDate", day, "CustomerID", a, "TotalPrice", 300m, "Vat", 7f);
                TestDb.Add("CustomerInvoiceMasters", "BillCode", "IV1", "BillDate", day, "CustomerID", a, "TotalPrice", 200m);
                TestDb.Add("CustomerInvoiceMasters", "BillCode", "IV2", "BillDate", day, "CustomerID", b, "TotalPrice", 1000m);
                TestDb.Add("CustomerInvoiceDetails", "BillID", service, "ProductID", oil, "ProductCode", "P1", "ProductName", "น้ำมันเครื่อง", "Quantity", 2f, "Price", 100m);
                int job = TestDb.Add("ServiceMasters", "CarID", carA, "MechanicID", mechanic, "CustomerInvoiceMasterID", service, "ReceiveDate", day);
                TestDb.Add("ServiceDetails", "ServiceMasterID", job, "ServiceName", "ค่าแรง", "Quantity", 1f, "Price", 50m);
                TestDb.Add("Receipts", "BillID", service, "ReceiptCode", "TX001");

                DataRow[] rows = Report(new uReportMailingList());
                Assert.Equal(new[] { "สมชาย", "สมหญิง" }, rows.Select(r => r["CustomerName"]));
                // "Hon" is a partial match on the Honda's brand, so only its owner is left.
                rows = Report(new uReportMailingList(), r => Ui.Get<TextBox>(r, "txtBrand").Text = "Hon");
                Assert.Equal("สมหญิง", rows.Single()["CustomerName"]);

                rows = Report(new uReportHistorySale());
                // The single sale line has quantity 2 at price 100, so its total is 2 × 100 = 200.
                Assert.Equal(new object[] { "SV1", "น้ำมันเครื่อง", 100m, 200m }, new[] { rows.Single()["BillCode"], rows[0]["ProductName"], rows[0]["Price"], Convert.ToDecimal(rows[0]["Total"]) });

                rows = Report(new uReportGoodCustomer());   // by the number of bills
                // Ranked by bill count, the first customer comes first with 2 bills and 300 + 200
                // = 500. The second customer follows with 1 bill of 1000. The customer without
                // bills does not appear.
                Assert.Equal(new object[] { "สมชาย", 2, 500m, "สมหญิง", 1, 1000m }, rows.SelectMany(r => new[] { r["CustomerName"], Convert.ToInt32(r["TimesService"]), Convert.ToDecimal(r["SumTotal"]) }));
                rows = Report(new uReportGoodCustomer(), r => Ui.Get<RadioButton>(r, "optByTotal").Checked = true);
                // Ranking by total puts the 1000 customer ahead of the 500 one.
                Assert.Equal(new object[] { "สมหญิง", "สมชาย" }, rows.Select(r => r["CustomerName"]));

                rows = Report(new uReportBelowBuy());
                Assert.Equal("P1", rows.Single()["ProductCode"]);

                rows = Report(new uReportListTax());
                // The expected figures split the 300 total at the rate of 7: 300 / 1.07 = 280.373…
                // rounds to 280.37, and 300 − 280.37 = 19.63.
                Assert.Equal(new object[] { "TX001", "สมชาย", 280.37m, 19.63m }, new[] { rows.Single()["ReceiptCode"], rows[0]["CustomerName"], Convert.ToDecimal(rows[0]["NetPrice"]), Convert.ToDecimal(rows[0]["VatPrice"]) });

                rows = Report(new uReportPerformance());
                // The mechanic's one job is on the service bill. Its products are 2 × 100 = 200
                // and its labour is 1 × 50 = 50, which gives 250 in all.
                Assert.Equal(new object[] { "ช่างหนึ่ง", 1, 200m, 50m, 250m }, new[] { rows.Single()["MechanicName"], Convert.ToInt32(rows[0]["CountOfCar"]), Convert.ToDecimal(rows[0]["TotalProduct"]), Convert.ToDecimal(rows[0]["TotalService"]), Convert.ToDecimal(rows[0]["TotalPrice"]) });
            }
        }

        // With the company's auto search on (the default), the cash drawer report opens on its default range, the last year.
        [Fact]
        public void CashDrawerAutoSearchListsTheLastYear()
        {
            using (new TestDb())
            {
                // The drawer entry is stamped at 09:00 today, which falls inside the last-year
                // range.
                TestDb.Add("CashDrawers", "CashDate", DateTime.Today.AddHours(9), "Staff", "admin");
                uReportCashDrawer report = Ui.Show(new uReportCashDrawer(), false);
                // No search is run here, so the single row can only come from the search that runs
                // when the screen opens.
                Assert.Equal(1, report.grid.Rows.Count);
                report.FindForm().Dispose();
            }
        }

        // Non-moving stock lists the products in stock that no sale of the period took.
        [Fact]
        public void NonMovingStockListsTheProductsNoSaleTook()
        {
            using (new TestDb())
            {
                int unit = TestDb.Add("Units", "UnitName", "ชิ้น"), category = TestDb.Add("Categories", "CategoryName", "น้ำมัน");
                // P1 is sold on today's bill. P2 has 3 in stock and no sale, so only P2 is
                // expected, with its remaining 3.0.
                int oil = TestDb.Add("Products", "ProductCode", "P1", "ProductName", "น้ำมันเครื่อง", "UnitID", unit, "CategoryID", category);
                int filter = TestDb.Add("Products", "ProductCode", "P2", "ProductName", "ไส้กรอง", "UnitID", unit, "CategoryID", category);
                TestDb.Add("Stock_MoveIns", "ProductUnitID", filter, "MoveInQuantity", 3.0, "MoveInRemain", 3.0);
                int bill = TestDb.Add("CustomerInvoiceMasters", "BillCode", "IV1", "BillDate", DateTime.Today);
                TestDb.Add("CustomerInvoiceDetails", "BillID", bill, "ProductID", oil, "Quantity", 1f, "Price", 100m);

                DataRow row = Report(new uReportStockNotMovement()).Single();
                Assert.Equal(new object[] { "P2", 3.0 }, new[] { row["ProductCode"], Convert.ToDouble(row["SumOfMoveInRemain"]) });
            }
        }

        [Fact]
        public void WindowButtonsShowTheirScreensAndTheSaleWindowGatesThemByPermission()
        {
            using (new TestDb())
            {
                // Each tuple names a fresh window, the name of a toolbar button on it, and the
                // type of screen that button should place in the window's panel.
                var windows = new Tuple<Form, string, Type>[]
                {
                    Tuple.Create<Form, string, Type>(new frmSale2(), "tbSupplierInvoice", typeof(uSupplierInvoice)),
                    Tuple.Create<Form, string, Type>(new frmSale2(), "tbListSupplierInvoice", typeof(uListSupplierInvoice)),
                    Tuple.Create<Form, string, Type>(new frmSale2(), "tbInvoice", typeof(uInvoice)),
                    Tuple.Create<Form, string, Type>(new frmSale2(), "tbListInvoice", typeof(uListInvoice)),
                    Tuple.Create<Form, string, Type>(new frmSale2(), "tbReceiptCar", typeof(uReceiptCar)),
                    Tuple.Create<Form, string, Type>(new frmSale2(), "tbListReceiptCar", typeof(uListReceiptCar)),
                    Tuple.Create<Form, string, Type>(new frmSale2(), "tbQuotation", typeof(uQuotation)),
                    Tuple.Create<Form, string, Type>(new frmSale2(), "tbListQuotation", typeof(uListQuotation)),
                    Tuple.Create<Form, string, Type>(new frmSale2(), "tbService", typeof(uService)),
                    Tuple.Create<Form, string, Type>(new frmSale2(), "tbListService", typeof(uListService)),
                    Tuple.Create<Form, string, Type>(new frmSale2(), "tbAdjust", typeof(uAdjustStock)),
                    Tuple.Create<Form, string, Type>(new frmSale2(), "tbListAdjust", typeof(uListAdjustStock)),
                    Tuple.Create<Form, string, Type>(new frmData(), "tbProduct", typeof(uListProduct)),
                    Tuple.Create<Form, string, Type>(new frmData(), "tbService", typeof(uListServiceData)),
                    Tuple.Create<Form, string, Type>(new frmData(), "tbFault", typeof(uListFault)),
                    Tuple.Create<Form, string, Type>(new frmPerson(), "tbCustomer", typeof(uListCustomer)),
                    Tuple.Create<Form, string, Type>(new frmPerson(), "tbCar", typeof(uListCar)),
                    Tuple.Create<Form, string, Type>(new frmPerson(), "tbSupplier", typeof(uListSupplier)),
                    Tuple.Create<Form, string, Type>(new frmPerson(), "tbMechanic", typeof(uListMechanic)),
                    Tuple.Create<Form, string, Type>(new frmPerson(), "tbCustomerType", typeof(uListCustomerType)),
                };
                foreach (var w in windows)
                {
                    // Each window is shown before its button is read. The button must start out
                    // enabled under the active user, and its name is passed as the assert message
                    // so a failure says which one it was.
                    w.Item1.Show();
                    var tb = Ui.Field<ToolStripButton>(w.Item1, w.Item2);
                    Assert.True(tb.Enabled, w.Item2);
                    // The click must return no entries, and the panel named "pnl" must then hold
                    // exactly one UserControl of the expected type.
                    Assert.Empty(Ui.Click(tb.PerformClick, w.Item1));
                    Assert.IsType(w.Item3, Ui.Field<Panel>(w.Item1, "pnl").Controls.OfType<UserControl>().Single());
                    w.Item1.Dispose();
                }

                var graph = new frmGraph();
                graph.Show();   // opens on its first graph
                // The Settle step lets the window finish opening before its first graph is
                // checked.
                Ui.Settle(graph);
                Assert.IsType<uGraphIncomeOutcome>(graph.pnl.Controls.OfType<UserControl>().Single());
                foreach (var g in new[] { Tuple.Create(2, typeof(uGraphProfitAndLost)), Tuple.Create(4, typeof(uGraphProfitService)), Tuple.Create(6, typeof(uGraphGoodSale)) })
                {
                    // The toolbar items are addressed by index, and each click swaps the single
                    // UserControl in the panel for the graph of that entry.
                    Assert.Empty(Ui.Click(graph.ts.Items[g.Item1].PerformClick, graph));
                    Assert.IsType(g.Item2, graph.pnl.Controls.OfType<UserControl>().Single());
                }
                graph.Dispose();

                // A fresh Users object stands for a logged-out user. The sale window built after
                // this must disable every toolbar button, and each button's text is used as the
                // failure message.
                Drarivan.C.Global.Config.ActiveUser = new Drarivan.C.Biz.Users();   // logged out: no permission
                using (var sale = new frmSale2())
                    Assert.All(Ui.Field<ToolStrip>(sale, "ts").Items.OfType<ToolStripButton>(), tb => Assert.False(tb.Enabled, tb.Text));
            }
        }

        // The adjustment's quantity box takes a minus sign, as an adjustment lowers stock, and refuses letters.
        [Fact]
        public void AdjustmentQuantityTakesAMinusAndRefusesLetters()
        {
            using (new TestDb())
            {
                // The grid sits inside the screen's "uGrid" field, and both are looked up by name.
                var grid = Ui.Field<DataGridView>(Ui.Field<object>(Ui.Show(new uAdjustStock()), "uGrid"), "grid");
                // Editing starts on the first row's quantity cell, so EditingControl is the box
                // that receives the key presses.
                grid.CurrentCell = grid.Rows[0].Cells["cQuantity"];
                grid.BeginEdit(true);
                // OnKeyPress is protected on Control, so reflection is used to raise it on the
                // editing control with a hand-made event.
                var onKeyPress = typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                Assert.Equal(new[] { false, true }, new[] { '-', 'x' }.Select(c =>
                {
                    var e = new KeyPressEventArgs(c);
                    onKeyPress.Invoke(grid.EditingControl, new object[] { e });
                    // Handled is false when the box lets the key through and true when it refuses
                    // it. So the expected false, true means the minus sign is accepted and the
                    // letter x is refused.
                    return e.Handled;
                }));
            }
        }
    }
}
