/*
 * Lists customers with their purchase count and total within a date range, sorted by count or by
 * total. The date filters come from the shared uReportGrid helpers under the keys "Checked",
 * "DateStart" and "DateEnd", which Query reads by those literal names, along with the sort choice
 * stored under optByQaulity's name.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CarService.C
{
    /// <summary>
    /// ลูกค้าชั้นดี: ลูกค้าเรียงตามจำนวนครั้งที่ซื้อหรือยอดซื้อรวมในช่วงวันที่ (Biz.Report.GoodCustomer)
    /// </summary>
    public class uReportGoodCustomer : uReportGrid
    {
        private Drarivan.C.uDateBetween uDate;
        private RadioButton optByQaulity;
        private RadioButton optByTotal;

        public uReportGoodCustomer()
            : base("ลูกค้าชั้นดี", "Good Customer")
        {
            uDate = new Drarivan.C.uDateBetween { Location = new Point(10, 30), Name = "uDate" };
            optByQaulity = new RadioButton { AutoSize = true, Checked = true, Location = new Point(330, 32), Name = "optByQaulity", Text = "เรียงตามจำนวนครั้ง" };
            optByTotal = new RadioButton { AutoSize = true, Location = new Point(490, 32), Name = "optByTotal", Text = "เรียงตามยอดเงิน" };
            gb.Controls.AddRange(new Control[] { uDate, optByQaulity, optByTotal });
            grid.Columns.AddRange(new DataGridViewColumn[] {
                Column("CustomerName", "ชื่อลูกค้า", 0),
                Column("TimesService", "จำนวนครั้ง", 100, "N0"),
                Column("SumTotal", "ยอดเงินรวม", 130, "N2") });
        }

        protected override void SetDefault()
        {
            // Starts with the date range in use, running from a year ago to today.
            SetDefault(uDate);
        }

        protected override Dictionary<string, object> Filters()
        {
            Dictionary<string, object> Argument = Filters(uDate);
            // True when the count option is chosen, false for the total.
            Argument.Add(optByQaulity.Name, optByQaulity.Checked);
            return Argument;
        }

        protected override object Query(Dictionary<string, object> Argument)
        {
            // DateEnd arrives as the last second of the end day, so sales on that day are
            // included.
            return new Biz.Report().GoodCustomer(Argument["Checked"], Argument["DateStart"], Argument["DateEnd"], Argument[optByQaulity.Name]);
        }

        protected override IEnumerable<string> Description()
        {
            // The date part is null when the range is unchecked and is dropped from the print; the
            // sort text is always there.
            return new[] { Filter(App.Language.GetString("ช่วงวันที่ : "), uDate), optByQaulity.Checked ? optByQaulity.Text : optByTotal.Text };
        }
    }
}
