/*
 * Searches profit per car by date range, car registration and customer name on a background
 * worker, shows the result in the grid and prints it. On load the date range is set to the past
 * year, then a search either starts at once or the controls are simply enabled. The search packs
 * its filters into a dictionary that bw_DoWork reads by the same keys before calling ProfitPerCar.
 * The completion handler shows table 0 of the returned DataSet, and printing reads table 1 of that
 * same DataSet, so it needs a finished search.
 */
using Global = Drarivan.C.Global;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using Drarivan.C;
using CarService.C.Biz;
using CarService.C.PrintObject;

namespace CarService.C
{
    public partial class uReportProfitPerCar : uReport
    {
        #region "Variable"
        /// <summary>
        /// Holds a Report object only while one bw_DoWork run is in progress; it is set back to
        /// null afterwards.
        /// </summary>
        private Biz.Report _biz;
        private KeyEventArgs _e;
        private string _recordsFormat;
        #endregion

        public uReportProfitPerCar()
        {
            InitializeComponent();

            SetCaption();
        }

        #region Method

        private void SetCaption()
        {
            // For every language other than Thai, the designer's Tag caption is replaced with
            // English text.
            if (!(Global.Config.Language == Global.Config.eLanguage.Thai))
                this.Tag = "Profit and Loss/Car";
        }

        #region "Keydown"
        public void Keydown(KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        #endregion
        #region Load
        private void load()
        {
            // With AutoSearch on, the search starts here and the completion handler re-enables the
            // controls; otherwise they are enabled directly.
            if (App.oSystem.Company.AutoSearch)
                btnSearch_Click(null, null);
            else
                EnableControl(true);

            DisableControl();

        }
        #endregion
        #region "DisableControl"
        private void DisableControl()
        {
            foreach (DataGridViewColumn c in grid.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            base.DisableControl();
        }
        #endregion
        private void EnableControl(bool IsEnabled)
        {
            // Convert.ToBoolean is true for any nonzero row count, so 0 rows disables Print and 3
            // rows enables it.
            btnPrint.Enabled = Convert.ToBoolean(grid.RowCount);
            base.EnableControl(IsEnabled);
        }
        #region "bw"

        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            grid.AutoGenerateColumns = false;
            // On error the controls come back and the grid keeps whatever data source it had
            // before.
            if (e.Error != null)
            {
                EnableControl(true);
                Console.WriteLine(e.Error.Message);
                return;
            }
            DataSet set = (DataSet)e.Result;
            // The grid shows table 0, while btnPrint_Click later reads table 1 of this same
            // DataSet.
            grid.DataSource = set;
            grid.DataMember = set.Tables[0].TableName;

            EnableControl(true);
            // The first label text is kept as the format string, so every search shows its own count.
            if (_recordsFormat == null) _recordsFormat = lblRecords.Text;
            lblRecords.Text = string.Format(_recordsFormat, grid.Rows.Count);

        }


        #endregion

        #region "Event"
        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            _e = e;
        }

        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A click while the worker runs is ignored, because RunWorkerAsync on a busy worker
            // throws InvalidOperationException.
            if (bw.IsBusy)
                return;

            Dictionary<string, object> d = new Dictionary<string, object>();

            d.Add("Checked", uDate.Checked);
            d.Add("DateStart", uDate.DateStart.Date);
            // The end bound is the last second of the end day: any time on day D becomes D at
            // 00:00, plus one day, minus one second, which is D 23:59:59.
            d.Add("DateEnd", uDate.DateEnd.Date.AddDays(1).AddSeconds(-1));
         
            // The text boxes' Name values act as keys, and bw_DoWork looks the values up under the
            // same names.
            d.Add(txtCarRegistration.Name, txtCarRegistration.Text);
            d.Add(txtCustomerName.Name, txtCustomerName.Text);

            EnableControl(false);
            bw.RunWorkerAsync(d);

            d = null;
        }


        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, object> d = (Dictionary<string, object>)e.Argument;
            this._biz = new Biz.Report();
            // Runs on the worker thread, and e.Result carries the DataSet on to
            // Bw_RunWorkerCompleted.
            e.Result = _biz.ProfitPerCar(d["Checked"], d["DateStart"], d["DateEnd"], d[txtCarRegistration.Name], d[txtCustomerName.Name], false);
            this._biz = null;
        }


        private void uReportProfitPerCar_Load(object sender, EventArgs e)
        {
            try
            {
                // Sets the filter to the past year ending now, replacing the designer values,
                // before load() may search with it.
                uDate.UsedCheckDate = true;
                uDate.Checked = true;
                uDate.DateStart = DateTime.Now.AddYears(-1);
                uDate.DateEnd = DateTime.Now;

                this.load();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        #endregion

        #region PrintObject
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // DataSource must already be the DataSet from a finished search, and its second table
            // is renamed for printing.
            DataTable dt = ((DataSet)grid.DataSource).Tables[1];
            dt.TableName = "Print";

            langauge l = App.Language;
            db b = l.DB;

            PrintObject.Report r = new PrintObject.Report(this, dt);

            // The delimiter starts out empty, so the first filter has no leading separator and
            // each later filter is preceded by " | ".
            string delimiter = "";

            if (txtCarRegistration.Text != "")
            {
                r.Description.Append(delimiter).Append(b.GetString("เลขทะเบียนรถ : ")).Append(txtCarRegistration.Text);
                delimiter = " | ";
            }
            if (txtCustomerName.Text != "")
            {
                r.Description.Append(delimiter).Append(b.GetString("ชื่อลูกค้า : ")).Append(txtCustomerName.Text);
                delimiter = " | ";
            }

            if (uDate.Checked)
            {
                r.Description.Append(delimiter).Append(l.GetString("ช่วงวันที่ : ")).Append(uDate.DateStart.Date.ToLongDateString()).Append(l.GetString(" ถึง ")).Append(uDate.DateEnd.Date.ToLongDateString());
            }
           
            r.Print(chkPreview.Checked);
            r = null;
        }

        #endregion
        #endregion

    }
}
