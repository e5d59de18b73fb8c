/*
 * Takes cash for a bill total and shows the change. The received box starts at the total, so the
 * change starts at 0.00 with OK enabled; each edit recalculates it and enables OK only while the
 * amount parses and is at least the total. Enter, Esc and the two buttons close the parent form
 * with OK or Cancel as its DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Drarivan.C
{
    /// <summary>
    /// รับเงินสดและทอนเงิน (แสดงใน frmLookup): ใส่จำนวนเงินที่รับ แสดงเงินทอน
    /// ตกลงได้เมื่อรับเงินไม่น้อยกว่ายอดสุทธิ; Enter = ตกลง, Esc = ยกเลิก
    /// </summary>
    public class uChangeMoney : UserControl
    {
        protected TextBox txtGrandTotal, txtReceive, txtChange;
        protected Button btnOK, btnCancel;
        readonly decimal _GrandTotal;

        public uChangeMoney(decimal GrandTotal)
        {
            _GrandTotal = GrandTotal;
            Font = new Font("Tahoma", 14F);
            Size = new Size(380, 210);
            txtGrandTotal = Row("txtGrandTotal", "ยอดเงิน", 12, true);
            txtReceive = Row("txtReceive", "รับเงิน", 52, false);
            txtChange = Row("txtChange", "เงินทอน", 92, true);
            btnOK = new Button { Name = "btnOK", Text = "ตกลง", Location = new Point(150, 140), Size = new Size(100, 40) };
            btnCancel = new Button { Name = "btnCancel", Text = "ยกเลิก", Location = new Point(260, 140), Size = new Size(100, 40) };
            Controls.AddRange(new Control[] { btnOK, btnCancel });
            txtGrandTotal.Text = GrandTotal.ToString("N2");
            txtReceive.Text = GrandTotal.ToString("N2");
            txtReceive.KeyPress += delegate (object s, KeyPressEventArgs e)
            {
                Global.utFormat.ValidateValue(Utility.Format.eValidate.UFloat, s, ref e);
            };
            txtReceive.TextChanged += delegate { CalculateChange(); };
            txtReceive.KeyDown += delegate (object s, KeyEventArgs e)
            {
                // Enter confirms only while OK is enabled, so a short amount cannot be accepted by
                // keyboard.
                if (e.KeyCode == Keys.Enter && btnOK.Enabled) Close(DialogResult.OK);
                else if (e.KeyCode == Keys.Escape) Close(DialogResult.Cancel);
            };
            btnOK.Click += delegate { Close(DialogResult.OK); };
            btnCancel.Click += delegate { Close(DialogResult.Cancel); };
            // Sets the change and OK state for the prefilled amount before any edit.
            CalculateChange();
        }

        TextBox Row(string name, string caption, int y, bool readOnly)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(12, y + 4), AutoSize = true });
            TextBox t = new TextBox { Name = name, Location = new Point(140, y), Size = new Size(220, 32), ReadOnly = readOnly, TextAlign = HorizontalAlignment.Right };
            Controls.Add(t);
            return t;
        }

        /// <summary>เงินทอน = รับเงิน - ยอดเงิน</summary>
        void CalculateChange()
        {
            decimal receive;
            // With a total of 120.00, typing 150 shows 30.00 and enables OK; typing 100, or text
            // that does not parse, blanks the change and disables OK.
            bool ok = decimal.TryParse(txtReceive.Text, out receive) && receive >= _GrandTotal;
            txtChange.Text = ok ? (receive - _GrandTotal).ToString("N2") : "";
            btnOK.Enabled = ok;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            txtReceive.Select();
            // Selecting the prefilled amount lets typing replace it.
            txtReceive.SelectAll();
        }

        void Close(DialogResult result)
        {
            // Without a parent form the call does nothing.
            if (ParentForm == null) return;
            ParentForm.DialogResult = result;
            ParentForm.Close();
        }
    }
}
