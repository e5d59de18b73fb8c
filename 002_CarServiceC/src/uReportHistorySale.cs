using Global = Drarivan.C.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Drarivan.C;

namespace CarService.C
{
    /// <summary>
    /// ประวัติการขาย: รายการสินค้าในบิลขายที่ไม่ถูกยกเลิก กรองตามลูกค้า สินค้า และช่วงวันที่ (Biz.Report.HistorySale)
    /// </summary>
    public class uReportHistorySale : uReport
    {
        private Label label1;
        private TextBox txtCustomerName;
        private uBrowse BrowseCustomer;
        private Label label2;
        private TextBox txtProductCode;
        private uBrowse BrowseProduct;
        private Label label3;
        private TextBox txtProductName;
        private uDateBetween uDate;
        internal DataGridView grid;
        private string sRecords;

        public uReportHistorySale()
        {
            InitializeComponent();
            SetCaption();
        }

        private void SetCaption()
        {
            if (Global.Config.Language != Global.Config.eLanguage.TH)
                this.Tag = "Sales history";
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
            // Print is enabled only when the grid has rows.
            this.btnPrint.Enabled = Convert.ToBoolean(this.grid.RowCount);
            base.EnableControl(IsEnabled);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (this.bw.IsBusy) return;

            var Param = new Dictionary<string, object>();
            // The customer goes by its Tag, the ID picked in the lookup (0 = every customer).
            Param.Add("txtCustomerName", this.txtCustomerName.Tag);
            Param.Add("txtProductCode", this.txtProductCode.Text);
            Param.Add("txtProductName", this.txtProductName.Text);
            Param.Add("Checked", this.uDate.Checked);
            Param.Add("DateStart", this.uDate.DateStart.Date);
            // The end date runs to the last second of its day.
            Param.Add("DateEnd", this.uDate.DateEnd.Date.AddDays(1).AddSeconds(-1));
            EnableControl(false);
            this.bw.RunWorkerAsync(Param);
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            var Param = (Dictionary<string, object>)e.Argument;
            var oReport = new Biz.Report();
            e.Result = oReport.HistorySale(Param["txtCustomerName"], Param["txtProductCode"], Param["txtProductName"],
                                           Param["Checked"], Param["DateStart"], Param["DateEnd"]);
            oReport = null;
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.grid.AutoGenerateColumns = false;
            this.grid.DataSource = e.Result;
            this.EnableControl(true);
            this.lblRecords.Text = string.Format(sRecords, this.grid.Rows.Count);
        }

        private void uReportHistorySale_Load(object sender, EventArgs e)
        {
            this.uDate.UsedCheckDate = true;
            this.uDate.Checked = true;
            this.uDate.DateStart = DateTime.Now.Date.AddYears(-1);
            this.uDate.DateEnd = DateTime.Now.Date;
            txtCustomerName.Tag = 0;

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
            var Report = new PrintObject.Report(this, this.grid, grid.DataMember);
            // AMP stays empty until the first filter is written.
            var AMP = "";
            var langauge = App.Language;
            var db = langauge.DB;

            if (txtCustomerName.Text != "")
            {
                Report.Description.Append(AMP).Append(db.GetString("ชื่อลูกค้า")).Append(" : ").Append(txtCustomerName.Text);
                AMP = " | ";
            }
            if (txtProductCode.Text != "")
            {
                Report.Description.Append(AMP).Append(db.GetString("รหัสสินค้า")).Append(" : ").Append(txtProductCode.Text);
                AMP = " | ";
            }
            if (txtProductName.Text != "")
            {
                Report.Description.Append(AMP).Append(db.GetString("ชื่อสินค้า")).Append(" : ").Append(txtProductName.Text);
                AMP = " | ";
            }
            if (uDate.Checked)
                Report.Description.Append(AMP).Append(langauge.GetString("ช่วงวันที่")).Append(" : ")
                                  .Append(uDate.DateStart.Date.ToLongDateString()).Append(langauge.GetString(" ถึง "))
                                  .Append(uDate.DateEnd.Date.ToLongDateString());

            Report.Print(chkPreview.Checked);
            Report = null;
        }

        private void BrowseCustomer_ButtonClick(object sender, EventArgs e)
        {
            frmLookup fm = new frmLookup(new uListCustomer(Global.Config.eFormType.Internal));

            // Cancelling the lookup clears the customer filter.
            if (fm.ShowDialog() == DialogResult.Cancel)
            {
                txtCustomerName.Text = "";
                txtCustomerName.Tag = 0;
            }
            else if (fm.drSelected != null)
            {
                txtCustomerName.Tag = Convert.ToInt32(fm.drSelected["CustomerID"]);
                txtCustomerName.Text = fm.drSelected["CustomerName"].ToString();
            }
        }

