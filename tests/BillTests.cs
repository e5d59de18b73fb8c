using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CarService.C;
using Drarivan.C.Global;
using Xunit;

namespace Tests
{
    // Issue 6: a sale entered on uInvoice through its item grid and footer, the change of a cash payment, the grid's
    // quantity check.
    public class BillTests
    {
        /// <summary>A product of the price with stock of 10, as a purchase leaves it.</summary>
        static void Product(string code, decimal price)
        {
            int id = TestDb.Add("Products", "ProductCode", code, "ProductName", "สินค้า " + code, "UnitPrice", price,
                "CategoryID", TestDb.Add("Categories", "CategoryName", "อะไหล่"), "UnitID", TestDb.Add("Units", "UnitName", "ชิ้น"));
            TestDb.Add("Stock_MoveIns", "ProductUnitID", id, "MoveInQuantity", 10.0, "MoveInRemain", 10.0,
                "MoveInProductUnitCost", price / 2, "MoveInUpdateDate", DateTime.Today);
        }

        /// <summary>Types the text into the cell and ends the edit, as the user does.</summary>
        static void Type(DataGridView grid, DataGridViewCell cell, string text)
        {
            grid.Focus();
            grid.CurrentCell = cell;
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
            Application.DoEvents();
        }

        static DataGridViewRow Row(DataGridView grid, string code)
        {
            return grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["cProductCode"].Value == code);
        }

        /// <summary>The item grid of the sale.</summary>
        static DataGridView Grid(uInvoice bill)
        {
            return Ui.Field<DataGridView>(Ui.Field<uGridInvoice>(bill, "uGrid"), "grid");
        }

        // Two lines (the second with 10% off each unit), 10% off the bill, 7% VAT included; saved unpaid, which opens
        // no change dialog.
        [Fact]
        public void SaleWithDiscountAndVatIncludedIsTotalledAndSaved()
        {
            using (new TestDb())
            {
                App.oSystem.Company.IsIncludeVat = true;
                Product("P1", 100m);
                Product("P2", 50m);
                uInvoice bill = Ui.Show(new uInvoice(), false);
                using (bill.FindForm())
                {
                    DataGridView grid = Grid(bill);
                    Type(grid, grid.Rows[grid.NewRowIndex].Cells["cProductCode"], "P1");
                    Type(grid, Row(grid, "P1").Cells["cQuantity"], "2");
                    Type(grid, grid.Rows[grid.NewRowIndex].Cells["cProductCode"], "P2");
                    Type(grid, Row(grid, "P2").Cells["cDiscount"], "10%");
                    uFooterBill footer = Ui.Field<uFooterBill>(bill, "uFooter");
                    footer.txtDiscountPercent.Text = "10";
                    footer.cboDiscountType.Text = "%";
                    Assert.Equal(new[] { "245.00", "24.50", "206.07", "14.43", "220.50" },
                        new[] { footer.txtTotal, footer.txtDiscount, footer.txtBeforeVat, footer.txtVat, footer.txtGrandTotal }.Select(t => t.Text));

                    bill.cboStatus.SelectedValue = (int)AppSetting.eBillStatus.Unpaid;
                    bill.chkPrintInvoice.Checked = bill.chkPrintTax.Checked = false;
                    Assert.Equal(new[] { CarService.C.Message.Save.Complete }, Ui.Click(Ui.Field<Button>(bill, "btnSave")));
                }
                Assert.Null(App.DB.GetActiveTransaction());
                CarService.C.Biz.Bill.AR_Invoice saved = new CarService.C.Biz.Bill.AR_Invoice();
                saved.Load(1);
                DataRow m = saved.oMaster.CurrentDataRow;
                Assert.Equal(new object[] { 245m, "10%", 24.5m, 7f, true, 220.5m, "สองร้อยยี่สิบบาทห้าสิบสตางค์", 2 },
                    new[] { "NetPrice", "DiscountSign", "DiscountPrice", "Vat", "IsIncludeVat", "TotalPrice", "TotalText", "BillStatusID" }.Select(c => m[c]));
                Assert.Equal(new object[] { "P1", 2.0, 0m, "P2", 1.0, 5m }, saved.dtDetail.Rows.Cast<DataRow>()
                    .SelectMany(r => new[] { r["ProductCode"], Convert.ToDouble(r["Quantity"]), r["DiscountPrice"] }));
            }
        }

        [Fact]
        public void BadQuantityIsRefusedByTheGrid()
        {
            using (new TestDb())
            {
                Product("P1", 100m);
                uInvoice bill = Ui.Show(new uInvoice(), false);
                using (bill.FindForm())
                {
                    DataGridView grid = Grid(bill);
                    Type(grid, grid.Rows[grid.NewRowIndex].Cells["cProductCode"], "P1");
                    DataGridViewCell quantity = Row(grid, "P1").Cells["cQuantity"];
                    foreach (string bad in new[] { "0", "." })
                    {
                        Type(grid, quantity, bad);
                        grid.CurrentCell = Row(grid, "P1").Cells["cPrice"];   // leaving the cell is refused
                        Assert.Same(quantity, grid.CurrentCell);
                        Assert.NotEqual("", quantity.OwningRow.ErrorText);
                        grid.CancelEdit();
                    }
                    Assert.Equal("100.00", Ui.Field<uFooterBill>(bill, "uFooter").txtTotal.Text);   // still one unit
                }
            }
        }

        // The change dialog of a paid sale: less than the total can't be taken, 500 for 220.50 gives 279.50; cancelling
        // it stops the checkout.
        [Fact]
        public void CashPaymentGivesChange()
        {
            List<string> seen = new List<string>();
            Func<string, Action<Form>> pay = button => top =>
            {
                Control ok = Ui.Get<Control>(top, "btnOK");
                foreach (string cash in new[] { "200", "500" })
                {
                    Ui.Get<Control>(top, "txtReceive").Text = cash;
                    seen.Add(Ui.Get<Control>(top, "txtChange").Text + (ok.Enabled ? " OK" : ""));
                }
                Ui.Get<Button>(top, button).PerformClick();
            };
            Assert.Empty(Ui.Click(() => Assert.True(App.Dialog.ChangeMoney(220.50m)), null, pay("btnOK")));
            Assert.Empty(Ui.Click(() => Assert.False(App.Dialog.ChangeMoney(220.50m)), null, pay("btnCancel")));
            Assert.Equal(new[] { "", "279.50 OK", "", "279.50 OK" }, seen);
        }
    }
}
