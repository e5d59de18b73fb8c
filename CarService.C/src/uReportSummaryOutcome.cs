/*
 * A report control that looks up outcome bills filtered by an optional date range, supplier name
 * and bill code, shows them in a grid, and prints them. On load the date filter is set to the last
 * year and, if the company's AutoSearch flag is on, a search starts at once. btnSearch_Click packs
 * the filter values into a dictionary and hands it to the background worker. bw_DoWork passes them
 * to Biz.Report.SummaryOutCome, and Bw_RunWorkerCompleted binds the result and updates the record
 * count. A right-click on a cell opens a menu that copies that cell's text.
 */
using Global = Drarivan.C.Global;
using Drarivan.C;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace CarService.C
{
    public partial class uReportSummaryOutcome : uReport
    {
        public uReportSummaryOutcome()
        {
            InitializeComponent();
            SetCaption();
        }

        private void SetCaption()
        {
            // Only a non-Thai language replaces Tag; in Thai the caption set by the designer
            // stays.
            if (Global.Config.Language != Global.Config.eLanguage.th)
                Tag = "Summary Outcome";
        }

        private void load()
        {
            if (App.oSystem.Company.AutoSearch)
                btnSearch_Click(null, null);
            else
                EnableControl(true);

            DisableControl();
        }

        private void DisableControl()
        {
            base.DisableControl();
        }

        public void Keydown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void EnableControl(bool IsEnabled)
        {
            // Convert.ToBoolean on the row count is true for any nonzero count, so Print is
            // enabled only when the grid has rows; 0 rows gives false.
            btnPrint.Enabled = Convert.ToBoolean(grid.RowCount);
            base.EnableControl(IsEnabled);
        }

        /// <summary>
        /// The first time it is read, this holds the label's designer text for use as a format
        /// string. Later runs then format from that template and not from text that already has a
        /// count in it.
        /// </summary>
        string _recordsFormat;
        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            grid.AutoGenerateColumns = false;
            // On error the grid keeps its previous DataSource and the message goes only to the
            // console; controls are re-enabled either way.
            if (e.Error == null)
                grid.DataSource = e.Result;
            else
                Console.WriteLine(e.Error.Message);
            EnableControl(true);

            if (_recordsFormat == null)
                _recordsFormat = lblRecords.Text;
            lblRecords.Text = string.Format(_recordsFormat, grid.Rows.Count);
        }

        KeyEventArgs _e;
        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            _e = e;
        }

        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void uReportSummaryOutcome_Load(object sender, EventArgs e)
        {
            uDate.UsedCheckDate = true;
            uDate.Checked = true;
            // Replaces the designer's fixed dates with a window from one year before today up to
            // today, and turns the date filter on.
            uDate.DateStart = DateTime.Now.Date.AddYears(-1);
            uDate.DateEnd = DateTime.Now.Date;
            // Exceptions from load are written to the console and swallowed, so the control still
            // opens.
            try
            {
                load();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void BrowseSupplier_ButtonClick(object sender, EventArgs e)
        {
            frmLookup oForm = new frmLookup(new uListSupplier(Global.Config.eFormType.Outcome));
            if (oForm.ShowDialog() == DialogResult.Cancel)
            {
                txtCompanyName.Text = "";
                return;
            }

            if (oForm.drSelected == null)
                return;

            // Tag keeps the SupplierID, but the search sends only the displayed name in Text.
            txtCompanyName.Tag = Convert.ToInt32(oForm.drSelected["SupplierID"]);
            txtCompanyName.Text = oForm.drSelected["CompanyName"].ToString();
            oForm = null;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // BackgroundWorker throws if started while busy, so clicks during a running query are
            // ignored.
            if (bw.IsBusy) return;

            Dictionary<string, object> prs = new Dictionary<string, object>();
            prs.Add("Checked", uDate.Checked);
            prs.Add("DateStart", uDate.DateStart.Date);
            // The end day is widened to its last second, so 00:00:00 becomes 23:59:59 of the same
            // day and bills on the end date are included.
            prs.Add("DateEnd", uDate.DateEnd.Date.AddDays(1).AddSeconds(-1));

            // Keys are the controls' Name values, and bw_DoWork reads them back by the same names,
            // so both sides must stay in step.
            prs.Add(txtCompanyName.Name, txtCompanyName.Text);
            prs.Add(txtBillCode.Name, txtBillCode.Text);

            EnableControl(false);
            bw.RunWorkerAsync(prs);

            prs = null;
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, object> prs = (Dictionary<string, object>)e.Argument;

            Biz.Report oBiz = new Biz.Report();
            // The returned object becomes e.Result, which the completion handler binds to the
            // grid.
            e.Result = oBiz.SummaryOutCome(
                            prs["Checked"],
                            prs["DateStart"],
                            prs["DateEnd"],
                            prs[txtCompanyName.Name],
                            prs[txtBillCode.Name]);
            oBiz = null;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintObject.Report oPrint = new PrintObject.Report(this, grid, grid.DataMember);
            var _lang = App.Language;

            var _db = _lang.DB;
            // strAnd is empty before the first filter and " | " after it, so with a supplier and a
            // bill code the text reads label, name, " | ", label, code.
            string strAnd = "";
            if (txtCompanyName.Text != "")
            {
                oPrint.Description.Append(strAnd)
                    .Append(_db.GetString("ชื่อผู้ขาย : "))
                    .Append(txtCompanyName.Text)
                    ;
                strAnd = " | ";
            }
            if (txtBillCode.Text != "")
            {
                oPrint.Description.Append(strAnd)
                    .Append(_db.GetString("ใบเสร็จ : "))
                    .Append(txtBillCode.Text)
                    ;
                strAnd = " | ";
            }
            if (uDate.Checked)
            {
                oPrint.Description.Append(strAnd)
                    .Append(_lang.GetString("ช่วงวันที่ : "))
                    .Append(uDate.DateStart.Date.ToLongDateString())
                    .Append(_lang.GetString(" ถึง "))
                    .Append(uDate.DateEnd.Date.ToLongDateString())
                    ;
            }

            oPrint.Print(chkPreview.Checked);
            oPrint = null;
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            string value = Convert.ToString(grid.CurrentCell.Value);
            if (!string.IsNullOrEmpty(value))
                Clipboard.SetText(value);
        }

        private void grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // Making the clicked cell current lets mnuCopy_Click copy that cell rather than
                // the previous selection.
                grid.CurrentCell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                mnuCopy.Text = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() + " (copy)";
                Rectangle r = grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                // The rectangle is in grid coordinates and sender is the grid, so the menu opens
                // at the cell's top-left corner.
                cx.Show((Control)sender, new Point(r.X, r.Y));
            }
        }
    }
}
