/*
 * Lists overdue customer bills in a read-only grid, filtered by a date range, a customer code and
 * a company name. On load the date filter is set to the past year, and then either a search starts
 * at once (when the company's AutoSearch is on) or the controls are enabled. A search packs the
 * filter values into a dictionary and runs Biz.Report.Overdue on the background worker. On
 * completion the resulting table is bound to the grid and the record count label is updated.
 * Warning mode, chosen through the bool constructor, hides the filters and preview box and
 * stretches the grid, and the print button closes the host form. In that mode the grid is filled
 * through GetRecords.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CarService.C
{
    public class uReportOverdue : Drarivan.C.uReport
    {
        #region Declaration

        /// <summary>
        /// Set only by the bool constructor, and read by the load, completion and print paths to
        /// switch them into warning behaviour.
        /// </summary>
        private bool _IsWarning;
        /// <summary>
        /// Written by Txt_KeyDown with the most recent key event.
        /// </summary>
        private System.Windows.Forms.KeyEventArgs _e;
        /// <summary>
        /// Stays null until the first pass through bw_RunWorkerCompleted captures the label's
        /// designer text.
        /// </summary>
        private string _recordsFormat;
        private Drarivan.C.uDateBetween uDate;
        internal Label label1;
        private TextBox txtCompanyName;
        private Label label3;
        private TextBox txtCustomerCode;
        private Label label2;
        internal DataGridView grid;

        private System.ComponentModel.IContainer components = null;

        private DataGridViewTextBoxColumn cCustomerID;
        private DataGridViewTextBoxColumn cBillCode;
        private DataGridViewTextBoxColumn cBillDate;
        private DataGridViewTextBoxColumn cBillDueDate;
        private DataGridViewTextBoxColumn cTotalPrice;
        private DataGridViewTextBoxColumn cCustomerCode;

        #endregion
        private DataGridViewTextBoxColumn cCustomerName;
        private DataGridViewTextBoxColumn cMobileNo;

        #region Constructor

        /// <summary>
        /// Default path: after designer setup, SetCaption may replace the designer's Thai Tag
        /// caption.
        /// </summary>
        public uReportOverdue()
        {
            InitializeComponent();

            SetCaption();
        }


        private void SetCaption()
        {
            // Tag carries the caption. It is replaced for every language except TH.
            if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.TH)
                this.Tag = "Overdue Customer";
        }

        /// <summary>
        /// This constructor skips SetCaption, so the tab caption stays the designer's Thai text in
        /// every language.
        /// </summary>
        public uReportOverdue(bool IsWarning)
        {
            InitializeComponent();

            _IsWarning = IsWarning;
        }

        #endregion

        #region Public

        /// <summary>
        /// Forwards a key event from the host into the base control's own OnKeyDown handling.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        private void load()
        {
            // The search handler ignores its arguments, so passing nulls is enough. The search
            // disables the controls itself until the worker completes.
            if (App.oSystem.Company.AutoSearch) btnSearch_Click(null, null);
            else EnableControl(true);

            DisableControl();
        }

        private void DisableControl()
        {
            base.DisableControl();
        }

        private void EnableControl(bool IsEnabled)
        {
            // A row count of zero converts to false, so printing is only enabled when the grid has
            // at least one row.
            btnPrint.Enabled = Convert.ToBoolean(grid.RowCount);

            base.EnableControl(IsEnabled);
        }

        /// <summary>
        /// Fills the grid synchronously with bills due by BillDueDate, leaving every other filter
        /// unset. Returns 0 when the query yields null, otherwise the row count.
        /// </summary>
        public int GetRecords(DateTime BillDueDate)
        {
            var c = new Biz.Report();

            var dt = c.Overdue(null, null, null, null, null, BillDueDate);

            // Turning this off keeps only the designer columns, which pick table fields by
            // DataPropertyName.
            grid.AutoGenerateColumns = false;
            grid.DataSource = dt;

            c = null;

            if (dt == null) return 0;
            return dt.Rows.Count;
        }

        #endregion

        #region Events
        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            // Remembers the last key event for the text boxes.
            _e = e;
        }
        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Stops a second search while one is running, since RunWorkerAsync throws on a busy
            // worker.
            if (bw.IsBusy) return;

            var param = new Dictionary<string, object>();
            param.Add("Checked", uDate.Checked);
            // DateStart is cut to midnight, so the range begins at the very start of that day.
            param.Add("DateStart", uDate.DateStart.Date);
            // Widens the end day to its last second, so a bill dated any time on the end date
            // still matches. For example, an end of 11 June becomes 11 June 23:59:59.
            param.Add("DateEnd", uDate.DateEnd.Date.AddDays(1).AddSeconds(-1));
            // The filter values are keyed by control name, so bw_DoWork must look them up with the
            // same names.
            param.Add(txtCustomerCode.Name, txtCustomerCode.Text);
            param.Add(txtCompanyName.Name, txtCompanyName.Text);

            // Controls stay disabled while the worker runs, and the normal completion path enables
            // them again.
            EnableControl(false);
            bw.RunWorkerAsync(param);

            param = null;
        }

        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Arguments follow the same order as in GetRecords, but here the due date is null and
            // the search filters are filled in.
            var param = (Dictionary<string, object>)e.Argument;
            var c = new Biz.Report();

            e.Result = c.Overdue(
                param["Checked"],
                param["DateStart"],
                param["DateEnd"],
                param[txtCustomerCode.Name],
                param[txtCompanyName.Name], null);
        }

        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The warning branch never binds e.Result, so in warning mode the grid only shows what
            // GetRecords loaded, even after an automatic search.
            if (!_IsWarning)
            {
                grid.AutoGenerateColumns = false;
                // On error the grid keeps its previous data source and the message is only written
                // to the console.
                if (e.Error == null) grid.DataSource = e.Result;
                else Console.WriteLine(e.Error.Message);
                // Re-evaluates print availability from the freshly bound row count.
                EnableControl(true);
            }
            else
            {
                gb.Visible = false;
                chkPreview.Visible = false;
                // Moves the grid up into the space left by the hidden filter box.
                grid.Top = gb.Top;
                // In warning mode the grid is stretched to the parent form's height minus 100
                // pixels, so this needs ParentForm to be set when it runs.
                grid.Height = ParentForm.Height - 100;

                // The close label is looked up through App.Language, so it follows the current
                // language.
                btnPrint.Text = App.Language.GetString("ปิด");
            }

            // The first lblRecords.Text is kept as the format string, so every search shows its own count.
            if (_recordsFormat == null) _recordsFormat = lblRecords.Text;
            lblRecords.Text = string.Format(_recordsFormat, grid.Rows.Count);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (_IsWarning)
            {
                // In warning mode this button has been relabelled to close, and it closes the host
                // form instead of printing.
                ParentForm.Close();
            }
            else
            {
                // The print object receives this control, the grid and its DataMember.
                var print = new PrintObject.Report(this, grid, grid.DataMember);
                var lang = App.Language;
                var db = lang.DB;

                // The separator stays empty until the first filter is written, so " | " only ever
                // appears between filters.
                string sp = "";

                if (txtCustomerCode.Text != "")
                {
                    print.Description.Append(sp).Append(db.GetString("รหัสลูกค้า : ")).Append(txtCustomerCode.Text);
                    sp = " | ";
                }

                if (txtCompanyName.Text != "")
                {
                    print.Description.Append(sp).Append(db.GetString("ชื่อลูกค้า : ")).Append(txtCompanyName.Text);
                    sp = " | ";
                }

                // The date range appears in the print header only when the date filter is checked.
                if (uDate.Checked)
                    print.Description.Append(sp).Append(lang.GetString("ช่วงวันที่ : "))
                        .Append(uDate.DateStart.Date.ToLongDateString()).Append(lang.GetString(" ถึง "))
                        .Append(uDate.DateEnd.Date.ToLongDateString());

                // The preview checkbox decides whether the report is previewed or printed
                // directly.
                print.Print(chkPreview.Checked);

                print = null;
            }
        }

        private void uReportOverdue_Load(object sender, EventArgs e)
        {
            // In warning mode the grid layout is rearranged before the date defaults are set and
            // before load() runs. When called here, bw_RunWorkerCompleted gets null event args, so
            // the warning branch must never read e.Result.
            if (_IsWarning) bw_RunWorkerCompleted(null, null);

            // These settings override the designer's dates, so the date filter always starts out
            // switched on.
            uDate.UsedCheckDate = true;
            uDate.Checked = true;
            // For example, on 11 June the range runs from 11 June of the previous year to 11 June.
            uDate.DateStart = DateTime.Now.Date.AddYears(-1);
            uDate.DateEnd = DateTime.Now.Date;
            load();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, if one was created, before the base
            // control's disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the filter controls inside the inherited group box and the grid with its eight
        /// bound columns. It also wires the inherited search, print and worker events to the
        /// handlers above. The Thai Tag caption set here is the one SetCaption may later replace.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uReportOverdue));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCustomerCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.uDate = new Drarivan.C.uDateBetween();
            this.grid = new System.Windows.Forms.DataGridView();
            this.cCustomerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBillCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBillDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBillDueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTotalPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCustomerCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMobileNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // gb
            // 
            this.gb.Controls.Add(this.uDate);
            this.gb.Controls.Add(this.label1);
            this.gb.Controls.Add(this.txtCompanyName);
            this.gb.Controls.Add(this.label3);
            this.gb.Controls.Add(this.txtCustomerCode);
            this.gb.Controls.Add(this.label2);
            resources.ApplyResources(this.gb, "gb");
            this.gb.Controls.SetChildIndex(this.label2, 0);
            this.gb.Controls.SetChildIndex(this.txtCustomerCode, 0);
            this.gb.Controls.SetChildIndex(this.label3, 0);
            this.gb.Controls.SetChildIndex(this.txtCompanyName, 0);
            this.gb.Controls.SetChildIndex(this.label1, 0);
            this.gb.Controls.SetChildIndex(this.uDate, 0);
            this.gb.Controls.SetChildIndex(this.btnSearch, 0);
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtCompanyName, "txtCompanyName");
            this.txtCompanyName.Name = "txtCompanyName";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtCustomerCode
            // 
            this.txtCustomerCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtCustomerCode, "txtCustomerCode");
            this.txtCustomerCode.Name = "txtCustomerCode";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // uDate
            // 
            this.uDate.Checked = false;
            this.uDate.DateEnd = new System.DateTime(2020, 6, 11, 0, 0, 0, 0);
            this.uDate.DateStart = new System.DateTime(2020, 3, 11, 0, 0, 0, 0);
            resources.ApplyResources(this.uDate, "uDate");
            this.uDate.Name = "uDate";
            this.uDate.UsedCheckDate = true;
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
            this.cCustomerID,
            this.cBillCode,
            this.cBillDate,
            this.cBillDueDate,
            this.cTotalPrice,
            this.cCustomerCode,
            this.cCustomerName,
            this.cMobileNo});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(255)))), ((int)(((byte)(171)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle5;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.TabStop = false;
            // 
            // cCustomerID
            // 
            this.cCustomerID.DataPropertyName = "CustomerID";
            resources.ApplyResources(this.cCustomerID, "cCustomerID");
            this.cCustomerID.Name = "cCustomerID";
            this.cCustomerID.ReadOnly = true;
            // 
            // cBillCode
            // 
            this.cBillCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cBillCode.DataPropertyName = "BillCode";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cBillCode.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.cBillCode, "cBillCode");
            this.cBillCode.Name = "cBillCode";
            this.cBillCode.ReadOnly = true;
            // 
            // cBillDate
            // 
            this.cBillDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cBillDate.DataPropertyName = "BillDate";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cBillDate.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.cBillDate, "cBillDate");
            this.cBillDate.Name = "cBillDate";
            this.cBillDate.ReadOnly = true;
            // 
            // cBillDueDate
            // 
            this.cBillDueDate.DataPropertyName = "BillDueDate";
            resources.ApplyResources(this.cBillDueDate, "cBillDueDate");
            this.cBillDueDate.Name = "cBillDueDate";
            this.cBillDueDate.ReadOnly = true;
            // 
            // cTotalPrice
            // 
            this.cTotalPrice.DataPropertyName = "TotalPrice";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = "0";
            this.cTotalPrice.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.cTotalPrice, "cTotalPrice");
            this.cTotalPrice.Name = "cTotalPrice";
            this.cTotalPrice.ReadOnly = true;
            // 
            // cCustomerCode
            // 
            this.cCustomerCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cCustomerCode.DataPropertyName = "CustomerCode";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Format = "D";
            dataGridViewCellStyle10.NullValue = null;
            this.cCustomerCode.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.cCustomerCode, "cCustomerCode");
            this.cCustomerCode.Name = "cCustomerCode";
            this.cCustomerCode.ReadOnly = true;
            this.cCustomerCode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cCustomerName
            // 
            this.cCustomerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cCustomerName.DataPropertyName = "CustomerName";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.NullValue = null;
            this.cCustomerName.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.cCustomerName, "cCustomerName");
            this.cCustomerName.Name = "cCustomerName";
            this.cCustomerName.ReadOnly = true;
            this.cCustomerName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cMobileNo
            // 
            this.cMobileNo.DataPropertyName = "MobileNo";
            resources.ApplyResources(this.cMobileNo, "cMobileNo");
            this.cMobileNo.Name = "cMobileNo";
            this.cMobileNo.ReadOnly = true;
            // 
            // uReportOverdue
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Name = "uReportOverdue";
            this.Tag = "ลูกค้าค้างชำระ";
            this.Load += new System.EventHandler(this.uReportOverdue_Load);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.chkPreview, 0);
            this.Controls.SetChildIndex(this.lblRecords, 0);
            this.Controls.SetChildIndex(this.gb, 0);
            this.Controls.SetChildIndex(this.grid, 0);
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
