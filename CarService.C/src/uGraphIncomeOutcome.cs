/*
 * A report panel that prints an income and outcome graph. The print button packs the period and
 * bill status into a dictionary and starts the background worker. bw_DoWork queries Biz.Graph off
 * the UI thread, and bw_RunWorkerCompleted reshapes the returned table by month and prints it with
 * a description line. Load fills the month-type and status combos, and choosing the year mode
 * enables and refills the year combo. The biz field links the two worker handlers, so reshaping
 * relies on the query having run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CarService.C
{
    #region Graph/Income Outcome
  
    /// <summary>
    /// Graph/Income Outcome
    /// </summary>
    public partial class uGraphIncomeOutcome : UserControl
    {
        #region Attribute

        /// <summary>
        /// Assigned in bw_DoWork and reused by bw_RunWorkerCompleted for CreateDataByMonth; it
        /// stays null until a query has started.
        /// </summary>
        private Biz.Graph biz;

        #endregion

        public uGraphIncomeOutcome()
        {
            InitializeComponent();
            SetCaption();
        }

        #region Helper

        private void SetCaption()
        {

            // Thai keeps the designer's Tag text; other languages get it translated, though Load
            // later overwrites Tag with the group box text.
            if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.Thai)
                Tag = Drarivan.C.Global.Language.Common.GetString("ยอดรายรับ-รายจ่าย");

        }

        #endregion

        #region Action

        /// <summary>
        /// กดพิมพ์
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws while the worker is busy, so a second click during a run is
            // ignored.
            if (bw.IsBusy) return;  //thread ของ call background worker ยังทำงาน

            //ส่ง argument ไปแต่ละ thread
            Dictionary<string, object> arg = new Dictionary<string, object>();

            // Month mode sends today's date, year mode sends the year combo text; keys are control
            // names so bw_DoWork can read them back by the same names.
            if ((int)cboMonthType.SelectedValue == (int)App.Setting.eGraphMonthType.Month) //เด
                arg.Add(cboMonthType.Name, System.DateTime.Now);
            else //ตามปี
                arg.Add(cboMonthType.Name, cboYear.Text);

            arg.Add(cboStatus.Name, cboStatus.SelectedValue);

            bw.RunWorkerAsync(arg);

            arg = null;
        }

        /// <summary>
        /// ดึงข้อมูลในฐานข้อมูล
        /// </summary>
        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The dictionary is the one built by btnPrint_Click, passed through RunWorkerAsync.
            Dictionary<string, object> arg = (Dictionary<string, object>)e.Argument;


            // Kept in the field rather than a local because the completion handler needs the same
            // instance.
            biz = new Biz.Graph();
            e.Result = biz.IncomeOutCome(arg[cboMonthType.Name], arg[cboStatus.Name]);

        }

        /// <summary>
        /// ดึงข้อมูลขึ้นจอ
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // If DoWork threw, e.Result cannot be read; report the error and stop.
            if (e.Error != null)
            {
                // The full exception goes to the console; the user only sees its message.
                Console.WriteLine(e.Error);
                MessageBox.Show(e.Error.Message,
                    Drarivan.C.Global.Config.MessageBoxTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            System.Data.DataTable dt = (System.Data.DataTable)e.Result;
            var CurrentLNG = App.Language;

            // An empty result shows a notice and prints nothing.
            if (dt.Rows.Count <= 0)
            {
                MessageBox.Show(CurrentLNG.GetString("ไม่มีข้อมูล"),
                    Drarivan.C.Global.Config.MessageBoxTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                return;
            }

            //แปลงข้อมูลตามรูปแบบของกราฟ
            System.Data.DataTable clone = biz.CreateDataByMonth(dt.Copy(), (App.Setting.eGraphMonthType)(int)cboMonthType.SelectedValue);
            // The graph prints the reshaped table, which was built from a copy so the query result
            // itself is left unchanged.
            PrintObject.Graph pd = new PrintObject.Graph(this, clone);

            // The display mode is always written first, so the separator is set afterwards; a year
            // run reads like "mode : year | year : 2019".
            string pre = "";
            pd.Description.Append(pre).Append(CurrentLNG.GetString("การแสดงผล")).Append(" : ").Append(cboMonthType.Text);
            pre = " | ";

            // Index 1 is taken as the year entry, which depends on the order the enum values were
            // loaded into the combo.
            if (cboMonthType.SelectedIndex == 1) //ปี
                pd.Description.Append(pre).Append(CurrentLNG.GetString("ปี")).Append(" : ").Append(cboYear.Text); //ปี

            // The status is added only when the combo does not show the translated "all" text.
            if (cboStatus.Text != CurrentLNG.GetString("ทั้งหมด")) //ทั้งหมด
                pd.Description.Append(pre).Append(CurrentLNG.GetString("สถานะ")).Append(" : ").Append(cboStatus.Text); //สถานะ

            pd.Print();
        }

        /// <summary>
        /// ก่อนใส่ข้อมูล
        /// </summary>
        private void uGraphIncomeOutcome_Load(object sender, EventArgs e)
        {
            // A failed combo load is only logged; the control still finishes loading and sets its
            // Tag.
            try
            {
                App.Combo.Load(cboMonthType, typeof(App.Setting.eGraphMonthType), false);

                App.Combo.Load(cboStatus, typeof(Drarivan.C.Global.AppSetting.eBillStatus), false);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            Tag = gbIncomeOutcome.Text;
        }

        /// <summary>
        /// เลือกเดือน
        /// </summary>
        private void cboMonthType_SelectedValueChanged(object sender, EventArgs e)
        {
            // While the combo is being bound, SelectedValue can still be a DataRowView, and
            // casting it to int would throw, so those events are skipped.
            if (cboMonthType.SelectedValue.GetType() != typeof(System.Data.DataRowView))
            {
                if ((int)cboMonthType.SelectedValue == (int)App.Setting.eGraphMonthType.Year)
                {
                    cboYear.Enabled = true;
                    // The year list is reloaded each time year mode is chosen.
                    App.Combo.LoadBillInOutYear(cboYear, false);
                }
                else
                    cboYear.Enabled = false;
            }
        }

        #endregion
    }

    /// <summary>
    /// Graph/Income Outcome
    /// </summary>
    partial class uGraphIncomeOutcome
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uGraphIncomeOutcome));
            this.gbIncomeOutcome = new System.Windows.Forms.GroupBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.cboYear = new System.Windows.Forms.ComboBox();
            this.cboMonthType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.gbIncomeOutcome.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbIncomeOutcome
            // 
            resources.ApplyResources(this.gbIncomeOutcome, "gbIncomeOutcome");
            this.gbIncomeOutcome.Controls.Add(this.btnPrint);
            this.gbIncomeOutcome.Controls.Add(this.cboYear);
            this.gbIncomeOutcome.Controls.Add(this.cboMonthType);
            this.gbIncomeOutcome.Controls.Add(this.label2);
            this.gbIncomeOutcome.Controls.Add(this.cboStatus);
            this.gbIncomeOutcome.Name = "gbIncomeOutcome";
            this.gbIncomeOutcome.TabStop = false;
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.BackColor = System.Drawing.Color.Cyan;
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // cboYear
            // 
            this.cboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboYear, "cboYear");
            this.cboYear.FormattingEnabled = true;
            this.cboYear.Name = "cboYear";
            // 
            // cboMonthType
            // 
            this.cboMonthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMonthType, "cboMonthType");
            this.cboMonthType.FormattingEnabled = true;
            this.cboMonthType.Name = "cboMonthType";
            this.cboMonthType.SelectedValueChanged += new System.EventHandler(this.cboMonthType_SelectedValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cboStatus
            // 
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStatus, "cboStatus");
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Name = "cboStatus";
            // 
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // uGraphIncomeOutcome
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbIncomeOutcome);
            this.Name = "uGraphIncomeOutcome";
            this.Tag = "ยอดรายรับ-รายจ่าย";
            this.Load += new System.EventHandler(this.uGraphIncomeOutcome_Load);
            this.gbIncomeOutcome.ResumeLayout(false);
            this.gbIncomeOutcome.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbIncomeOutcome;
        protected System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ComboBox cboYear;
        /// <summary>
        /// Its value decides both the period argument sent to the query and how CreateDataByMonth
        /// groups the result.
        /// </summary>
        private System.Windows.Forms.ComboBox cboMonthType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboStatus;
        protected System.ComponentModel.BackgroundWorker bw;
    }

    #endregion
}
