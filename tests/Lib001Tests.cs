using System;
using System.Data;
using System.IO;
using CarService.BizObject;
using Drarivan.C.DataObject;
using Drarivan.C.FileSetting.DB;
using Drarivan.C.Global;
using Xunit;

namespace Tests
{
    // Issue 13: the 001 library's BizObject.Customer finds a customer type's discount promotion for a product.
    public class Lib001Tests
    {
        /// <summary>Adds a row through the program's data object of the table and returns its new key.</summary>
        private static int Add(string table, params object[] nameValues)
        {
            Base o = new Base(table);
            DataRow r = o.CurrentDataRow;
            for (int i = 0; i < nameValues.Length; i += 2) r[(string)nameValues[i]] = nameValues[i + 1];
            o.CurrentDataTable.Rows.Add(r);
            Assert.True(o.Save());
            return Convert.ToInt32(r[0]);
        }

        [Fact]
        public void DiscountPromotionOfCustomerTypeAndProductIsFoundFromItsOrderQuantity()
        {
            string path = Path.Combine(Path.GetTempPath(), "lib001-" + Guid.NewGuid().ToString("N") + ".mdb");
            newDB.DBSetting = new DBSetting { Current = new CurrentDBConnection { DatabaseName = path } };
            newDB.GetConnection();   // a new file gets the program's tables and seed rows
            try
            {
                int type = Add("CustomerTypes", "CustomerTypeName", "ลูกค้าส่ง", "UsedDiscountPromotion", true);
                int product = Add("Products", "ProductCode", "P001", "ProductName", "น้ำมันเครื่อง", "UnitPrice", 250m);
                int from10 = Add("DiscountPromotion", "CustomerTypeID", type, "ProductID", product, "OrderQuantity", 10f, "OrderUnitPrice", 220m);
                int from50 = Add("DiscountPromotion", "CustomerTypeID", type, "ProductID", product, "OrderQuantity", 50f, "OrderUnitPrice", 200m);
                Customer customer = new Customer();

                DataTable dt = customer.GetDiscountPromotionPrice(type, product, 30);
                Assert.Single(dt.Rows);
                Assert.Equal(from10, Convert.ToInt32(dt.Rows[0]["DiscountID"]));
                Assert.Equal(220m, Convert.ToDecimal(dt.Rows[0]["OrderUnitPrice"]));
                Assert.Equal("P001", dt.Rows[0]["ProductCode"]);

                dt = customer.GetDiscountPromotionPrice(type, product, 50);
                Assert.Equal(from50, Convert.ToInt32(dt.Rows[0]["DiscountID"]));

                Assert.Empty(customer.GetDiscountPromotionPrice(type, product, 5).Rows);
            }
            finally
            {
                newDB.Close();
                File.Delete(path);
            }
        }
    }
}
