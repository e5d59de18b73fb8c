/*
 * Tests three device paths: reading a Thai ID card into the customer screen, sending LINE sale
 * notices, and building the PromptPay payload. The environment variables THAI_IDCARD_FILE and
 * LINE_PUSH_URL point the application at a temporary card file and at a local LINE server, and
 * each test clears them in its finally block. Card() writes the card file as lines pairing an APDU
 * command in hex with the hex the card answers. Each test that touches data runs inside a TestDb
 * scope.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using CarService.C;
using Drarivan.C.Global;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    // The Thai ID card reader, LINE notices and the PromptPay payload, each against its stand-in.
    public class DeviceTests
    {
        /// <summary>
        /// BitConverter writes bytes as "AB-CD"; removing the dashes gives the unbroken upper-case
        /// hex "ABCD" that the card file lines use.
        /// </summary>
        static string Hex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "");
        }

        /// <summary>A card file: each field of the card in TIS-620 as the card answers its READ BINARY, status 9000.</summary>
        static string[] Card()
        {
            // Code page 874 is the Windows Thai code page, so each Thai character becomes one
            // byte, as TIS-620 stores it.
            Encoding tis620 = Encoding.GetEncoding(874);
            // Appends the success status word to the field's hex; for example "1" gives "31" +
            // "9000" = "319000".
            Func<string, string> field = s => Hex(tis620.GetBytes(s)) + "9000";
            // Each line is a command, a space, then the answer. The name read asks for 0xD1 = 209
            // bytes, which is 100 Thai + 100 English + 8 date + 1 sex. The 20 photo reads step by
            // 0xFF from offset 0x017B, but only the first answers "FFD8" and the rest one "00",
            // giving the 21-byte photo checked below.
            return new[]
            {
                "00A4040008A000000054480001 9000",
                "80B0000402000D 610D",                         // the citizen ID waits for GET RESPONSE
                "00C000000D " + field("3409900123456"),
                "80B000110200D1 " + field("นาย#สมชาย##ใจดี".PadRight(100) + "Mr.#Somchai##Jaidee".PadRight(100) + "25300115" + "1"),
                "80B01579020064 " + field("99/1#หมู่ที่ 2###ถนนมิตรภาพ#ตำบลในเมือง#อำเภอเมืองขอนแก่น#จังหวัดขอนแก่น"),
                "80B00167020010 " + field("2560010125700115"),
                "80B000F6020064 " + field("สำนักทะเบียนอำเภอเมืองขอนแก่น"),
            }.Concat(Enumerable.Range(0, 20).Select(i => "80B0" + (0x017B + i * 0xFF).ToString("X4") + "0200FF " + (i == 0 ? "FFD8" : "00") + "9000")).ToArray();
        }

        /// <summary>
        /// Reads before and after a card is present. Dates on the card are Buddhist era: "25300115"
        /// is 2530 − 543 = 1987, January 15. The name fields are joined as title and first name
        /// with no space, then the last name, which gives "นายสมชาย ใจดี".
        /// </summary>
        [Fact]
        public void CardReadThroughCardIDGivesPersonalAndFillsTheCustomerScreenOnlyWhenACardIsIn()
        {
            // A new file name for each run, so no two runs read or delete the same card file.
            string file = Path.Combine(Path.GetTempPath(), "card-" + Guid.NewGuid().ToString("N") + ".txt");
            Environment.SetEnvironmentVariable("THAI_IDCARD_FILE", file);
            try
            {
                using (new TestDb())
                {
                    var card = App.Device.CardID;
                    // The file is not written yet, so the reader finds nothing and gives null.
                    Assert.Null(card.Reader.ReadAll(card.ReaderName));   // no card in the reader
                    uCustomer screen = Ui.Show(new uCustomer());
                    Ui.Settle(screen);
                    Assert.Equal("", screen.txtCustomerName.Text);

                    // The screen keeps settling for up to 10 seconds so its reader watch has time
                    // to read the file and fill the boxes.
                    File.WriteAllLines(file, Card());   // the card goes in: the screen's reader watch reads it
                    DateTime end = DateTime.Now.AddSeconds(10);
                    while (screen.txtCustomerName.Text == "" && DateTime.Now < end) Ui.Settle(screen);
                    Assert.Equal("นายสมชาย ใจดี", screen.txtCustomerName.Text);
                    Assert.Equal("3409900123456", screen.txtCardID.Text);
                    // The empty fields between the "#" marks are dropped when the address is
                    // built; district and province go to their own boxes.
                    Assert.Equal("99/1 หมู่ที่ 2 ถนนมิตรภาพ ตำบลในเมือง", screen.txtAddress.Text);
                    Assert.Equal("อำเภอเมืองขอนแก่น", screen.txtDistrict.Text);
                    Assert.Equal("จังหวัดขอนแก่น", screen.txtProvince.Text);
                    Assert.Equal(new DateTime(1987, 1, 15), Ui.Get<DateTimePicker>(screen, "dtpDOB").Value);
                    // The form is disposed before the reader is called directly a second time.
                    screen.FindForm().Dispose();

                    IDCard.Personal p = card.Reader.ReadAll(card.ReaderName);
                    Assert.Equal(new[] { "Mr.", "Somchai", "", "Jaidee", "1" }, new[] { p.EnglishTitle, p.EnglishFirstName, p.EnglishMiddleName, p.EnglishLastName, p.Sex });
                    // Issue "25600101" and expiry "25700115" each lose 543 years: 2017-01-01 and
                    // 2027-01-15.
                    Assert.Equal(new[] { new DateTime(2017, 1, 1), new DateTime(2027, 1, 15) }, new[] { p.IssueDate, p.ExpireDate });
                    Assert.Equal("สำนักทะเบียนอำเภอเมืองขอนแก่น", p.Issuer);
                    Assert.Equal(new byte[] { 0xFF, 0xD8 }.Concat(Enumerable.Repeat((byte)0, 19)), p.Photo);
                }
            }
            finally
            {
                // Cleared so tests that run later see no card file.
                Environment.SetEnvironmentVariable("THAI_IDCARD_FILE", null);
                File.Delete(file);
            }
        }

        [Fact]
        public void SaleNoticeReachesTheLineServerWithTheRightTextAndTokens()
        {
            // Binding port 0 lets the system pick a free port; the listener is stopped so
            // LineServer can bind the same port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string record = Path.Combine(Path.GetTempPath(), "line-" + Guid.NewGuid().ToString("N") + ".txt");
            // The server appends each push it receives to the record file as one JSON line and
            // accepts the two tokens it is given.
            using (var server = new Stubs.LineServer(port, record, "ADMIN-TOKEN", "CASHIER-TOKEN"))
            using (new TestDb())
            {
                server.Start();
                Environment.SetEnvironmentVariable("LINE_PUSH_URL", server.Url);
                try
                {
                    // User 1 gets the administrator's token and LINE user ID, so notices sent for
                    // it carry them.
                    var admin = new Drarivan.C.DataObject.Users();
                    admin.Load(1);
                    admin.CurrentDataRow["LineToken"] = "ADMIN-TOKEN";
                    admin.CurrentDataRow["LineUserID"] = "U-admin";
                    Assert.True(admin.Save());
                    TestDb.Add("Users", "UserName", "cashier", "Password", "1", "GroupID", 1, "LineToken", "CASHIER-TOKEN", "LineUserID", "U-cashier");
                    // The company sends sale notices to the administrator and to the user who made the sale.
                    var notices = App.oSystem.LineNotify;
                    // Turns on notify IDs 1, 3 and 301 and turns off every other row of the table.
                    foreach (System.Data.DataRow r in notices.CurrentDataTable.Rows)
                        r["IsUse"] = new[] { 1, 3, 301 }.Contains(Convert.ToInt32(r["NotifyID"]));
                    Assert.True(notices.Save());
                    App.oSystem.Company.LineNotifyType = (int)CarService.C.Utility.Network.Line.eNotifyType.Both;
                    Assert.True(App.oSystem.Company.Save());
                    // Reloads the system settings so the saved notice and company choices take
                    // effect.
                    App.RefreshSystem();

                    // A sale saved by the cashier, then confirmed: the notice goes out to both.
                    Config.ActiveUser = Drarivan.C.Biz.Users.Login("cashier", "1");
                    App.network.line.msg = "เปิดใบขายใหม่ เลขที่ IV0001 ยอดเงิน 340 บาท";
                    App.network.line.NotifyOut();
                    // NotifyOut empties msg once it has sent it.
                    Assert.Equal("", App.network.line.msg);
                    // The same by the main administrator reaches the administrator once.
                    Config.ActiveUser = Drarivan.C.Biz.Users.Login("admin", "admin");
                    App.network.line.msg = "เปิดใบขายใหม่ เลขที่ IV0002 ยอดเงิน 90 บาท";
                    App.network.line.NotifyOut();

                    // Each recorded push becomes "token to text" so the three sends compare as
                    // plain strings.
                    var sent = File.ReadAllLines(record).Select(JObject.Parse).Select(j => (string)j["token"] + " " + j["to"] + " " + j["text"]);
                    // The administrator's own sale is sent once, even though the administrator is
                    // both the admin recipient and the user who made the sale.
                    Assert.Equal(new[]
                    {
                        "ADMIN-TOKEN U-admin เปิดใบขายใหม่ เลขที่ IV0001 ยอดเงิน 340 บาท",
                        "CASHIER-TOKEN U-cashier เปิดใบขายใหม่ เลขที่ IV0001 ยอดเงิน 340 บาท",
                        "ADMIN-TOKEN U-admin เปิดใบขายใหม่ เลขที่ IV0002 ยอดเงิน 90 บาท",
                    }, sent);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("LINE_PUSH_URL", null);
                    File.Delete(record);
                }
            }
        }

        [Fact]
        public void PromptPayPayloadHasTheFieldsAndCrcOfTheStandard()
        {
            // Published examples of the payload: a phone number with an amount, a citizen ID without one.
            Assert.Equal("00020101021229370016A000000677010111011300660000000005802TH530376454044.226304E469",
                new PromptPayQrCode.PromptPayQrCode("000-000-0000", 4.22).PromptPayPayload);
            // An amount of 0 is taken as no amount, so this payload carries no amount field.
            Assert.Equal("00020101021129370016A000000677010111021311111111111115802TH530376463047B5A",
                new PromptPayQrCode.PromptPayQrCode("1111111111111", 0).PromptPayPayload);
        }
    }
}
