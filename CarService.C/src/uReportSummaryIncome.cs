/*
 * Filters income records by date range, bill status, income type, customer, car and bill, receipt
 * and tax-invoice codes, loads the matching rows on a background worker and shows them in a
 * read-only grid. btnSearch_Click packs the filter values into a dictionary keyed by control names
 * and starts bw. bw_DoWork reads the same keys back and runs the report query off the UI thread.
 * Bw_RunWorkerCompleted binds the result and updates the record count. btnPrint_Click prints the
 * grid under a line describing the active filters, and the browse buttons fill the customer and
 * car boxes from lookup dialogs.
 */
using Drarivan.C.Global;
using CarService.C.Biz;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace CarService.C
{
    public partial class uReportSummaryIncome : Drarivan.C.uReport
    {
        #region ""
        /// <summary>
        /// Holds the last key event from any filter text box; it is only ever assigned here.
        /// </summary>
        private KeyEventArgs _e;
        /// <summary>
        /// Format string for the record-count label, taken from the label's design-time text on the
        /// first completed search.
        /// </summary>
        private string _recordsFormat;
        public uReportSummaryIncome()
        {
            InitializeComponent();
            SetCaption();
        }

        /// <summary>
        /// The designer sets a Thai caption in Tag; any other configured language gets the English
        /// one instead.
        /// </summary>
        private void SetCaption()
        {
            if (Config.Language != Config.eLanguage.th)
                this.Tag = "Summary Income";
        }

        /// <summary>
        /// Called once from the Load handler after the combos are filled. With company auto-search
        /// the query starts at once; otherwise the controls are enabled for manual entry.
        /// </summary>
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
            this.OnKeyDown(e);
        }

        /// <summary>
        /// Convert.ToBoolean on the row count gives false for 0 and true for any other count, so
        /// printing is allowed only when rows are shown (e.g. 12 rows gives true).
        /// </summary>
        private void EnableControl(bool IsEnabled)
        {
            btnPrint.Enabled = Convert.ToBoolean(grid.RowCount);
            base.EnableControl(IsEnabled);
        }

        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the grid keeps its earlier data and the controls are re-enabled so the
            // user can search again. The error only goes to the console.
            if (e.Error != null)
            {
                EnableControl(true);
                Console.WriteLine(e.Error.Message);
                return;
            }
            // With auto-generation off, only the seven designer columns appear, bound through
            // their DataPropertyName.
            grid.AutoGenerateColumns = false;
            grid.DataSource = e.Result;
            EnableControl(true);
            // The original label text is kept as the format string, so its placeholder stays
            // available for every later search.
            if (_recordsFormat == null)
                _recordsFormat = lblRecords.Text;
            lblRecords.Text = string.Format(_recordsFormat, grid.Rows.Count);
        }
        #endregion
        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            _e = e;
        }
        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Cancel clears the shown name but leaves any Tag from an earlier pick. OK with no
        /// selected row changes nothing. The search sends only the Text, not the ID stored in Tag.
        /// </summary>
        private void BrowseCustomer_ButtonClick(object sender, EventArgs e)
        {
            Drarivan.C.frmLookup f = new Drarivan.C.frmLookup(new CarService.C.uListCustomer(Config.eFormType.Lookup));
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                this.txtCustomerName.Text = "";
                return;
            }
            else if (f.drSelected == null)
                return;

            this.txtCustomerName.Tag = Convert.ToInt32(f.drSelected["CustomerID"]);
            this.txtCustomerName.Text = f.drSelected["CustomerName"].ToString();
            f = null;
        }

        /// <summary>
        /// Same pattern as the customer lookup: Cancel clears the text, and a pick stores CarID in
        /// Tag and the registration in Text.
        /// </summary>
        private void BrowseCar_ButtonClick(object sender, EventArgs e)
        {
            Drarivan.C.frmLookup f = new Drarivan.C.frmLookup(new CarService.C.uListCar(Config.eFormType.Lookup));
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                this.txtCarRegistration.Text = "";
                return;
            }
            else if (f.drSelected == null)
                return;

            this.txtCarRegistration.Tag = Convert.ToInt32(f.drSelected["CarID"]);
            this.txtCarRegistration.Text = f.drSelected["CarRegistration"].ToString();
            f = null;
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A click while a query runs is ignored, because RunWorkerAsync throws on a busy
            // worker.
            if (bw.IsBusy)
                return;
            Dictionary<string, object> ht = new Dictionary<string, object>();
            ht.Add("Checked", uDate.Checked);
            ht.Add("DateStart", uDate.DateStart.Date);
            // The end date is stretched to the last second of its day, so a range ending on 7 Jan
            // runs to 7 Jan 23:59:59 and includes bills from any time that day.
            ht.Add("DateEnd", uDate.DateEnd.Date.AddDays(1).AddSeconds(-1));
            // Keys are control Name strings, and bw_DoWork looks them up by the same names, so the
            // two methods must stay in step.
            ht.Add(cboStatus.Name, cboStatus.SelectedValue);
            ht.Add(cboIncomeType.Name, cboIncomeType.SelectedValue);
            ht.Add(txtCustomerName.Name, txtCustomerName.Text);
            ht.Add(txtCarRegistration.Name, txtCarRegistration.Text);
            ht.Add(txtBillCode.Name, txtBillCode.Text);
            ht.Add(txtBillCodeReceipt.Name, txtBillCodeReceipt.Text);
            ht.Add(txtReceiptCode.Name, txtReceiptCode.Text);

            // The controls stay disabled until Bw_RunWorkerCompleted re-enables them.
            EnableControl(false);
            bw.RunWorkerAsync(ht);
            ht = null;

        }



        #region "method"
        /// <summary>
        /// Runs on the worker thread and takes every filter value from the dictionary, not from the
        /// controls. Convert.ToInt32 turns a null status selection into 0.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, object> ht = (Dictionary<string, object>)e.Argument;
            CarService.C.Biz.Report oBiz = new CarService.C.Biz.Report();
            e.Result =
                oBiz.SummaryIncome(ht["Checked"],
                        ht["DateStart"], ht["DateEnd"],
                        Convert.ToInt32(ht[cboStatus.Name]),
                        ht[txtBillCode.Name], ht[txtBillCodeReceipt.Name], ht[txtReceiptCode.Name],
                        ht[cboIncomeType.Name], ht[txtCustomerName.Name],
                        ht[txtCarRegistration.Name]);
            oBiz = null;
        }
        #endregion

        /// <summary>
        /// Joins the active filters with " | ". The separator is empty before the first item, so a
        /// customer plus a bill code gives "customer : X | bill : Y". A combo at index 0 is treated
        /// as no filter.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            CarService.C.PrintObject.Report rpt = new CarService.C.PrintObject.Report(this, grid, grid.DataMember);
            CarService.C.langauge lang = CarService.C.App.Language;
            CarService.C.db db = lang.DB;

            String fg = "";
            if (txtCustomerName.Text != "")
            {
                rpt.Description.Append(fg).Append(db.GetString("ชื่อลูกค้า : ")).Append(txtCustomerName.Text);
                fg = " | ";
            }
            if (txtCarRegistration.Text != "")
            {
                rpt.Description.Append(fg).Append(db.GetString("เลขทะเบียนรถ : ")).Append(txtCarRegistration.Text);
                fg = " | ";
            }
            if (cboStatus.SelectedIndex != 0)
            {
                rpt.Description.Append(fg).Append(lang.GetString("สถานะ : ")).Append(cboStatus.Text);
                fg = " | ";
            }
            if (cboIncomeType.SelectedIndex != 0)
            {
                rpt.Description.Append(fg).Append(lang.GetString("ประเภทรายรับ : ")).Append(cboIncomeType.Text);
                fg = " | ";
            }
            if (txtBillCode.Text != "")
            {
                rpt.Description.Append(fg).Append(db.GetString("เลขที่บิล : ")).Append(txtBillCode.Text);
                fg = " | ";
            }
            if (txtBillCodeReceipt.Text != "")
            {
                rpt.Description.Append(fg).Append(db.GetString("ใบเสร็จ : ")).Append(txtBillCodeReceipt.Text);
                fg = " | ";
            }
            if (txtReceiptCode.Text != "")
            {
                rpt.Description.Append(fg).Append(lang.GetString("ใบกำกับภาษี : ")).Append(txtReceiptCode.Text);
                fg = " | ";
            }
            // The date range comes last and is added only when the date filter is checked.
            if (uDate.Checked)
                rpt.Description.Append(fg).Append(lang.GetString("ช่วงวันที่ : ")).Append(uDate.DateStart.Date.ToLongDateString()).Append(lang.GetString(" ถึง ")).Append(uDate.DateEnd.Date.ToLongDateString());
            rpt.Print(chkPreview.Checked);
            rpt = null;
        }

        /// <summary>
        /// Overrides the designer's dates with a checked range from one year ago to today. The
        /// combos are filled before load() so an auto-search reads real selections. Any exception
        /// there is only written to the console.
        /// </summary>
        private void uReportSummaryIncome_Load(object sender, EventArgs e)
        {
            this.uDate.UsedCheckDate = true;
            uDate.Checked = true;
            this.uDate.DateStart = DateTime.Now.Date.AddYears(-1); ;
            this.uDate.DateEnd = DateTime.Now.Date;

            txtCustomerName.Focus();
            try
            {
                Drarivan.C.Global.AppSetting.Combo.Load(cboStatus, typeof(Drarivan.C.Global.AppSetting.eBillStatus), true);
                App.Combo.Load(cboIncomeType, typeof(App.Setting.eIncomeType), true);
                load();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            // Uses the cell selected by the right-click handler; an empty cell copies nothing.
            string text = Convert.ToString(grid.CurrentCell.Value);
            if (!string.IsNullOrEmpty(text)) Clipboard.SetText(text);
        }

        /// <summary>
        /// Only a right-click on a data cell counts, since headers report index -1. It makes that
        /// cell current for mnuCopy, puts its value in the menu text and opens the menu at the
        /// cell's top-left corner.
        /// </summary>
        private void grid_CellMouseClick(object sender,
                                  DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                grid.CurrentCell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];

                mnuCopy.Text=grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() + " (copy)";

                Rectangle r = grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                cx.Show((Control)sender, new Point(r.X, r.Y));

            }
        }
    }
}
