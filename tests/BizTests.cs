/*
 * Runs the car-service Biz code against a fresh database opened by each `using (new TestDb())`.
 * Helpers build products, purchases and sales the way the program's screens do, and the assertions
 * read back stock remains, document numbers, permissions, record limits and the results of bill
 * cleaning. Buy and Sell wrap each Save in its own BeginTransaction/CommitTransaction pair on
 * App.DB, so later reads see committed rows. Config.LimitRecord and Config.Edition are shared
 * static settings, and the tests that change them put them back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CarService.C;
using CarService.C.Biz.Bill;
using Drarivan.C.Global;
using Xunit;

namespace Tests
{
    // Bills, stock and users through the project's Biz code; the record limit of an unregistered copy.
    public class BizTests
    {
        static float Remain(int product)
        {
            // A new StockManager is made on every call; tests compare its result as a float, e.g.
            // 10f after buying 10.
            return new CarService.C.Biz.StockManager().ProductRemain(product);
        }

        static int Product(string code)
        {
            // Each call adds its own new category and unit rows, so two products never share them;
            // the int that TestDb.Add returns is the new product's ID.
            return TestDb.Add("Products", "ProductCode", code, "ProductName", "สินค้า " + code,
                "CategoryID", TestDb.Add("Categories", "CategoryName", "อะไหล่"), "UnitID", TestDb.Add("Units", "UnitName", "ชิ้น"));
        }

        /// <summary>
        /// priceColumn exists because adjustment lines keep their price in "UnitPrice" while bill
        /// lines use "Price".
        /// </summary>
        static void Line(DataTable detail, int product, float quantity, decimal price, string priceColumn = "Price")
        {
            DataRow r = detail.NewRow();
            r["ProductID"] = product;
            // The code is "P" plus the product's ID, not the code passed to Product.
            r["ProductCode"] = "P" + product;
            r["Quantity"] = quantity;
            r[priceColumn] = price;
            detail.Rows.Add(r);
        }

        /// <summary>A purchase saved as uSupplierInvoice saves it.</summary>
        static AP_Invoice Buy(int product, float quantity)
        {
            AP_Invoice ap = new AP_Invoice();
            // Load(0) gives an empty new purchase whose master and detail table are then filled
            // in.
            ap.Load(0);
            // GetAutoCode gets null here, while Sell passes the active transaction.
            ap.oMaster.BillCode = App.oSystem.Document(App.Setting.eDocument.AP_Invoice).GetAutoCode(null);
            ap.oMaster.BillDate = DateTime.Today;
            ap.oMaster.SupplierID = TestDb.Add("Suppliers", "CompanyName", "ร้านอะไหล่");
            // Every purchase line is priced at 100, which is why the stock report later shows an
            // average cost of 100.
            Line(ap.dtDetail, product, quantity, 100m);
            App.DB.BeginTransaction();
            ap.Save(App.DB.GetActiveTransaction());
            App.DB.CommitTransaction();
            return ap;
        }

        /// <summary>A sale saved as uInvoice saves it (bill 0 is a new one, which takes the next number first).</summary>
        static AR_Invoice Sell(int billID, Action<AR_Invoice> edit)
        {
            AR_Invoice bill = new AR_Invoice();
            bill.Load(billID);
            // A nonzero billID reloads a saved bill and leaves its header as stored, so the edit
            // callback changes only what it names.
            if (billID == 0)
            {
                bill.oMaster.BillCode = App.oSystem.Document(App.Setting.eDocument.AR_Invoice).GetAutoCode(App.DB.GetActiveTransaction());
                bill.oMaster.BillDate = DateTime.Today;
                bill.oMaster.BillDueDate = DateTime.Today;
                bill.oMaster.CustomerID = TestDb.Add("Customers", "CustomerName", "ลูกค้า");
                // New sales start as Paid; the cleaning test overrides the status inside the edit
                // callback.
                bill.oMaster.BillStatusID = (int)App.Setting.eBillStatus.Paid;
                bill.oMaster.SystemID = App.oSystem.Company.ID;
            }
            edit(bill);
            // The total is recomputed after the edit. Select() skips deleted rows, so deleting the
            // oil line and adding one filter at 300 gives a total of 300.
            bill.oMaster.TotalPrice = bill.dtDetail.Select().Sum(r => Convert.ToDecimal(r["Quantity"]) * Convert.ToDecimal(r["Price"]));
            App.DB.BeginTransaction();
            bill.Save(App.DB.GetActiveTransaction());
            App.DB.CommitTransaction();
            return bill;
        }

        [Fact]
        public void SaleTakesNextNumberMovesStockOutAndBackWhenCancelled()
        {
            using (new TestDb())
            {
                int oil = Product("P1");
                Buy(oil, 10);
                Assert.Equal(10f, Remain(oil));

                // Format 3's prefix, "IV" plus year and month and a dash, which the next number is
                // built on.
                string prefix = "IV" + DateTime.Now.ToString("yyMM") + "-";
                // A raw row already numbered 0007 makes the sale's automatic code 0008.
                TestDb.Add("CustomerInvoiceMasters", "BillCode", prefix + "0007", "BillDate", DateTime.Today);
                int sale = Sell(0, b => Line(b.dtDetail, oil, 3, 150m)).oMaster.BillID;
                Assert.Equal(prefix + "0008", new AR_Invoice().List(false, null, null, "-0008").Rows[0]["BillCode"]);
                Assert.Equal(7f, Remain(oil));

                // Cancelling the saved sale puts its 3 back (7 becomes 10) and leaves no
                // Stock_MoveOuts rows.
                Sell(sale, b => b.oMaster.BillStatusID = (int)App.Setting.eBillStatus.Cancel);
                Assert.Equal(10f, Remain(oil));
                Assert.Equal(0, DataTests.Count("SELECT COUNT(*) FROM Stock_MoveOuts"));
            }
        }

        [Fact]
        public void UserOfAGroupWithoutThePermissionIsRefusedIt()
        {
            using (new TestDb())
            {
                // InvoiceDelete gets an explicit refusal row for group 2; Invoice gets no row at
                // all.
                int delete = (int)AppSetting.ePermission.InvoiceDelete, edit = (int)AppSetting.ePermission.Invoice;
                TestDb.Add("UserGroups", "GroupID", 2, "GroupName", "พนักงานขาย");
                TestDb.Add("GroupPermission", "GroupID", 2, "CodeID", delete, "Allow", false);
                TestDb.Add("Users", "UserName", "sale", "Password", "1234", "GroupID", 2);
                Assert.Null(Drarivan.C.Biz.Users.Login("sale", "wrong"));
                Drarivan.C.Biz.Users user = Drarivan.C.Biz.Users.Login("sale", "1234");

                // IsExist shows a row is present; HasPermission is false both for the refused row
                // and for the missing one.
                Assert.True(user.CheckPermission(delete).IsExist);
                Assert.False(user.HasPermission(delete));
                Assert.False(user.CheckPermission(edit).IsExist);
                Assert.False(user.HasPermission(edit));
                Assert.True(Config.ActiveUser.HasPermission(delete));   // the administrator has it
            }
        }

        // Under the test runner the entry assembly is not CarService40, so App.IsRegisted is false whatever Register says
        // and the copy runs with its record limit.
        [Fact]
        public void UnregisteredCopyIsRefusedANewDocumentAtItsLimit()
        {
            using (new TestDb())
            {
                int limit = Config.LimitRecord;
                // With a limit of 2, one invoice is still allowed and the second reaches the
                // limit.
                Config.LimitRecord = 2;
                Register.IsRegisted = false;
                try
                {
                    Assert.Single(Ui.Click(() =>   // the WarningLimitRecord message
                    {
                        int customer = TestDb.Add("Customers", "CustomerName", "ลูกค้า");
                        TestDb.Add("CustomerInvoiceMasters", "BillCode", "IV1", "CustomerID", customer);
                        // After one invoice, LimitRecord returns true; after two, it returns false
                        // and shows the one message that Ui.Click collects.
                        Assert.True(App.LimitRecord(App.Setting.eDocument.AR_Invoice));
                        TestDb.Add("CustomerInvoiceMasters", "BillCode", "IV2", "CustomerID", customer);
                        Assert.False(App.LimitRecord(App.Setting.eDocument.AR_Invoice));
                    }));
                }
                finally
                {
                    Config.LimitRecord = limit;
                }
            }
        }
    
        [Fact]
        public void DocumentNumberFollowsEachFormatAndContinuesTheSequence()
        {
            using (new TestDb())
            {
                CarService.C.Biz.SystemSetting.System_Document doc = App.oSystem.Document(App.Setting.eDocument.AdjustStock);
                string y = DateTime.Now.ToString("yy"), m = DateTime.Now.ToString("MM"), d = DateTime.Now.ToString("dd");
                // Maps each AutoFormat value to the text between "AJ" and the number: format 3
                // gives "AJ" + yy + MM + "-0001", and format 5 has no date part.
                Dictionary<int, string> formats = new Dictionary<int, string> { { 1, y + "-" }, { 2, y }, { 3, y + m + "-" }, { 4, y + m }, { 6, y + m + d + "-" }, { 5, "" } };
                foreach (KeyValuePair<int, string> f in formats)
                {
                    doc.AutoFormat = f.Key;
                    Assert.Equal("AJ" + f.Value + "0001", doc.GetAutoCode());
                }

                // The next number follows the highest of this prefix and keeps its width; codes of other formats don't count.
                foreach (string code in new[] { "AJ" + y + m + "-00099", "AJ" + y + m + "-0120X", "AJ" + y + m + d + "-0500", "AJ" + y + "-0777" })
                    TestDb.Add("Adjust_Stocks", "BillCode", code);
                doc.AutoFormat = 3;
                // "-00099" is the highest number this prefix can parse, so the next is 100, kept
                // at five digits; "-0120X" ends in a letter and does not raise it to 121.
                Assert.Equal("AJ" + y + m + "-00100", doc.GetAutoCode());
                doc.AutoFormat = 4;
                // Format 4's prefix has no dash, and the dashed codes sharing its first characters
                // do not count, so numbering starts again at 0001.
                Assert.Equal("AJ" + y + m + "0001", doc.GetAutoCode());

                Config.eEdition edition = Config.Edition;
                Config.Edition = Config.eEdition.Trial;          // the trial always numbers by year
                // Format 1's highest code ends in 0777, so the trial takes 0778.
                try { Assert.Equal("AJ" + y + "-0778", doc.GetAutoCode()); }
                finally { Config.Edition = edition; }
                doc.CurrentDataRow["AutoCode"] = false;
                // With AutoCode off, no code is made at all, only an empty string.
                Assert.Equal("", doc.GetAutoCode());
            }
        }

        // A saved bill that is edited moves only what changed; the stock report shows the same remain as the bills.
        [Fact]
        public void EditedBillsMoveOnlyTheDifferenceAndTheStockReportAgrees()
        {
            using (new TestDb())
            {
                int oil = Product("P1"), filter = Product("P2");
                AP_Invoice buy = Buy(oil, 10);
                Buy(filter, 4);
                int sale = Sell(0, b => Line(b.dtDetail, oil, 3, 150m)).oMaster.BillID;
                // Oil: 10 bought, the sale raised from 3 to 5, leaving 5.
                Sell(sale, b => b.dtDetail.Rows[0]["Quantity"] = 5f);
                Assert.Equal(5f, Remain(oil));
                // Swapping the oil line for one filter returns all 5 oil (10) and takes one filter
                // (4 becomes 3).
                Sell(sale, b => { b.dtDetail.Rows[0].Delete(); Line(b.dtDetail, filter, 1, 300m); });
                Assert.Equal(10f, Remain(oil));
                Assert.Equal(3f, Remain(filter));

                // A purchase of 10 cut to 8 after 3 of it were sold leaves 5.
                Sell(0, b => Line(b.dtDetail, oil, 3, 150m));
                // Reloads the purchase so its detail rows match what is saved before the quantity
                // is cut.
                buy.Load(buy.oMaster.BillID);
                buy.dtDetail.Rows[0]["Quantity"] = 8f;
                App.DB.BeginTransaction();
                buy.Save(App.DB.GetActiveTransaction());
                App.DB.CommitTransaction();
                // A new sale of 3 leaves 7; cutting the purchase from 10 to 8 leaves 8 - 3 = 5.
                Assert.Equal(5f, Remain(oil));

                // A stock adjustment of -2, saved as uAdjustStock saves it.
                AdjustStock adjust = new AdjustStock();
                adjust.Load(0);
                adjust.oMaster.BillCode = App.oSystem.Document(App.Setting.eDocument.AdjustStock).GetAutoCode(null);
                adjust.oMaster.BillDate = DateTime.Today;
                adjust.oMaster.BillStatusID = 1;
                // A quantity of -2 takes two out, at a cost of 100 each.
                Line(adjust.dtDetail, oil, -2, 100m, "UnitPrice");
                App.DB.BeginTransaction();
                adjust.Save(App.DB.GetActiveTransaction());
                App.DB.CommitTransaction();
                Assert.Equal(3f, Remain(oil));
                // The stock report values the adjustment's move-out at its line's cost, and lists a product under
                // "remaining less than" only when its remain is below the number typed.
                DataTable stock = new CarService.C.Biz.Report().Product("P1", null, null, null);
                // Remain 3 at an average cost of 100 gives a SumPrice of 300.
                Assert.Equal(new[] { 3.0, 300.0, 100.0 }, new[] { "Remain", "SumPrice", "AvgPrice" }.Select(c => Convert.ToDouble(stock.Rows[0][c])));
                // Typed "3" lists nothing because 3 is not below 3; typed "4" lists the product.
                Assert.Equal(new[] { 0, 1 }, new[] { "3", "4" }.Select(typed => new CarService.C.Biz.Report().Product("P1", null, null, typed).Rows.Count));

                // The purchase cut to 1 leaves its lot at -2, as much as the adjustment took out: both count.
                buy.Load(buy.oMaster.BillID);
                buy.dtDetail.Rows[0]["Quantity"] = 1f;
                App.DB.BeginTransaction();
                buy.Save(App.DB.GetActiveTransaction());
                App.DB.CommitTransaction();
                // Purchase of 1, minus 3 sold, minus 2 adjusted: -4.
                Assert.Equal(-4f, Remain(oil));
                // StockManager2's product list must show the same remain as StockManager.
                Assert.Equal(-4.0, Convert.ToDouble(new CarService.C.Biz.StockManager2().ListProduct("P1").Rows[0]["Remain"]));
            }
        }
    
        // Cleaning runs the bill statuses in order up to Pay (payments not included): paid, unpaid and cancelled bills each
        // become one summary bill of their own status, and the stock the sales took stays out.
        [Fact]
        public void CleaningKeepsEachBillStatusApart()
        {
            using (new TestDb())
            {
                int oil = Product("P1");
                Buy(oil, 10);
                foreach (App.Setting.eBillStatus status in Enum.GetValues(typeof(App.Setting.eBillStatus)))
                    Sell(0, b => { Line(b.dtDetail, oil, 1, 100m); b.oMaster.BillStatusID = (int)status; b.oMaster.BillDate = new DateTime(2020, 1, 5); });
                // 10 bought less 8 remaining means two of these sales took stock out.
                Assert.Equal(8f, Remain(oil));

                App.DB.BeginTransaction();
                // CleanBill returns 3 here, and the cleaning is committed before the table is
                // queried.
                Assert.Equal(3, new AR_Invoice().CleanBill(new DateTime(2020, 12, 31), false, App.DB.GetActiveTransaction()));
                App.DB.CommitTransaction();
                // DataTests.Count reads a scalar, here the sum of the status IDs of the summary
                // rows, which is 6.
                Assert.Equal(6, DataTests.Count("SELECT SUM(BillStatusID) FROM CustomerInvoiceMasters WHERE BillCode = 'บิลที่ล้าง'"));
                Assert.Equal(3, DataTests.Count("SELECT COUNT(*) FROM CustomerInvoiceMasters"));
                // Cleaning leaves the remain at 8: the stock the sales took is not returned.
                Assert.Equal(8f, Remain(oil));
            }
        }

        // A service bill's summary keeps the quantity of its service lines and adds them to its total, whatever the
        // number of parts lines on the bills.
        [Fact]
        public void CleaningServiceBillsKeepsTheServiceQuantityAndTotal()
        {
            using (new TestDb())
            {
                int oil = Product("P1"), car = TestDb.Add("Cars", "CarRegistration", "1234");
                for (int i = 0; i < 2; i++)
                {
                    // Raw rows, not Sell, so each bill gets exactly two parts lines and one
                    // service line.
                    int bill = TestDb.Add("CustomerInvoiceMasters", "BillCode", "SV" + i, "BillDate", new DateTime(2020, 1, 5), "BillStatusID", 1, "CustomerID", 1);
                    for (int j = 0; j < 2; j++) TestDb.Add("CustomerInvoiceDetails", "BillID", bill, "ProductID", oil, "Quantity", 1f, "Price", 100m);
                    TestDb.Add("ServiceDetails", "ServiceMasterID", TestDb.Add("ServiceMasters", "CustomerInvoiceMasterID", bill, "CarID", car), "ServiceID", 1, "Quantity", 3f, "Price", 100m);
                }
                App.DB.BeginTransaction();
                // The AR_Service cleaning returns 2 for these two service bills.
                Assert.Equal(2, new AR_Service().CleanBill(new DateTime(2020, 12, 31), false, App.DB.GetActiveTransaction()));
                App.DB.CommitTransaction();
                // Service quantity 3 + 3 = 6; total: four parts lines of 1 × 100 = 400, plus 6 ×
                // 100 of service = 1000, read from the only master row left.
                Assert.Equal(new[] { 6, 1000 }, new[] { DataTests.Count("SELECT SUM(Quantity) FROM ServiceDetails"), DataTests.Count("SELECT TotalPrice FROM CustomerInvoiceMasters") });
            }
        }
    }
}
