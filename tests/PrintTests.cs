/*
 * Checks that PrintObject.Report and PrintObject.Bill load the right .rpt file and put their data
 * into the Crystal ReportDocument. Preview reads back the rendered text, so the tests can look for
 * titles, names and rows in what the document would show. The report test runs once for each
 * language and resets the language to Thai in finally. The bill test fills the company settings
 * and an invoice with two lines, then builds the bill with and without PromptPay and reads the QR
 * image back with ZXing.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CarService.C;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Drarivan.C.Global;
using Xunit;

namespace Tests
{
    // Reports and bills handed to the project's PrintObject carry their data into the report document.
    public class PrintTests
    {
        /// <summary>The text the preview shows of the document (title, formula values, rows of each table).</summary>
        static string Preview(ReportDocument doc)
        {
            // Setting the document as the viewer's source renders it. Single() requires exactly
            // one TextBox child and throws otherwise. The viewer is disposed once its text has
            // been read.
            using (var viewer = new CrystalReportViewer { ReportSource = doc })
                return viewer.Controls.OfType<TextBox>().Single().Text;
        }

        [Fact]
        public void ReportCarriesItsRowsAndItsTitleInEitherLanguage()
        {
            try
            {
                // Each language runs in its own TestDb scope and adds its own units, categories
                // and products.
                foreach (var language in new[] { Config.eLanguage.Thai, Config.eLanguage.English })
                    using (new TestDb())
                    {
                        Config.Language = language;
                        int unit = TestDb.Add("Units", "UnitName", "ขวด"), category = TestDb.Add("Categories", "CategoryName", "น้ำมัน");
                        TestDb.Add("Products", "ProductCode", "P1", "ProductName", "น้ำมันเครื่อง", "UnitID", unit, "CategoryID", category, "UnitPrice", 250m);
                        TestDb.Add("Products", "ProductCode", "P2", "ProductName", "น้ำมันเบรก", "UnitID", unit, "CategoryID", category, "UnitPrice", 90m);
                        uReportProduct report = Ui.Show(new uReportProduct(), false);
                        // Runs the screen's search so the grid holds the two products before the
                        // print object reads it.
                        Ui.Search(report);

                        // As the print button does, up to showing the document.
                        var print = new CarService.C.PrintObject.Report(report, report.grid, report.grid.DataMember);
                        Assert.Equal("Product.rpt", Path.GetFileName(print.cReport.FileName));
                        // The Title formula holds a quoted string literal, so the expected text
                        // includes the single quotes.
                        Assert.Equal(language == Config.eLanguage.Thai ? "'รายงานสต๊อกสินค้า'" : "'Product Records'", print.cReport.DataDefinition.FormulaFields["Title"].Text);
                        string text = Preview(print.cReport);
                        Assert.Contains("น้ำมันเครื่อง", text);
                        Assert.Contains("น้ำมันเบรก", text);
                        // The print data set has exactly one table, and it holds the two product
                        // rows.
                        Assert.Equal(2, print.CurrentDataSet.Tables.Cast<DataTable>().Single().Rows.Count);
                        report.FindForm().Dispose();
                    }
            }
            finally
            {
                // Restores Thai, which the other tests expect.
                Config.Language = Config.eLanguage.Thai;
            }
        }

        [Fact]
        public void SaleBillCarriesTheCompanyTheCustomerAndTheLines()
        {
            using (new TestDb())
            {
                // These settings are changed in memory only; the bill reads them from
                // App.oSystem.Company.
                var settings = App.oSystem.Company;
                settings.CompanyAddress = "9 ถนนมิตรภาพ";
                settings.Phone = "043-111111";
                settings.Fax = "043-222222";
                settings.TaxID = "0105555000001";
                settings.BranchNo = "0";
                int unit = TestDb.Add("Units", "UnitName", "ขวด");
                int oil = TestDb.Add("Products", "ProductCode", "P1", "ProductName", "น้ำมันเครื่อง", "UnitID", unit);
                int brake = TestDb.Add("Products", "ProductCode", "P2", "ProductName", "น้ำมันเบรก", "UnitID", unit);
                int customer = TestDb.Add("Customers", "CustomerName", "สมชาย ใจดี", "CustomerTypeID", 2, "Address", "1 หมู่ 2");
                int bill = TestDb.Add("CustomerInvoiceMasters", "BillCode", "IV0001", "BillDate", DateTime.Today, "CustomerID", customer, "TotalPrice", 340m, "SystemID", 1);
                TestDb.Add("CustomerInvoiceDetails", "BillID", bill, "ProductID", oil, "ProductCode", "P1", "ProductName", "น้ำมันเครื่อง", "Quantity", 1f, "Price", 250m);
                TestDb.Add("CustomerInvoiceDetails", "BillID", bill, "ProductID", brake, "ProductCode", "P2", "ProductName", "น้ำมันเบรก", "Quantity", 1f, "Price", 90m);

                // The sale's print data as uInvoice makes it for each print: the bill's master and its lines.
                var sale = new CarService.C.Biz.Bill.AR_Invoice();
                sale.Load(bill);
                // Builds a new DataSet of copies on every call. A DataTable can belong to only one
                // DataSet, and the data is handed to two Bill objects below.
                Func<DataSet> data = () =>
                {
                    var ds = new DataSet();
                    ds.Tables.Add(sale.oMaster.CurrentDataTable.Copy());
                    ds.Tables.Add(sale.dtDetail.Copy());
                    return ds;
                };
                // The report file for the sale-invoice document; the Bill is expected to load
                // exactly this file.
                string file = App.BillFileName(App.Setting.eDocument.AR_Invoice);

                var print = new CarService.C.PrintObject.Bill(file, data());
                Assert.Equal(file, print.cReport.FileName);
                DataRow company = print.ReportSource.Tables["System_Setting"].Rows.Cast<DataRow>().Single();
                Assert.Equal("บริษัท ตัวอย่าง จำกัด (สำนักงานใหญ่)", company["CompanyName"]);
                // The address row is the address, then a phone and fax line, then a tax-ID line,
                // joined by "\n".
                Assert.Equal("9 ถนนมิตรภาพ\nโทร. 043-111111 แฟกซ์ 043-222222\nเลขประจำตัวผู้เสียภาษี: 0105555000001", company["CompanyAddress"]);
                string text = Preview(print.cReport);
                foreach (string s in new[] { "บริษัท ตัวอย่าง จำกัด (สำนักงานใหญ่)", "สมชาย ใจดี", "IV0001", "น้ำมันเครื่อง", "น้ำมันเบรก" })
                    Assert.Contains(s, text);

                // With PromptPay the company row carries the QR code of the bill's amount.
                print = new CarService.C.PrintObject.Bill(file, App.Setting.eDocument.AR_Invoice, data(), "0812345678", 1);
                // The QRCode column holds the image as PNG bytes.
                byte[] png = (byte[])print.ReportSource.Tables["System_Setting"].Rows[0]["QRCode"];
                // The decoded QR text must equal the payload built directly for the same number
                // and 340.
                using (var image = new Bitmap(new MemoryStream(png)))
                    Assert.Equal(new PromptPayQrCode.PromptPayQrCode("0812345678", 340).PromptPayPayload, new ZXing.BarcodeReader().Decode(image).Text);
            }
        }
    }
}
