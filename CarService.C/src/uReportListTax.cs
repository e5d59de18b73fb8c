/*
 * Lists sales tax invoices in a date range with an optional bill status. SetDefault resets the
 * dates and fills the status combo from the eBillStatus enum. Filters adds the combo's value as an
 * int to the date entries, and Query passes them to Biz.Report.ListTax. Description builds the
 * caption lines from the same controls.
 */
using Drarivan.C.Global;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CarService.C
{
    /// <summary>
    /// รายการใบกำกับภาษีขาย กรองตามช่วงวันที่และสถานะบิล (Biz.Report.ListTax)
    /// </summary>
    public class uReportListTax : uReportGrid
    {
        private Drarivan.C.uDateBetween uDate;
        internal ComboBox cboStatus;

        public uReportListTax()
            : base("รายการภาษี", "Tax List")
        {
            uDate = new Drarivan.C.uDateBetween { Location = new System.Drawing.Point(10, 30), Name = "uDate" };
            gb.Controls.Add(uDate);
            // The label sits at x 330 and the combo at 385, on the same row as the date range.
            cboStatus = Fields.Add(gb, "สถานะ", new ComboBox { Name = "cboStatus", DropDownStyle = ComboBoxStyle.DropDownList }, 330, 385, 30, 150);
            grid.Columns.AddRange(new DataGridViewColumn[] {
                Column("BillDate", "วันที่", 90, "d"),
                Column("ReceiptCode", "เลขที่ใบกำกับภาษี", 130),
                Column("CustomerName", "ชื่อลูกค้า", 0),
                Column("VatType", "ประเภทภาษี"),
                Column("NetPrice", "มูลค่าสินค้า", 100, "N2"),
                Column("VatPrice", "ภาษีมูลค่าเพิ่ม", 100, "N2"),
                Column("TotalPrice", "รวมเงิน", 100, "N2") });
        }

        /// <summary>
        /// The combo is loaded before the first search, because an auto search reads its value.
        /// </summary>
        protected override void SetDefault()
        {
            SetDefault(uDate);
            AppSetting.Combo.Load(cboStatus, typeof(AppSetting.eBillStatus), true);
        }

        /// <summary>
        /// The "all" status is 0.
        /// </summary>
        protected override Dictionary<string, object> Filters()
        {
            Dictionary<string, object> ht = Filters(uDate);
            // Keyed by the control name, cboStatus, which Query reads back by the same name.
            // Convert.ToInt32 turns a null SelectedValue into 0.
            ht.Add(cboStatus.Name, Convert.ToInt32(cboStatus.SelectedValue));
            return ht;
        }

        protected override object Query(Dictionary<string, object> ht)
        {
            // Checked, DateStart and DateEnd come from Filters(uDate). A key that Filters did not
            // add throws KeyNotFoundException here.
            return new Biz.Report().ListTax(ht["Checked"], ht["DateStart"], ht["DateEnd"], ht[cboStatus.Name]);
        }

        /// <summary>
        /// Index 0 is the "all" entry and is left out of the description.
        /// </summary>
        protected override IEnumerable<string> Description()
        {
            langauge lang = App.Language;
            // The status line shows the combo's display text rather than its value. Labels here go
            // through the general string table, not the DB one.
            return new[] { cboStatus.SelectedIndex > 0 ? lang.GetString("สถานะ : ") + cboStatus.Text : null, Filter(lang.GetString("ช่วงวันที่ : "), uDate) };
        }
    }
}
