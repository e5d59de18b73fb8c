/*
 * Checks that Customer.GetDiscountPromotionPrice finds a customer type's discount promotion for a
 * product from the ordered quantity. It uses two quantity tiers added to a TestDb that lasts for
 * the using block.
 */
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
    // The CarService library's BizObject.Customer finds a customer type's discount promotion for a product.
    public class CarServiceLibraryTests
    {
        [Fact]
        public void DiscountPromotionOfCustomerTypeAndProductIsFoundFromItsOrderQuantity()
        {
            using (new TestDb())
            {
                int type = TestDb.Add("CustomerTypes", "CustomerTypeName", "ลูกค้าส่ง", "UsedDiscountPromotion", true);
                int product = TestDb.Add("Products", "ProductCode", "P001", "ProductName", "น้ำมันเครื่อง", "UnitPrice", 250m);
                int from10 = TestDb.Add("DiscountPromotion", "CustomerTypeID", type, "ProductID", product, "OrderQuantity", 10f, "OrderUnitPrice", 220m);
                int from50 = TestDb.Add("DiscountPromotion", "CustomerTypeID", type, "ProductID", product, "OrderQuantity", 50f, "OrderUnitPrice", 200m);
                Customer customer = new Customer();

                // With tiers at 10 and 50, an order of 30 must give only the 10 tier at 220. So
                // the lookup takes the largest threshold not above the quantity, and the row also
                // carries the product's ProductCode.
                DataTable dt = customer.GetDiscountPromotionPrice(type, product, 30);
                Assert.Single(dt.Rows);
                Assert.Equal(from10, Convert.ToInt32(dt.Rows[0]["DiscountID"]));
                Assert.Equal(220m, Convert.ToDecimal(dt.Rows[0]["OrderUnitPrice"]));
                Assert.Equal("P001", dt.Rows[0]["ProductCode"]);

                // A quantity of exactly 50 gives the 50 tier, so an equal quantity counts as
                // reaching the threshold.
                dt = customer.GetDiscountPromotionPrice(type, product, 50);
                Assert.Equal(from50, Convert.ToInt32(dt.Rows[0]["DiscountID"]));

                // Below the lowest tier (5 < 10) no row comes back at all.
                Assert.Empty(customer.GetDiscountPromotionPrice(type, product, 5).Rows);
            }
        }
    }
}
