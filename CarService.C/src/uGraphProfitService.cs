/*
 * A user control that prints a graph report from per-car profit data. The user picks a grouping
 * type in cboMonthType and, for the Year type, a year in cboYear. btnPrint_Click packs that choice
 * into a dictionary keyed by the combo's Name and starts the BackgroundWorker. bw_DoWork fetches a
 * DataSet through Biz.Report.ProfitPerCar off the UI thread. bw_RunWorkerCompleted then regroups
 * the first table with Biz.Graph.CreateDataByMonth and prints it. The Load handler must fill
 * cboMonthType before printing, because the click handler casts its SelectedValue to int.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Drarivan.C.Global;
using Drarivan.C.PrintObject;

namespace CarService.C
{
    /// <summary>
    /// รายงานยอดการตั้งหลวน
    /// </summary>
    public class uGraphProfitService : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// biz Graph
        /// </summary>
        private CarService.C.Biz.Graph bizG;
        private System.Windows.Forms.GroupBox gbProfitServiceCar;
        protected System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ComboBox cboYear;
        private System.Windows.Forms.ComboBox cboMonthType;
        /// <summary>
        /// The worker runs one fetch at a time; btnPrint_Click checks IsBusy before starting it.
        /// </summary>
        protected System.ComponentModel.BackgroundWorker bw;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton optByTotal;
        private System.Windows.Forms.RadioButton optByQaulity;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// ใชทสระรายงานยอดรถเขืาซ่อม
        /// </summary>
        public uGraphProfitService()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so its Tag value replaces the literal Tag set by the
            // designer code.
            this.SetCaption();
        }

        /// <summary>
        /// เปลี่ยนภาษา
        /// </summary>
        private void SetCaption()
        {
            // For English the designer's Tag stays as it is; for any other language it is replaced
            // with the string from Language.Common.
            if (!Config.Language.Equals(Config.eLanguage.English))
            {
                this.Tag = Drarivan.C.Global.Language.Common.GetString("ยอดรถเข้าซ่อม");
            }
        }

        /// <summary>
        /// เมื่อคลิกปุ่ม พิมพ์
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws while the worker is busy, so extra clicks during a fetch are
            // ignored.
            if (bw.IsBusy) return; //ถ้าไม่ว่างออกเลย

            Dictionary<String, Object> dic = new Dictionary<String, Object>();
            // A selected value of 1 sends the current date; any other value sends the year text.
            // Both use cboMonthType.Name as the key so bw_DoWork can read the entry back.
            if ((int)cboMonthType.SelectedValue == 1)
            {
                dic.Add((String)cboMonthType.Name, Convert.ToDateTime(DateTime.Now));
            }
            else
            {
                dic.Add(cboMonthType.Name, cboYear.Text);
            }

            bw.RunWorkerAsync(dic);
            dic = null;
        }

        /// <summary>
        /// ดึงข้อมูล
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, object> dic = (Dictionary<string, object>)e.Argument;
            CarService.C.Biz.Report biz = new CarService.C.Biz.Report();
            // Only the third argument is filled. It is a DateTime or a year string, depending on
            // the branch taken in btnPrint_Click.
            e.Result = biz.ProfitPerCar(null, null, dic[cboMonthType.Name], null, null, true);
        }

        /// <summary>
        /// พิมพ์รายงาน
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bizG = new CarService.C.Biz.Graph();
            // An exception thrown in bw_DoWork arrives here as e.Error. Reading e.Result would
            // rethrow it, so the method returns first.
            if (e.Error != null)
            {
                System.Windows.Forms.MessageBox.Show(e.Error.Message, Config.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            System.Data.DataSet ds = (System.Data.DataSet)e.Result;
            System.Data.DataTable data = ds.Tables[0];
            langauge lang = App.Language;
            // An empty first table shows a message instead of printing.
            if (data.Rows.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show(lang.GetString("ไม่มีข้อมูล"), Config.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                // The grouping gets a copy of the table, and the combo value is cast through int
                // to eGraphMonthType.
                System.Data.DataTable data1 = bizG.CreateDataByMonth(data.Copy(), (App.Setting.eGraphMonthType)(int)cboMonthType.SelectedValue);
                PrintObject.Graph rpt = new CarService.C.PrintObject.Graph(this, data1);
                // The splitter is empty before the first part and " | " after it, giving "label :
                // type | label : year".
                string strSplitter = "";

                rpt.Description.Append(strSplitter).Append(lang.GetString("การแสดงผล")).Append(" : ").Append(cboMonthType.Text);
                strSplitter = " | ";

                // The year part is added by SelectedIndex 1, not by the enum value.
                if (cboMonthType.SelectedIndex == 1)
                {
                    rpt.Description.Append(strSplitter).Append(lang.GetString("ปี")).Append(" : ").Append(cboYear.Text);
                }
                // bool.ToString passes "True" or "False" to the report formula.
                rpt.SetFormular("IsSortQaulity", optByQaulity.Checked.ToString());
                rpt.Print();
            }
        }

        /// <summary>
        /// ขณะเปิดโปรแกรม
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uGraphProfitService_Load(object sender, EventArgs e)
        {
            try
            {
                App.Combo.Load(cboMonthType, typeof(App.Setting.eGraphMonthType), false);
            }
            catch (Exception ex)
            {
                // A failed combo load is only written to the console, so the control still opens
                // with an empty cboMonthType.
                System.Console.WriteLine(ex);
            }

            // Replaces the Tag set by SetCaption with the group box text.
            this.Tag = gbProfitServiceCar.Text;
        }

        private void cboMonthType_SelectedValueChanged(object sender, EventArgs e)
        {
            // While the combo is being bound, SelectedValue can be a DataRowView; such values are
            // skipped before the int cast. Only the Year type enables cboYear and reloads its
            // list.
            if (cboMonthType.SelectedValue.GetType() != typeof(System.Data.DataRowView))
                if ((int)cboMonthType.SelectedValue == (int)App.Setting.eGraphMonthType.Year)
                {
                    cboYear.Enabled = true;
                    App.Combo.LoadBillProfitService(cboYear, false);
                }
                else
                    cboYear.Enabled = false;
        }
        #region Clean up

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when called from Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uGraphProfitService));
            this.gbProfitServiceCar = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.optByTotal = new System.Windows.Forms.RadioButton();
            this.optByQaulity = new System.Windows.Forms.RadioButton();
            this.btnPrint = new System.Windows.Forms.Button();
            this.cboYear = new System.Windows.Forms.ComboBox();
            this.cboMonthType = new System.Windows.Forms.ComboBox();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.gbProfitServiceCar.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbProfitServiceCar
            // 
            resources.ApplyResources(this.gbProfitServiceCar, "gbProfitServiceCar");
            this.gbProfitServiceCar.Controls.Add(this.label2);
            this.gbProfitServiceCar.Controls.Add(this.optByTotal);
            this.gbProfitServiceCar.Controls.Add(this.optByQaulity);
            this.gbProfitServiceCar.Controls.Add(this.btnPrint);
            this.gbProfitServiceCar.Controls.Add(this.cboYear);
            this.gbProfitServiceCar.Controls.Add(this.cboMonthType);
            this.gbProfitServiceCar.Name = "gbProfitServiceCar";
            this.gbProfitServiceCar.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // optByTotal
            // 
            resources.ApplyResources(this.optByTotal, "optByTotal");
            this.optByTotal.Name = "optByTotal";
            this.optByTotal.UseVisualStyleBackColor = true;
            // 
            // optByQaulity
            // 
            resources.ApplyResources(this.optByQaulity, "optByQaulity");
            this.optByQaulity.Checked = true;
            this.optByQaulity.Name = "optByQaulity";
            this.optByQaulity.TabStop = true;
            this.optByQaulity.UseVisualStyleBackColor = true;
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
            resources.ApplyResources(this.cboYear, "cboYear");
            this.cboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboYear.FormattingEnabled = true;
            this.cboYear.Name = "cboYear";
            // 
            // cboMonthType
            // 
            resources.ApplyResources(this.cboMonthType, "cboMonthType");
            this.cboMonthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMonthType.FormattingEnabled = true;
            this.cboMonthType.Name = "cboMonthType";
            this.cboMonthType.SelectedValueChanged += new System.EventHandler(this.cboMonthType_SelectedValueChanged);
            // 
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // uGraphProfitService
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbProfitServiceCar);
            this.Name = "uGraphProfitService";
            this.Tag = "ยอดรถเข้าซ่อม";
            this.Load += new System.EventHandler(this.uGraphProfitService_Load);
            this.gbProfitServiceCar.ResumeLayout(false);
            this.gbProfitServiceCar.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
