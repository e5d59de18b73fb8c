/*
 * Cash drawer report screen built on the uReport base, whose search box, buttons, preview box,
 * record label and background worker it uses. On load it sets a one-year date range, fills the
 * status list and then either searches at once or just enables the controls. A search packs the
 * date bounds and filter values into a dictionary, and bw_DoWork passes them to Report.CashDrawer
 * on the worker thread. bw_RunWorkerCompleted then binds the result to the grid and updates the
 * record count. Print reports the bound rows with the date range as the description.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Drarivan.C;
using Drarivan.C.Global;
using CarService.C.Biz;

namespace CarService.C
{
    /// <summary>
    /// รายงาน ลิ้นชักเก็บเงิน
    /// </summary>
    public class uReportCashDrawer : Drarivan.C.uReport
    {
        /// <summary>
        /// These hold the default range applied on load.
        /// </summary>
        private DateTime _Start, _End;
        /// <summary>
        /// Written by Txt_KeyDown with the latest KeyDown event from txtPOSName or txtStaff.
        /// </summary>
        private KeyEventArgs _e;
        /// <summary>
        /// Null until the first successful search, then the original lblRecords text; for a pattern
        /// such as "{0} records" and 12 rows the label reads "12 records".
        /// </summary>
        private string _RecordsFormat;


        /// <summary>
        /// Internal, like cboStatus and lblStatus, so code elsewhere in the assembly can reach it.
        /// </summary>
        internal DataGridView grid;
        private Drarivan.C.uDateTimeBetween uDate;
        internal ComboBox cboStatus;
        internal Label lblStatus;
        private TextBox txtStaff;
        private Label lblStaff;
        private TextBox txtPOSName;
        private Label lblPosName;
        /// <summary>
        /// Each column binds to a result field through its DataPropertyName, so renaming a field in
        /// the result leaves that column empty.
        /// </summary>
        private DataGridViewTextBoxColumn cCashDate;
        private DataGridViewTextBoxColumn cStatus;
        private DataGridViewTextBoxColumn cCost;
        private DataGridViewTextBoxColumn cStaff;
        private DataGridViewTextBoxColumn cBillCode;
        private DataGridViewTextBoxColumn cGrandTotal;
        private DataGridViewTextBoxColumn cBillID;
        private DataGridViewTextBoxColumn cPosName;
        private DataGridViewTextBoxColumn cComment;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// รายงาน ลิ้นชักเก็บเงิน
        /// </summary>
        public uReportCashDrawer()
        {
            // Must come before SetCaption, because InitializeComponent sets Tag to the Thai
            // caption that SetCaption may replace.
            this.InitializeComponent();
            this.SetCaption();
        }

        /// <summary>
        /// เปลี่ยนภาษา
        /// </summary>
        private void SetCaption()
        {
            // In any other language the Tag set by the designer is kept.
            if (Config.Language.Equals(Config.eLanguage.English))
            {

                this.Tag = "Cash Drawer";
            }
        }

        #region Function 

        /// <summary>
        /// ดึงข้อมูล
        /// </summary>
        private void load()
        {
            // With AutoSearch, btnSearch_Click disables controls until the fetch ends. Otherwise
            // they are enabled at once. DisableControl runs in both cases.
            if (App.oSystem.Company.AutoSearch) this.btnSearch_Click(null, null);
            else this.EnableControl(true);

            // With AutoSearch the worker has already been started, so this hiding runs while the
            // fetch is still in progress.
            this.DisableControl();
        }

        /// <summary>
        /// กด enter ให้เข้าที่อื่นได้
        /// </summary>
        /// <param name="e"></param>
        public void Keydown(KeyEventArgs e)
        {
            // This forwards a key event to this control's own KeyDown handlers.
            this.OnKeyDown(e);
        }

        #endregion

        #region DisableControl

        /// <summary>
        /// หน้าการปรห่มผิดพลาด
        /// </summary>
        private void DisableControl()
        {
            // Without a parent form, the till, staff and status filters and the till and comment
            // columns are hidden. The hidden text boxes still send their text to the search.
            if (this.ParentForm == null)
            {
                // These hidden text boxes keep their text, and btnSearch_Click still reads it.
                lblPosName.Visible = false;
                txtPOSName.Visible = false;

                lblStaff.Visible = false;
                txtStaff.Visible = false;

                lblStatus.Visible = false;
                cboStatus.Visible = false;

                // Hiding a column leaves its data bound, so it is still present in the result.
                cPosName.Visible = false;
                cComment.Visible = false;
            }
            // The Single edition hides the till column whatever the host.
            if (Config.Edition == Config.eEdition.Single)
            {
                this.cPosName.Visible = false;
            }
            // Runs after this control's own hiding.
            base.DisableControl();
        }
        #endregion

        #region EnableControl

        /// <summary>
        /// เมื่อกดปุ่มค้นหา
        /// </summary>
        /// <param name="IsEnabled"></param>
        private void EnableControl(bool IsEnabled)
        {
            // RowCount converts to false only at 0, so Print is enabled only when there are rows.
            btnPrint.Enabled = Convert.ToBoolean(grid.RowCount);
            base.EnableControl(IsEnabled);
        }

        /// <summary>
        /// เมื่อดึงข้อมูลเสร็จให้โชว์
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // With auto columns off, only the designer columns show, bound by DataPropertyName.
            // The designer DataMember picks the table from the result.
            if (e.Error != null)
            {
                // On failure the grid keeps any earlier data and the record label is not updated.
                System.Console.WriteLine(e.Error.Message);
                this.EnableControl(true);
                return;
            }
            // Must be set before DataSource, or the grid would add a column for every field in the
            // result.
            grid.AutoGenerateColumns = false;
            grid.DataSource = e.Result;
            this.EnableControl(true);
            // The first lblRecords.Text is kept as a format pattern that takes the row count.
            if (_RecordsFormat == null) _RecordsFormat = lblRecords.Text;
            // AllowUserToAddRows is false, so Rows.Count has no blank new-row entry and equals the
            // number of fetched rows.
            lblRecords.Text = string.Format(_RecordsFormat, grid.Rows.Count);
        }
        #endregion

        /// <summary>
        /// กดที่ กล่อง ค้นหา ให้ค้นหาข้อมูลขึ้นมา
        /// </summary>
        ///  <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the event is stored here; no search is started from the keyboard.
            _e = e;
        }

        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        #region Event

        /// <summary>
        /// Order matters here: the date range is set first, then the status list, and load() runs
        /// last.
        /// </summary>
        private void uReportCashDrawer_Load(object sender, EventArgs e)
        {
            this.uDate.UsedCheckDate = true;
            this.uDate.Checked = true;
            // The default range runs from one year back at 00:00:00 to today at 23:59:59. It is
            // built from long date text and parsed back, so it relies on the current culture
            // reading its own long date format.
            this._Start = Convert.ToDateTime((DateTime.Now.Date.AddYears(-1).ToLongDateString() + " 00:00:00"));
            this._End = Convert.ToDateTime((DateTime.Now.Date.ToLongDateString() + " 23:59:59"));
            // The date properties get plain dates, while the time properties get the full _Start
            // and _End values, whose time parts carry 00:00:00 and 23:59:59.
            this.uDate.DateStart = DateTime.Now.Date.AddYears(-1);
            this.uDate.TimeStart = this._Start;
            this.uDate.DateEnd = DateTime.Now.Date;
            this.uDate.TimeEnd = this._End;

            try
            {
                // The combo's SelectedValue is what btnSearch_Click later sends as the status
                // filter.
                App.Combo.Load(cboStatus, typeof(Drarivan.C.Global.AppSetting.eCashDrawerEditType), true);
                // load() runs after the default range above is set, so an automatic search here
                // uses that range.
                this.load();
            }
            catch (Exception ex)
            {
                // Errors are only logged; the date defaults above are already applied.
                System.Console.WriteLine(ex.Message);
            }
        }


        /// <summary>
        /// เมื่อกดปุ่ม ค้นหา
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // There is one worker per control, so a click while a fetch is running is dropped, not
            // queued.
            if (bw.IsBusy) return; //ถ้าไม่ว่างออกเลย

            Dictionary<string, Object> dic = new Dictionary<string, Object>();
            // Dates are passed as fragments built by App.SQL, keyed "DateStart" and "DateEnd".
            string str = App.SQL.WhereDateAndTime(uDate.DateStart, uDate.TimeStart, true);
            // Each bound joins a uDate date with its matching time, so the time parts set on load
            // widen the range to whole days.
            dic.Add("DateStart", str);
            str = App.SQL.WhereDateAndTime(uDate.DateEnd, uDate.TimeEnd, true);
            dic.Add("DateEnd", str);
            // Text is passed as typed, including an empty string when the box is blank.
            dic.Add(txtPOSName.Name, txtPOSName.Text);
            dic.Add(txtStaff.Name, txtStaff.Text);
            // With no selected item SelectedValue is null, and null is stored under this key.
            dic.Add(cboStatus.Name, cboStatus.SelectedValue);

            // Controls stay disabled until bw_RunWorkerCompleted enables them again.
            EnableControl(false);
            bw.RunWorkerAsync(dic);
            // The worker keeps its own reference to the dictionary, so clearing the local does not
            // affect the search.
            dic = null;
        }


        /// <summary>
        ///  ไปเรียกข้อมูล
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, Object> dic = (Dictionary<string, Object>)e.Argument;
            // A new Report is created for each search, on the worker thread.
            Report biz = new Report();
            // These literal keys must match the control Names used in btnSearch_Click. Renaming a
            // control makes the lookup throw KeyNotFoundException.
            e.Result = biz.CashDrawer(dic["DateStart"], dic["DateEnd"], dic["txtPOSName"], dic["txtStaff"], dic["cboStatus"]);
            biz = null;
        }

        /// <summary>
        /// เมื่อกด ปุ่ม พิมพ์
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The report takes the grid and its DataMember, so it prints the rows currently shown.
            PrintObject.Report rpt = new PrintObject.Report(this, grid, grid.DataMember);
            // lang localizes the labels written into the report description.
            langauge lang = App.Language;
            // The description lists only the dates. Times and the other filters are not printed.
            rpt.Description.Append(lang.GetString("ช่วงวันที่")).Append(" : ").Append(uDate.DateStart.Date.ToLongDateString()).Append(lang.GetString(" ถึง ")).Append(uDate.DateEnd.Date.ToLongDateString());
            // The preview checkbox state is passed straight to Print.
            rpt.Print(this.chkPreview.Checked);
            rpt = null;

        }



        #endregion

        #region Clean up

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created items that do not belong to the control tree and
            // is only disposed on an explicit dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uReportCashDrawer));
            this.grid = new System.Windows.Forms.DataGridView();
            this.cCashDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cStaff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBillCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cGrandTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBillID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPosName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtPOSName = new System.Windows.Forms.TextBox();
            this.lblPosName = new System.Windows.Forms.Label();
            this.txtStaff = new System.Windows.Forms.TextBox();
            this.lblStaff = new System.Windows.Forms.Label();
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.uDate = new Drarivan.C.uDateTimeBetween();
            this.gb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // gb
            // 
            this.gb.Controls.Add(this.cboStatus);
            this.gb.Controls.Add(this.lblStatus);
            this.gb.Controls.Add(this.txtStaff);
            this.gb.Controls.Add(this.lblStaff);
            this.gb.Controls.Add(this.txtPOSName);
            this.gb.Controls.Add(this.lblPosName);
            this.gb.Controls.Add(this.uDate);
            resources.ApplyResources(this.gb, "gb");
            this.gb.Controls.SetChildIndex(this.btnSearch, 0);
            this.gb.Controls.SetChildIndex(this.uDate, 0);
            this.gb.Controls.SetChildIndex(this.lblPosName, 0);
            this.gb.Controls.SetChildIndex(this.txtPOSName, 0);
            this.gb.Controls.SetChildIndex(this.lblStaff, 0);
            this.gb.Controls.SetChildIndex(this.txtStaff, 0);
            this.gb.Controls.SetChildIndex(this.lblStatus, 0);
            this.gb.Controls.SetChildIndex(this.cboStatus, 0);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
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
            this.cCashDate,
            this.cStatus,
            this.cCost,
            this.cStaff,
            this.cBillCode,
            this.cGrandTotal,
            this.cBillID,
            this.cPosName,
            this.cComment});
            this.grid.DataMember = "ARReceiptList";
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
            // 
            // cCashDate
            // 
            this.cCashDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cCashDate.DataPropertyName = "CashDate";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "F";
            dataGridViewCellStyle5.NullValue = null;
            this.cCashDate.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.cCashDate, "cCashDate");
            this.cCashDate.Name = "cCashDate";
            this.cCashDate.ReadOnly = true;
            this.cCashDate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cStatus
            // 
            this.cStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cStatus.DataPropertyName = "Status";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.NullValue = null;
            this.cStatus.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.cStatus, "cStatus");
            this.cStatus.Name = "cStatus";
            this.cStatus.ReadOnly = true;
            // 
            // cCost
            // 
            this.cCost.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cCost.DataPropertyName = "Cost";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.cCost.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.cCost, "cCost");
            this.cCost.Name = "cCost";
            this.cCost.ReadOnly = true;
            this.cCost.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cStaff
            // 
            this.cStaff.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cStaff.DataPropertyName = "Staff";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cStaff.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.cStaff, "cStaff");
            this.cStaff.Name = "cStaff";
            this.cStaff.ReadOnly = true;
            // 
            // cBillCode
            // 
            this.cBillCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cBillCode.DataPropertyName = "BillCode";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cBillCode.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.cBillCode, "cBillCode");
            this.cBillCode.Name = "cBillCode";
            this.cBillCode.ReadOnly = true;
            // 
            // cGrandTotal
            // 
            this.cGrandTotal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cGrandTotal.DataPropertyName = "GrandTotal";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = "0";
            this.cGrandTotal.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.cGrandTotal, "cGrandTotal");
            this.cGrandTotal.Name = "cGrandTotal";
            this.cGrandTotal.ReadOnly = true;
            this.cGrandTotal.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cBillID
            // 
            this.cBillID.DataPropertyName = "BillID";
            resources.ApplyResources(this.cBillID, "cBillID");
            this.cBillID.Name = "cBillID";
            this.cBillID.ReadOnly = true;
            // 
            // cPosName
            // 
            this.cPosName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cPosName.DataPropertyName = "PosName";
            resources.ApplyResources(this.cPosName, "cPosName");
            this.cPosName.Name = "cPosName";
            this.cPosName.ReadOnly = true;
            // 
            // cComment
            // 
            this.cComment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cComment.DataPropertyName = "Comment";
            resources.ApplyResources(this.cComment, "cComment");
            this.cComment.Name = "cComment";
            this.cComment.ReadOnly = true;
            // 
            // txtPOSName
            // 
            this.txtPOSName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtPOSName, "txtPOSName");
            this.txtPOSName.Name = "txtPOSName";
            this.txtPOSName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtPOSName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // lblPosName
            // 
            resources.ApplyResources(this.lblPosName, "lblPosName");
            this.lblPosName.Name = "lblPosName";
            // 
            // txtStaff
            // 
            this.txtStaff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtStaff, "txtStaff");
            this.txtStaff.Name = "txtStaff";
            this.txtStaff.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtStaff.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // lblStaff
            // 
            resources.ApplyResources(this.lblStaff, "lblStaff");
            this.lblStaff.Name = "lblStaff";
            // 
            // cboStatus
            // 
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStatus, "cboStatus");
            this.cboStatus.Items.AddRange(new object[] {
            resources.GetString("cboStatus.Items"),
            resources.GetString("cboStatus.Items1"),
            resources.GetString("cboStatus.Items2")});
            this.cboStatus.Name = "cboStatus";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // uDate
            // 
            this.uDate.Checked = false;
            this.uDate.DateEnd = new System.DateTime(2020, 9, 2, 0, 0, 0, 0);
            this.uDate.DateStart = new System.DateTime(2020, 6, 2, 0, 0, 0, 0);
            resources.ApplyResources(this.uDate, "uDate");
            this.uDate.Name = "uDate";
            this.uDate.TimeEnd = new System.DateTime(2020, 1, 11, 14, 50, 36, 825);
            this.uDate.TimeStart = new System.DateTime(2020, 1, 11, 14, 50, 36, 827);
            this.uDate.UsedCheckDate = true;
            // 
            // uReportCashDrawer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Name = "uReportCashDrawer";
            this.Tag = "ลิ้นชักเก็บเงิน";
            this.Load += new System.EventHandler(this.uReportCashDrawer_Load);
            this.Controls.SetChildIndex(this.gb, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.chkPreview, 0);
            this.Controls.SetChildIndex(this.lblRecords, 0);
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
