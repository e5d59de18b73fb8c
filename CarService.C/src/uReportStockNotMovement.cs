/*
 * A report control lists products by filter. The filters are an optional date range, category,
 * shelf, product code and product name. The Load handler sets the filter defaults and fills both
 * combos. It then either runs a first search or just enables the controls. btnSearch_Click packs
 * the filters into a dictionary for the BackgroundWorker. bw_DoWork queries
 * Biz.Report.StockNotMovement off the UI thread, and bw_RunWorkerCompleted binds the result to the
 * read-only grid and updates the record count. btnPrint_Click builds a text summary of the current
 * filters and prints the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
namespace CarService.C {
    /// <summary>
    /// gb, btnSearch, btnPrint, lblRecords, chkPreview and bw come from the base report control;
    /// InitializeComponent lays them out and wires their events to the handlers here.
    /// </summary>
    public class uReportStockNotMovement : Drarivan.C.uReport {

        private KeyEventArgs _e;
        /// <summary>
        /// Null until the first completed search. After that it holds the original lblRecords text,
        /// which is then used as the format string.
        /// </summary>
        private string _recordsFormat;
        /// <summary>
        /// Its Checked flag goes to the query together with both dates, whether or not the range is
        /// ticked.
        /// </summary>
        private Drarivan.C.uDateBetween uDate;
        private TextBox txtProductCode;
        private ComboBox cboFloors;
        private ComboBox cboCategory;
        private TextBox txtProductName;
        internal Label label2;
        internal Label label1;
        internal Label Label3;
        internal Label Label4;
        internal DataGridView grid;
        private DataGridViewTextBoxColumn cProductID;
        private DataGridViewTextBoxColumn cProductCode;
        private DataGridViewTextBoxColumn cProductName;
        private DataGridViewTextBoxColumn cSumOfMoveInRemain;
        private DataGridViewTextBoxColumn cUnitName;
        private DataGridViewTextBoxColumn cFloors;
        private DataGridViewTextBoxColumn cCategory;

        /// <summary>
        /// SetCaption must run after InitializeComponent, because the designer assigns Tag and
        /// would otherwise overwrite the caption chosen for the current language.
        /// </summary>
        public uReportStockNotMovement() {
            InitializeComponent();
            SetCaption();
        }
        private void SetCaption() {
            // English Language is Default of application. You don't need to change language text if language is English.
            // This is easy way to change language by set property Tag of control form.
            if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.Thai) {

                // Set other form Text
                this.Tag = "Stock Not Movement";
            }
        }
        /// <summary>
        /// Called only from the Load handler after both combos are filled, so an automatic first
        /// search reads populated SelectedValue entries.
        /// </summary>
        private void load() {
            // With AutoSearch on, the search itself re-enables controls when it completes;
            // otherwise they are enabled here.
            if (App.oSystem.Company.AutoSearch) {
                btnSearch_Click(null, null);
            } else {
                EnableControl(true);
            }
            DisableControl();
        }
        private void DisableControl() {
            base.DisableControl();
        }
        /// <summary>
        /// Lets a host forward a key event into this control's own OnKeyDown handling.
        /// </summary>
        public void Keydown(KeyEventArgs e) {
            this.OnKeyDown(e);
        }
        private void EnableControl(bool IsEnabled) {
            // Print is enabled only when the grid has rows; zero rows converts to false.
            btnPrint.Enabled = Convert.ToBoolean(grid.RowCount);
            base.EnableControl(IsEnabled);
        }
        #region " Thread Report "


        /// <summary>
        /// On error, the controls are re-enabled but the grid and the record label keep the
        /// previous search's contents.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            if (e.Error != null) {
                EnableControl(true);
                Console.WriteLine(e.Error);
                return;
            }
            // ### Re Assign value to Gridview ###
            grid.AutoGenerateColumns = false;
            // Columns are predefined with DataPropertyName values, so the result must expose
            // ProductID, ProductCode, ProductName, SumOfMoveInRemain, UnitName, FloorsName and
            // CategoryName.
            grid.DataSource = e.Result;
            EnableControl(true);
            // The first lblRecords.Text, holding the "{0}" placeholder, is kept as the format
            // string so every run shows its own count.
            if (_recordsFormat == null) {
                _recordsFormat = lblRecords.Text;
            }
            // The designer sets AllowUserToAddRows to false, so Rows.Count has no blank new-row
            // entry and equals the data rows. For example, 12 rows with a format of "Records: {0}"
            // shows "Records: 12".
            lblRecords.Text = string.Format(_recordsFormat, grid.Rows.Count);
        }
        #endregion
        #region " User Action "
        private void Txt_KeyDown(object sender, KeyEventArgs e) {
            _e = e;
        }
        private void Txt_KeyPress(object sender, KeyPressEventArgs e) {
        }
        /// <summary>
        /// load calls this with null sender and args; neither is read, so manual and automatic
        /// searches behave the same.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e) {
            // Only one search runs at a time; a second click while the worker is busy is dropped,
            // not queued.
            if (bw.IsBusy) {
                return;
            }

            // ### Input parameter ###
            Dictionary<string, object> o = new Dictionary<string, object>();
            o.Add("Checked", uDate.Checked);
            o.Add("DateStart", uDate.DateStart.Date);
            // End of the chosen day, inclusive: an end date of 3 Sep becomes 3 Sep 23:59:59, so
            // movements on that day still fall inside the range.
            o.Add("DateEnd", uDate.DateEnd.Date.AddDays(1).AddSeconds(-1));
            // SelectedValue is passed as it stands, including null when nothing is selected.
            o.Add("cboCategory", cboCategory.SelectedValue);
            o.Add("cboFloors", cboFloors.SelectedValue);
            // Keyed by control name rather than a literal; bw_DoWork reads the value back with the
            // same Name.
            o.Add(txtProductCode.Name, txtProductCode.Text);
            o.Add(txtProductName.Name, txtProductName.Text);
            // ### Call asynchronous process ###
            bw.RunWorkerAsync(o);
            o = null;
        }
        #endregion
        #region " Search Process "

        /// <summary>
        /// Runs on the background thread; it must not touch controls except to read Name strings,
        /// and its return value reaches bw_RunWorkerCompleted through e.Result.
        /// </summary>
        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            Dictionary<string, object> p = (Dictionary<string, object>)e.Argument;

            // A new Report object is created for each search, so nothing is shared between runs.
            CarService.C.Biz.Report r = new CarService.C.Biz.Report();
            // The text box names are used as keys here and in btnSearch_Click, so renaming a text
            // box keeps both sides in step; the other keys are literal and must match the ones
            // added there.
            e.Result = r.StockNotMovement(p["Checked"], p["DateStart"], p["DateEnd"], p["cboCategory"], p["cboFloors"], p[txtProductCode.Name],p[txtProductName.Name]);
            r = null;
        }
        #endregion
        /// <summary>
        /// The order matters: date defaults first, then the combos, then load(). This way any
        /// automatic search uses the final filter values.
        /// </summary>
        private void uReportStockNotMovement_Load(System.Object sender, System.EventArgs e) {

            // Initailize date value to use in uDate component.
            uDate.UsedCheckDate = true;
            // Overrides the designer's unchecked state, so the date filter is on when the control
            // opens.
            uDate.Checked = true;
            // Defaults to the last year up to now, overriding the designer dates.
            uDate.DateStart = DateTime.Now.AddYears(-1);
            uDate.DateEnd = DateTime.Now;

            try {
                // Blocks the UI thread for two seconds before the combos are filled; the control
                // does not respond during that pause.
                System.Threading.Thread.Sleep(2000);

                // Both combos include an ALL entry, so the category and shelf filters start
                // unrestricted.
                App.Combo.Load(cboCategory, new DataObject.Categories(), Drarivan.C.Utility.UI.eComboList.ALL);
                App.Combo.Load(cboFloors, new DataObject.Floors(), Drarivan.C.Utility.UI.eComboList.ALL);
                load();
            } catch (Exception ex) {
                // Any exception from filling the combos or starting the first search is only
                // written to the console. After that, load() may not have run, so the controls
                // keep their initial state.
                Console.WriteLine(ex);
            }
        }
        #region " Reporting Process "

        /// <summary>
        /// Reachable only after a search has returned rows, since EnableControl disables btnPrint
        /// for an empty grid.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e) {

            // Do work
            // Create report object with this control, the grid and its data member.
            PrintObject.Report rpt = new PrintObject.Report(this, grid, grid.DataMember);

            // Setting description of this report.
            // Description property is string for print in left top of margin.
            // Database and Language object can use Getstring() of each.
            langauge l = App.Language;
            // d supplies the label text for the product and combo filters; l is used only for the
            // date-range words.
            db d = l.DB;

            // Separator stays empty until the first part is written, so the description never
            // starts with " | ".
            string Separator = "";
            // date
            if (uDate.Checked) {
                // The date range uses the language object while the other labels use the database
                // object's GetString.
                rpt.Description.Append(Separator).Append(l.GetString("ช่วงวันที่ : ")).Append(uDate.DateStart.Date.ToLongDateString()).Append(l.GetString(" ถึง ")).Append(uDate.DateEnd.Date.ToLongDateString());
                Separator = " | ";
            }
            // Example: date unchecked, code "A01", name empty. The description reads code label +
            // "A01", then " | ", category label + combo text, then " | ", shelf label + combo
            // text.
            if (txtProductCode.Text != "") {
                rpt.Description.Append(Separator).Append(d.GetString("รหัสสินค้า : ")).Append(txtProductCode.Text);
                Separator = " | ";
            }
            if (txtProductName.Text != "") {
                rpt.Description.Append(Separator).Append(d.GetString("ชื่อสินค้า : ")).Append(txtProductName.Text);
                Separator = " | ";
            }
            // Category and shelf are always printed, even when ALL is selected, using the combo's
            // display text.
            rpt.Description.Append(Separator).Append(d.GetString("ประเภทสินค้า : ")).Append(cboCategory.Text);
            Separator = " | ";
            rpt.Description.Append(Separator).Append(d.GetString("ชั้นจัดเก็บ : ")).Append(cboFloors.Text);
            rpt.Print(chkPreview.Checked);
            rpt = null;
        }
        #endregion

        #region "Windows Form Designer generated code "

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing) {
            // Only the designer's components container is released here; the grid and other
            // controls are left to base.Dispose.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uReportStockNotMovement));
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uDate = new Drarivan.C.uDateBetween();
            this.txtProductCode = new System.Windows.Forms.TextBox();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.cboFloors = new System.Windows.Forms.ComboBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grid = new System.Windows.Forms.DataGridView();
            this.cProductID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProductCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSumOfMoveInRemain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFloors = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // gb
            // 
            this.gb.Controls.Add(this.label2);
            this.gb.Controls.Add(this.label1);
            this.gb.Controls.Add(this.Label3);
            this.gb.Controls.Add(this.Label4);
            this.gb.Controls.Add(this.cboFloors);
            this.gb.Controls.Add(this.cboCategory);
            this.gb.Controls.Add(this.txtProductName);
            this.gb.Controls.Add(this.txtProductCode);
            this.gb.Controls.Add(this.uDate);
            resources.ApplyResources(this.gb, "gb");
            this.gb.Controls.SetChildIndex(this.btnSearch, 0);
            this.gb.Controls.SetChildIndex(this.uDate, 0);
            this.gb.Controls.SetChildIndex(this.txtProductCode, 0);
            this.gb.Controls.SetChildIndex(this.txtProductName, 0);
            this.gb.Controls.SetChildIndex(this.cboCategory, 0);
            this.gb.Controls.SetChildIndex(this.cboFloors, 0);
            this.gb.Controls.SetChildIndex(this.Label4, 0);
            this.gb.Controls.SetChildIndex(this.Label3, 0);
            this.gb.Controls.SetChildIndex(this.label1, 0);
            this.gb.Controls.SetChildIndex(this.label2, 0);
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
            // uDate
            // 
            this.uDate.Checked = false;
            this.uDate.DateEnd = new System.DateTime(2020, 9, 3, 0, 0, 0, 0);
            this.uDate.DateStart = new System.DateTime(2020, 6, 3, 0, 0, 0, 0);
            resources.ApplyResources(this.uDate, "uDate");
            this.uDate.Name = "uDate";
            this.uDate.UsedCheckDate = true;
            // 
            // txtProductCode
            // 
            this.txtProductCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtProductCode, "txtProductCode");
            this.txtProductCode.Name = "txtProductCode";
            // 
            // txtProductName
            // 
            this.txtProductName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtProductName, "txtProductName");
            this.txtProductName.Name = "txtProductName";
            // 
            // cboCategory
            // 
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCategory, "cboCategory");
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Name = "cboCategory";
            // 
            // cboFloors
            // 
            this.cboFloors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFloors, "cboFloors");
            this.cboFloors.FormattingEnabled = true;
            this.cboFloors.Name = "cboFloors";
            // 
            // Label4
            // 
            resources.ApplyResources(this.Label4, "Label4");
            this.Label4.Name = "Label4";
            // 
            // Label3
            // 
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            DataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            DataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 10F);
            this.grid.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle1;
            resources.ApplyResources(this.grid, "grid");
            this.grid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(255)))), ((int)(((byte)(171)))));
            DataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            DataGridViewCellStyle2.BackColor = System.Drawing.Color.Red;
            DataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 10F);
            DataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle2;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cProductID,
            this.cProductCode,
            this.cProductName,
            this.cSumOfMoveInRemain,
            this.cUnitName,
            this.cFloors,
            this.cCategory});
            DataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(255)))), ((int)(((byte)(171)))));
            DataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 10F);
            DataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            DataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            DataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = DataGridViewCellStyle3;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            DataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            DataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 10F);
            DataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            DataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.RowHeadersDefaultCellStyle = DataGridViewCellStyle4;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.TabStop = false;
            // 
            // cProductID
            // 
            this.cProductID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cProductID.DataPropertyName = "ProductID";
            DataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            DataGridViewCellStyle5.Format = "D";
            DataGridViewCellStyle5.NullValue = null;
            this.cProductID.DefaultCellStyle = DataGridViewCellStyle5;
            resources.ApplyResources(this.cProductID, "cProductID");
            this.cProductID.Name = "cProductID";
            this.cProductID.ReadOnly = true;
            this.cProductID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cProductCode
            // 
            this.cProductCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cProductCode.DataPropertyName = "ProductCode";
            DataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            DataGridViewCellStyle6.NullValue = null;
            this.cProductCode.DefaultCellStyle = DataGridViewCellStyle6;
            resources.ApplyResources(this.cProductCode, "cProductCode");
            this.cProductCode.Name = "cProductCode";
            this.cProductCode.ReadOnly = true;
            this.cProductCode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cProductName
            // 
            this.cProductName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cProductName.DataPropertyName = "ProductName";
            DataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cProductName.DefaultCellStyle = DataGridViewCellStyle7;
            resources.ApplyResources(this.cProductName, "cProductName");
            this.cProductName.Name = "cProductName";
            this.cProductName.ReadOnly = true;
            // 
            // cSumOfMoveInRemain
            // 
            this.cSumOfMoveInRemain.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cSumOfMoveInRemain.DataPropertyName = "SumOfMoveInRemain";
            DataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            DataGridViewCellStyle8.Format = "N2";
            DataGridViewCellStyle8.NullValue = "0";
            this.cSumOfMoveInRemain.DefaultCellStyle = DataGridViewCellStyle8;
            resources.ApplyResources(this.cSumOfMoveInRemain, "cSumOfMoveInRemain");
            this.cSumOfMoveInRemain.Name = "cSumOfMoveInRemain";
            this.cSumOfMoveInRemain.ReadOnly = true;
            // 
            // cUnitName
            // 
            this.cUnitName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cUnitName.DataPropertyName = "UnitName";
            DataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            DataGridViewCellStyle9.NullValue = null;
            this.cUnitName.DefaultCellStyle = DataGridViewCellStyle9;
            resources.ApplyResources(this.cUnitName, "cUnitName");
            this.cUnitName.Name = "cUnitName";
            this.cUnitName.ReadOnly = true;
            // 
            // cFloors
            // 
            this.cFloors.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cFloors.DataPropertyName = "FloorsName";
            DataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cFloors.DefaultCellStyle = DataGridViewCellStyle10;
            resources.ApplyResources(this.cFloors, "cFloors");
            this.cFloors.Name = "cFloors";
            this.cFloors.ReadOnly = true;
            // 
            // cCategory
            // 
            this.cCategory.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cCategory.DataPropertyName = "CategoryName";
            DataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cCategory.DefaultCellStyle = DataGridViewCellStyle11;
            resources.ApplyResources(this.cCategory, "cCategory");
            this.cCategory.Name = "cCategory";
            this.cCategory.ReadOnly = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Name = "uReportStockNotMovement";
            this.Tag = "สินค้าไม่เคลื่อนไหว";
            this.Load += new System.EventHandler(this.uReportStockNotMovement_Load);
            this.Controls.SetChildIndex(this.grid, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.chkPreview, 0);
            this.Controls.SetChildIndex(this.lblRecords, 0);
            this.Controls.SetChildIndex(this.gb, 0);
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion 
    }

}
