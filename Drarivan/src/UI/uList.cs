/*
 * Base screen for lists. A search group box sits on top, a child's single grid fills the middle
 * and a button row sits at the bottom. Layout positions assume the 800 by 500 design size and use
 * anchors to follow resizing. The current row, record presence and CSV export all read the grid
 * that Global.UI.FindGrid returns. OK and Cancel set the DialogResult of a surrounding frmLookup.
 * NewButton and FillGrid are shared with uEdit, uSearch and uReport.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Drarivan.C
{
    /// <summary>
    /// ฐานของหน้ารายการ: กรอบค้นหาด้านบน (gbSearch), ตารางของหน้าจอลูกเต็มพื้นที่, แถวปุ่มด้านล่าง.
    /// หน้าจอลูกค้นหาด้วย bw แล้วใส่แถวลงตารางของตัวเอง; ตกลง/ยกเลิก ปิดหน้าต่าง frmLookup ที่แสดงอยู่
    /// </summary>
    public class uList : UserControl
    {
        protected GroupBox gbSearch;
        protected Button btnSearch;
        protected Button btnAdvanceSearch;
        protected Button btnAdd;
        protected Button btnEdit;
        protected Button btnDelete;
        protected Button btnExport;
        protected Button btnOK;
        protected Button btnCancel;
        protected Label lblRecords;
        /// <summary>
        /// Created here but never given work; child screens attach their own DoWork and completion
        /// handlers.
        /// </summary>
        protected BackgroundWorker bw;

        public uList() : this(Global.Config.eFormType.Normal) { }

        public uList(Global.Config.eFormType FormType)
        {
            this.FormType = FormType;
            Size = new Size(800, 500);
            // The 42-pixel bottom padding keeps a filled grid from covering the button row.
            Padding = new Padding(0, 0, 0, 42);
            gbSearch = new GroupBox { Text = Global.Language.GetString("ค้นหา"), Dock = DockStyle.Top, Size = new Size(800, 80) };
            btnSearch = NewButton("ค้นหา", gbSearch, 800 - 200, 28, AnchorStyles.Top | AnchorStyles.Right);
            btnAdvanceSearch = NewButton("ค้นหาขั้นสูง", gbSearch, 800 - 105, 28, AnchorStyles.Top | AnchorStyles.Right);
            Controls.Add(gbSearch);
            btnAdd = NewButton("เพิ่ม", this, 5, 500 - 38, AnchorStyles.Bottom | AnchorStyles.Left);
            btnEdit = NewButton("แก้ไข", this, 100, 500 - 38, AnchorStyles.Bottom | AnchorStyles.Left);
            btnDelete = NewButton("ลบ", this, 195, 500 - 38, AnchorStyles.Bottom | AnchorStyles.Left);
            btnExport = NewButton("ส่งออก", this, 290, 500 - 38, AnchorStyles.Bottom | AnchorStyles.Left);
            // The text stays a {0} format string until a child screen fills in the count.
            lblRecords = new Label { Text = Global.Language.GetString("จำนวน {0} รายการ"), AutoSize = true, Location = new Point(390, 500 - 32), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            Controls.Add(lblRecords);
            btnOK = NewButton("ตกลง", this, 800 - 190, 500 - 38, AnchorStyles.Bottom | AnchorStyles.Right);
            btnCancel = NewButton("ยกเลิก", this, 800 - 95, 500 - 38, AnchorStyles.Bottom | AnchorStyles.Right);
            bw = new BackgroundWorker();
            btnOK.Click += (s, e) => CloseDialog(DialogResult.OK);
            btnCancel.Click += (s, e) => CloseDialog(DialogResult.Cancel);
            btnExport.Click += btnExport_Click;
        }

        /// <summary>
        /// Every button is 90 by 32, and its text is passed through Global.Language before display.
        /// </summary>
        internal static Button NewButton(string text, Control parent, int x, int y, AnchorStyles anchor)
        {
            Button b = new Button { Text = Global.Language.GetString(text), Location = new Point(x, y), Size = new Size(90, 32), Anchor = anchor, UseVisualStyleBackColor = true };
            parent.Controls.Add(b);
            return b;
        }

        /// <summary>
        /// แบบของหน้าจอที่ส่งมาตอนสร้าง (รายการ, เลือก, ค้นหา ...)
        /// </summary>
        public Global.Config.eFormType FormType { get; private set; }

        /// <summary>
        /// แถวข้อมูลของแถวปัจจุบันในตาราง; null เมื่อไม่มีแถว
        /// </summary>
        protected internal DataRow GetDatarowSelected
        {
            get
            {
                DataGridView grid = Global.UI.FindGrid(this);
                // DataBoundItem is not a DataRowView for an unbound grid, so null is returned
                // there as well as when there is no current row.
                DataRowView v = grid == null || grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem as DataRowView;
                return v == null ? null : v.Row;
            }
        }

        /// <summary>
        /// ระหว่างค้นหา (false) ปิดกรอบค้นหาและปุ่ม; หลังค้นหา (true) เปิดคืน, ตกลง/ส่งออกใช้ได้เมื่อมีแถว.
        /// แก้ไข/ลบ หน้าจอลูกกำหนดเองตามจำนวนแถวและสิทธิ์
        /// </summary>
        protected void EnableControl(bool IsEnabled)
        {
            DataGridView grid = Global.UI.FindGrid(this);
            bool rows = grid != null && grid.Rows.Count > 0;
            gbSearch.Enabled = btnAdd.Enabled = IsEnabled;
            // Example: after a search that returns no rows, Add and the search box come back, but
            // OK and Export stay disabled.
            btnOK.Enabled = btnExport.Enabled = IsEnabled && rows;
            UseWaitCursor = !IsEnabled;
        }

        /// <summary>
        /// ปุ่มตกลง/ยกเลิก แสดงเฉพาะเมื่อหน้าจออยู่ในหน้าต่าง frmLookup
        /// </summary>
        protected void DisableControl()
        {
            Form f = ParentForm;
            btnOK.Visible = btnCancel.Visible = f is frmLookup;
            // Setting CancelButton makes Esc in the dialog press Cancel.
            if (f is frmLookup) f.CancelButton = btnCancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            btnExport.Top = btnAdd.Top;
            FillGrid(this);
            base.OnLoad(e);
        }

        /// <summary>
        /// ตารางของหน้าจอลูกที่ไม่ได้วางตำแหน่งไว้ ให้เต็มพื้นที่ระหว่างกรอบค้นหากับแถวปุ่ม
        /// </summary>
        internal static void FillGrid(Control ctl)
        {
            DataGridView[] grids = ctl.Controls.OfType<DataGridView>().ToArray();
            // Only a single direct child grid that still has the default Dock and Anchor is
            // changed; a grid the child placed on purpose is left alone.
            if (grids.Length == 1 && grids[0].Dock == DockStyle.None && grids[0].Anchor == (AnchorStyles.Top | AnchorStyles.Left))
            {
                grids[0].Dock = DockStyle.Fill;
                // A fill-docked control at the front is docked last, so it takes only the space
                // left below gbSearch.
                grids[0].BringToFront();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape && btnCancel.Visible) btnCancel.PerformClick();
        }

        void CloseDialog(DialogResult result)
        {
            // On a modal frmLookup, setting DialogResult also closes the dialog; outside one, the
            // button does nothing.
            if (ParentForm is frmLookup) ParentForm.DialogResult = result;
        }

        /// <summary>
        /// บันทึกคอลัมน์ที่แสดงของตารางเป็นไฟล์ CSV (UTF-8) ตามที่ผู้ใช้เลือก
        /// </summary>
        void btnExport_Click(object sender, EventArgs e)
        {
            DataGridView grid = Global.UI.FindGrid(this);
            if (grid == null) return;
            // The Tag suggests the file name; a null Tag gives an empty name.
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "CSV (*.csv)|*.csv", FileName = Convert.ToString(Tag) })
            {
                if (dlg.ShowDialog() != DialogResult.OK) return;
                // Hidden columns are skipped and the rest follow the order shown on screen, not
                // their index.
                DataGridViewColumn[] cols = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToArray();
                // Every field is quoted and inner quotes are doubled, so a"b becomes "a""b".
                Func<object, string> csv = v => "\"" + Convert.ToString(v).Replace("\"", "\"\"") + "\"";
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(string.Join(",", cols.Select(c => csv(c.HeaderText))));
                foreach (DataGridViewRow r in grid.Rows)
                    sb.AppendLine(string.Join(",", cols.Select(c => csv(r.Cells[c.Index].FormattedValue))));
                // Encoding.UTF8 writes a byte order mark at the start of the file.
                File.WriteAllText(dlg.FileName, sb.ToString(), Encoding.UTF8);
            }
        }
    }
}
