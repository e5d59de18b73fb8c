/*
 * Runs a report of customers and their cars. A search copies the four filter boxes into a
 * dictionary keyed by each box's Name and passes it to the background worker, which calls
 * Report.CustomerAndCar. The completion handler binds the result to the grid, re-enables the
 * controls and shows the row count. Printing sends the grid to PrintObject.Report, with a
 * description built from the filters that are not empty.
 */
using Drarivan.C;
using CarService.C.Biz;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace CarService.C
{
    public partial class uReportCustomer : uReport
    {
        public uReportCustomer()
        {
            // The designer sets Tag to the Thai caption, so SetCaption must run afterwards to
            // replace it when another language is active.
            InitializeComponent();

            // Set Caption
            SetCaption();
        }

        private void SetCaption()
        {
            if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.TH)
            {
                this.Tag = "Customer - Car";
            }
        }

        KeyEventArgs _e = null;
        /// <summary>
        /// This holds lblRecords' first text as a format string. Caching it means later counts are
        /// not formatted from an already-replaced label.
        /// </summary>
        string _recordsFormat = null;

        private void load()
        {
            // With AutoSearch on, a search starts at load and the worker's completion re-enables
            // the controls. Otherwise they are enabled here. DisableControl runs in both cases.
            if (App.oSystem.Company.AutoSearch)
            {
                this.btnSearch_Click(null, null);
            }
            else
            {
                EnableControl(true);
            }

            DisableControl();
        }

        public void Keydown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        private void DisableControl()
        {
            base.DisableControl(); // ให้ Base Form ทำการ DisableControl() ต่อ
        }

        private void EnableControl(bool IsEnabled)
        {
            // Convert.ToBoolean of an int is true for any nonzero value, so 0 rows disables Print
            // and 5 rows enables it.
            btnPrint.Enabled = Convert.ToBoolean(grid.RowCount);
            base.EnableControl(IsEnabled); // ให้ Base Form ทำการ EnableControl() ต่อ
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            grid.AutoGenerateColumns = false;
            // If the query fails, the grid keeps its previous data, the message goes only to the
            // console, and the controls are still re-enabled below.
            if (e.Error == null)
            {
                grid.DataSource = e.Result;
            }
            else
            {
                Console.WriteLine(e.Error.Message);
            }

            EnableControl(true);

            // Records
            if (_recordsFormat == null)
            {
                _recordsFormat = lblRecords.Text;
            }
            // AllowUserToAddRows is false, so Rows.Count is just the fetched rows; for example, 12
            // rows fills the label's {0} with 12.
            lblRecords.Text = String.Format(_recordsFormat, grid.Rows.Count);
        }

        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            // Car registration and car province reach this handler through KeyUp, the other two
            // boxes through KeyDown.
            _e = e;
        }

        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Calling RunWorkerAsync while the worker is busy throws, so repeated clicks during a
            // search are ignored.
            if (bw.IsBusy)
            {
                return;
            }

            Dictionary<string, object> misc = new Dictionary<string, object>();

            misc.Add(txtCustomerName.Name, txtCustomerName.Text);
            misc.Add(txtProvince.Name, txtProvince.Text);
            misc.Add(txtCarRegistration.Name, txtCarRegistration.Text);
            misc.Add(txtCarProvince.Name, txtCarProvince.Text);
            EnableControl(false);
            bw.RunWorkerAsync(misc);
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // The filters are read from this dictionary, filled on the UI thread before the worker
            // started.
            Dictionary<string, object> misc = (Dictionary<string, object>)e.Argument;
            Report r = new Report();
            e.Result = r.CustomerAndCar(misc[txtCustomerName.Name], misc[txtProvince.Name], misc[txtCarRegistration.Name], misc[txtCarProvince.Name]);
            r = null;
        }

        private void uReportCustomer_Load(object sender, EventArgs e)
        {
            try
            {
                load();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // Focus moves to the customer name box even when load threw.
            txtCustomerName.Select();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintObject.Report R = new PrintObject.Report(this, this.grid, this.grid.DataMember);
            // s is empty before the first filter is added and " | " after it, so two filters
            // appear as "first | second".
            string s = "";
            var L = App.Language;
            var db = L.DB;
            if (txtCustomerName.Text != "")
            {
                R.Description.Append(s).Append(db.GetString("ชื่อลูกค้า : ")).Append(txtCustomerName.Text);
                s = " | ";
            }
            
            if (txtProvince.Text != "")
            {
                R.Description.Append(s).Append(db.GetString("จังหวัด : ")).Append(txtProvince.Text);
                s = " | ";
            }

            if (txtCarRegistration.Text != "")
            {
                R.Description.Append(s).Append(db.GetString("เลขทะเบียนรถ : ")).Append(txtCarRegistration.Text);
                s = " | ";
            }
            if (txtCarProvince.Text != "")
            {
                R.Description.Append(s).Append(db.GetString("จังหวัด")).Append(" (").Append(db.GetString("เลขทะเบียนรถ")).Append(") : ").Append(txtCarProvince.Text);
                s = " | ";
            }
            R.Print(chkPreview.Checked);
            R = null;
        }
    }

}
