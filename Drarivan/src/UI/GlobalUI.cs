using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Drarivan.C.Global
{
    /// <summary>
    /// เครื่องมือหน้าจอที่ใช้ร่วมกัน: ปุ่ม, Combo, ToolTip, ข้อความเตือน
    /// </summary>
    public static partial class UI
    {
        /// <summary>
        /// A single ToolTip is shared by every control given a tip.
        /// </summary>
        static readonly ToolTip _tip = new ToolTip();

        /// <summary>
        /// ตารางรายการสองคอลัมน์ ID (int) / Name สำหรับ Combo; สร้างใหม่ทุกครั้ง
        /// </summary>
        public static DataTable NewListDataTable
        {
            get
            {
                DataTable dt = new DataTable("List");
                dt.Columns.Add("ID", typeof(int));
                dt.Columns.Add("Name", typeof(string));
                return dt;
            }
        }

        /// <summary>
        /// ต่อท้ายข้อความปุ่มด้วยปุ่มลัด เช่น "บันทึก (F10)"; ไม่ต่อซ้ำ
        /// </summary>
        public static void SetKeyText(Button btn, Drarivan.C.Utility.UI.eHotKey key)
        {
            // Every key other than F10 and its aliases Save and SAVE gets "Esc".
            string hint = " (" + (key == Drarivan.C.Utility.UI.eHotKey.F10 ? "F10" : "Esc") + ")";
            // Calling again adds nothing: "บันทึก (F10)" stays as it is.
            if (!btn.Text.EndsWith(hint)) btn.Text += hint;
        }

        public static void SetEnabled(Control ctl, bool IsEnabled)
        {
            ctl.Enabled = IsEnabled;
        }

        public static void SetToolTip(object control, string text)
        {
            // ToolStripItem is not a Control, so it keeps its own tooltip text.
            if (control is ToolStripItem) ((ToolStripItem)control).ToolTipText = text;
            else if (control is Control) _tip.SetToolTip((Control)control, text);
        }

        /// <summary>
        /// สีปุ่มตามสถานะ: ใช้งานได้เป็นสีเขียวอ่อน, ใช้ไม่ได้เป็นสีปกติ
        /// </summary>
        public static void SetBackColor(Button btn)
        {
            btn.BackColor = btn.Enabled ? Color.PaleGreen : SystemColors.Control;
        }

        public static void SetComboList(ComboBox cbo, DataTable dt, string ValueMember, string DisplayMember)
        {
            cbo.DataSource = dt;
            cbo.DisplayMember = DisplayMember;
            cbo.ValueMember = ValueMember;
        }

        /// <summary>
        /// All (ALL/eAll/WithAllItem) เพิ่มแถว "ทั้งหมด" ค่า 0 ไว้บนสุด; AddWhodNull เพิ่มแถวว่าง;
        /// AddNew ให้พิมพ์ชื่อใหม่ได้ (SaveCombo บันทึกให้); แบบอื่นแสดงข้อมูลตามตาราง
        /// </summary>
        public static void SetComboSource(ComboBox cbo, DataTable dt, string ValueMember, string DisplayMember, Drarivan.C.Utility.UI.eComboList eList)
        {
            if (eList == Drarivan.C.Utility.UI.eComboList.All || eList == Drarivan.C.Utility.UI.eComboList.AddWhodNull)
            {
                // The inserted row fills only one or two columns. Read-only or non-null columns
                // from a query would reject it.
                foreach (DataColumn c in dt.Columns) { c.AllowDBNull = true; c.ReadOnly = false; }
                DataRow dr = dt.NewRow();
                if (eList == Drarivan.C.Utility.UI.eComboList.All)
                {
                    Type t = dt.Columns[ValueMember].DataType;
                    // The "all" row takes 0 in the column's own type ("0" for string columns), so
                    // SelectedValue compares equal to 0.
                    dr[ValueMember] = t == typeof(string) ? (object)"0" : Convert.ChangeType(0, t);
                    dr[DisplayMember] = Language.GetString("ทั้งหมด");
                }
                else dr[DisplayMember] = "";
                // The row is inserted at the top of the caller's own table, so the caller's
                // DataTable is changed.
                dt.Rows.InsertAt(dr, 0);
            }
            // DropDown lets the user type a name that is not in the list, for SaveCombo to add.
            if (eList == Drarivan.C.Utility.UI.eComboList.AddNew) cbo.DropDownStyle = ComboBoxStyle.DropDown;
            SetComboList(cbo, dt, ValueMember, DisplayMember);
        }

        /// <summary>
        /// คืนรหัสของชื่อใน Combo. ชื่อที่มีอยู่แล้วคืนรหัสเดิม; ชื่อที่พิมพ์ใหม่บันทึกเป็นแถวใหม่ของ o
        /// ใน Trans แล้วคืนรหัสใหม่; ช่องว่างคืน OriginalID
        /// </summary>
        public static int SaveCombo(ComboBox cbo, int OriginalID, string ID, string Name, Drarivan.C.DataObject.Base o, IDbTransaction Trans)
        {
            string text = cbo.Text.Trim();
            // A blank entry saves nothing and keeps OriginalID.
            if (text == "") return OriginalID;
            DataTable dt = cbo.DataSource as DataTable;
            if (dt != null)
                foreach (DataRow r in dt.Rows)
                    if (r.RowState != DataRowState.Deleted && Convert.ToString(r[Name]) == text && r[ID] != DBNull.Value)
                        return Convert.ToInt32(r[ID]);
            o.Load(0);
            o.CurrentDataRow[Name] = text;
            o.CurrentDataTable.Rows.Add(o.CurrentDataRow);
            // A failed save throws SaveError. The new id is read inside the same transaction.
            if (!o.Save(Trans)) throw new Exception(Resources.Common.SaveError);
            return o.GetLastID(Trans);
        }

        /// <summary>
        /// เดือน 1-12 เป็นชื่อไทย (ID = เลขเดือน); All เพิ่ม "ทั้งหมด" ค่า 0
        /// </summary>
        public static void SetComboMonth(ComboBox cbo, bool All)
        {
            string[] months = { "มกราคม", "กุมภาพันธ์", "มีนาคม", "เมษายน", "พฤษภาคม", "มิถุนายน", "กรกฎาคม", "สิงหาคม", "กันยายน", "ตุลาคม", "พฤศจิกายน", "ธันวาคม" };
            DataTable dt = NewListDataTable;
            if (All) dt.Rows.Add(0, Language.GetString("ทั้งหมด"));
            // ID is the month number, 1 to 12.
            for (int i = 0; i < 12; i++) dt.Rows.Add(i + 1, Language.GetString(months[i]));
            SetComboList(cbo, dt, "ID", "Name");
        }

        /// <summary>
        /// วาดหัวแท็บ (DrawMode OwnerDrawFixed) ด้วยสีพื้นและสีตัวอักษรที่ให้
        /// </summary>
        public static void FillColor(TabPage page, Color BackColor, Color ForeColor, DrawItemEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(BackColor)) e.Graphics.FillRectangle(b, e.Bounds);
            TextRenderer.DrawText(e.Graphics, page.Text, e.Font, e.Bounds, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        /// <summary>วางตัวควบคุมพร้อมข้อความลงใน parent ที่ตำแหน่ง x, y กว้าง width (ปุ่มสูง 30 อื่น ๆ สูง 24)</summary>
        internal static void Place(Control parent, Control c, string text, int x, int y, int width)
        {
            c.Text = text;
            c.SetBounds(x, y, width, c is Button ? 30 : 24);
            parent.Controls.Add(c);
        }

        /// <summary>
        /// DataGridView ตัวแรกในหน้าจอ (ตารางหลักของหน้ารายการ/รายงาน)
        /// </summary>
        internal static DataGridView FindGrid(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                // Search is depth-first in Controls order and does not enter nested UserControls,
                // so a grid inside an embedded screen is never returned.
                DataGridView g = c as DataGridView ?? (c is UserControl ? null : FindGrid(c));
                if (g != null) return g;
            }
            return null;
        }

        public static class MessageBox
        {
            public static class Warning
            {
                public static void Show(string text)
                {
                    System.Windows.Forms.MessageBox.Show(text, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
    }
}
