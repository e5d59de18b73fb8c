/*
 * Drives the program's bill screens (uInvoice, uService, uQuotation, uReceiptCar) through their
 * own controls, each test inside a using of a new TestDb, then checks the footer texts and the
 * rows the save left in the database. Product seeds what a sale needs, Type, Enter and Press
 * imitate the user's typing, and Grid and Row find the item grid and a line in it. Each save or
 * delete goes through Ui.Click, whose result is compared with the messages the test expects. Where
 * a click opens a dialog, a callback given to Ui.Click receives the top form and answers it.
 */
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
    // A sale entered on uInvoice through its item grid and footer, the change of a cash payment, the grid's
    // quantity check. The remark of a new sale, a PromptPay sale saved again, a quotation's parts and services.
    public class BillTests
    {
        /// <summary>A product of the price with stock of 10, as a purchase leaves it.</summary>
        static void Product(string code, decimal price)
        {
            // Each call adds its own category and unit rows, and the ids TestDb.Add returns link
            // them to the product.
            int id = TestDb.Add("Products", "ProductCode", code, "ProductName", "สินค้า " + code, "UnitPrice", price,
                "CategoryID", TestDb.Add("Categories", "CategoryName", "อะไหล่"), "UnitID", TestDb.Add("Units", "UnitName", "ชิ้น"));
            // The move-in row leaves 10 units remaining at a cost of half the price (50 for a
            // price of 100), so the product has stock for the sales typed below.
            TestDb.Add("Stock_MoveIns", "ProductUnitID", id, "MoveInQuantity", 10.0, "MoveInRemain", 10.0,
                "MoveInProductUnitCost", price / 2, "MoveInUpdateDate", DateTime.Today);
        }

        /// <summary>Types the text into the cell and ends the edit, as the user does.</summary>
        static void Type(DataGridView grid, DataGridViewCell cell, string text)
        {
            // The grid takes focus and the cell becomes current before BeginEdit, so
            // EditingControl is that cell's box when the text is set. After EndEdit commits,
            // DoEvents handles the window messages still pending from the edit before the test
            // reads the grid.
            grid.Focus();
            grid.CurrentCell = cell;
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
            Application.DoEvents();
        }

        /// <summary>Types the text into the box and presses Enter, as the user picks a car by its registration.</summary>
        static void Enter(TextBox box, string text)
        {
            box.Text = text;
            // "\r" is Enter as a key character: it reaches the box's KeyPress handlers, and as a
            // control character it is never inserted as text.
            Press(box, "\r");
        }

        /// <summary>Presses the keys in the box one by one: each printed key goes in unless a key handler refuses it.</summary>
        static void Press(Control box, string keys)
        {
            foreach (char c in keys)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                // OnKeyPress is protected, so it is called through reflection to raise KeyPress
                // with e; a handler refuses the key by setting e.Handled.
                typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box, new object[] { e });
                // A key no handler refused goes in at the selection, as typing would put it there.
                // The cast needs the box to be a TextBox, as the editing control of a text column
                // is.
                if (!e.Handled && !char.IsControl(c)) ((TextBox)box).SelectedText = c.ToString();
            }
        }

        static DataGridViewRow Row(DataGridView grid, string code)
        {
            // Single throws when no line, or more than one line, holds the code, so finding a row
            // also checks that the code is on exactly one line.
            return grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["cProductCode"].Value == code);
        }

        /// <summary>The item grid of the sale.</summary>
        static DataGridView Grid(uInvoice bill)
        {
            // Reads the bill's uGrid field by name, then that control's own grid field.
            return Ui.Field<DataGridView>(Ui.Field<uGridInvoice>(bill, "uGrid"), "grid");
        }

        // Two lines (the second with 10% off each unit), 10% off the bill, 7% VAT included; saved unpaid, which opens
        // no change dialog.
        [Fact]
        public void SaleWithDiscountAndVatIncludedIsTotalledAndSaved()
        {
            using (new TestDb())
            {
                // With VAT included, the 220.50 left after the bill discount already holds the 7%,
                // and no VAT is added on top.
                App.oSystem.Company.IsIncludeVat = true;
                Product("P1", 100m);
                Product("P2", 50m);
                uInvoice bill = Ui.Show(new uInvoice(), false);
                using (bill.FindForm())
                {
                    DataGridView grid = Grid(bill);
                    // The code goes into the grid's new row; the line the program makes for it is
                    // then found by its code.
                    Type(grid, grid.Rows[grid.NewRowIndex].Cells["cProductCode"], "P1");
                    Type(grid, Row(grid, "P1").Cells["cQuantity"], "2");
                    Type(grid, grid.Rows[grid.NewRowIndex].Cells["cProductCode"], "P2");
                    // "10%" in a line's discount cell takes 10% off each unit: 50 becomes 45,
                    // saved below as a DiscountPrice of 5.
                    Type(grid, Row(grid, "P2").Cells["cDiscount"], "10%");
                    uFooterBill footer = Ui.Field<uFooterBill>(bill, "uFooter");
                    // The footer's discount of 10 with type "%" takes 10% off the whole bill.
                    footer.txtDiscountPercent.Text = "10";
                    footer.cboDiscountType.Text = "%";
                    // Traced: 2 × 100 + 45 = 245.00; 10% off gives 24.50 and leaves 220.50. Taking
                    // the VAT out, 220.50 / 1.07 = 206.07 before VAT and 220.50 − 206.07 = 14.43
                    // of VAT; the grand total stays 220.50.
                    Assert.Equal(new[] { "245.00", "24.50", "206.07", "14.43", "220.50" },
                        new[] { footer.txtTotal, footer.txtDiscount, footer.txtBeforeVat, footer.txtVat, footer.txtGrandTotal }.Select(t => t.Text));

                    bill.cboStatus.SelectedValue = (int)AppSetting.eBillStatus.Unpaid;
                    bill.chkPrintInvoice.Checked = bill.chkPrintTax.Checked = false;
                    Assert.True(bill.txtRemark.Visible);   // the remark tab is shown once the payment tab is gone
                    bill.txtRemark.Text = "ส่งพรุ่งนี้";
                    Assert.Equal(new[] { CarService.C.Message.Save.Complete }, Ui.Click(Ui.Field<Button>(bill, "btnSave")));
                }
                // After the save no database transaction is left open.
                Assert.Null(App.DB.GetActiveTransaction());
                // The only bill in this database, loaded by id 1.
                CarService.C.Biz.Bill.AR_Invoice saved = new CarService.C.Biz.Bill.AR_Invoice();
                saved.Load(1);
                DataRow m = saved.oMaster.CurrentDataRow;
                // The header row as saved: the line total 245, the bill discount kept both as its
                // sign "10%" and as 24.5, VAT 7 included, the grand total with its text in words,
                // status 2 (what the Unpaid choice saves as) and the remark.
                Assert.Equal(new object[] { 245m, "10%", 24.5m, 7f, true, 220.5m, "สองร้อยยี่สิบบาทห้าสิบสตางค์", 2, "ส่งพรุ่งนี้" },
                    new[] { "NetPrice", "DiscountSign", "DiscountPrice", "Vat", "IsIncludeVat", "TotalPrice", "TotalText", "BillStatusID", "Note" }.Select(c => m[c]));
                Assert.Equal(new object[] { "P1", 2.0, 0m, "P2", 1.0, 5m }, saved.dtDetail.Rows.Cast<DataRow>()
                    .SelectMany(r => new[] { r["ProductCode"], Convert.ToDouble(r["Quantity"]), r["DiscountPrice"] }));
            }
        }

        /// <summary>
        /// Counts the Transfer payments of bill 1 whose CardID is the PromptPay number set in the
        /// test below.
        /// </summary>
        const string PromptPaid = "SELECT COUNT(*) FROM PaymentDetail WHERE BillID = 1 AND PaymentType = 'Transfer' AND CardID = '0812345678'";

        // A sale paid by PromptPay (QR dialog answered), reopened from the list and saved again: its payment is saved as
        // the screen shows it.
        [Fact]
        public void PromptPaySaleReopenedIsSavedAgain()
        {
            using (new TestDb())
            {
                App.oSystem.Company.IsUsedPromptPay = true;
                App.oSystem.Company.PromptPayNo = "0812345678";
                Product("P1", 100m);
                uInvoice bill = Ui.Show(new uInvoice(), false);
                using (bill.FindForm())
                {
                    DataGridView grid = Grid(bill);
                    Type(grid, grid.Rows[grid.NewRowIndex].Cells["cProductCode"], "P1");
                    // Ticking PromptPay makes the save open the QR dialog, which the callback
                    // passed to Ui.Click answers with its OK button.
                    bill.chkPromptpay.Checked = true;
                    bill.cboStatus.SelectedValue = (int)AppSetting.eBillStatus.Unpaid;
                    bill.chkPrintInvoice.Checked = bill.chkPrintTax.Checked = false;
                    Assert.Equal(new[] { CarService.C.Message.Save.Complete },
                        Ui.Click(Ui.Field<Button>(bill, "btnSave"), top => Ui.Get<Button>(top, "btnOK").PerformClick()));
                }
                // The first save wrote exactly one PromptPay payment row.
                Assert.Equal(1, DataTests.Count(PromptPaid));
                // Reopens saved bill 1 on a new screen.
                bill = Ui.Show(new uInvoice(1));
                using (bill.FindForm())
                {
                    bill.chkPrintInvoice.Checked = bill.chkPrintTax.Checked = bill.chkPrintReceipt.Checked = false;
                    Assert.Equal(new[] { CarService.C.Message.Save.Complete }, Ui.Click(Ui.Field<Button>(bill, "btnSave")));
                    // The expected count follows the PromptPay box as the reopened screen shows
                    // it: one row if ticked, none if not.
                    Assert.Equal(bill.chkPromptpay.Checked ? 1 : 0, DataTests.Count(PromptPaid));
                }
            }
        }

        // A paid sale opens again in print mode; its button prints and saves nothing.
        [Fact]
        public void PaidSaleOpensAgainInPrintMode()
        {
            using (new TestDb())
            {
                // No status is chosen here, so the save opens the change dialog. The callback
                // enters 500 received for the bill of 100 and presses OK.
                Product("P1", 100m);
                uInvoice bill = Ui.Show(new uInvoice(), false);
                using (bill.FindForm())
                {
                    DataGridView grid = Grid(bill);
                    Type(grid, grid.Rows[grid.NewRowIndex].Cells["cProductCode"], "P1");
                    bill.chkPrintInvoice.Checked = bill.chkPrintTax.Checked = bill.chkPrintReceipt.Checked = false;
                    Assert.Equal(new[] { CarService.C.Message.Save.Complete }, Ui.Click(Ui.Field<Button>(bill, "btnSave"), top => { Ui.Get<Control>(top, "txtReceive").Text = "500"; Ui.Get<Button>(top, "btnOK").PerformClick(); }));
                }
                bill = Ui.Show(new uInvoice(1));
                using (bill.FindForm())
                {
                    bill.chkPrintInvoice.Checked = bill.chkPrintTax.Checked = bill.chkPrintReceipt.Checked = false;
                    // A bill reopened after being paid shows no message on its button, so nothing
                    // is saved.
                    Assert.Empty(Ui.Click(Ui.Field<Button>(bill, "btnSave")));
                }
            }
        }

        // A quotation for a car: two parts lines typed on the parts tab and two service lines on the service tab, totalled
        // and saved as the quotation's lines.
        [Fact]
        public void QuotationTakesPartsAndServiceLines()
        {
            using (new TestDb())
            {
                Product("P1", 100m);
                Product("P2", 50m);
                int category = TestDb.Add("ServiceCategories", "ServiceCategoryName", "ทั่วไป");
                TestDb.Add("Services", "ServiceCode", "S1", "ServiceName", "ล้างรถ", "ServicePrice", 200m, "ServiceCategoryID", category);
                TestDb.Add("Services", "ServiceCode", "S2", "ServiceName", "เปลี่ยนน้ำมัน", "ServicePrice", 300m, "ServiceCategoryID", category);
                // The customer id TestDb.Add returns links the car to its customer; typing the
                // registration below picks this car.
                TestDb.Add("Cars", "CarRegistration", "1234", "CustomerID", TestDb.Add("Customers", "CustomerName", "สมชาย"));
                uQuotation quotation = Ui.Show(new uQuotation(), false);
                using (quotation.FindForm())
                {
                    Enter(Ui.Get<TextBox>(quotation, "txtCarRegistration"), "1234");
                    TabControl tabs = Ui.Field<TabControl>(quotation, "tc");
                    DataGridView services = Ui.Field<DataGridView>(Ui.Field<uGridService>(quotation, "uGridService"), "grid");
                    // The service lines are typed on the first tab. The second tab is selected
                    // before its parts grid is used.
                    foreach (string code in new[] { "S1", "S2" })
                        Type(services, services.Rows[services.NewRowIndex].Cells["cServiceCode"], code);
                    tabs.SelectedIndex = 1;
                    DataGridView parts = Ui.Field<DataGridView>(Ui.Field<uGridInvoice>(quotation, "uGridInvoice"), "grid");
                    foreach (string code in new[] { "P1", "P2" })
                        Type(parts, parts.Rows[parts.NewRowIndex].Cells["cProductCode"], code);
                    // Traced: services 200 + 300 = 500.00, parts 100 + 50 = 150.00, and the footer
                    // total 650.00 covers both.
                    Assert.Equal(new[] { "500.00", "150.00", "650.00" }, new[] { quotation.txtServiceTotal.Text, quotation.txtProductTotal.Text,
                        Ui.Field<uFooterBill>(quotation, "uFooter").txtTotal.Text });
                    quotation.chkPrint.Checked = false;
                    Assert.Equal(new[] { CarService.C.Message.Save.Complete }, Ui.Click(quotation.btnSave));
                }
                // Car 1 is the only car added.
                Assert.Equal(1, DataTests.Count("SELECT COUNT(*) FROM Quotations WHERE CarID = 1"));
                // ProductServiceStatus must equal whether the code starts with "P": true for the
                // two parts and false for the two services. All four lines are counted only if
                // each one is saved with the right kind.
                Assert.Equal(4, DataTests.Count("SELECT COUNT(*) FROM QuotationDetails WHERE QuotationID = 1 AND ProductServiceStatus = " +
                    "(ProductServiceCode LIKE 'P%')"));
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
                    // Both a zero quantity and a lone "." are typed into P1's quantity cell, one
                    // after the other.
                    foreach (string bad in new[] { "0", "." })
                    {
                        Type(grid, quantity, bad);
                        grid.CurrentCell = Row(grid, "P1").Cells["cPrice"];   // leaving the cell is refused
                        Assert.Same(quantity, grid.CurrentCell);
                        Assert.NotEqual("", quantity.OwningRow.ErrorText);
                        // CancelEdit drops the refused text before the next value is tried.
                        grid.CancelEdit();
                    }
                    // The footer still shows one unit at 100, so neither refused quantity reached
                    // the line.
                    Assert.Equal("100.00", Ui.Field<uFooterBill>(bill, "uFooter").txtTotal.Text);   // still one unit
                }
            }
        }

        // From the entry row Enter left, one click on another line's cell makes that cell current (Mono put the
        // cursor on a cell of its own choosing when it dropped the entry row's blank item).
        [Fact]
        public void OneClickFromTheEntryRowMakesTheClickedCellCurrent()
        {
            using (new TestDb())
            {
                Product("P1", 100m);
                Product("P2", 50m);
                uInvoice bill = Ui.Show(new uInvoice(), false);
                using (bill.FindForm())
                {
                    DataGridView grid = Grid(bill);
                    foreach (string code in new[] { "P1", "P2" }) Type(grid, grid.Rows[grid.NewRowIndex].Cells["cProductCode"], code);
                    // Puts the cursor back on the entry row, where Enter leaves it after a code.
                    grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["cProductCode"];
                    System.Drawing.Rectangle r = grid.GetCellDisplayRectangle(grid.Columns["cQuantity"].Index, 0, false);   // P1's line
                    // A left click at the centre of P1's quantity cell, in the grid's own
                    // coordinates.
                    MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
                    // OnMouseDown and OnMouseUp are protected and called through reflection, in
                    // the order a real click raises them.
                    foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
                        typeof(Control).GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(grid, new object[] { click });
                    Application.DoEvents();
                    Assert.Same(Row(grid, "P1").Cells["cQuantity"], grid.CurrentCell);
                }
            }
        }

        // The change dialog of a paid sale: less than the total can't be taken, 500 for 220.50 gives 279.50; cancelling
        // it stops the checkout.
        [Fact]
        public void CashPaymentGivesChange()
        {
            List<string> seen = new List<string>();
            // pay builds the dialog callback. For 200 and then 500 received, it records the change
            // text followed by " OK" when the OK button is enabled, and then presses the named
            // button.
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
            // OK makes ChangeMoney return true; the Cancel below makes it return false. Neither
            // dialog leaves a message of its own.
            Assert.Empty(Ui.Click(() => Assert.True(App.Dialog.ChangeMoney(220.50m)), null, pay("btnOK")));
            Assert.Empty(Ui.Click(() => Assert.False(App.Dialog.ChangeMoney(220.50m)), null, pay("btnCancel")));
            // Traced for each dialog: 200 is under 220.50, so the change is blank and OK stays
            // disabled; 500 − 220.50 = 279.50 with OK enabled.
            Assert.Equal(new[] { "", "279.50 OK", "", "279.50 OK" }, seen);
        }

        // A service bill saved without a quotation opens again from its list with its customer, car, line,
        // total and status, and saves again; the list's delete asks first and, unanswered, deletes nothing.
        [Fact]
        public void ServiceBillOpensAgainAsSavedAndItsListAsksBeforeDeleting()
        {
            using (new TestDb())
            {
                Product("P1", 100m);
                TestDb.Add("Services", "ServiceCode", "S01", "ServiceName", "ล้างรถ", "ServicePrice", 300m,
                    "ServiceCategoryID", TestDb.Add("ServiceCategories", "ServiceCategoryName", "ทั่วไป"));
                TestDb.Add("Cars", "CarRegistration", "1234", "Brand", "Toyota",
                    "CustomerID", TestDb.Add("Customers", "CustomerCode", "C01", "CustomerName", "สมชาย", "CustomerTypeID", 1));
                uService bill = Ui.Show(new uService(0));
                uHeaderCustomer header = Ui.Field<uHeaderCustomer>(bill, "_uHeaderCustomer");
                // Entering the registration fills the header with car 1 and its customer "สมชาย".
                Enter(header.txtCarRegistration, "1234");
                DataGridView grid = Ui.Field<DataGridView>(Ui.Field<uGridInvoice>(bill, "uGridInvoice"), "grid");
                Type(grid, grid.Rows[grid.NewRowIndex].Cells["cProductCode"], "P1");
                Type(grid, Row(grid, "P1").Cells["cQuantity"], "2");
                DataGridView services = Ui.Field<DataGridView>(Ui.Field<uGridService>(bill, "uGridService"), "grid");
                Type(services, services.Rows[services.NewRowIndex].Cells["cServiceCode"], "S01");
                bill.cboStatus.SelectedValue = (int)AppSetting.eBillStatus.Unpaid;
                bill.chkPrintService.Checked = bill.chkPrintTax.Checked = bill.chkPrintReceipt.Checked = bill.chkPrintRequisition.Checked = false;
                // Unpaid and nothing to print, so the save shows only its completion message.
                Assert.Equal(new[] { CarService.C.Message.Save.Complete }, Ui.Click(Ui.Field<Button>(bill, "btnSave")));

                uListService list = Ui.Show(new uListService());
                Ui.Search(list);
                // The delete button shows the delete question for the listed bill's code. Since
                // nothing answers it, the list still holds its one bill.
                Assert.Contains(CarService.C.Message.Question.Delete(Ui.Rows(list.grid).Rows[0]["BillCode"].ToString()), Ui.Click(Ui.Field<Button>(list, "btnDelete")));
                Assert.Equal(1, Ui.Rows(list.grid).Rows.Count);
                list.FindForm().Dispose();

                bill = Ui.Show(new uService(1));
                header = Ui.Field<uHeaderCustomer>(bill, "_uHeaderCustomer");
                grid = Ui.Field<DataGridView>(Ui.Field<uGridInvoice>(bill, "uGridInvoice"), "grid");
                // The reopened bill: parts 2 × 100 plus the service at 300 make 500.00, and status
                // 2 is the Unpaid chosen before.
                Assert.Equal(new object[] { "สมชาย", "1234", "500.00", 2 },
                    new object[] { header.txtCustomerName.Text, header.txtCarRegistration.Text, Ui.Field<uFooterBill>(bill, "uFooter").txtTotal.Text, bill.cboStatus.SelectedValue });
                Assert.Equal(2.0, Convert.ToDouble(Row(grid, "P1").Cells["cQuantity"].Value));
                // Two quotations taken in turn into the saved bill: the second meets the lines the first marked deleted.
                foreach (string code in new[] { "QT1", "QT2" })
                {
                    // Each quotation is for car 1, with one P1 line and one S01 line, each of
                    // quantity 3 at 100.
                    int q = TestDb.Add("Quotations", "QuotationCode", code, "CarID", 1);
                    foreach (bool part in new[] { true, false })
                        TestDb.Add("QuotationDetails", "QuotationID", q, "ProductServiceID", 1, "ProductServiceCode", part ? "P1" : "S01", "Quantity", 3f, "Price", 100m, "ProductServiceStatus", part);
                    // The bill's background worker receives the new quotation's id; Ui.Settle
                    // waits for the bill before the next quotation is taken.
                    Ui.Field<System.ComponentModel.BackgroundWorker>(bill, "bw").RunWorkerAsync(q);
                    Ui.Settle(bill);
                }
                // The bill shows the code of the last quotation taken.
                Assert.Equal("QT2", bill.txtQuotationCode.Text);
                Assert.Equal(new[] { CarService.C.Message.Save.Complete }, Ui.Click(Ui.Field<Button>(bill, "btnSave")));
            }
        }

        // In the service bill's grid a code cleared removes its line, and a code typed again adds one to its line;
        // each is typed where Enter left the cursor, and the program goes on to save the bill as shown.
        [Fact]
        public void ServiceTypedTwiceIsOneLineOfTwoAndAClearedCodeRemovesItsLine()
        {
            using (new TestDb())
            {
                int category = TestDb.Add("ServiceCategories", "ServiceCategoryName", "ทั่วไป");
                TestDb.Add("Services", "ServiceCode", "S001", "ServiceName", "Oil change", "ServicePrice", 500m, "ServiceCategoryID", category);
                TestDb.Add("Services", "ServiceCode", "S002", "ServiceName", "Wash", "ServicePrice", 100m, "ServiceCategoryID", category);
                TestDb.Add("Cars", "CarRegistration", "1234", "CustomerID", TestDb.Add("Customers", "CustomerName", "สมชาย", "CustomerTypeID", 1));
                uService bill = Ui.Show(new uService(0));
                Enter(Ui.Field<uHeaderCustomer>(bill, "_uHeaderCustomer").txtCarRegistration, "1234");
                DataGridView grid = Ui.Field<DataGridView>(Ui.Field<uGridService>(bill, "uGridService"), "grid");
                // key types a code into the service code cell of the given row, or of the current
                // cell when row is null. It selects the cell's text so the code replaces it, then
                // presses Enter through ProcessDialogKey, which is protected and so called through
                // reflection.
                Action<int?, string> key = (row, code) =>
                {
                    grid.Focus();
                    if (row != null) grid.CurrentCell = grid.Rows[row.Value].Cells["cServiceCode"];
                    grid.BeginEdit(true);
                    ((TextBox)grid.EditingControl).SelectAll();
                    ((TextBox)grid.EditingControl).SelectedText = code;
                    typeof(Control).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(grid.EditingControl, new object[] { Keys.Enter });
                    Application.DoEvents();
                };
                key(0, "S002");
                key(0, "");
                Assert.Equal("0.00", Ui.Field<uFooterBill>(bill, "uFooter").txtTotal.Text);
                // Each code is typed where Enter left the cursor. The second S001 adds one to the
                // first line, giving 2 × 500 + 100 = 1,100.00.
                foreach (string code in new[] { "S001", "S001", "S002" }) key(null, code);
                Assert.Equal("1,100.00", Ui.Field<uFooterBill>(bill, "uFooter").txtTotal.Text);
                bill.cboStatus.SelectedValue = (int)AppSetting.eBillStatus.Unpaid;
                bill.chkPrintService.Checked = bill.chkPrintTax.Checked = bill.chkPrintReceipt.Checked = bill.chkPrintRequisition.Checked = false;
                Assert.Equal(new[] { CarService.C.Message.Save.Complete }, Ui.Click(Ui.Field<Button>(bill, "btnSave")));
                // Saved as two lines, exactly one of them (S001) with a quantity of 2.
                Assert.Equal(new[] { 2, 1 }, new[] { DataTests.Count("SELECT COUNT(*) FROM ServiceDetails"), DataTests.Count("SELECT COUNT(*) FROM ServiceDetails WHERE Quantity = 2") });
            }
        }

        // A car receipt takes a fault typed in by its code, digits and all, and saves it for the car.
        [Fact]
        public void CarReceiptTakesAFaultTypedByItsCode()
        {
            using (new TestDb())
            {
                TestDb.Add("Fault", "FaultCode", "F03", "FaultName", "แอร์ไม่เย็น");
                TestDb.Add("Cars", "CarRegistration", "1234", "CustomerID", TestDb.Add("Customers", "CustomerCode", "C01", "CustomerName", "สมชาย", "CustomerTypeID", 1));
                uReceiptCar receipt = Ui.Show(new uReceiptCar());
                // This screen keeps its header in a field named "uHeaderCustomer", with no leading
                // underscore.
                Enter(Ui.Field<uHeaderCustomer>(receipt, "uHeaderCustomer").txtCarRegistration, "1234");
                DataGridView grid = Ui.Field<DataGridView>(Ui.Field<uGridFault>(receipt, "grid"), "grid");
                grid.Focus();
                grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["cCode"];
                grid.BeginEdit(true);
                // Each key of "F03" goes through the editing control's KeyPress handlers, so a
                // handler that refused letters or digits would leave part of the code out.
                Press(grid.EditingControl, "F03");
                grid.EndEdit();
                Application.DoEvents();
                Ui.Field<CheckBox>(receipt, "chkPrint").Checked = false;
                Assert.Equal(new[] { CarService.C.Message.Save.Complete }, Ui.Click(Ui.Field<Button>(receipt, "btnSave")));
                // Joins each fault line to its receipt by BillID, so the count is 1 only if fault
                // 1 was saved on a receipt for car 1.
                Assert.Equal(1, DataTests.Count("SELECT COUNT(*) FROM ReceiptCarDetail INNER JOIN ReceiptCar ON ReceiptCar.BillID = ReceiptCarDetail.BillID WHERE CarID = 1 AND FaultID = 1"));
            }
        }
    }
}
