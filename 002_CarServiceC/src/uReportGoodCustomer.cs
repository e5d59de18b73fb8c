using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CarService.C.Biz;

namespace CarService.C
{
    /// <summary>
    /// ลูกค้าชั้นดี: ลูกค้าเรียงตามจำนวนครั้งที่ซื้อหรือยอดซื้อรวมในช่วงวันที่ (Biz.Report.GoodCustomer)
    /// </summary>
    public class uReportGoodCustomer : Drarivan.C.uReport
    {
        private Drarivan.C.uDateBetween uDate;
        private RadioButton optByQaulity;
        private RadioButton optByTotal;
        internal DataGridView grid;
        private string sRecords;

        public uReportGoodCustomer()
            : base()
        {
            InitializeComponent();
            SetCaption();
        }

        private void SetCaption()
        {
            if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.TH)
                this.Tag = "Good Customer";
        }

        private void load()
        {
            if (App.oSystem.Company.AutoSearch) btnSearch_Click(null, null);
            else EnableControl(true);
            base.DisableControl();
        }

        public void Keydown(KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        private void EnableControl(bool IsEnabled)
        {
            // Print is enabled only when the grid has rows.
            btnPrint.Enabled = Convert.ToBoolean(grid.RowCount);
            base.EnableControl(IsEnabled);
        }

        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            grid.AutoGenerateColumns = false;
            grid.DataSource = e.Result;
            EnableControl(true);
            lblRecords.Text = string.Format(sRecords, grid.Rows.Count);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (bw.IsBusy) return;
            Dictionary<string, object> Argument = new Dictionary<string, object>();
            Argument.Add("Checked", uDate.Checked);
            Argument.Add("DateStart", uDate.DateStart.Date);
            // The end date runs to the last second of its day.
            Argument.Add("DateEnd", uDate.DateEnd.Date.AddDays(1).AddSeconds(-1));
            Argument.Add(optByQaulity.Name, optByQaulity.Checked);
            EnableControl(false);
            bw.RunWorkerAsync(Argument);
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, object> Argument = (Dictionary<string, object>)e.Argument;
            Report oReport = new Report();
            e.Result = oReport.GoodCustomer(Argument["Checked"], Argument["DateStart"], Argument["DateEnd"], Argument[optByQaulity.Name]);
            oReport = null;
        }

        private void uReportGoodCustomer_Load(object sender, EventArgs e)
        {
            uDate.UsedCheckDate = true;
            uDate.Checked = true;
            uDate.DateStart = DateTime.Now.Date.AddYears(-1);
            uDate.DateEnd = DateTime.Now.Date;
            try
            {
                load();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintObject.Report oPrint = new PrintObject.Report(this, grid, grid.DataMember);
            langauge o = App.Language;
            string sFrag = "";
            if (uDate.Checked)
            {
                oPrint.Description.Append(o.GetString("ช่วงวันที่ : ")).Append(uDate.DateStart.Date.ToLongDateString()).Append(o.GetString(" ถึง ")).Append(uDate.DateEnd.Date.ToLongDateString());
                sFrag = " | ";
            }
            oPrint.Description.Append(sFrag).Append(optByQaulity.Checked ? optByQaulity.Text : optByTotal.Text);
            oPrint.Print(chkPreview.Checked);
            oPrint = null;
        }

        private void InitializeComponent()
        {
            uDate = new Drarivan.C.uDateBetween();
            optByQaulity = new RadioButton();
            optByTotal = new RadioButton();
            grid = new DataGridView();
            gb.SuspendLayout();
            ((ISupportInitialize)grid).BeginInit();
            SuspendLayout();
            // gb
            gb.Controls.AddRange(new Control[] { uDate, optByQaulity, optByTotal });
            // uDate
            uDate.Location = new Point(10, 30);
            uDate.Name = "uDate";
            // optByQaulity
            optByQaulity.AutoSize = true;
            optByQaulity.Checked = true;
            optByQaulity.Location = new Point(330, 32);
            optByQaulity.Name = "optByQaulity";
            optByQaulity.Text = "เรียงตามจำนวนครั้ง";
            // optByTotal
            optByTotal.AutoSize = true;
            optByTotal.Location = new Point(490, 32);
            optByTotal.Name = "optByTotal";
            optByTotal.Text = "เรียงตามยอดเงิน";
            // btnSearch, btnPrint, bw
            btnSearch.Click += btnSearch_Click;
            btnPrint.Click += btnPrint_Click;
            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += Bw_RunWorkerCompleted;
            // grid
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.BackgroundColor = Color.FromArgb(246, 255, 171);
            grid.Columns.AddRange(new DataGridViewColumn[] {
                new DataGridViewTextBoxColumn { Name = "cCustomerName", DataPropertyName = "CustomerName", HeaderText = "ชื่อลูกค้า", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill },
                new DataGridViewTextBoxColumn { Name = "cTimesService", DataPropertyName = "TimesService", HeaderText = "จำนวนครั้ง", Width = 100, DefaultCellStyle = new DataGridViewCellStyle { Format = "N0", Alignment = DataGridViewContentAlignment.MiddleRight } },
                new DataGridViewTextBoxColumn { Name = "cSumTotal", DataPropertyName = "SumTotal", HeaderText = "ยอดเงินรวม", Width = 130, DefaultCellStyle = new DataGridViewCellStyle { Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight } } });
            grid.Dock = DockStyle.Fill;
            grid.Name = "grid";
            grid.ReadOnly = true;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.TabStop = false;
            // uReportGoodCustomer
            Controls.Add(grid);
            Controls.SetChildIndex(grid, 0);
            Name = "uReportGoodCustomer";
            Tag = "ลูกค้าชั้นดี";
            sRecords = lblRecords.Text;
            Load += uReportGoodCustomer_Load;
            gb.ResumeLayout(false);
            gb.PerformLayout();
            ((ISupportInitialize)grid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
