using Drarivan.C.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CarService.C
{
    /// <summary>
    /// รายการใบกำกับภาษีขาย กรองตามช่วงวันที่และสถานะบิล (Biz.Report.ListTax)
    /// </summary>
    public class uReportListTax : Drarivan.C.uReport
    {
        private Drarivan.C.uDateBetween uDate;
        private Label label1;
        internal ComboBox cboStatus;
        internal DataGridView grid;
        private string sRecords;

        public uReportListTax()
        {
            InitializeComponent();
            SetCaption();
        }

        private void SetCaption()
        {
            if (Config.Language != Config.eLanguage.th)
                this.Tag = "Tax List";
        }

        private void load()
        {
            if (App.oSystem.Company.AutoSearch)
                btnSearch_Click(null, null);
            else
                EnableControl(true);
            base.DisableControl();
        }

        public void Keydown(KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        private void EnableControl(bool IsEnabled)
        {
            // Printing is enabled only when the grid has rows.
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
            if (bw.IsBusy)
                return;
            Dictionary<string, object> ht = new Dictionary<string, object>();
            ht.Add("Checked", uDate.Checked);
            ht.Add("DateStart", uDate.DateStart.Date);
            // The end bound is the last second of the end day.
            ht.Add("DateEnd", uDate.DateEnd.Date.AddDays(1).AddSeconds(-1));
            // The "all" status is 0.
            ht.Add(cboStatus.Name, Convert.ToInt32(cboStatus.SelectedValue));
            EnableControl(false);
            bw.RunWorkerAsync(ht);
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, object> ht = (Dictionary<string, object>)e.Argument;
            CarService.C.Biz.Report oBiz = new CarService.C.Biz.Report();
            e.Result = oBiz.ListTax(ht["Checked"], ht["DateStart"], ht["DateEnd"], ht[cboStatus.Name]);
            oBiz = null;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            CarService.C.PrintObject.Report rpt = new CarService.C.PrintObject.Report(this, grid, grid.DataMember);
            CarService.C.langauge lang = CarService.C.App.Language;
            String fg = "";
            // Index 0 is the "all" entry and is left out of the description.
            if (cboStatus.SelectedIndex > 0)
            {
                rpt.Description.Append(lang.GetString("สถานะ : ")).Append(cboStatus.Text);
                fg = " | ";
            }
            if (uDate.Checked)
                rpt.Description.Append(fg).Append(lang.GetString("ช่วงวันที่ : ")).Append(uDate.DateStart.Date.ToLongDateString()).Append(lang.GetString(" ถึง ")).Append(uDate.DateEnd.Date.ToLongDateString());
            rpt.Print(chkPreview.Checked);
            rpt = null;
        }

        private void uReportListTax_Load(object sender, EventArgs e)
        {
            this.uDate.UsedCheckDate = true;
            uDate.Checked = true;
            this.uDate.DateStart = DateTime.Now.Date.AddYears(-1);
            this.uDate.DateEnd = DateTime.Now.Date;
            try
            {
                // The combo is loaded before load(), because an auto search reads its value.
                AppSetting.Combo.Load(cboStatus, typeof(AppSetting.eBillStatus), true);
                load();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void InitializeComponent()
        {
            uDate = new Drarivan.C.uDateBetween();
            label1 = new Label();
            cboStatus = new ComboBox();
            grid = new DataGridView();
            gb.SuspendLayout();
            ((ISupportInitialize)grid).BeginInit();
            SuspendLayout();
            // gb
            gb.Controls.AddRange(new Control[] { uDate, label1, cboStatus });
            // uDate
            uDate.Location = new Point(10, 30);
            uDate.Name = "uDate";
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(330, 33);
            label1.Text = "สถานะ";
            // cboStatus
            cboStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            cboStatus.Location = new Point(385, 30);
            cboStatus.Name = "cboStatus";
            cboStatus.Size = new Size(150, 24);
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
                new DataGridViewTextBoxColumn { Name = "cBillDate", DataPropertyName = "BillDate", HeaderText = "วันที่", Width = 90, DefaultCellStyle = new DataGridViewCellStyle { Format = "d" } },
                new DataGridViewTextBoxColumn { Name = "cReceiptCode", DataPropertyName = "ReceiptCode", HeaderText = "เลขที่ใบกำกับภาษี", Width = 130 },
                new DataGridViewTextBoxColumn { Name = "cCustomerName", DataPropertyName = "CustomerName", HeaderText = "ชื่อลูกค้า", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill },
                new DataGridViewTextBoxColumn { Name = "cVatType", DataPropertyName = "VatType", HeaderText = "ประเภทภาษี", Width = 100 },
                new DataGridViewTextBoxColumn { Name = "cNetPrice", DataPropertyName = "NetPrice", HeaderText = "มูลค่าสินค้า", Width = 100, DefaultCellStyle = new DataGridViewCellStyle { Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight } },
                new DataGridViewTextBoxColumn { Name = "cVatPrice", DataPropertyName = "VatPrice", HeaderText = "ภาษีมูลค่าเพิ่ม", Width = 100, DefaultCellStyle = new DataGridViewCellStyle { Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight } },
                new DataGridViewTextBoxColumn { Name = "cTotalPrice", DataPropertyName = "TotalPrice", HeaderText = "รวมเงิน", Width = 100, DefaultCellStyle = new DataGridViewCellStyle { Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight } } });
            grid.Dock = DockStyle.Fill;
            grid.Name = "grid";
            grid.ReadOnly = true;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.TabStop = false;
            // uReportListTax
            Controls.Add(grid);
            Controls.SetChildIndex(grid, 0);
            Name = "uReportListTax";
            Tag = "รายการภาษี";
            sRecords = lblRecords.Text;
            Load += uReportListTax_Load;
            gb.ResumeLayout(false);
            gb.PerformLayout();
            ((ISupportInitialize)grid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
