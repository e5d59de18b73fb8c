/*
 * Shows a sales-tax report for a chosen month, year and company, built on the inherited report
 * control. The constructor fills the month list, and load() fills the company list and then either
 * clicks Search or enables the controls. When the background worker finishes, the completion
 * handler binds its result table to the grid together with a copy of the company table filtered to
 * the chosen company. Printing reads the grid, its DataMember and c, so it needs both load() and a
 * finished search to have run first.
 */
using Global = Drarivan.C.Global;
using System;
using Drarivan.C;
using Drarivan.C.Biz;
using System.Data;
using System.Windows.Forms;
using CarService.C.DataObject;

//report ภาษี
namespace CarService.C
{
    public partial class uReportTaxBase : Drarivan.C.uReportTaxBase
    {
        KeyEventArgs _e;
        protected DataGridView grid;
        System_Setting c = null;
        private DataGridViewTextBoxColumn cBillDate;
        private DataGridViewTextBoxColumn cTaxDocNo;
        protected DataGridViewTextBoxColumn cContactName;
        private DataGridViewTextBoxColumn cTaxID;
        private DataGridViewTextBoxColumn cNetPrice;
        private DataGridViewTextBoxColumn cVatPrice;
        private DataGridViewTextBoxColumn cTotal;
        protected Label lblCompany;
        protected ComboBox cboCompany;

        //=============== Constructor ==============
        public uReportTaxBase()
        {
            InitializeComponent();
            Global.UI.SetComboMonth(cboMonth, false);
        }

        // ---- fill year to combobox ----
        void SetBillYear(ComboBox cbo, DataTable dtYear)
        {
            // An empty year table leaves the combo untouched.
            if (dtYear.Rows.Count < 1) return;
            DataTable dt = Global.UI.NewListDataTable;
            for (int i = 0; i < dtYear.Rows.Count; i++)
            {
                DataRow dr = dt.NewRow();
                // ID is the row position, not the year, so two years become IDs 0 and 1 and the
                // year shows only as Name.
                dr["ID"] = i;
                dr["Name"] = dtYear.Rows[i]["BillYear"];       //พศ
                dt.Rows.Add(dr);
            }
            Global.UI.SetComboList(cbo, dt, "ID", "Name");
        }

        protected void load()
        {
            try
            {
                c = new System_Setting();
                Biz.SystemSetting biz = new Biz.SystemSetting();
                // If filling fails, the error only goes to the console, and load() still goes on
                // to search or enable.
                biz.SetCompany(cboCompany, true);           //fill all
                biz = null;
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
            }

            if (App.oSystem.Company.AutoSearch) btnSearch.PerformClick();
            else EnableControl(true);
            // DisableControl runs after either branch; bw_RunWorkerCompleted enables the controls
            // again.
            this.DisableControl();
        }

        void EnableControl(bool IsEnabled)
        {
            // Convert.ToBoolean is true for any nonzero count, so 0 rows disables Print and 5 rows
            // enables it.
            btnPrint.Enabled = Convert.ToBoolean(grid.RowCount);
            base.EnableControl(IsEnabled);
        }

        void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            _e = e;
        }

        void uReportTaxBase_Load(object sender, EventArgs e)
        {
            cboMonth.SelectedValue = DateTime.Now.Month;
        }

        //------------------- ส่วนพิมพ์ -----------------------------------
        protected void SetPrintHeader(string BranchNo, string TaxNo, Drarivan.C.PrintObject.Report prt)
        {
            // The contact column's name and header text go to the report before the base header is
            // set.
            prt.SetFormular(cContactName.Name, cContactName.HeaderText);
            base.SetPrintHeader(BranchNo, TaxNo, prt);
        }

        protected void btnPrint_Click(object sender, EventArgs e)
        {
            PrintObject.Report p = new PrintObject.Report(this, grid, grid.DataMember);
            SetPrintHeader(c.BranchNo, c.TaxID, p);
            p.Print(chkPreview.Checked);
            p = null;
        }

        protected void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On error the grid keeps its previous data and the controls are re-enabled.
            if (e.Error != null)
            {
                Console.Write(e.Error.Message);
                EnableControl(true);
                return;
            }
            DataTable dt = (DataTable)e.Result;
            dt.TableName = "Tax";
            grid.AutoGenerateColumns = false;
            //================ ส่วนของ Report ========
            //=====ดึงแถวของ company ที่ต้องการ
            c.CurrentDataTable = App.oSystem.Company.CurrentDataTable.Copy();        //ของ label company
            foreach (DataRow dr in c.CurrentDataTable.Rows)
            {
                // Non-matching companies are only marked deleted here; AcceptChanges below removes
                // them. If no ID matches, the table ends up empty and CurrentDataRow is not
                // assigned.
                if (Convert.ToInt32(dr["ID"]) != Convert.ToInt32(cboCompany.SelectedValue)) dr.Delete();
                else c.CurrentDataRow = dr;
            }
            c.CurrentDataTable.AcceptChanges();
            c.CurrentDataTable.TableName = "System_Company";
            grid.DataSource = SetReportSource(dt, c.CurrentDataTable);
            // The DataMember "Tax" is what btnPrint_Click passes to the print report.
            grid.DataMember = dt.TableName;

            EnableControl(true);
            lblRecords.Text = App.Language.Common.RecordCount(grid.Rows.Count);
        }
    }
}
