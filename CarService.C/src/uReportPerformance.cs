/*
 * Sums each mechanic's cars, parts and service charges over a date range, optionally narrowed by
 * car brand and mechanic name. Filters adds the two text boxes to the date entries from
 * Filters(uDate), and Query passes them to Biz.Report.Performance. The grid binds to the result's
 * Mechanic table through the DataSourceChanged handler. Description lists brand, mechanic and date
 * range for the caption.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Drarivan.C;

namespace CarService.C
{
    /// <summary>
    /// ผลงานช่าง: จำนวนรถ ค่าอะไหล่ และค่าบริการของช่างแต่ละคน (ตาราง Mechanic) และจำนวนรถแต่ละยี่ห้อ
    /// (ตาราง Brand) จาก Biz.Report.Performance
    /// </summary>
    public class uReportPerformance : uReportGrid
    {
        private uDateBetween uDate;
        private TextBox txtBrand;
        private TextBox txtMechanicName;

        public uReportPerformance()
            : base("ผลงานช่าง", "Performance")
        {
            // The filters take two rows: the date range at y 26, then brand and mechanic name at y
            // 60.
            gb.Height = 100;
            uDate = new uDateBetween { Location = new System.Drawing.Point(10, 26), Name = "uDate" };
            gb.Controls.Add(uDate);
            txtBrand = Fields.Add(gb, "ยี่ห้อรถ", "txtBrand", 10, 70, 60, 150);
            txtMechanicName = Fields.Add(gb, "ชื่อช่าง", "txtMechanicName", 240, 300, 60, 180);
            // The grid shows the mechanics; the brand table stays in the set and goes to the print.
            grid.DataSourceChanged += delegate { grid.DataMember = "Mechanic"; };
            // "N0" shows whole numbers with group separators, so 1200 cars shows as 1,200, while
            // the money columns use "N2" for two decimals.
            grid.Columns.AddRange(new DataGridViewColumn[] {
                Column("MechanicName", "ชื่อช่าง", 0),
                Column("CountOfCar", "จำนวนรถ", 90, "N0"),
                Column("TotalProduct", "ค่าอะไหล่", 110, "N2"),
                Column("TotalService", "ค่าบริการ", 110, "N2"),
                Column("TotalPrice", "รวมเงิน", 110, "N2") });
        }

        protected override void SetDefault()
        {
            SetDefault(uDate);
        }

        protected override Dictionary<string, object> Filters()
        {
            Dictionary<string, object> d = Filters(uDate);
            d.Add(txtBrand.Name, txtBrand.Text);
            d.Add(txtMechanicName.Name, txtMechanicName.Text);
            return d;
        }

        protected override object Query(Dictionary<string, object> d)
        {
            // Checked, DateStart and DateEnd come from Filters(uDate), and brand and mechanic name
            // are read by their control names. A missing key throws KeyNotFoundException.
            return new Biz.Report().Performance(d["Checked"], d["DateStart"], d["DateEnd"], d[txtBrand.Name], d[txtMechanicName.Name]);
        }

        protected override IEnumerable<string> Description()
        {
            db b = App.Language.DB;
            return new[] { Filter(b.GetString("ยี่ห้อรถ : "), txtBrand.Text), Filter(b.GetString("ชื่อช่าง : "), txtMechanicName.Text), Filter(App.Language.GetString("ช่วงวันที่ : "), uDate) };
        }
    }
}
