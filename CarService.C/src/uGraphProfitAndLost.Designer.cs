using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CarService.C
{
    #region Graph/Profit And Lost

    /// <summary>
    /// Graph/Profit And Lost
    /// </summary>
    public partial class uGraphProfitAndLost : UserControl
    {
        #region Attribute

        private Biz.Graph bizG;

        #endregion

        public uGraphProfitAndLost()
        {
            InitializeComponent();
            SetCaption();
        }

        #region Helper

        private void SetCaption()
        {

            if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.Thai)
                Tag = Drarivan.C.Global.Language.Common.GetString("กำไร-ขาดทุน");

        }

        #endregion

        #region Action

        /// <summary>
        /// กดพิมพ์
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (bw.IsBusy) return;  //thread ของ call background worker ยังทำงาน

            //ส่ง argument ไปแต่ละ thread
            Dictionary<string, object> arg = new Dictionary<string, object>();

            if ((int)cboMonthType.SelectedValue == (int)App.Setting.eGraphMonthType.Month) //เด
                arg.Add(cboMonthType.Name, System.DateTime.Now);
            else //ตามปี
                arg.Add(cboMonthType.Name, cboYear.Text);

            bw.RunWorkerAsync(arg);

            arg = null;
        }

        /// <summary>
        /// ดึงข้อมูลในฐานข้อมูล
        /// </summary>
        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Collections.Generic.Dictionary<string, object> arg = (System.Collections.Generic.Dictionary<string, object>)e.Argument;

            Biz.Report booking = new Biz.Report();
            e.Result = booking.ProfitAndLost(null, null, null, arg[cboMonthType.Name], null, true);
        }

        /// <summary>
        /// ดึงข้อมูลขึ้นจอ
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message,
                    Drarivan.C.Global.Config.MessageBoxTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return;
            }

            bizG = new Biz.Graph();
            System.Data.DataTable dt = ((System.Data.DataSet)e.Result).Tables[0];
            var CurrentLNG = App.Language;

            if (dt.Rows.Count <= 0)
            {
                MessageBox.Show(CurrentLNG.GetString("ไม่มีข้อมูล"),
                    Drarivan.C.Global.Config.MessageBoxTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                return;
            }

            //แปลงข้อมูลตามรูปแบบของกราฟ
            System.Data.DataTable clone = bizG.CreateDataByMonth(dt.Copy(), (App.Setting.eGraphMonthType)(int)cboMonthType.SelectedValue);
            bizG = null;
            PrintObject.Graph pd = new PrintObject.Graph(this, clone);

            string pre = "";
            pd.Description.Append(pre).Append(CurrentLNG.GetString("การแสดงผล")).Append(" : ").Append(cboMonthType.Text);
            pre = " | ";

            if (cboMonthType.SelectedIndex == 1) //ปี
                pd.Description.Append(pre).Append(CurrentLNG.GetString("ปี")).Append(" : ").Append(cboYear.Text); //ปี

            pd.Print();
        }

        /// <summary>
        /// ก่อนจะใส่ข้อมูล
        /// </summary>
        private void uGraphProfitAndLost_Load(object sender, EventArgs e)
        {
            try
            {
                App.Combo.Load(cboMonthType, typeof(App.Setting.eGraphMonthType), false);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            Tag = gbProfitAndLost.Text;
        }

        /// <summary>
        /// เลือกเดือน
        /// </summary>
        private void cboMonthType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboMonthType.SelectedValue.GetType() != typeof(System.Data.DataRowView))
            {
                if ((int)cboMonthType.SelectedValue == (int)App.Setting.eGraphMonthType.Year)
                {
                    cboYear.Enabled = true;
                    App.Combo.LoadBillProfitAndLostYear(cboYear, false);
                }
                else
                    cboYear.Enabled = false;
            }
        }

        #endregion
    }

    /// <summary>
    /// Graph/Profit And Lost
    /// </summary>
    partial class uGraphProfitAndLost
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uGraphProfitAndLost));
            this.gbProfitAndLost = new System.Windows.Forms.GroupBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.cboYear = new System.Windows.Forms.ComboBox();
            this.cboMonthType = new System.Windows.Forms.ComboBox();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.gbProfitAndLost.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbProfitAndLost
            // 
            resources.ApplyResources(this.gbProfitAndLost, "gbProfitAndLost");
            this.gbProfitAndLost.Controls.Add(this.btnPrint);
            this.gbProfitAndLost.Controls.Add(this.cboYear);
            this.gbProfitAndLost.Controls.Add(this.cboMonthType);
            this.gbProfitAndLost.Name = "gbProfitAndLost";
            this.gbProfitAndLost.TabStop = false;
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
            // uGraphProfitAndLost
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbProfitAndLost);
            this.Name = "uGraphProfitAndLost";
            this.Tag = "กำไร-ขาดทุน";
            this.Load += new System.EventHandler(this.uGraphProfitAndLost_Load);
            this.gbProfitAndLost.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbProfitAndLost;
        protected System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ComboBox cboYear;
        private System.Windows.Forms.ComboBox cboMonthType;
        protected System.ComponentModel.BackgroundWorker bw;
    }

    #endregion
}
