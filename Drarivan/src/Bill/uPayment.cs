/*
 * Shows a bill's non-cash payments in a read-only grid, with the grand total and the cash
 * remainder in a bottom panel. Setting BillID loads that bill's PaymentDetail rows through a
 * Payment object and binds them to the grid. Setting GrandTotal stores the total. Both setters end
 * in CalculateCash, so they can be set in either order and the cash box always follows the last
 * one. SetPrintFormular reads dtPaymentDetail without a null check, so BillID must be set before a
 * bill is printed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Drarivan.C
{
    /// <summary>
    /// การชำระเงินของบิล: แสดงรายการชำระแบบอื่น (โอน บัตรเครดิต ...) จากตาราง PaymentDetail ของบิล
    /// ส่วนที่เหลือของยอดสุทธิเป็นเงินสด (txtCash) ซึ่งหน้าบิลใช้คิดเงินเข้าออกลิ้นชัก
    /// </summary>
    public class uPayment : UserControl
    {
        /// <summary>
        /// Holds the formatted cash remainder written by CalculateCash; callers read its Text
        /// rather than a number.
        /// </summary>
        public TextBox txtCash;
        protected TextBox txtGrandTotal;
        protected DataGridView grid;
        protected Label lblGrandTotal, lblCash;
        decimal _GrandTotal;
        int _BillID;

        public uPayment()
        {
            Font = new Font("Tahoma", 10F);
            // AutoGenerateColumns is off, so only the four columns declared below appear even if
            // the loaded table has more columns.
            grid = new DataGridView { Name = "grid", Dock = DockStyle.Fill, AutoGenerateColumns = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "cPaymentType", DataPropertyName = "PaymentType", HeaderText = "ประเภทการชำระ" });
            // N2 shows two decimals with group separators, for example 1500 shows as 1,500.00.
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "cAmount", DataPropertyName = "Amount", HeaderText = "จำนวนเงิน", DefaultCellStyle = { Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight } });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "cCardID", DataPropertyName = "CardID", HeaderText = "เลขที่บัตร/บัญชี" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "cBankName", DataPropertyName = "BankName", HeaderText = "ธนาคาร" });

            Panel pnl = new Panel { Dock = DockStyle.Bottom, Height = 34 };
            lblGrandTotal = new Label { Text = "ยอดสุทธิ", Location = new Point(6, 8), AutoSize = true };
            txtGrandTotal = new TextBox { Name = "txtGrandTotal", Location = new Point(90, 5), Size = new Size(130, 24), ReadOnly = true, TextAlign = HorizontalAlignment.Right };
            lblCash = new Label { Text = "เงินสด", Location = new Point(240, 8), AutoSize = true };
            txtCash = new TextBox { Name = "txtCash", Location = new Point(310, 5), Size = new Size(130, 24), ReadOnly = true, TextAlign = HorizontalAlignment.Right };
            pnl.Controls.AddRange(new Control[] { lblGrandTotal, txtGrandTotal, lblCash, txtCash });
            // The grid is added before the panel, so the panel is docked first at the bottom and
            // the Fill grid takes only the space above it; swapping the two lines would put the
            // grid under the panel.
            Controls.Add(grid);
            Controls.Add(pnl);
            Size = new Size(460, 200);
            // No payment table exists yet, so both boxes start at 0.00.
            CalculateCash();
        }

        /// <summary>รายการชำระที่ไม่ใช่เงินสดของบิล (คอลัมน์ของตาราง PaymentDetail)</summary>
        public DataTable dtPaymentDetail { get; private set; }

        public decimal GrandTotal
        {
            get { return _GrandTotal; }
            set { _GrandTotal = value; CalculateCash(); }
        }

        /// <summary>โหลดรายการชำระของบิลนี้ (0 = บิลใหม่ ไม่มีรายการ)</summary>
        public int BillID
        {
            get { return _BillID; }
            set
            {
                _BillID = value;
                // A fresh Payment object is used each time, so rows from a previously loaded bill
                // never carry over.
                Payment.Payment p = new Payment.Payment();
                p.drSearch["BillID"] = value;
                // The returned table is both kept in dtPaymentDetail and bound to the grid, so the
                // grid and the cash sum look at the same rows.
                dtPaymentDetail = p.Load(p.drSearch, Global.newDB.GetActiveTransaction());
                grid.DataSource = dtPaymentDetail;
                CalculateCash();
            }
        }

        /// <summary>เงินสด = ยอดสุทธิ - ยอดที่ชำระแบบอื่น</summary>
        void CalculateCash()
        {
            // Example: GrandTotal 1,000 with a 300 transfer and a 200 card row gives cash 500.00;
            // nothing stops the result going negative when other payments exceed the total.
            decimal other = 0;
            // Deleted rows are skipped because reading their current values throws, and null
            // amounts count as nothing.
            if (dtPaymentDetail != null)
                foreach (DataRow r in dtPaymentDetail.Rows)
                    if (r.RowState != DataRowState.Deleted && r["Amount"] != DBNull.Value) other += Convert.ToDecimal(r["Amount"]);
            txtGrandTotal.Text = _GrandTotal.ToString("N2");
            txtCash.Text = (_GrandTotal - other).ToString("N2");
        }

        /// <summary>
        /// ส่งรายการชำระให้แบบฟอร์มบิล: PaymentType1.., PaymentAmount1.., PaymentCount และ PaymentCash
        /// </summary>
        public void SetPrintFormular(PrintObject.Bill prt, Global.AppSetting.ePaperSize PaperSize)
        {
            // i counts only live rows, so the numbering stays contiguous: rows A, deleted B, C
            // give PaymentType1 and PaymentType2 and a PaymentCount of 2.
            int i = 0;
            foreach (DataRow r in dtPaymentDetail.Rows)
            {
                if (r.RowState == DataRowState.Deleted) continue;
                i++;
                prt.SetFormular("PaymentType" + i, Convert.ToString(r["PaymentType"]));
                // A null amount prints as 0.00 instead of failing the conversion.
                prt.SetFormular("PaymentAmount" + i, Convert.ToDecimal(r["Amount"] == DBNull.Value ? 0 : r["Amount"]).ToString("N2"));
            }
            prt.SetFormular("PaymentCount", i.ToString());
            // Uses the text already shown, so it reflects the last CalculateCash call.
            prt.SetFormular("PaymentCash", txtCash.Text);
        }
    }
}
