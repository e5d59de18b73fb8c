/*
 * Shows a bill's footer totals and works out the discount, VAT and grand total from the amount in
 * txtTotal. A change to the discount amount, the discount type or the VAT rate recalculates at
 * once, but no change to txtTotal is watched here, so whoever fills txtTotal must then call
 * CalculatedGrandTotal. Setting drMaster loads the discount, VAT rate, VAT mode and the stored
 * total from a row with _loading set, so the screen recalculates once at the end. GetData writes
 * the results back. Every calculation raises GrandTotalChangeEvent through the base class.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Drarivan.C
{
    /// <summary>
    /// ฐานของส่วนท้ายบิล: แจ้งยอดสุทธิทุกครั้งที่คำนวณใหม่
    /// </summary>
    public class uFooterBillBase : UserControl
    {
        public delegate void GrandTotal_Change(decimal GrandTotal);
        public event GrandTotal_Change GrandTotalChangeEvent;

        /// <summary>
        /// Derived controls call this after each calculation. With no subscriber the call does
        /// nothing.
        /// </summary>
        protected void OnGrandTotalChange(decimal GrandTotal)
        {
            GrandTotalChangeEvent?.Invoke(GrandTotal);
        }
    }

    /// <summary>
    /// ส่วนท้ายบิล: รวมเงิน, ส่วนลดท้ายบิล (บาท หรือ %), ยอดก่อน VAT, VAT (รวมใน หรือ แยกนอก) และยอดสุทธิ
    /// อัตรา VAT และแบบ VAT มาจากแถวหลักของบิล (drMaster) หรือจาก txtVatPercent ที่หน้าจอตั้ง
    /// </summary>
    public class uFooterBill : uFooterBillBase
    {
        /// <summary>
        /// Public so screens can fill txtTotal and read the results. All amount boxes are created
        /// read-only in Amount.
        /// </summary>
        public TextBox txtTotal, txtDiscountPercent, txtDiscount, txtBeforeVat, txtVatPercent, txtVat, txtGrandTotal;
        public ComboBox cboDiscountType;
        protected Label lblTotal, lblDiscount, lblBeforeVat, lblVat, lblVatPercent, lblGrandTotal;
        /// <summary>ชื่อคอลัมน์รหัสบิลของแถวหลัก</summary>
        public string cBillID { get; set; } = "BillID";
        public int DecimalPlaces { get; set; } = 2;
        /// <summary>
        /// _loading mutes Recalculate during bulk loads. IsIncludeVat can only come from a master
        /// row and defaults to VAT added on top.
        /// </summary>
        bool _IsFixedDiscount, _loading, IsIncludeVat;
        DataRow _drMaster;

        const string Percent = "%", Baht = "บาท";

        public uFooterBill()
        {
            Font = new Font("Tahoma", 10F);
            lblTotal = Caption("lblTotal", "รวมเงิน", 3, 246);
            lblDiscount = Caption("lblDiscount", "ส่วนลด", 30, 96);
            lblBeforeVat = Caption("lblBeforeVat", "ก่อน VAT", 57, 246);
            lblVat = Caption("lblVat", "VAT", 84, 96);
            lblGrandTotal = Caption("lblGrandTotal", "รวมทั้งสิ้น", 111, 246);
            txtTotal = Amount("txtTotal", 3);
            txtDiscount = Amount("txtDiscount", 30);
            txtBeforeVat = Amount("txtBeforeVat", 57);
            txtVat = Amount("txtVat", 84);
            txtGrandTotal = Amount("txtGrandTotal", 111);
            txtGrandTotal.Font = new Font(Font, FontStyle.Bold);
            // Holds the master row's TotalPrice as a decimal. It starts at 0m so anything reading
            // it before a row is loaded gets a decimal.
            txtGrandTotal.Tag = 0m;
            txtDiscountPercent = new TextBox { Name = "txtDiscountPercent", Location = new Point(100, 30), Size = new Size(60, 24), TextAlign = HorizontalAlignment.Right, Text = "0" };
            cboDiscountType = new ComboBox { Name = "cboDiscountType", Location = new Point(164, 30), Size = new Size(60, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            cboDiscountType.Items.AddRange(new object[] { Baht, Percent });
            cboDiscountType.SelectedIndex = 0;
            txtVatPercent = new TextBox { Name = "txtVatPercent", Location = new Point(100, 84), Size = new Size(60, 24), TextAlign = HorizontalAlignment.Right, Text = "0" };
            lblVatPercent = new Label { Name = "lblVatPercent", Text = "%", Location = new Point(164, 87), AutoSize = true };
            Controls.AddRange(new Control[] { txtDiscountPercent, cboDiscountType, txtVatPercent, lblVatPercent });
            txtDiscountPercent.KeyPress += Number_KeyPress;
            txtVatPercent.KeyPress += Number_KeyPress;
            // These three handlers recalculate on every keystroke or selection unless _loading is
            // set.
            txtDiscountPercent.TextChanged += delegate { Recalculate(); };
            txtVatPercent.TextChanged += delegate { Recalculate(); };
            cboDiscountType.SelectedIndexChanged += delegate { Recalculate(); };
            Size = new Size(395, 141);
        }

        /// <summary>
        /// ป้ายชื่อแถวชิดขวาติดช่องแรกของแถว: แถวที่ไม่มีช่องกรอกเว้นมุมซ้ายไว้ให้ป้ายที่หน้าจอวางไว้ตรงนั้น
        /// (เช่น "พิมพ์" และจำนวนรายการของหน้าขาย)
        /// </summary>
        Label Caption(string name, string text, int y, int right)
        {
            // Right-aligns a 92-wide label so it ends at the given x. For example, right 246 gives
            // x 154.
            Label l = new Label { Name = name, Text = text, Location = new Point(right - 92, y), Size = new Size(92, 24), TextAlign = ContentAlignment.MiddleRight };
            Controls.Add(l);
            return l;
        }

        TextBox Amount(string name, int y)
        {
            // Every amount box sits at x 250 and shows 0.00 until the first calculation.
            TextBox t = new TextBox { Name = name, Location = new Point(250, y), Size = new Size(140, 24), ReadOnly = true, TextAlign = HorizontalAlignment.Right, Text = 0m.ToString("N2") };
            Controls.Add(t);
            return t;
        }

        void Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.utFormat.ValidateValue(Utility.Format.eValidate.UFloat, sender, ref e);
        }

        void Recalculate()
        {
            if (!_loading) CalculatedGrandTotal();
        }

        #region Properties
        /// <summary>ส่วนลดตายตัว: ผู้ใช้แก้ส่วนลดท้ายบิลไม่ได้</summary>
        public bool IsFixedDiscount
        {
            get { return _IsFixedDiscount; }
            // Locks only the inputs. txtDiscount itself is always read-only.
            set { _IsFixedDiscount = value; txtDiscountPercent.ReadOnly = value; cboDiscountType.Enabled = !value; }
        }

        /// <summary>ส่วนลดที่หน้าจอแสดงอยู่ในรูปที่บันทึก: "10%" หรือ "10"</summary>
        public string DiscountSign
        {
            get
            {
                // Unparsable text counts as 0. "10.50" with % selected gives "10.5%", and with
                // Baht it gives "10.5".
                string value = ToDecimal(txtDiscountPercent.Text).ToString("0.##");
                return cboDiscountType.Text == Percent ? value + Percent : value;
            }
        }

        /// <summary>
        /// แถวหลักของบิล: อ่านส่วนลด อัตรา VAT แบบ VAT และยอดสุทธิเดิม (เก็บใน txtGrandTotal.Tag) แล้วคำนวณใหม่
        /// </summary>
        public DataRow drMaster
        {
            get { return _drMaster; }
            set
            {
                _drMaster = value;
                // A null row is stored, but the controls keep their current values.
                if (value == null) return;
                // Keeps SetDiscount and the VAT text change from each recalculating with
                // half-loaded values. CalculatedGrandTotal then runs once after all fields are
                // set.
                _loading = true;
                SetDiscount(Field(value, "DiscountSign") == DBNull.Value ? "0" : Convert.ToString(value["DiscountSign"]));
                txtVatPercent.Text = ToDecimal(Field(value, "Vat")).ToString("0.##");
                // A missing column or DBNull means VAT is added on top.
                IsIncludeVat = Field(value, "IsIncludeVat") != DBNull.Value && Convert.ToBoolean(value["IsIncludeVat"]);
                txtGrandTotal.Tag = ToDecimal(Field(value, "TotalPrice"));
                _loading = false;
                CalculatedGrandTotal();
            }
        }
        #endregion

        #region Methods
        /// <summary>ตั้งส่วนลดท้ายบิลจากรูปที่บันทึก ("10%" หรือ "10") แล้วคำนวณใหม่</summary>
        public void SetDiscount(string DiscountSign)
        {
            // "10%" sets percent and puts 10 in the box. Text that is null, blank or unparsable
            // gives 0.
            DiscountSign = (DiscountSign ?? "").Trim();
            bool percent = DiscountSign.EndsWith(Percent);
            // The previous flag is restored instead of cleared, so a call from the drMaster setter
            // leaves its suppression in place.
            bool loading = _loading;
            _loading = true;
            txtDiscountPercent.Text = ToDecimal(DiscountSign.TrimEnd('%')).ToString("0.##");
            // On a DropDownList combo, setting Text selects the matching item.
            cboDiscountType.Text = percent ? Percent : Baht;
            _loading = loading;
            Recalculate();
        }

        /// <summary>
        /// คำนวณจากรวมเงิน: ส่วนลด, แล้ว VAT รวมใน (ยอดสุทธิ = หลังส่วนลด) หรือแยกนอก (ยอดสุทธิ = หลังส่วนลด + VAT)
        /// </summary>
        public void CalculatedGrandTotal()
        {
            decimal total = ToDecimal(txtTotal.Text), rate = ToDecimal(txtVatPercent.Text);
            decimal value = ToDecimal(txtDiscountPercent.Text);
            // With a total of 1000, 10 and % give 100. With Baht the 10 is taken as-is.
            decimal discount = Round(cboDiscountType.Text == Percent ? total * value / 100 : value);
            decimal net = total - discount, vat, beforeVat, grandTotal;
            if (IsIncludeVat)
            {
                grandTotal = net;
                // The VAT is pulled out of the net. With a net of 1070 at 7%, VAT is 1070×7/107 =
                // 70 and the amount before VAT is 1000.
                vat = Round(net * rate / (100 + rate));
                beforeVat = net - vat;
            }
            else
            {
                beforeVat = net;
                // VAT is added on top. A net of 1000 at 7% gives VAT 70 and a grand total of 1070.
                vat = Round(net * rate / 100);
                grandTotal = net + vat;
            }
            // DecimalPlaces sets both the rounding and the display digits. txtTotal is not
            // reformatted.
            string format = "N" + DecimalPlaces;
            txtDiscount.Text = discount.ToString(format);
            txtBeforeVat.Text = beforeVat.ToString(format);
            txtVat.Text = vat.ToString(format);
            txtGrandTotal.Text = grandTotal.ToString(format);
            // Raised on every run, even when the total has not changed.
            OnGrandTotalChange(grandTotal);
        }

        /// <summary>
        /// เขียนยอดของส่วนท้ายลงแถวหลัก: NetPrice (รวมเงิน), DiscountSign, DiscountPrice, Vat (อัตรา),
        /// IsIncludeVat, TotalPrice (ยอดสุทธิ) และ TotalText (ยอดสุทธิเป็นตัวอักษร) เมื่อแถวมีคอลัมน์นั้น
        /// </summary>
        public void GetData(DataRow dr)
        {
            // The values are read back from the formatted text. decimal.TryParse accepts the group
            // separators that "N" adds under the current culture.
            Set(dr, "NetPrice", ToDecimal(txtTotal.Text));
            Set(dr, "DiscountSign", DiscountSign);
            Set(dr, "DiscountPrice", ToDecimal(txtDiscount.Text));
            Set(dr, "Vat", ToDecimal(txtVatPercent.Text));
            Set(dr, "IsIncludeVat", IsIncludeVat);
            Set(dr, "TotalPrice", ToDecimal(txtGrandTotal.Text));
            // The text form of the total is built from the displayed grand total, not from a
            // recomputed value.
            Set(dr, "TotalText", Global.utFormat.ThaiBahtText(txtGrandTotal.Text, false));
        }

        static object Field(DataRow dr, string name)
        {
            // A missing column reads as DBNull, so callers treat it the same as an empty field.
            return dr.Table.Columns.Contains(name) ? dr[name] : DBNull.Value;
        }

        static void Set(DataRow dr, string name, object value)
        {
            // A column the table lacks is skipped silently.
            if (dr.Table.Columns.Contains(name)) dr[name] = value;
        }

        decimal Round(decimal value)
        {
            // Rounds halves away from zero, so 2.345 becomes 2.35 rather than 2.34.
            return Math.Round(value, DecimalPlaces, MidpointRounding.AwayFromZero);
        }

        static decimal ToDecimal(object value)
        {
            decimal d;
            if (value == null || value == DBNull.Value) return 0;
            // Non-string values go through Convert.ToDecimal. A string that fails to parse yields
            // 0 instead of throwing.
            if (!(value is string)) return Convert.ToDecimal(value);
            return decimal.TryParse((string)value, out d) ? d : 0;
        }
        #endregion
    }
}
