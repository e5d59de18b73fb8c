/*
 * Lists products whose stock is below the reorder level, filtered by product name and category.
 * Filters stores both values under their control names and Query reads them back by the same
 * names, so the two stay in step if a control is renamed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CarService.C.DataObject;

namespace CarService.C
{
    /// <summary>
    /// สินค้าที่คงเหลือต่ำกว่าจุดสั่งซื้อ (MinLevel1) กรองตามชื่อสินค้าและประเภทสินค้า (Biz.Report.BelowBuy)
    /// </summary>
    public class uReportBelowBuy : uReportGrid
    {
        internal TextBox txtProductName;
        private ComboBox cboCategory;

        public uReportBelowBuy()
            : base("สินค้าต่ำกว่าจุดสั่งซื้อ", "Below Reorder Level")
        {
            txtProductName = Fields.Add(gb, "ชื่อสินค้า", "txtProductName", 10, 80, 30, 180);
            cboCategory = Fields.Add(gb, "ประเภทสินค้า", new ComboBox { Name = "cboCategory", DropDownStyle = ComboBoxStyle.DropDownList }, 280, 375, 30, 180);
            // Remain shows two decimals and MinLevel1 none, and both are right-aligned by their N
            // formats; the product name column fills the remaining width.
            grid.Columns.AddRange(new DataGridViewColumn[] {
                Column("ProductCode", "รหัสสินค้า"),
                Column("ProductName", "ชื่อสินค้า", 0),
                Column("CategoryName", "ประเภทสินค้า", 130),
                Column("Remain", "คงเหลือ", 90, "N2"),
                Column("MinLevel1", "จุดสั่งซื้อ", 90, "N0"),
                Column("UnitName", "หน่วย", 70) });
            Load += delegate { txtProductName.Focus(); };
        }

        protected override void SetDefault()
        {
            // The category list gets its "all" entry before the first search, which runs at once
            // when AutoSearch is on.
            App.Combo.Load(cboCategory, new Categories(), Drarivan.C.Utility.UI.eComboList.eAll);
        }

        /// <summary>
        /// The category goes by its ID; the "all" entry is 0.
        /// </summary>
        protected override Dictionary<string, object> Filters()
        {
            return new Dictionary<string, object> { { txtProductName.Name, txtProductName.Text }, { cboCategory.Name, cboCategory.SelectedValue } };
        }

        protected override object Query(Dictionary<string, object> arg)
        {
            return new Biz.Report().BelowBuy(arg[txtProductName.Name], arg[cboCategory.Name]);
        }

        protected override IEnumerable<string> Description()
        {
            var db = App.Language.DB;
            // An empty product name gives null, which the print leaves out.
            return new[] { Filter(db.GetString("ชื่อสินค้า : "), txtProductName.Text), Filter(db.GetString("ประเภทสินค้า : "), cboCategory.Text) };
        }
    }
}
