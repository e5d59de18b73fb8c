/*
 * Lists sale lines filtered by customer, product and a date range. The constructor lays out the
 * filter box and the grid columns. SetDefault resets the dates and the customer ID, and Filters
 * packs the filter values into a dictionary. Query hands that dictionary's entries to
 * Biz.Report.HistorySale, and Description turns the same filters into caption lines. The customer
 * filter is an ID kept in txtCustomerName.Tag and set only through the customer lookup, while the
 * product code and name are plain text that either the user or the product lookup can fill.
 */
using Global = Drarivan.C.Global;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Drarivan.C;

namespace CarService.C
{
    /// <summary>
    /// ประวัติการขาย: รายการสินค้าในบิลขายที่ไม่ถูกยกเลิก กรองตามลูกค้า สินค้า และช่วงวันที่ (Biz.Report.HistorySale)
    /// </summary>
    public class uReportHistorySale : uReportGrid
    {
        private TextBox txtCustomerName;
        private uBrowse BrowseCustomer;
        private TextBox txtProductCode;
        private uBrowse BrowseProduct;
        private TextBox txtProductName;
        private uDateBetween uDate;

        public uReportHistorySale()
            : base("ประวัติการขาย", "Sales history")
        {
            // The filters take two rows, so the box is made taller: customer and product code at y
            // 26, then the date range and product name at y 60.
            gb.Height = 100;
            // txtCustomerName: filled by the lookup only
            txtCustomerName = Fields.Add(gb, "ลูกค้า", "txtCustomerName", 10, 80, 26, 200);
            txtCustomerName.ReadOnly = true;
            // Placed at x 282, just past the customer box, which starts at 80 and is 200 wide.
            BrowseCustomer = new uBrowse { Location = new Point(282, 26) };
            BrowseCustomer.ButtonClick += BrowseCustomer_ButtonClick;
            txtProductCode = Fields.Add(gb, "รหัสสินค้า", "txtProductCode", 330, 410, 26, 120);
            BrowseProduct = new uBrowse { Location = new Point(532, 26) };
            BrowseProduct.ButtonClick += BrowseProduct_ButtonClick;
            txtProductName = Fields.Add(gb, "ชื่อสินค้า", "txtProductName", 330, 410, 60, 150);
            uDate = new uDateBetween { Location = new Point(10, 60), Name = "uDate" };
            gb.Controls.AddRange(new Control[] { BrowseCustomer, BrowseProduct, uDate });
            // In the format strings, "d" shows the short date and "N2" shows two decimals with
            // group separators, so a quantity of 3 shows as 3.00.
            grid.Columns.AddRange(new DataGridViewColumn[] {
                Column("CustomerName", "ชื่อลูกค้า", 160),
                Column("BillCode", "เลขที่บิล"),
                Column("BillDate", "วันที่", 100, "d"),
                Column("ProductCode", "รหัสสินค้า"),
                Column("ProductName", "ชื่อสินค้า", 0),
                Column("Quantity", "จำนวน", 70, "N2"),
                Column("UnitName", "หน่วย", 60),
                Column("Price", "ราคา/หน่วย", 90, "N2"),
                Column("Total", "รวมเงิน", 90, "N2") });
        }

        protected override void SetDefault()
        {
            SetDefault(uDate);
            // Resets the customer filter to 0, every customer, which is the value Filters sends
            // until a customer is picked.
            txtCustomerName.Tag = 0;
        }

        /// <summary>
        /// The customer goes by its Tag, the ID picked in the lookup (0 = every customer).
        /// </summary>
        protected override Dictionary<string, object> Filters()
        {
            // Filters(uDate) supplies the Checked, DateStart and DateEnd entries that Query reads.
            // The other keys are the names Query reads back.
            Dictionary<string, object> Param = Filters(uDate);
            Param.Add("txtCustomerName", txtCustomerName.Tag);
            Param.Add("txtProductCode", txtProductCode.Text);
            Param.Add("txtProductName", txtProductName.Text);
            return Param;
        }

        protected override object Query(Dictionary<string, object> Param)
        {
            // Every key read here must have been added by Filters, or the dictionary indexer
            // throws KeyNotFoundException.
            return new Biz.Report().HistorySale(Param["txtCustomerName"], Param["txtProductCode"], Param["txtProductName"],
                                                Param["Checked"], Param["DateStart"], Param["DateEnd"]);
        }

        protected override IEnumerable<string> Description()
        {
            var db = App.Language.DB;
            // The customer line shows the name from the box, not the ID that filters the query.
            // Field labels go through the DB string table, while the date label goes through the
            // general one.
            return new[] { Filter(db.GetString("ชื่อลูกค้า") + " : ", txtCustomerName.Text), Filter(db.GetString("รหัสสินค้า") + " : ", txtProductCode.Text),
                           Filter(db.GetString("ชื่อสินค้า") + " : ", txtProductName.Text), Filter(App.Language.GetString("ช่วงวันที่") + " : ", uDate) };
        }

        private void BrowseCustomer_ButtonClick(object sender, EventArgs e)
        {
            // The customer list opens with the Internal form type inside a modal lookup dialog.
            frmLookup fm = new frmLookup(new uListCustomer(Global.Config.eFormType.Internal));

            // Cancelling the lookup clears the customer filter.
            if (fm.ShowDialog() == DialogResult.Cancel)
            {
                txtCustomerName.Text = "";
                txtCustomerName.Tag = 0;
            }
            else if (fm.drSelected != null)
            {
                // The ID goes to the Tag for the query, and the name goes to the box for display
                // and the description. OK with no row picked leaves both as they were.
                txtCustomerName.Tag = Convert.ToInt32(fm.drSelected["CustomerID"]);
                txtCustomerName.Text = fm.drSelected["CustomerName"].ToString();
            }
        }

        private void BrowseProduct_ButtonClick(object sender, EventArgs e)
        {
            // This follows the same pattern as the customer lookup, but the product filter is
            // plain text, so no ID is kept.
            frmLookup fm = new frmLookup(new uListProduct(Global.Config.eFormType.Internal));

            // Cancel empties both product boxes, so the query stops filtering by product.
            if (fm.ShowDialog() == DialogResult.Cancel)
            {
                txtProductCode.Text = "";
                txtProductName.Text = "";
            }
            else if (fm.drSelected != null)
            {
                txtProductCode.Text = fm.drSelected["ProductCode"].ToString();
                txtProductName.Text = fm.drSelected["ProductName"].ToString();
            }
        }
    }
}
