/*
 * Collects filters for a car-service summary (customer name, car registration, minimum kilometer
 * text and an optional date range), runs the query on the BackgroundWorker `bw`, and shows the
 * result in the grid. On load, the date range gets defaults and `load()` either searches at once
 * (company AutoSearch) or just enables the controls. `BtnSearch_Click` packs the filters into a
 * dictionary, and `Bw_DoWork` unpacks it with the same keys and calls `Biz.Report.ServiceSummary`.
 * `Bw_RunWorkerCompleted` binds the first table of the returned DataSet and updates the record
 * count. Printing builds its report from the second table of that DataSet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CarService.C.PrintObject;

namespace CarService.C
{
    public partial class uReportSummaryService : Drarivan.C.uReport
    {
        /// <summary>
        /// Holds the last key event from the customer or registration box, set by `Txt_KeyDown`.
        /// </summary>
        KeyEventArgs _e;
        /// <summary>
        /// Format template taken from `lblRecords.Text` on the first completed search, so later
        /// searches format from the placeholder and not from an already-filled count.
        /// </summary>
        string _recordsFormat;
        public uReportSummaryService()
        {
            InitializeComponent();
            SetCaption();
        }
        void SetCaption()
        {
            // The designer sets `Tag` to the Thai caption, which is replaced only when the
            // configured language is not Thai.
            if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.Thai)
            {
                Tag = "Summary Service";
            }
        }

        public void RefreshControl()
        {
            this.Refresh();
        }


        /// <summary>
        /// With AutoSearch, the search disables the controls until the worker completes.
        /// `DisableControl` then runs in either case.
        /// </summary>
        private void load()
        {
            /*Set Enable and Disable Working*/
            if (App.oSystem.Company.AutoSearch) 
                BtnSearch_Click(null, null);
            else
                EnableControl(true);
            DisableControl();
        }
        private void DisableControl()
        {
            // Sorting is turned off on every grid column.
            foreach (DataGridViewColumn r in grid.Columns)
                r.SortMode = DataGridViewColumnSortMode.NotSortable;

            base.DisableControl();
        }

        public void Keydown(KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }
        private void EnableControl(bool IsEnabled)
        {
            // `Convert.ToBoolean` on an int is true for any nonzero value, so Print is enabled
            // only when the grid has at least one row (0 rows gives false).
            btnPrint.Enabled = Convert.ToBoolean(grid.RowCount);
            base.EnableControl(IsEnabled);
        }

        //Threads
        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On a query failure, the message goes only to the console and the controls are
            // re-enabled, leaving the grid's earlier binding in place.
            if (e.Error != null)
            {
                Console.WriteLine(e.Error.Message);
                EnableControl(true);
                return;
            }
            // Keeps only the six designer columns, which bind by DataPropertyName.
            grid.AutoGenerateColumns = false;
            DataSet ds = (DataSet)e.Result;
            grid.DataSource = ds;
            // The grid shows table 0. `BtnPrint_Click` reads table 1 of the same DataSet.
            grid.DataMember = ds.Tables[0].TableName;
            // The first lblRecords.Text is kept as the format string, so it must hold a {0} placeholder.
            if (_recordsFormat == null)
                _recordsFormat = lblRecords.Text;
            lblRecords.Text = string.Format(_recordsFormat, grid.Rows.Count);
            EnableControl(true);


        }

        //Events
        private void UReportServiceSummary_Load(object sender, EventArgs e)
        {
            // Replaces the designer's fixed dates with a rolling one-year range ending now.
            uDate.UsedCheckDate = true;
            uDate.Checked = true;
            uDate.DateStart = DateTime.Now.AddYears(-1) ;
            uDate.DateEnd = DateTime.Now;

            // A Tag of 0 means nothing was picked from a lookup. The browse handlers store the
            // chosen ID here.
            txtCustomerName.Tag = 0;
            txtCarRegistration.Tag = 0;

            txtCustomerName.Focus();

            // Any exception from `load` is only written to the console, so the control still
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

        private void BrowseCustomer_ButtonClick(object sender, EventArgs e)
        {
            Drarivan.C.frmLookup frmlookup = new Drarivan.C.frmLookup(new uListCustomer(Drarivan.C.Global.Config.eFormType.Report));
            // Cancel clears both the text and the stored ID. A non-cancel result with no selected
            // row leaves both unchanged.
            if (frmlookup.ShowDialog() == DialogResult.Cancel)
            {
                txtCustomerName.Text = "";
                txtCustomerName.Tag = 0;
                return;
            }
            if (frmlookup.drSelected == null)
                return;
            txtCustomerName.Tag = Convert.ToInt32(frmlookup.drSelected["CustomerID"]);
            txtCustomerName.Text = frmlookup.drSelected["CustomerName"].ToString();
            frmlookup = null;
        }
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // A second `RunWorkerAsync` on a busy worker throws, so clicks during a running query
            // are ignored.
            if (bw.IsBusy)
                return;

            Dictionary<string, object> Parameter = new Dictionary<string, object>();
            // Keys are the controls' Name values. `Bw_DoWork` reads them back with the same keys,
            // so both sides must stay in step.
            Parameter.Add(txtCustomerName.Name, txtCustomerName.Text);
            Parameter.Add(txtCarRegistration.Name, txtCarRegistration.Text);
            // An empty box sends 0 as the minimum mileage. Text that is not a valid Int32 stops
            // the search and returns focus to the box.
            int kilo = 0;
            if (txtKilo.Text != "" && !int.TryParse(txtKilo.Text, out kilo))
            {
                txtKilo.Focus();
                txtKilo.SelectAll();
                return;
            }
            Parameter.Add(txtKilo.Name, kilo);
            Parameter.Add("Checked", uDate.Checked);
            Parameter.Add("DateStart", uDate.DateStart.Date);
            // Extends the end to the last second of its day, e.g. 11 Jan 14:30 becomes 11 Jan
            // 23:59:59, so the whole end day is included.
            Parameter.Add("DateEnd", uDate.DateEnd.Date.AddDays(1).AddSeconds(-1));
            // Controls stay disabled until `Bw_RunWorkerCompleted` re-enables them, on success or
            // on error.
            EnableControl(false);
            bw.RunWorkerAsync(Parameter);
            Parameter = null;
            txtCarRegistration.Focus();
        }

        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, object> Parameter = (Dictionary<string, object>)e.Argument;
            Biz.Report oReport = new Biz.Report();
            // The returned DataSet reaches `Bw_RunWorkerCompleted` as `e.Result`.
            e.Result = oReport.ServiceSummary(
                (string)Parameter[txtCustomerName.Name],
                (string)Parameter[txtCarRegistration.Name],
                Convert.ToInt32(Parameter[txtKilo.Name]),
                (bool)Parameter["Checked"],
                (DateTime)Parameter["DateStart"],
                (DateTime)Parameter["DateEnd"]);
            oReport = null;
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            DataSet ds = (DataSet)grid.DataSource;
            langauge o = App.Language;
            db r = o.DB;
            // The report is built from table 1 of the bound DataSet.
            Report oReport = new Report(this, ds.Tables[1]);

            // The separator starts empty and becomes " | " after the first filter written. For
            // example, customer plus kilometer gives "customer text | kilometer text" with no
            // leading separator.
            string sumText = "";
            /*Search*/
            if (txtCustomerName.Text != "")
            {
                oReport.Description.Append(sumText).Append(r.GetString("ชื่อลูกค้า : ")).Append(txtCustomerName.Text);
                sumText = " | ";
            }
            if (txtCarRegistration.Text != "")
            {
                oReport.Description.Append(sumText).Append(r.GetString("เลขทะเบียนรถ : ")).Append(txtCarRegistration.Text);
                sumText = " | ";
            }
            if (txtKilo.Text != "")
            {
                oReport.Description.Append(sumText).Append(o.GetString("เลขกิโลเมตรมากกว่า : ")).Append(txtKilo.Text);
                sumText = " | ";
            }
            if (uDate.Checked)
                oReport.Description.Append(sumText).Append(o.GetString("ช่วงวันที่ : ")).Append(uDate.DateStart.Date.ToLongDateString()).Append(o.GetString(" ถึง ")).Append(uDate.DateEnd.Date.ToLongDateString());

            oReport.SetText("อ้างถึงใบเสร็จการซ่อมเลขที่ :", "Ref Reciept No :");
            oReport.SetText("รายละเอียดการบริการ/อะไหล่ :", "Details of service/spare parts :");

            oReport.Print((bool)chkPreview.Checked);
            oReport = null;
        }

        /// <summary>
        /// Restricts typed keys to integers so the later int.TryParse usually succeeds.
        /// </summary>
        private void TxtKilo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Drarivan.C.Global.utFormat.ValidateValue(Drarivan.C.Utility.Format.eValidate.IntegerOnly, txtKilo, ref e);
        }
        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            // Only records the event; no other handling happens here.
            _e = e;
        }


        private void BrowseCar_ButtonClick(object sender, EventArgs e)
        {
            Drarivan.C.frmLookup frmlookup = new Drarivan.C.frmLookup(new uListCar(Drarivan.C.Global.Config.eFormType.Report));
            if (frmlookup.ShowDialog() == DialogResult.Cancel)
            {
                txtCarRegistration.Text = "";
                txtCarRegistration.Tag = 0;
                return;
            }
            if (frmlookup.drSelected == null)
                return;
            // As with the customer lookup, the car ID goes into Tag and the registration text is
            // shown.
            txtCarRegistration.Tag = Convert.ToInt32(frmlookup.drSelected["CarID"]);
            txtCarRegistration.Text = frmlookup.drSelected["CarRegistration"].ToString();
            frmlookup = null;
        }
    }
}