        private void BrowseProduct_ButtonClick(object sender, EventArgs e)
        {
            frmLookup fm = new frmLookup(new uListProduct(Global.Config.eFormType.Internal));

            if (fm.ShowDialog() == DialogResult.Cancel)
            {
                txtProductCode.Text = "";
                txtProductName.Text = "";
            }
            else if (fm.drSelected != null)
            {
                txtProductCode.Text = fm.drSelected["ProductCode"].ToString();
                txtProductName.Text = fm.drSelected["ProductName"].ToString();
            }
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            txtCustomerName = new TextBox();
            BrowseCustomer = new uBrowse();
            label2 = new Label();
            txtProductCode = new TextBox();
            BrowseProduct = new uBrowse();
            label3 = new Label();
            txtProductName = new TextBox();
            uDate = new uDateBetween();
            grid = new DataGridView();
            gb.SuspendLayout();
            ((ISupportInitialize)grid).BeginInit();
            SuspendLayout();
            // gb
            gb.Controls.AddRange(new Control[] { label1, txtCustomerName, BrowseCustomer, label2, txtProductCode, BrowseProduct, label3, txtProductName, uDate });
            gb.Height = 100;
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(10, 29);
            label1.Text = "ลูกค้า";
            // txtCustomerName: filled by the lookup only
            txtCustomerName.BorderStyle = BorderStyle.FixedSingle;
            txtCustomerName.Location = new Point(80, 26);
            txtCustomerName.Name = "txtCustomerName";
            txtCustomerName.ReadOnly = true;
            txtCustomerName.Size = new Size(200, 24);
            // BrowseCustomer
            BrowseCustomer.Location = new Point(282, 26);
            BrowseCustomer.ButtonClick += BrowseCustomer_ButtonClick;
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(330, 29);
            label2.Text = "รหัสสินค้า";
            // txtProductCode
            txtProductCode.BorderStyle = BorderStyle.FixedSingle;
            txtProductCode.Location = new Point(410, 26);
            txtProductCode.Name = "txtProductCode";
            txtProductCode.Size = new Size(120, 24);
            // BrowseProduct
            BrowseProduct.Location = new Point(532, 26);
            BrowseProduct.ButtonClick += BrowseProduct_ButtonClick;
            // label3
            label3.AutoSize = true;
            label3.Location = new Point(330, 63);
            label3.Text = "ชื่อสินค้า";
            // txtProductName
            txtProductName.BorderStyle = BorderStyle.FixedSingle;
            txtProductName.Location = new Point(410, 60);
            txtProductName.Name = "txtProductName";
            txtProductName.Size = new Size(150, 24);
            // uDate
            uDate.Location = new Point(10, 60);
            uDate.Name = "uDate";
            // btnSearch, btnPrint, bw
            btnSearch.Click += btnSearch_Click;
            btnPrint.Click += btnPrint_Click;
            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            // grid
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.BackgroundColor = Color.FromArgb(246, 255, 171);
            grid.Columns.AddRange(new DataGridViewColumn[] {
                new DataGridViewTextBoxColumn { Name = "cCustomerName", DataPropertyName = "CustomerName", HeaderText = "ชื่อลูกค้า", Width = 160 },
                new DataGridViewTextBoxColumn { Name = "cBillCode", DataPropertyName = "BillCode", HeaderText = "เลขที่บิล" },
                new DataGridViewTextBoxColumn { Name = "cBillDate", DataPropertyName = "BillDate", HeaderText = "วันที่", DefaultCellStyle = new DataGridViewCellStyle { Format = "d" } },
                new DataGridViewTextBoxColumn { Name = "cProductCode", DataPropertyName = "ProductCode", HeaderText = "รหัสสินค้า" },
                new DataGridViewTextBoxColumn { Name = "cProductName", DataPropertyName = "ProductName", HeaderText = "ชื่อสินค้า", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill },
                new DataGridViewTextBoxColumn { Name = "cQuantity", DataPropertyName = "Quantity", HeaderText = "จำนวน", Width = 70, DefaultCellStyle = new DataGridViewCellStyle { Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight } },
                new DataGridViewTextBoxColumn { Name = "cUnitName", DataPropertyName = "UnitName", HeaderText = "หน่วย", Width = 60 },
                new DataGridViewTextBoxColumn { Name = "cPrice", DataPropertyName = "Price", HeaderText = "ราคา/หน่วย", Width = 90, DefaultCellStyle = new DataGridViewCellStyle { Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight } },
                new DataGridViewTextBoxColumn { Name = "cTotal", DataPropertyName = "Total", HeaderText = "รวมเงิน", Width = 90, DefaultCellStyle = new DataGridViewCellStyle { Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight } } });
            grid.Dock = DockStyle.Fill;
            grid.Name = "grid";
            grid.ReadOnly = true;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.TabStop = false;
            // uReportHistorySale
            Controls.Add(grid);
            Controls.SetChildIndex(grid, 0);
            Name = "uReportHistorySale";
            Tag = "ประวัติการขาย";
            sRecords = lblRecords.Text;
            Load += uReportHistorySale_Load;
            gb.ResumeLayout(false);
            gb.PerformLayout();
            ((ISupportInitialize)grid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
