/*
 * Loads the list of years from AR invoices with retries, fills the year combo, and runs the
 * monthly sales tax query on the inherited background worker. A search sends the year text and the
 * month's SelectedValue in a dictionary keyed by combo names, disables the inputs and starts the
 * worker. bw_DoWork then passes both values to Biz.Report.TaxSale. Only the DoWork handler is
 * wired in this class.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Data;

using System.Windows.Forms;
using Drarivan.C.Global;
using CarService.C.Biz;

namespace CarService.C
{
    /// <summary>
    /// Monthly sales tax report. The year list comes from AR invoices.
    /// </summary>
    public class uReportTaxSale : uReportTaxBase
    {
        /// <summary>
        /// Replaced by a new Report on every bw_DoWork run.
        /// </summary>
        private CarService.C.Biz.Report _biz;

        public uReportTaxSale()
        {
            // InitializeComponent sets the Thai Tag, so the header text and SetCaption come after
            // it.
            InitializeComponent();

            // cContactName is an inherited column, and its header is given the translated customer
            // caption for sales.
            cContactName.HeaderText = App.Language.GetString("ชื่อลูกค้า/ผู้รับบริการ");

            SetCaption();
        }

        private void SetCaption()
        {
            if (Config.Language == Config.eLanguage.EN) //English
            {
                this.Tag = "Sales Tax";
            }
        }

        /// <summary>
        /// Hides the base DisableControl and forwards to it.
        /// </summary>
        private void DisableControl()
        {
            if (this.ParentForm == null)
            { }


            base.DisableControl(); 
        }
        public void Keydown(KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        

        #region Private function
  
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, object> _p = (Dictionary<string, object>)e.Argument;
            _biz = new CarService.C.Biz.Report();

            // Runs on the worker thread. The Report instance is kept in a field.
            e.Result = _biz.TaxSale(_p[this.cboYear.Name], _p[this.cboMonth.Name]);
           
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws while the worker is busy, so a second click during a query is
            // ignored.
            if (bw.IsBusy)
            { return; }

            Dictionary<string, object> _param = new Dictionary<string, object>();
            // Year is passed as text and month as SelectedValue. bw_DoWork reads both back by the
            // combo names.
            _param.Add(cboYear.Name, cboYear.Text);
            _param.Add(cboMonth.Name, cboMonth.SelectedValue);

            this.EnableControl(false);
            bw.RunWorkerAsync(_param);

            _param = null;
        }

        /// <summary>
        /// Runs on the UI thread, so each pause below blocks the screen. Any exception is only
        /// written to the console and skips load().
        /// </summary>
        private void uReportTaxSale_Load(object sender, System.EventArgs e)
        {
            try
            {
                Biz.Bill.AR_Invoice oBiz = new Biz.Bill.AR_Invoice();
                System.Threading.Thread.Sleep(750); //รอ 0.75 วินาที เพื่อป้อนข้อมูล

                DataTable _dt = oBiz.ListBillYear();
                int i = 0;
                int NumberOfTries = 240; // (ตัวแปรเพื่อเป็น สั่ง หมดความอดทน) 240*250ms = 1 mi.
                // A null table counts as not loaded; an empty table is a valid result. The initial call is followed by
                // up to 240 retries, each failure followed by a 250 ms pause: 240 × 250 ms = 60 s.
                while (_dt == null && i < NumberOfTries)
                {
                    _dt = oBiz.ListBillYear();
                    // The pause and the count happen only after a failed call, so a successful
                    // call leaves the loop without waiting.
                    if (_dt == null)
                    { 
                        System.Threading.Thread.Sleep(250); 
                        i++;
                    }
                }
                // After the retry limit, the table can still be null and is passed on as
                // is.
                base.SetComboYear(_dt);
                oBiz = null;
                       
                // load is not declared in this class and runs only after the year combo is filled.
                load();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        #endregion

        #region Component Designer

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container if one was created, then calls the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uReportTaxSale));
            this.gb.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCompany
            // 
            resources.ApplyResources(this.lblCompany, "lblCompany");
            // 
            // cboCompany
            // 
            resources.ApplyResources(this.cboCompany, "cboCompany");
            // 
            // cboMonth
            // 
            resources.ApplyResources(this.cboMonth, "cboMonth");
            // 
            // cboYear
            // 
            resources.ApplyResources(this.cboYear, "cboYear");
            // 
            // lblYear
            // 
            resources.ApplyResources(this.lblYear, "lblYear");
            // 
            // Label2
            // 
            resources.ApplyResources(this.Label2, "Label2");
            // 
            // gb
            // 
            resources.ApplyResources(this.gb, "gb");
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblRecords
            // 
            resources.ApplyResources(this.lblRecords, "lblRecords");
            // 
            // chkPreview
            // 
            resources.ApplyResources(this.chkPreview, "chkPreview");
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            // 
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            // 
            // uReportTaxSale
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "uReportTaxSale";
            this.Tag = "ภาษีขาย";
            this.Load += new System.EventHandler(this.uReportTaxSale_Load);
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
