/*
 * Edits one document's settings row. The constructor builds every control in code and fills the
 * number-format list once, each entry labelled with its date part for the day the control was
 * built; the prefix, format and auto-number box redraw the sample number. Setting Data stores the
 * row and calls LoadData, which fills the paper list on its first call, refills the printers on
 * each call and then copies the row's columns into the controls, reading a missing column as
 * empty. UpdateData copies the controls back, skipping columns the table lacks and values that are
 * already equal; the row changes only in memory.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Drarivan.C
{
    /// <summary>
    /// ตั้งค่าเอกสารหนึ่งแถวของ System_Document: คำนำหน้าเลขที่ เลขที่อัตโนมัติและรูปแบบ (1 = yy-, 2 = yy,
    /// 3 = yyMM-, 4 = yyMM, 6 = yyMMdd-) หัวและท้ายบิล ขนาดกระดาษ เครื่องพิมพ์ จำนวนสำเนา โลโก้ และระยะขอบ
    /// Data ตั้งแถวแล้วแสดงค่า; UpdateData เขียนค่าที่แก้กลับลงแถว
    /// </summary>
    public class uDocument : UserControl
    {
        protected TextBox txtPrefix, txtExample, txtHeaderBill, txtFooterBill;
        protected CheckBox chkAutoCode, chkPrintDefault, chkPrintLogo, chkPrintPreview;
        protected ComboBox cboAutoFormat, cboPaperSize, cboPrinter;
        protected Label lblPrefix, lblAutoFormat, lblHeaderBill, lblFooterBill, lblPaperSize, lblPrinter, lblCopy, lblMarginTop, lblMarginLeft, lblMarginRight, lblMarginBottom;
        protected Panel pnlCopy, pnlMagin;
        protected NumericUpDown nudCopyNumber, nudMarginTop, nudMarginLeft, nudMarginRight, nudMarginBottom;
        /// <summary>
        /// With no row, LoadData fills only the lists and UpdateData does nothing.
        /// </summary>
        DataRow _Data;

        public uDocument()
        {
            Name = "uDocument";
            Font = new Font("Tahoma", 10F);
            // The Label helper adds each label itself; the other controls are added by the
            // AddRange below.
            lblPrefix = Label("lblPrefix", "คำนำหน้า", 10, 9);
            txtPrefix = new TextBox { Name = "txtPrefix", Location = new Point(90, 6), Size = new Size(90, 24), MaxLength = 10 };
            chkAutoCode = new CheckBox { Name = "chkAutoCode", Text = "เลขที่อัตโนมัติ", Location = new Point(190, 7), AutoSize = true };
            lblAutoFormat = Label("lblAutoFormat", "รูปแบบ", 340, 9);
            cboAutoFormat = new ComboBox { Name = "cboAutoFormat", Location = new Point(400, 6), Size = new Size(150, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            chkPrintDefault = new CheckBox { Name = "chkPrintDefault", Text = "พิมพ์ทุกครั้งที่บันทึก", Location = new Point(10, 33), AutoSize = true };
            txtExample = new TextBox { Name = "txtExample", Location = new Point(322, 33), Size = new Size(394, 24), ReadOnly = true };
            lblHeaderBill = Label("lblHeaderBill", "หัวบิล", 10, 63);
            txtHeaderBill = new TextBox { Name = "txtHeaderBill", Location = new Point(149, 60), Size = new Size(567, 24) };
            lblFooterBill = Label("lblFooterBill", "ท้ายบิล", 10, 89);
            txtFooterBill = new TextBox { Name = "txtFooterBill", Location = new Point(149, 86), Size = new Size(567, 24) };
            lblPaperSize = Label("lblPaperSize", "ขนาดกระดาษ", 57, 115);
            cboPaperSize = new ComboBox { Name = "cboPaperSize", Location = new Point(149, 112), Size = new Size(566, 25), DropDownStyle = ComboBoxStyle.DropDownList };
            lblPrinter = Label("lblPrinter", "เครื่องพิมพ์", 72, 141);
            cboPrinter = new ComboBox { Name = "cboPrinter", Location = new Point(149, 138), Size = new Size(566, 25), DropDownStyle = ComboBoxStyle.DropDownList };

            pnlCopy = new Panel { Name = "pnlCopy", Location = new Point(7, 165), Size = new Size(707, 58) };
            lblCopy = Label("lblCopy", "จำนวนสำเนา", 3, 11, pnlCopy);
            // Copies range from 1 to 10; LoadData clamps stored values into it.
            nudCopyNumber = new NumericUpDown { Name = "nudCopyNumber", Location = new Point(142, 9), Size = new Size(60, 24), Minimum = 1, Maximum = 10 };
            chkPrintLogo = new CheckBox { Name = "chkPrintLogo", Text = "พิมพ์โลโก้", Location = new Point(322, 9), AutoSize = true };
            chkPrintPreview = new CheckBox { Name = "chkPrintPreview", Text = "แสดงตัวอย่างก่อนพิมพ์", Location = new Point(470, 9), AutoSize = true };
            pnlCopy.Controls.AddRange(new Control[] { nudCopyNumber, chkPrintLogo, chkPrintPreview });

            pnlMagin = new Panel { Name = "pnlMagin", Location = new Point(7, 225), Size = new Size(708, 60) };
            lblMarginTop = Label("lblMarginTop", "ขอบ (มม.) บน", 3, 11, pnlMagin);
            // The name after its first three letters is the column name, so nudMarginTop reads and
            // writes MarginTop.
            nudMarginTop = MarginBox("nudMarginTop", 110);
            lblMarginBottom = Label("lblMarginBottom", "ล่าง", 190, 11, pnlMagin);
            nudMarginBottom = MarginBox("nudMarginBottom", 235);
            lblMarginLeft = Label("lblMarginLeft", "ซ้าย", 315, 11, pnlMagin);
            nudMarginLeft = MarginBox("nudMarginLeft", 360);
            lblMarginRight = Label("lblMarginRight", "ขวา", 440, 11, pnlMagin);
            nudMarginRight = MarginBox("nudMarginRight", 485);

            Controls.AddRange(new Control[] { txtPrefix, chkAutoCode, cboAutoFormat, chkPrintDefault, txtExample, txtHeaderBill, txtFooterBill,
                cboPaperSize, cboPrinter, pnlCopy, pnlMagin });
            Size = new Size(736, 286);

            DataTable format = new DataTable();
            format.Columns.Add("ID", typeof(int));
            format.Columns.Add("Name", typeof(string));
            // Format 5 is not offered; each label is computed now and does not follow a later date
            // change.
            foreach (int f in new[] { 1, 2, 3, 4, 6 }) format.Rows.Add(f, AutoFormatText(f));
            SetList(cboAutoFormat, format);
            txtPrefix.TextChanged += delegate { ShowExample(); };
            cboAutoFormat.SelectedIndexChanged += delegate { ShowExample(); };
            // The format list is usable only while automatic numbering is on.
            chkAutoCode.CheckedChanged += delegate { cboAutoFormat.Enabled = chkAutoCode.Checked; ShowExample(); };
        }

        Label Label(string name, string text, int x, int y, Control parent = null)
        {
            Label l = new Label { Name = name, Text = text, Location = new Point(x, y), AutoSize = true };
            (parent ?? this).Controls.Add(l);
            return l;
        }

        NumericUpDown MarginBox(string name, int x)
        {
            NumericUpDown n = new NumericUpDown { Name = name, Location = new Point(x, 9), Size = new Size(60, 24), Maximum = 100 };
            pnlMagin.Controls.Add(n);
            return n;
        }

        static void SetList(ComboBox cbo, DataTable dt)
        {
            cbo.DisplayMember = "Name";
            cbo.ValueMember = "ID";
            // DataSource is set after the member names so the list binds with them.
            cbo.DataSource = dt;
        }

        /// <summary>ส่วนวันที่ของเลขที่ตามรูปแบบ (ปีตามปฏิทินของเครื่อง)</summary>
        static string AutoFormatText(int format)
        {
            DateTime now = DateTime.Now;
            string y = now.ToString("yy"), m = now.ToString("MM"), d = now.ToString("dd");
            switch (format)
            {
                case 1: return y + "-";
                case 2: return y;
                case 3: return y + m + "-";
                case 4: return y + m;
                case 6: return y + m + d + "-";
                // Unknown formats, 0 included, add no date part.
                default: return "";
            }
        }

        void ShowExample()
        {
            // Anything but an int, such as no selection, counts as format 0 and adds no date part.
            int format = cboAutoFormat.SelectedValue is int f ? f : 0;
            // Prefix IV with format 4 gives IV, two year digits, two month digits, then 0001; with
            // automatic numbering off the sample is empty.
            txtExample.Text = chkAutoCode.Checked ? txtPrefix.Text + AutoFormatText(format) + "0001" : "";
        }

        /// <summary>แถวตั้งค่าของเอกสาร: ตั้งแล้วแสดงค่าทันที</summary>
        public DataRow Data
        {
            get { return _Data; }
            set { _Data = value; LoadData(); }
        }

        /// <summary>เติมรายการขนาดกระดาษ (ครั้งแรก) และเครื่องพิมพ์ แล้วแสดงค่าของแถว</summary>
        public void LoadData()
        {
            // The paper list is built only once; afterwards DataSource is no longer null.
            if (cboPaperSize.DataSource == null)
            {
                DataTable paper = new DataTable();
                paper.Columns.Add("ID", typeof(int));
                paper.Columns.Add("Name", typeof(string));
                // Distinct keeps one entry when enum names share a value.
                foreach (int p in Enum.GetValues(typeof(Global.AppSetting.ePaperSize)).Cast<int>().Distinct())
                    paper.Rows.Add(p, Global.AppSetting.GetPaperSizeName((Global.AppSetting.ePaperSize)p));
                SetList(cboPaperSize, paper);
            }
            // Printers are listed again on every load; if listing them fails, the message goes to
            // the console and the list stays empty.
            cboPrinter.Items.Clear();
            try
            {
                foreach (string printer in PrinterSettings.InstalledPrinters) cboPrinter.Items.Add(printer);
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }
            if (_Data == null) return;

            txtPrefix.Text = Convert.ToString(Get("Prefix"));
            chkAutoCode.Checked = ToBool(Get("AutoCode"));
            // An empty AutoFormat selects format 1.
            cboAutoFormat.SelectedValue = ToInt(Get("AutoFormat"), 1);
            chkPrintDefault.Checked = ToBool(Get("PrintDefault"));
            chkPrintPreview.Checked = ToBool(Get("PrintPreview"));
            txtHeaderBill.Text = Convert.ToString(Get("HeaderBill"));
            txtFooterBill.Text = Convert.ToString(Get("FooterBill"));
            // An empty PaperSize selects A4.
            cboPaperSize.SelectedValue = ToInt(Get("PaperSize"), (int)Global.AppSetting.ePaperSize.A4);
            string printerName = Convert.ToString(Get("PrinterName"));
            // A saved printer that is not installed is added, so it stays selected and UpdateData
            // writes it back unchanged.
            if (printerName != "" && !cboPrinter.Items.Contains(printerName)) cboPrinter.Items.Add(printerName);
            cboPrinter.SelectedItem = printerName == "" ? null : printerName;
            // NumericUpDown throws on a value outside its range, so the stored count is clamped: 0
            // shows as 1, 25 as 10, and empty as 1.
            nudCopyNumber.Value = Math.Max(nudCopyNumber.Minimum, Math.Min(nudCopyNumber.Maximum, ToInt(Get("CopyNumber"), 1)));
            chkPrintLogo.Checked = ToBool(Get("PrintLogo"));
            foreach (NumericUpDown n in new[] { nudMarginTop, nudMarginBottom, nudMarginLeft, nudMarginRight })
                n.Value = Math.Min(n.Maximum, ToInt(Get(n.Name.Substring(3)), 0));
            // Set here as well, since CheckedChanged does not fire when the box already had the
            // loaded state.
            cboAutoFormat.Enabled = chkAutoCode.Checked;
            ShowExample();
        }

        /// <summary>เขียนค่าที่แก้ไขกลับลงแถว (ยังไม่บันทึกลงฐานข้อมูล)</summary>
        public void UpdateData()
        {
            if (_Data == null) return;
            Set("Prefix", txtPrefix.Text);
            Set("AutoCode", chkAutoCode.Checked);
            // With no format selected, 1 is written.
            Set("AutoFormat", cboAutoFormat.SelectedValue ?? 1);
            Set("PrintDefault", chkPrintDefault.Checked);
            Set("PrintPreview", chkPrintPreview.Checked);
            Set("HeaderBill", txtHeaderBill.Text);
            Set("FooterBill", txtFooterBill.Text);
            // With no paper size selected, the column keeps its value.
            if (cboPaperSize.SelectedValue != null) Set("PaperSize", cboPaperSize.SelectedValue);
            // With no printer selected, an empty name is written.
            Set("PrinterName", Convert.ToString(cboPrinter.SelectedItem));
            Set("CopyNumber", (int)nudCopyNumber.Value);
            Set("PrintLogo", chkPrintLogo.Checked);
            foreach (NumericUpDown n in new[] { nudMarginTop, nudMarginBottom, nudMarginLeft, nudMarginRight })
                Set(n.Name.Substring(3), (int)n.Value);
        }

        object Get(string column)
        {
            // A missing column reads as DBNull, so the ToBool and ToInt defaults apply.
            return _Data.Table.Columns.Contains(column) ? _Data[column] : DBNull.Value;
        }

        void Set(string column, object value)
        {
            // Equal values are not assigned again; a boxed int compared with a column of another
            // numeric type counts as different and is written.
            if (_Data.Table.Columns.Contains(column) && !Equals(_Data[column], value)) _Data[column] = value;
        }

        static bool ToBool(object value)
        {
            // Empty is false; any other value goes through Convert.ToBoolean, so 0 is false and
            // other numbers are true.
            return value != DBNull.Value && Convert.ToBoolean(value);
        }

        static int ToInt(object value, int empty)
        {
            // Empty gives the caller's default; other values go through Convert.ToInt32.
            return value == DBNull.Value ? empty : Convert.ToInt32(value);
        }
    }
}
