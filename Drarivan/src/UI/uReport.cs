/*
 * Base screen for reports. A condition group box sits on top, a child's grid fills the middle, and
 * Print with a preview check box sits at the bottom. The Print button follows whether the grid
 * found by Global.UI.FindGrid has rows, both in EnableControl and each time the background search
 * completes. uReportTaxBase adds year and month lists, fills the year list from a table, writes
 * header formulas into a PrintObject.Report and bundles the tax and company tables into one
 * DataSet.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Drarivan.C
{
    /// <summary>
    /// ฐานของหน้ารายงาน: กรอบเงื่อนไข (gb) ด้านบน, ตารางของหน้าจอลูกเต็มพื้นที่, ปุ่มพิมพ์ด้านล่าง.
    /// หน้าจอลูกค้นหาด้วย bw แล้วพิมพ์ผ่าน PrintObject.Report ตาม chkPreview
    /// </summary>
    public class uReport : UserControl
    {
        protected GroupBox gb;
        protected Button btnSearch;
        protected Button btnPrint;
        protected CheckBox chkPreview;
        protected Label lblRecords;
        protected BackgroundWorker bw;

        public uReport()
        {
            Size = new Size(800, 500);
            // The bottom padding reserves room for the Print row so a filled grid does not cover
            // it.
            Padding = new Padding(0, 0, 0, 42);
            gb = new GroupBox { Text = Global.Language.GetString("ค้นหา"), Dock = DockStyle.Top, Size = new Size(800, 80) };
            btnSearch = uList.NewButton("ค้นหา", gb, 800 - 105, 28, AnchorStyles.Top | AnchorStyles.Right);
            Controls.Add(gb);
            btnPrint = uList.NewButton("พิมพ์", this, 5, 500 - 38, AnchorStyles.Bottom | AnchorStyles.Left);
            chkPreview = new CheckBox { Text = Global.Language.GetString("แสดงก่อนพิมพ์"), Checked = true, AutoSize = true, Location = new Point(105, 500 - 32), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            lblRecords = new Label { Text = Global.Language.GetString("จำนวน {0} รายการ"), AutoSize = true, Location = new Point(800 - 200, 500 - 32), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.Add(chkPreview);
            Controls.Add(lblRecords);
            bw = new BackgroundWorker();
            // เมื่อค้นหาเสร็จ ปุ่มพิมพ์เปิดตามแถวของตาราง (หน้าเตือนค้างชำระไม่เรียก EnableControl(true) อีก แต่ต้องกดปิดได้)
            bw.RunWorkerCompleted += delegate { btnPrint.Enabled = HasRows; };
        }

        /// <summary>
        /// False when the screen has no grid as well as when the grid is empty.
        /// </summary>
        bool HasRows
        {
            get
            {
                DataGridView grid = Global.UI.FindGrid(this);
                return grid != null && grid.Rows.Count > 0;
            }
        }

        /// <summary>
        /// ระหว่างค้นหา (false) ปิดกรอบเงื่อนไขและปุ่มพิมพ์; หลังค้นหา (true) เปิดกรอบคืน
        /// และเปิดปุ่มพิมพ์เมื่อตารางมีแถว
        /// </summary>
        protected void EnableControl(bool IsEnabled)
        {
            gb.Enabled = IsEnabled;
            btnPrint.Enabled = IsEnabled && HasRows;
            UseWaitCursor = !IsEnabled;
        }

        /// <summary>
        /// พิมพ์ไม่ได้ขณะตารางยังไม่มีแถว
        /// </summary>
        protected void DisableControl()
        {
            // Only ever disables; enabling is left to EnableControl and the completion handler.
            if (!HasRows) btnPrint.Enabled = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Uses the same single-grid fill rule as uList, placing the grid below gb.
            uList.FillGrid(this);
            base.OnLoad(e);
        }
    }

    /// <summary>
    /// ฐานของรายงานภาษีรายเดือน: เลือกปี (cboYear) และเดือน (cboMonth)
    /// </summary>
    public class uReportTaxBase : uReport
    {
        protected Label lblYear;
        protected ComboBox cboYear;
        protected Label Label2;
        protected ComboBox cboMonth;

        public uReportTaxBase()
        {
            lblYear = new Label { Text = Global.Language.GetString("ปี"), AutoSize = true, Location = new Point(10, 33) };
            // DropDownList limits the choice to the listed items, so Text is always one of them.
            cboYear = new ComboBox { Name = "cboYear", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(50, 30), Width = 90 };
            Label2 = new Label { Text = Global.Language.GetString("เดือน"), AutoSize = true, Location = new Point(160, 33) };
            cboMonth = new ComboBox { Name = "cboMonth", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(215, 30), Width = 130 };
            gb.Controls.AddRange(new Control[] { lblYear, cboYear, Label2, cboMonth });
        }

        /// <summary>
        /// ปีที่มีเอกสาร (คอลัมน์ BillYear) ปีล่าสุดก่อน; ตารางว่างหรือ null ใช้ปีปัจจุบัน
        /// </summary>
        protected void SetComboYear(DataTable dtYear)
        {
            cboYear.Items.Clear();
            if (dtYear != null)
                foreach (DataRow dr in dtYear.Select("", "BillYear DESC")) cboYear.Items.Add(Convert.ToString(dr["BillYear"]));
            if (cboYear.Items.Count == 0) cboYear.Items.Add(DateTime.Now.Year.ToString());
            // Index 0 always exists here, because the previous line guarantees at least one item.
            cboYear.SelectedIndex = 0;
        }

        /// <summary>
        /// หัวรายงาน: สาขา, เลขผู้เสียภาษี, เดือนและปีที่เลือก
        /// </summary>
        protected void SetPrintHeader(string BranchNo, string TaxNo, PrintObject.Report prt)
        {
            prt.SetFormular("BranchNo", BranchNo);
            prt.SetFormular("TaxNo", TaxNo);
            // The displayed text is passed on, for example the month name, not its index.
            prt.SetFormular("Month", cboMonth.Text);
            prt.SetFormular("Year", cboYear.Text);
        }

        /// <summary>
        /// ชุดข้อมูลของรายงาน: ตารางภาษีกับตารางบริษัท (ใช้ชื่อตารางเป็น DataMember)
        /// </summary>
        protected DataSet SetReportSource(DataTable dtTax, DataTable dtCompany)
        {
            DataSet ds = new DataSet();
            // A DataTable can belong to only one DataSet, and adding one that already has a
            // DataSet throws, so such a table is copied. Copy keeps the table name the report uses
            // as DataMember.
            ds.Tables.Add(dtTax.DataSet == null ? dtTax : dtTax.Copy());
            ds.Tables.Add(dtCompany.DataSet == null ? dtCompany : dtCompany.Copy());
            return ds;
        }
    }
}
