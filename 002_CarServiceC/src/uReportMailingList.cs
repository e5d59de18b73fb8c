using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Drarivan.C;

namespace CarService.C
{
    /// <summary>
    /// ที่อยู่สำหรับส่งจดหมาย: ลูกค้าที่มีรถ กรองตามชื่อลูกค้า จังหวัด และยี่ห้อรถ (Biz.Report.MailingList)
    /// </summary>
    public class uReportMailingList : uReport
    {
        private Label label1;
        private TextBox txtCustomerName;
        private Label label2;
        private TextBox txtProvince;
        private Label label3;
        private TextBox txtBrand;
        internal DataGridView grid;
        private string sRecords;

        public uReportMailingList()
        {
            InitializeComponent();
            SetCaption();
        }

        private void SetCaption()
        {
            if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.TH)
                this.Tag = "Mailing List";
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
            btnPrint.Enabled = Convert.ToBoolean(grid.RowCount);
            base.EnableControl(IsEnabled);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (bw.IsBusy) return;

            // The filters are read here on the UI thread; bw_DoWork reads them back by the control names.
            Dictionary<string, object> misc = new Dictionary<string, object>();
            misc.Add(txtCustomerName.Name, txtCustomerName.Text);
            misc.Add(txtProvince.Name, txtProvince.Text);
            misc.Add(txtBrand.Name, txtBrand.Text);
            EnableControl(false);
            bw.RunWorkerAsync(misc);
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, object> misc = (Dictionary<string, object>)e.Argument;
            Biz.Report r = new Biz.Report();
            e.Result = r.MailingList(misc[txtCustomerName.Name], misc[txtProvince.Name], misc[txtBrand.Name]);
            r = null;
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            grid.AutoGenerateColumns = false;
            grid.DataSource = e.Result;
            EnableControl(true);
            lblRecords.Text = String.Format(sRecords, grid.Rows.Count);
        }

        private void uReportMailingList_Load(object sender, EventArgs e)
        {
            try
            {
                load();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            txtCustomerName.Select();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintObject.Report R = new PrintObject.Report(this, grid, grid.DataMember);
            // The separator stays empty until the first filter is written.
            string s = "";
            var db = App.Language.DB;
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
            if (txtBrand.Text != "")
                R.Description.Append(s).Append(db.GetString("ยี่ห้อรถ : ")).Append(txtBrand.Text);
            R.Print(chkPreview.Checked);
            R = null;
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            txtCustomerName = new TextBox();
            label2 = new Label();
            txtProvince = new TextBox();
            label3 = new Label();
            txtBrand = new TextBox();
            grid = new DataGridView();
            gb.SuspendLayout();
            ((ISupportInitialize)grid).BeginInit();
            SuspendLayout();
            // gb
            gb.Controls.AddRange(new Control[] { label1, txtCustomerName, label2, txtProvince, label3, txtBrand });
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(10, 33);
            label1.Text = "ชื่อลูกค้า";
            // txtCustomerName
            txtCustomerName.BorderStyle = BorderStyle.FixedSingle;
            txtCustomerName.Location = new Point(80, 30);
            txtCustomerName.Name = "txtCustomerName";
            txtCustomerName.Size = new Size(160, 24);
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(255, 33);
            label2.Text = "จังหวัด";
            // txtProvince
            txtProvince.BorderStyle = BorderStyle.FixedSingle;
            txtProvince.Location = new Point(310, 30);
            txtProvince.Name = "txtProvince";
            txtProvince.Size = new Size(120, 24);
            // label3
            label3.AutoSize = true;
            label3.Location = new Point(445, 33);
            label3.Text = "ยี่ห้อรถ";
            // txtBrand
            txtBrand.BorderStyle = BorderStyle.FixedSingle;
            txtBrand.Location = new Point(505, 30);
            txtBrand.Name = "txtBrand";
            txtBrand.Size = new Size(120, 24);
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
                new DataGridViewTextBoxColumn { Name = "cCustomerName", DataPropertyName = "CustomerName", HeaderText = "ชื่อลูกค้า", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill },
                new DataGridViewTextBoxColumn { Name = "cAddress", DataPropertyName = "Address", HeaderText = "ที่อยู่", Width = 220 },
                new DataGridViewTextBoxColumn { Name = "cDistrict", DataPropertyName = "District", HeaderText = "อำเภอ/เขต" },
                new DataGridViewTextBoxColumn { Name = "cProvince", DataPropertyName = "Province", HeaderText = "จังหวัด" },
                new DataGridViewTextBoxColumn { Name = "cPostCode", DataPropertyName = "PostCode", HeaderText = "รหัสไปรษณีย์" } });
            grid.Dock = DockStyle.Fill;
            grid.Name = "grid";
            grid.ReadOnly = true;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.TabStop = false;
            // uReportMailingList
            Controls.Add(grid);
            Controls.SetChildIndex(grid, 0);
            Name = "uReportMailingList";
            Tag = "ที่อยู่สำหรับส่งจดหมาย";
            sRecords = lblRecords.Text;
            Load += uReportMailingList_Load;
            gb.ResumeLayout(false);
            gb.PerformLayout();
            ((ISupportInitialize)grid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
