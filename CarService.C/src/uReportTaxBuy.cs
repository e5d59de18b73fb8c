/*
 * Builds a purchase-tax report control on top of uReportTaxBase. On Load it blocks, polls for the
 * list of bill years, fills the year combo, hides the company selector and calls load. The search
 * button packs the chosen year text and month value into a dictionary keyed by the combo names and
 * starts the background worker. bw_DoWork reads the same keys and puts the report table in
 * e.Result.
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
    public class uReportTaxBuy : uReportTaxBase
    {
        private CarService.C.Biz.Report _biz;
        public uReportTaxBuy()
        {
            InitializeComponent();

            cContactName.HeaderText = App.Language.GetString("ชื่อผู้ขาย/ผู้ให้บริการ");

            // Must run after InitializeComponent, because the designer sets Tag to the Thai
            // caption and this replaces it only for English.
            SetCaption();
        }

        private void SetCaption()
        {
            if (Config.Language == Config.eLanguage.EN) //English
            {
                this.Tag = "Buying Tax";
            }
        }

        private void DisableControl()
        {
            if (this.ParentForm == null)
            { }


            base.DisableControl(); 
        }
        /// <summary>
        /// Lets outside callers push a key event through this control's own OnKeyDown handling.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        #region Private function
  

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws if the worker is still running, so extra clicks are ignored.
            if (bw.IsBusy)
            { return; }

            Dictionary<string, object> _param = new Dictionary<string, object>();
            _param.Add(cboYear.Name, cboYear.Text);
            _param.Add(cboMonth.Name, cboMonth.SelectedValue);

            this.EnableControl(false);
            bw.RunWorkerAsync(_param);

            // Clears only the local reference; the worker already holds the dictionary.
            _param = null;
        }

        private void uReportTaxBuy_Load(object sender, System.EventArgs e)
        {
            try
            {
                Biz.Bill.AP_Invoice oBiz = new Biz.Bill.AP_Invoice();

                // Load runs on the UI thread, so this sleep and the retries below freeze the
                // window.
                System.Threading.Thread.Sleep(5000); //รอ 5 วินาที เพื่อป้อนข้อมูล

                DataTable _dt = oBiz.ListBillYear();
                int i = 1;
                // i starts at 1 and breaks at 240, so there are at most 239 retries of 250 ms,
                // about 60 s. If every try returns null, SetComboYear receives null.
                while (_dt == null)
                {
                    System.Threading.Thread.Sleep(250); // รอ 250ms พยายามโหลด
                    _dt = oBiz.ListBillYear();

                    ++i;
                    if (_dt != null)
                    { Drarivan.C.Global.UI.WriteAppLog(new Exception(this.GetType().Name + " : โหลดปี " + i.ToString() + " ครั้ง")); }
                    //  ถ้าระยะเวลาเกิน 1 นาที ให้หยุดรอ
                    // มิฉนั้น จะค้างตลอดการทำงาน
                    if (i == 240) break;
                }

                base.SetComboYear(_dt);
                oBiz = null;

                CarService.C.Biz.SystemSetting systemIn = new SystemSetting();
                systemIn.SetCompany(cboCompany, false);
                systemIn = null;
                lblCompany.Visible = false;
                cboCompany.Visible = false;

                this.load();
            }
            catch (Exception ex)
            {
                // Any failure is only written to the console, so the controls may stay partly set
                // up.
                Console.WriteLine(ex.Message);
            }
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, object> _p = (Dictionary<string, object>)e.Argument;
            _biz = new CarService.C.Biz.Report();

            // The keys must match those added in btnSearch_Click.
            e.Result = _biz.TaxBuy(_p[this.cboYear.Name], _p[this.cboMonth.Name]);
           
        }

        #endregion

        #region Component Designer
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uReportTaxBuy));
            this.gb.SuspendLayout();
            this.SuspendLayout();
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
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblRecords
            // 
            resources.ApplyResources(this.lblRecords, "lblRecords");
            // 
            // btnPrint
            // 
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            // 
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            // 
            // uReportTaxBuy
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "uReportTaxBuy";
            this.Tag = "ภาษีซื้อ";
            this.Load += new System.EventHandler(this.uReportTaxBuy_Load);
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
