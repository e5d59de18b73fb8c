using Global = Drarivan.C.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Drarivan.C;

namespace CarService.C
{
    /// <summary>
    /// ผลงานช่าง: จำนวนรถ ค่าอะไหล่ และค่าบริการของช่างแต่ละคน (ตาราง Mechanic) และจำนวนรถแต่ละยี่ห้อ
    /// (ตาราง Brand) จาก Biz.Report.Performance
    /// </summary>
    public class uReportPerformance : uReport
    {
        private Biz.Report _biz;
        private uDateBetween uDate;
        private Label label1;
        private TextBox txtBrand;
        private Label label2;
        private TextBox txtMechanicName;
        internal DataGridView grid;
        private string sRecords;

        public uReportPerformance()
        {
            InitializeComponent();
            SetCaption();
        }

        private void SetCaption()
        {
            if (!(Global.Config.Language == Global.Config.eLanguage.Thai))
                this.Tag = "Performance";
        }

        public void Keydown(KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        private void load()
        {
            if (App.oSystem.Company.AutoSearch)
                btnSearch_Click(null, null);
            else
                EnableControl(true);

            base.DisableControl();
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
            // The grid shows the mechanics; the brand table stays in the set and goes to the print.
            grid.DataSource = (DataSet)e.Result;
            grid.DataMember = "Mechanic";
            EnableControl(true);
            lblRecords.Text = string.Format(sRecords, grid.Rows.Count);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (bw.IsBusy)
                return;

            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("Checked", uDate.Checked);
            d.Add("DateStart", uDate.DateStart.Date);
            // The end bound is the last second of the chosen end day.
            d.Add("DateEnd", uDate.DateEnd.Date.AddDays(1).AddSeconds(-1));
            d.Add(txtBrand.Name, txtBrand.Text);
            d.Add(txtMechanicName.Name, txtMechanicName.Text);
            EnableControl(false);
            bw.RunWorkerAsync(d);
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, object> d = (Dictionary<string, object>)e.Argument;
            this._biz = new Biz.Report();
            e.Result = _biz.Performance(d["Checked"], d["DateStart"], d["DateEnd"], d[txtBrand.Name], d[txtMechanicName.Name]);
            this._biz = null;
        }

        private void uReportPerformance_Load(object sender, EventArgs e)
        {
            try
            {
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

        private void btnPrint_Click(object sender, EventArgs e)
        {
            langauge l = App.Language;
            db b = l.DB;
            // The report gets the shown mechanic rows and the brand table.
            PrintObject.Report r = new PrintObject.Report(this, grid, grid.DataMember);
            string delimiter = "";

            if (txtBrand.Text != "")
            {
                r.Description.Append(b.GetString("ยี่ห้อรถ : ")).Append(txtBrand.Text);
                delimiter = " | ";
            }
            if (txtMechanicName.Text != "")
            {
                r.Description.Append(delimiter).Append(b.GetString("ชื่อช่าง : ")).Append(txtMechanicName.Text);
                delimiter = " | ";
            }
            if (uDate.Checked)
                r.Description.Append(delimiter).Append(l.GetString("ช่วงวันที่ : ")).Append(uDate.DateStart.Date.ToLongDateString()).Append(l.GetString(" ถึง ")).Append(uDate.DateEnd.Date.ToLongDateString());

            r.Print(chkPreview.Checked);
            r = null;
        }

        private void InitializeComponent()
        {
            uDate = new uDateBetween();
            label1 = new Label();
            txtBrand = new TextBox();
            label2 = new Label();
            txtMechanicName = new TextBox();
            grid = new DataGridView();
            gb.SuspendLayout();
            ((ISupportInitialize)grid).BeginInit();
            SuspendLayout();
            // gb
            gb.Controls.AddRange(new Control[] { uDate, label1, txtBrand, label2, txtMechanicName });
            gb.Height = 100;
            // uDate
            uDate.Location = new Point(10, 26);
            uDate.Name = "uDate";
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(10, 63);
            label1.Text = "ยี่ห้อรถ";
            // txtBrand
            txtBrand.BorderStyle = BorderStyle.FixedSingle;
            txtBrand.Location = new Point(70, 60);
            txtBrand.Name = "txtBrand";
            txtBrand.Size = new Size(150, 24);
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(240, 63);
            label2.Text = "ชื่อช่าง";
            // txtMechanicName
            txtMechanicName.BorderStyle = BorderStyle.FixedSingle;
            txtMechanicName.Location = new Point(300, 60);
            txtMechanicName.Name = "txtMechanicName";
            txtMechanicName.Size = new Size(180, 24);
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
                new DataGridViewTextBoxColumn { Name = "cMechanicName", DataPropertyName = "MechanicName", HeaderText = "ชื่อช่าง", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill },
                new DataGridViewTextBoxColumn { Name = "cCountOfCar", DataPropertyName = "CountOfCar", HeaderText = "จำนวนรถ", Width = 90, DefaultCellStyle = new DataGridViewCellStyle { Format = "N0", Alignment = DataGridViewContentAlignment.MiddleRight } },
                new DataGridViewTextBoxColumn { Name = "cTotalProduct", DataPropertyName = "TotalProduct", HeaderText = "ค่าอะไหล่", Width = 110, DefaultCellStyle = new DataGridViewCellStyle { Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight } },
                new DataGridViewTextBoxColumn { Name = "cTotalService", DataPropertyName = "TotalService", HeaderText = "ค่าบริการ", Width = 110, DefaultCellStyle = new DataGridViewCellStyle { Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight } },
                new DataGridViewTextBoxColumn { Name = "cTotalPrice", DataPropertyName = "TotalPrice", HeaderText = "รวมเงิน", Width = 110, DefaultCellStyle = new DataGridViewCellStyle { Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight } } });
            grid.Dock = DockStyle.Fill;
            grid.Name = "grid";
            grid.ReadOnly = true;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.TabStop = false;
            // uReportPerformance
            Controls.Add(grid);
            Controls.SetChildIndex(grid, 0);
            Name = "uReportPerformance";
            Tag = "ผลงานช่าง";
            sRecords = lblRecords.Text;
            Load += uReportPerformance_Load;
            gb.ResumeLayout(false);
            gb.PerformLayout();
            ((ISupportInitialize)grid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
