using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Drarivan.C;
using Drarivan.C.Global;
using CarService.C.DataObject;

namespace CarService.C
{
    /// <summary>
    /// สินค้าที่คงเหลือต่ำกว่าจุดสั่งซื้อ (MinLevel1) กรองตามชื่อสินค้าและประเภทสินค้า (Biz.Report.BelowBuy)
    /// </summary>
    public class uReportBelowBuy : uReport
    {
        internal Label label1;
        internal TextBox txtProductName;
        internal Label label2;
        private ComboBox cboCategory;
        internal DataGridView grid;
        private string sRecords;

        public uReportBelowBuy()
        {
            InitializeComponent();
            SetCaption();
        }

        private void SetCaption()
        {
            if (Config.Language != Config.eLanguage.TH) Tag = "Below Reorder Level";
        }

        public void Keydown(KeyEventArgs e)
        {
            OnKeyDown(e);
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

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (bw.IsBusy) return;

            // The category goes by its ID; the "all" entry is 0.
            var arg = new Dictionary<string, object>
                      {
                          {txtProductName.Name, txtProductName.Text},
                          {cboCategory.Name, cboCategory.SelectedValue}
                      };
            EnableControl(false);
            bw.RunWorkerAsync(arg);
        }

        private void uReportBelowBuy_Load(object sender, EventArgs e)
        {
            try
            {
                App.Combo.Load(cboCategory, new Categories(), Drarivan.C.Utility.UI.eComboList.eAll);
                load();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            txtProductName.Focus();
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            var arg = (Dictionary<string, object>)e.Argument;
            var o = new Biz.Report();
            e.Result = o.BelowBuy(arg[txtProductName.Name], arg[cboCategory.Name]);
            o = null;
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            grid.AutoGenerateColumns = false;
            grid.DataSource = e.Result;
            lblRecords.Text = string.Format(sRecords, grid.Rows.Count);
            EnableControl(true);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            var o = new PrintObject.Report(this, grid, grid.DataMember);
            var db = App.Language.DB;
            var i = "";

            if (txtProductName.Text != "")
            {
                o.Description.Append(i).Append(db.GetString("ชื่อสินค้า : ")).Append(txtProductName.Text);
                i = " | ";
            }
            if (cboCategory.Text != "")
                o.Description.Append(i).Append(db.GetString("ประเภทสินค้า : ")).Append(cboCategory.Text);

            o.Print(chkPreview.Checked);
            o = null;
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            txtProductName = new TextBox();
            label2 = new Label();
            cboCategory = new ComboBox();
            grid = new DataGridView();
            gb.SuspendLayout();
            ((ISupportInitialize)grid).BeginInit();
            SuspendLayout();
            // gb
            gb.Controls.AddRange(new Control[] { label1, txtProductName, label2, cboCategory });
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(10, 33);
            label1.Text = "ชื่อสินค้า";
            // txtProductName
            txtProductName.BorderStyle = BorderStyle.FixedSingle;
            txtProductName.Location = new Point(80, 30);
            txtProductName.Name = "txtProductName";
            txtProductName.Size = new Size(180, 24);
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(280, 33);
            label2.Text = "ประเภทสินค้า";
            // cboCategory
            cboCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            cboCategory.Location = new Point(375, 30);
            cboCategory.Name = "cboCategory";
            cboCategory.Size = new Size(180, 24);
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
                new DataGridViewTextBoxColumn { Name = "cProductCode", DataPropertyName = "ProductCode", HeaderText = "รหัสสินค้า" },
                new DataGridViewTextBoxColumn { Name = "cProductName", DataPropertyName = "ProductName", HeaderText = "ชื่อสินค้า", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill },
                new DataGridViewTextBoxColumn { Name = "cCategoryName", DataPropertyName = "CategoryName", HeaderText = "ประเภทสินค้า", Width = 130 },
                new DataGridViewTextBoxColumn { Name = "cRemain", DataPropertyName = "Remain", HeaderText = "คงเหลือ", Width = 90, DefaultCellStyle = new DataGridViewCellStyle { Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight } },
                new DataGridViewTextBoxColumn { Name = "cMinLevel1", DataPropertyName = "MinLevel1", HeaderText = "จุดสั่งซื้อ", Width = 90, DefaultCellStyle = new DataGridViewCellStyle { Format = "N0", Alignment = DataGridViewContentAlignment.MiddleRight } },
                new DataGridViewTextBoxColumn { Name = "cUnitName", DataPropertyName = "UnitName", HeaderText = "หน่วย", Width = 70 } });
            grid.Dock = DockStyle.Fill;
            grid.Name = "grid";
            grid.ReadOnly = true;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.TabStop = false;
            // uReportBelowBuy
            Controls.Add(grid);
            Controls.SetChildIndex(grid, 0);
            Name = "uReportBelowBuy";
            Tag = "สินค้าต่ำกว่าจุดสั่งซื้อ";
            sRecords = lblRecords.Text;
            Load += uReportBelowBuy_Load;
            gb.ResumeLayout(false);
            gb.PerformLayout();
            ((ISupportInitialize)grid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
