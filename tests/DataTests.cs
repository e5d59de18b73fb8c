/*
 * Exercises the project's data objects against a test database: a Customers record through save,
 * load, edit and delete, the stock report in both SQL dialects that Config.DatabaseType selects,
 * and removal of a service bill's dependent rows. Each test opens a TestDb in a using block, so
 * its rows belong to that test only. The static Count helper runs a scalar query on App.DB's
 * command so tests can check table contents directly in SQL.
 */
using System;
using System.Data;
using System.Data.Common;
using CarService.C;
using CarService.C.Biz;
using CarService.C.DataObject;
using Drarivan.C.Global;
using Xunit;

namespace Tests
{
    // The data layer (DataObject.Base, newDB) and the database stand-in under the project's own data objects and queries.
    public class DataTests
    {
        /// <summary>
        /// Runs a scalar query such as SELECT COUNT(*) through App.DB and converts the result with
        /// Convert.ToInt32, so any numeric scalar type compares with int literals.
        /// </summary>
        internal static int Count(string sql)
        {
            DbCommand cmd = App.DB.GetCommand();
            cmd.CommandText = sql;
            return Convert.ToInt32(cmd.ExecuteScalar());
        }

        [Fact]
        public void CustomerIsSavedLoadedBackEditedAndDeleted()
        {
            using (new TestDb())
            {
                DateTime dob = new DateTime(1985, 4, 13);
                Customers c = new Customers();
                c.CustomerName = "สมชาย ใจดี";
                c.CustomerTypeID = 2;
                c.DateOfBirth = dob;
                c.UseDOB = true;
                // The new row must be added to CurrentDataTable before Save, which is expected to
                // insert it and fill CustomerID with the generated key.
                c.CurrentDataTable.Rows.Add(c.CurrentDataRow);
                Assert.True(c.Save());
                Assert.True(c.CustomerID > 0);

                Customers back = new Customers();
                back.Load(c.CustomerID);
                Assert.Equal("สมชาย ใจดี", back.CustomerName);
                Assert.Equal(2, back.CustomerTypeID);
                Assert.Equal(dob, back.DateOfBirth);
                Assert.True(back.UseDOB);
                Assert.Equal("", back.Province);        // the table's default, not DBNull

                back.Province = "เชียงใหม่";
                Assert.True(back.Save());
                // drSearch is a criteria row: setting Province and passing it to Load must find
                // the edited customer, which shows the update reached the database.
                back.drSearch["Province"] = "เชียงใหม่";
                Assert.Equal(c.CustomerID, (int)back.Load(back.drSearch).Rows[0]["CustomerID"]);

                // Delete only marks the row. Save then carries out the delete, after which loading
                // by the old ID gives zero rows.
                back.CurrentDataRow.Delete();
                Assert.True(back.Save());
                Assert.Equal(0, new Customers().Load(c.CustomerID).Rows.Count);
            }
        }

        // The stock report (Report.Product) in the Access text (IIF(ISNULL(x)), LIKE '%' + @p + '%') and in the
        // T-SQL text (ISNULL(x, 0), CHARINDEX ... COLLATE THAI_BIN, CASE WHEN) gives the same rows.
        [Fact]
        public void StockReportGivesTheRightRowsInAccessAndTSqlForms()
        {
            using (new TestDb())
            {
                int cat = TestDb.Add("Categories", "CategoryName", "อะไหล่");
                int unit = TestDb.Add("Units", "UnitName", "ชิ้น");
                int brake = TestDb.Add("Products", "ProductCode", "B01", "ProductName", "ผ้าเบรกหน้า", "CategoryID", cat, "UnitID", unit);
                TestDb.Add("Products", "ProductCode", "O01", "ProductName", "น้ำมันเครื่อง", "CategoryID", cat, "UnitID", unit);
                // Two lots of the brake product: remains 6 and 4 give Remain 10, and 6×200 + 4×250
                // = 1200 + 1000 = 2200 is the expected SumPrice. So the report values stock at
                // each lot's remaining quantity times its cost, not at MoveInQuantity.
                TestDb.Add("Stock_MoveIns", "ProductUnitID", brake, "MoveInQuantity", 10.0, "MoveInRemain", 6.0, "MoveInProductUnitCost", 200m);
                TestDb.Add("Stock_MoveIns", "ProductUnitID", brake, "MoveInQuantity", 4.0, "MoveInRemain", 4.0, "MoveInProductUnitCost", 250m);
                try
                {
                    // Config.DatabaseType is static, so each pass switches which SQL text
                    // Report.Product builds while the same test database answers both. The finally
                    // resets it to Access so later tests are not affected.
                    foreach (Config.eDBType type in new[] { Config.eDBType.Access, Config.eDBType.mssql })
                    {
                        Config.DatabaseType = type;
                        // The name and category filters narrow the result to the single brake
                        // product. The later call with empty strings returns both products, so
                        // empty filters do not restrict the result.
                        DataTable dt = new Report().Product(null, "เบรก", "อะไหล่", null);
                        Assert.Single(dt.Rows);
                        Assert.Equal("B01", dt.Rows[0]["ProductCode"]);
                        Assert.Equal(10.0, Convert.ToDouble(dt.Rows[0]["Remain"]));
                        Assert.Equal(2200.0, Convert.ToDouble(dt.Rows[0]["SumPrice"]), 6);
                        Assert.Equal(2, new Report().Product("", "", "", null).Rows.Count);
                    }
                }
                finally { Config.DatabaseType = Config.eDBType.Access; }
            }
        }

        // Deleting a service bill's invoice master the way uListService does removes its lines, its service master
        // and the service lines; the other bill stays whole.
        [Fact]
        public void DeletingABillMasterRemovesItsDetails()
        {
            using (new TestDb())
            {
                // Two bills are made, each with one invoice line, one service master pointing at
                // the bill and one service line. After the first bill is deleted, exactly one row
                // must remain in each child table.
                int[] bills = new int[2];
                for (int i = 0; i < 2; i++)
                {
                    bills[i] = TestDb.Add("CustomerInvoiceMasters", "BillCode", "IV" + i, "BillDate", DateTime.Today);
                    TestDb.Add("CustomerInvoiceDetails", "BillID", bills[i], "ProductID", 1, "Quantity", 2f);
                    int service = TestDb.Add("ServiceMasters", "CustomerInvoiceMasterID", bills[i]);
                    TestDb.Add("ServiceDetails", "ServiceMasterID", service, "ServiceID", 1);
                }
                CustomerInvoiceMasters m = new CustomerInvoiceMasters();
                m.Load(bills[0]);
                // Deleting through CustomerInvoiceMasters and then calling Save must also remove
                // the dependent rows, which the checks below count directly in SQL.
                m.CurrentDataRow.Delete();
                Assert.True(m.Save());

                foreach (string table in new[] { "CustomerInvoiceDetails", "ServiceMasters", "ServiceDetails" })
                    Assert.Equal(1, Count("SELECT COUNT(*) FROM " + table));
                Assert.Equal(0, Count("SELECT COUNT(*) FROM CustomerInvoiceDetails WHERE BillID = " + bills[0]));
                Assert.Equal(0, Count("SELECT COUNT(*) FROM ServiceMasters WHERE CustomerInvoiceMasterID = " + bills[0]));
            }
        }
    }
}
