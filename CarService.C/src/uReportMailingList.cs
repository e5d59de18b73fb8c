/*
 * Lists customers with their address for mailing, filtered by customer name, province and car
 * brand. Filters keys the three filter texts by their control names, and Query reads them back by
 * the same names. This report has no date range and overrides no SetDefault.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CarService.C
{
    /// <summary>
    /// ที่อยู่สำหรับส่งจดหมาย: ลูกค้าที่มีรถ กรองตามชื่อลูกค้า จังหวัด และยี่ห้อรถ (Biz.Report.MailingList)
    /// </summary>
    public class uReportMailingList : uReportGrid
    {
        private TextBox txtCustomerName;
        private TextBox txtProvince;
        private TextBox txtBrand;

        public uReportMailingList()
            : base("ที่อยู่สำหรับส่งจดหมาย", "Mailing List")
        {
            txtCustomerName = Fields.Add(gb, "ชื่อลูกค้า", "txtCustomerName", 10, 80, 30, 160);
            txtProvince = Fields.Add(gb, "จังหวัด", "txtProvince", 255, 310, 30, 120);
            txtBrand = Fields.Add(gb, "ยี่ห้อรถ", "txtBrand", 445, 505, 30, 120);
            grid.Columns.AddRange(new DataGridViewColumn[] {
                Column("CustomerName", "ชื่อลูกค้า", 0),
                Column("Address", "ที่อยู่", 220),
                Column("District", "อำเภอ/เขต"),
                Column("Province", "จังหวัด"),
                Column("PostCode", "รหัสไปรษณีย์") });
            // Puts the cursor in the customer name box when the control loads, so typing starts
            // there.
            Load += delegate { txtCustomerName.Select(); };
        }

        protected override Dictionary<string, object> Filters()
        {
            // The keys are the control names txtCustomerName, txtProvince and txtBrand, so
            // renaming a box also changes the key Query looks up.
            return new Dictionary<string, object> { { txtCustomerName.Name, txtCustomerName.Text }, { txtProvince.Name, txtProvince.Text }, { txtBrand.Name, txtBrand.Text } };
        }

        protected override object Query(Dictionary<string, object> misc)
        {
            return new Biz.Report().MailingList(misc[txtCustomerName.Name], misc[txtProvince.Name], misc[txtBrand.Name]);
        }

        protected override IEnumerable<string> Description()
        {
            var db = App.Language.DB;
            // Each label comes from the DB string table with the colon already part of the key,
            // and is paired with its box's current text.
            return new[] { Filter(db.GetString("ชื่อลูกค้า : "), txtCustomerName.Text), Filter(db.GetString("จังหวัด : "), txtProvince.Text), Filter(db.GetString("ยี่ห้อรถ : "), txtBrand.Text) };
        }
    }
}
