/*
 * Shows a product stock report: the user sets filters for code, name, category and remaining
 * quantity, and the results are shown in a read-only grid and can be printed. A search takes a
 * snapshot of the filter texts on the UI thread and passes it to the background worker.
 * Biz.Report.Product runs on the worker, and its result is bound to the grid in the completion
 * handler, which also updates the record count. Printing turns the non-empty filters into a
 * description line and passes the edition and cost settings to PrintObject.Report. The filter
 * group box, search and print buttons, preview check box, record label and worker are used here
 * but not declared, so they come from uReport.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Drarivan.C;
using Drarivan.C.Global;
using CarService.C.Biz;
using CarService.C.DataObject;
using CarService.C.PrintObject;

namespace CarService.C
{
    /// <summary>
    /// Adds the product filters, the result columns and the cost toggle to the shared report
    /// layout.
    /// </summary>
    public class uReportProduct : uReport
    {
        /// <summary>
        /// Txt_KeyDown overwrites this with the latest key event from any of the three filter text
        /// boxes.
        /// </summary>
        private KeyEventArgs _e;
        /// <summary>
        /// Null until the first successful search copies the designer text of lblRecords into it.
        /// That text then serves as the format for every later count.
        /// </summary>
        private string _recordsFormat;
        internal Label label5;
        internal Label label2;
        internal Label lblLowerThan;
        internal TextBox txtRemain;
        internal Label label1;
        internal TextBox txtProductName;
        internal Label Label4;
        internal TextBox txtProductCode;
        private ComboBox cboCategory;
        internal DataGridView grid;
        /// <summary>
        /// Shows or hides the average cost and sum columns together.
        /// </summary>
        private CheckBox chkAvgCost;
        private DataGridViewTextBoxColumn cProductID;
        private DataGridViewTextBoxColumn cProductCode;
        private DataGridViewTextBoxColumn cProductName;
        private DataGridViewTextBoxColumn cRemain;
        private DataGridViewTextBoxColumn cUnitName;
        private DataGridViewTextBoxColumn cAvgPrice;
        private DataGridViewTextBoxColumn cCategoryName;
        private DataGridViewTextBoxColumn cFloorsName;
        private DataGridViewTextBoxColumn cSumPrice;
        private ContextMenuStrip cx;
        private ToolStripMenuItem mnuCopy;
        private IContainer components = null; 

        /// <summary>
        /// The designer sets a Thai caption in Tag, so SetCaption has to run after it. In the other
        /// order the designer value would replace the English caption.
        /// </summary>
        public uReportProduct()
        {

            InitializeComponent();

            SetCaption();
        }
        private void SetCaption()
        {
            // The designer sets a Thai caption in Tag. Any other language replaces it here.
            if (Config.Language != Config.eLanguage.TH) Tag = "Product";
        }
        /// <summary>
        /// Lets a host pass a key event on, so it goes through the same OnKeyDown handling as a key
        /// the control received itself.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void load()
        {
            // When the company setting has auto search on, the screen searches as soon as it
            // loads. Otherwise the controls are simply enabled.
            if (App.oSystem.Company.AutoSearch)
                btnSearch_Click(null, null);
            else
                EnableControl(true);

            DisableControl();
        }

        private void DisableControl()
        {
            // Editions other than Enterprise hide the cost column and its check box. Because this
            // runs after a possible automatic search, the column is hidden once the grid is
            // filled.
            if (Config.Edition != Config.eEdition.Enterprise)
            {
                cAvgPrice.Visible = false;
                chkAvgCost.Visible = false;
            }

            // This private method hides the base method of the same name, so the base version runs
            // only through this explicit call.
            base.DisableControl();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {

            // A second click while a search is running returns here, because RunWorkerAsync throws
            // when the worker is busy.
            if (bw.IsBusy) return;

            // The filter text is captured on the UI thread before the worker starts, because
            // bw_DoWork must not touch the controls. A key added here needs a matching read in
            // bw_DoWork.
            var arg = new Dictionary<string, object>
                      {
                          {txtProductCode.Name, txtProductCode.Text},
                          {txtProductName.Name, txtProductName.Text},
                          {cboCategory.Name, cboCategory.Text},
                          {txtRemain.Name, txtRemain.Text}
                      };

            // Controls stay disabled until bw_RunWorkerCompleted turns them back on.
            EnableControl(false);
            // DoWork receives the dictionary as e.Argument. The result, or the exception DoWork
            // threw, comes back through RunWorkerCompleted.
            bw.RunWorkerAsync(arg);
            arg = null;
        }

        private void uReportStock_Load(object sender, EventArgs e)
        {
            try
            {
                // The category combo is filled before load(), so that an automatic search reads a
                // filled cboCategory.Text.
                App.Combo.Load(cboCategory, new Categories(), Drarivan.C.Utility.UI.eComboList.eAll);
                load();
            }
            catch (Exception ex)
            {
                // An exception from filling the combo or starting the search is written to the
                // console. Focus is still moved to the code box below.
                Console.WriteLine(ex.Message);
            }

            txtProductCode.Focus();
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {

            var arg = (Dictionary<string, object>)e.Argument;
            // A blank filter arrives as an empty string. For a search by code "A1" only, Product
            // gets "A1", "", the selected category text and "".
            var o = new Biz.Report();


            // Runs on the worker thread, so it reads only the snapshot in e.Argument and never the
            // controls; the keys are the control names used when the snapshot was built.
            e.Result = o.Product(arg[txtProductCode.Name], arg[txtProductName.Name], arg[cboCategory.Name], arg[txtRemain.Name]);

            o = null;
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Set before DataSource so the grid keeps the designer columns bound by
            // DataPropertyName and adds no extra columns.
            grid.AutoGenerateColumns = false;
            // On an error the grid keeps its previous rows and the count label is not changed.
            if (e.Error != null)
            {
                Console.WriteLine(e.Error.Message);
            }
            else
            {
                grid.DataSource = e.Result;

                // The original lblRecords.Text is kept as the format string and then overwritten with the result.
                // Later searches reuse the kept format string.
                if (_recordsFormat == null) _recordsFormat = lblRecords.Text;
                // AllowUserToAddRows is false, so the count has no new-row placeholder: 25 result
                // rows show 25, not 26.
                lblRecords.Text = string.Format(_recordsFormat, grid.Rows.Count);
            }

            // This runs in both branches, so a failed search does not leave the filters disabled.
            EnableControl(true);
        }

        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            // Called for key presses in the code, name and remaining boxes.
            _e = e;
        }

        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void txtRemain_TextChanged(object sender, EventArgs e)
        {
            // A remaining value of "0" is cleared to empty, so the "remaining below" filter is
            // left out of both the search and the printed description.
            if (txtRemain.Text == "0") txtRemain.Text = "";
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The report is built from this screen, the grid and the grid's DataMember, so it
            // prints the rows of the last search.
            var o = new PrintObject.Report(this, grid, grid.DataMember);
            var lang = App.Language;
            var db = lang.DB;

            // Separator put before each printed filter. It starts empty and becomes " | " after
            // the first filter, giving "code : A | name : B" with no leading bar.
            var i = "";

            if (txtProductCode.Text != "")
            {
                o.Description.Append(i).Append(db.GetString("รหัสสินค้า : ")).Append(txtProductCode.Text);
                i = " | ";
            }
            if (txtProductName.Text != "")
            {
                o.Description.Append(i).Append(db.GetString("ชื่อสินค้า : ")).Append(txtProductName.Text);
                i = " | ";
            }
            if (cboCategory.Text != "")
            {
                o.Description.Append(i).Append(db.GetString("ประเภทสินค้า : ")).Append(cboCategory.Text);
                i = " | ";
            }

            if (txtRemain.Text != "")
            {
                // This filter uses the on-screen label text as its caption, whereas the other
                // filters get their caption from db.GetString.
                o.Description.Append(i).Append(lblLowerThan.Text).Append(" : ").Append(txtRemain.Text);
                i = " | ";
            }

            o.SetFormular("ReportEdition", Config.Edition.ToString());
            // The edition and the cost check box state go to the printed report so it can match
            // the cost columns shown on screen.
            o.SetFormular(chkAvgCost.Name, chkAvgCost.Checked.ToString());

            // The preview check box decides whether the report is previewed before printing.
            o.Print(chkPreview.Checked);

            o = null;
        }

        private void chkAvgCost_CheckedChanged(object sender, EventArgs e)
        {
            cAvgPrice.Visible = chkAvgCost.Checked;
            cSumPrice.Visible = chkAvgCost.Checked;
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            // Convert.ToString turns a null cell value into an empty string. The check then skips
            // Clipboard.SetText, which rejects empty text.
            var text = Convert.ToString(grid.CurrentCell.Value);
            if (!string.IsNullOrEmpty(text)) Clipboard.SetText(text);
        }
        /// <summary>
        /// Clicks on headers have a row or column index of -1, so they open no menu.
        /// </summary>
        private void grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // The right-clicked cell is made current so that mnuCopy_Click copies this cell
                // and not the one selected earlier.
                grid.CurrentCell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Value is the raw bound value and not the formatted display text, so a code cell
                // gives something like "A001 (copy)".
                mnuCopy.Text = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value + " (copy)";
                // The rectangle is relative to the grid, so the menu opens at the top-left corner
                // of the clicked cell.
                var r = grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                cx.Show(sender as DataGridView, new System.Drawing.Point(r.X, r.Y));
            }
        }
        /// <summary>
        /// components owns the context menu cx, so it is disposed here together with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Also wires every event handler used above. Column auto-generation is turned off, so each
        /// DataPropertyName here must match a property name of the object Report.Product returns,
        /// or that column stays empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uReportProduct));
            this.lblLowerThan = new System.Windows.Forms.Label();
            this.txtRemain = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtProductCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.cProductID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProductCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRemain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAvgPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCategoryName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFloorsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSumPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkAvgCost = new System.Windows.Forms.CheckBox();
            this.cx = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.gb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.cx.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb
            // 
            this.gb.Controls.Add(this.chkAvgCost);
            this.gb.Controls.Add(this.cboCategory);
            this.gb.Controls.Add(this.label5);
            this.gb.Controls.Add(this.label2);
            this.gb.Controls.Add(this.lblLowerThan);
            this.gb.Controls.Add(this.txtRemain);
            this.gb.Controls.Add(this.label1);
            this.gb.Controls.Add(this.txtProductName);
            this.gb.Controls.Add(this.Label4);
            this.gb.Controls.Add(this.txtProductCode);
            resources.ApplyResources(this.gb, "gb");
            this.gb.Controls.SetChildIndex(this.btnSearch, 0);
            this.gb.Controls.SetChildIndex(this.txtProductCode, 0);
            this.gb.Controls.SetChildIndex(this.Label4, 0);
            this.gb.Controls.SetChildIndex(this.txtProductName, 0);
            this.gb.Controls.SetChildIndex(this.label1, 0);
            this.gb.Controls.SetChildIndex(this.txtRemain, 0);
            this.gb.Controls.SetChildIndex(this.lblLowerThan, 0);
            this.gb.Controls.SetChildIndex(this.label2, 0);
            this.gb.Controls.SetChildIndex(this.label5, 0);
            this.gb.Controls.SetChildIndex(this.cboCategory, 0);
            this.gb.Controls.SetChildIndex(this.chkAvgCost, 0);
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
            // chkPreview
            // 
            resources.ApplyResources(this.chkPreview, "chkPreview");
            // 
            // btnPrint
            // 
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // lblLowerThan
            // 
            resources.ApplyResources(this.lblLowerThan, "lblLowerThan");
            this.lblLowerThan.Name = "lblLowerThan";
            // 
            // txtRemain
            // 
            this.txtRemain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtRemain, "txtRemain");
            this.txtRemain.Name = "txtRemain";
            this.txtRemain.TextChanged += new System.EventHandler(this.txtRemain_TextChanged);
            this.txtRemain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtRemain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtProductName
            // 
            resources.ApplyResources(this.txtProductName, "txtProductName");
            this.txtProductName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtProductName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // Label4
            // 
            resources.ApplyResources(this.Label4, "Label4");
            this.Label4.Name = "Label4";
            // 
            // txtProductCode
            // 
            this.txtProductCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtProductCode, "txtProductCode");
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtProductCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cboCategory
            // 
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCategory, "cboCategory");
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Name = "cboCategory";
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 10F);
            this.grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.grid, "grid");
            this.grid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(255)))), ((int)(((byte)(171)))));
            this.grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cProductID,
            this.cProductCode,
            this.cProductName,
            this.cRemain,
            this.cUnitName,
            this.cAvgPrice,
            this.cCategoryName,
            this.cFloorsName,
            this.cSumPrice});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(255)))), ((int)(((byte)(171)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle3;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.TabStop = false;
            this.grid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_CellMouseClick);
            // 
            // cProductID
            // 
            this.cProductID.DataPropertyName = "ProductID";
            resources.ApplyResources(this.cProductID, "cProductID");
            this.cProductID.Name = "cProductID";
            this.cProductID.ReadOnly = true;
            this.cProductID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cProductCode
            // 
            this.cProductCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cProductCode.DataPropertyName = "ProductCode";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "D";
            dataGridViewCellStyle5.NullValue = null;
            this.cProductCode.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.cProductCode, "cProductCode");
            this.cProductCode.Name = "cProductCode";
            this.cProductCode.ReadOnly = true;
            this.cProductCode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cProductName
            // 
            this.cProductName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cProductName.DataPropertyName = "ProductName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cProductName.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.cProductName, "cProductName");
            this.cProductName.Name = "cProductName";
            this.cProductName.ReadOnly = true;
            this.cProductName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cRemain
            // 
            this.cRemain.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cRemain.DataPropertyName = "Remain";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.cRemain.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.cRemain, "cRemain");
            this.cRemain.Name = "cRemain";
            this.cRemain.ReadOnly = true;
            // 
            // cUnitName
            // 
            this.cUnitName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cUnitName.DataPropertyName = "UnitName";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cUnitName.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.cUnitName, "cUnitName");
            this.cUnitName.Name = "cUnitName";
            this.cUnitName.ReadOnly = true;
            this.cUnitName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cAvgPrice
            // 
            this.cAvgPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cAvgPrice.DataPropertyName = "AvgPrice";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = null;
            this.cAvgPrice.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.cAvgPrice, "cAvgPrice");
            this.cAvgPrice.Name = "cAvgPrice";
            this.cAvgPrice.ReadOnly = true;
            // 
            // cCategoryName
            // 
            this.cCategoryName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cCategoryName.DataPropertyName = "CategoryName";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.NullValue = null;
            this.cCategoryName.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.cCategoryName, "cCategoryName");
            this.cCategoryName.Name = "cCategoryName";
            this.cCategoryName.ReadOnly = true;
            this.cCategoryName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cFloorsName
            // 
            this.cFloorsName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cFloorsName.DataPropertyName = "FloorsName";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cFloorsName.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.cFloorsName, "cFloorsName");
            this.cFloorsName.Name = "cFloorsName";
            this.cFloorsName.ReadOnly = true;
            // 
            // cSumPrice
            // 
            this.cSumPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cSumPrice.DataPropertyName = "SumPrice";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            dataGridViewCellStyle12.NullValue = null;
            this.cSumPrice.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.cSumPrice, "cSumPrice");
            this.cSumPrice.Name = "cSumPrice";
            this.cSumPrice.ReadOnly = true;
            // 
            // chkAvgCost
            // 
            resources.ApplyResources(this.chkAvgCost, "chkAvgCost");
            this.chkAvgCost.Name = "chkAvgCost";
            this.chkAvgCost.UseVisualStyleBackColor = true;
            this.chkAvgCost.CheckedChanged += new System.EventHandler(this.chkAvgCost_CheckedChanged);
            // 
            // cx
            // 
            this.cx.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCopy});
            this.cx.Name = "cx";
            resources.ApplyResources(this.cx, "cx");
            // 
            // mnuCopy
            // 
            resources.ApplyResources(this.mnuCopy, "mnuCopy");
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // uReportProduct
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Name = "uReportProduct";
            this.Tag = "สต๊อกสินค้า";
            this.Load += new System.EventHandler(this.uReportStock_Load);
            this.Controls.SetChildIndex(this.gb, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.chkPreview, 0);
            this.Controls.SetChildIndex(this.lblRecords, 0);
            this.Controls.SetChildIndex(this.grid, 0);
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.cx.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
