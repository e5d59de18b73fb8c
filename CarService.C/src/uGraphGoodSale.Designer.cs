using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CarService.C
{
    #region Graph/Good Sale

    /// <summary>
    /// Graph/Good Sale
    /// </summary>
    public partial class uGraphGoodSale : UserControl
    {
        #region Attribute

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public uGraphGoodSale()
        {
            InitializeComponent();
            SetCaption();
            System.Console.WriteLine(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
        }

        #region Helper

        /// <summary>
        /// ตั้งชื่อหัวหน้าจอ
        /// </summary>
        private void SetCaption()
        {

            if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.Thai)
                Tag = Drarivan.C.Global.Language.Common.GetString("สินค้าขายดี");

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
            System.Collections.Generic.Dictionary<string, object> arg = new System.Collections.Generic.Dictionary<string, object>();
            arg.Add("Checked", uDate.Checked);
            arg.Add("DateStart", uDate.DateStart.Date);
            arg.Add("DateEnd", uDate.DateEnd.Date.AddDays(1).AddSeconds(-1));
            arg.Add(cboCategory.Name, cboCategory.SelectedValue);
            arg.Add(optByQaulity.Name, optByQaulity.Checked);
            arg.Add("TopNumber", 10);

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
            e.Result = booking.GoodSale(arg["Checked"], arg["DateStart"], arg["DateEnd"], 
                                        arg[cboCategory.Name], arg[optByQaulity.Name], arg["TopNumber"]);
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

            System.Data.DataTable dt = (System.Data.DataTable)e.Result;
            var CurrentLNG = App.Language;

            if (dt.Rows.Count <= 0)
            {
                MessageBox.Show(CurrentLNG.GetString("ไม่มีข้อมูล"),
                    Drarivan.C.Global.Config.MessageBoxTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                return;
            }

            PrintObject.Graph pd = new PrintObject.Graph(this, dt.DefaultView.ToTable());

            string pre = "";

            if (uDate.Checked) //เลือกวันที่
            {
                pd.Description.Append(pre).Append(CurrentLNG.GetString("ช่วงวันที่")).Append(" : ")
                    .Append(uDate.DateStart.Date.ToLongDateString()).Append(" ").Append(CurrentLNG.GetString("ถึง"))
                    .Append(" ").Append(uDate.DateEnd.Date.ToLongDateString());
                pre = " | ";
            }

            if (cboCategory.Text != CurrentLNG.GetString("ทั้งหมด")) //ทั้งหมด
            {
                pd.Description.Append(pre).Append(CurrentLNG.GetString("ประเภทสินค้า")).Append(" : ").Append(cboCategory.Text); //ประเภทย่อย
                pre = " | ";
            }

            pd.SetFormular("IsQauntity", optByQaulity.Checked.ToString());
            pd.Print();
        }

        /// <summary>
        /// ก่อนจะใส่ข้อมูล
        /// </summary>
        private void uGraphGoodSale_Load(object sender, EventArgs e)
        {
            try
            {
                App.Combo.Load(cboCategory, new DataObject.Categories(), Drarivan.C.Utility.UI.eComboList.IDandName);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            //set default
            uDate.UsedCheckDate = true;
            uDate.Checked = true;
            uDate.DateStart = System.DateTime.Now.Date.AddYears(-1);
            uDate.DateEnd = System.DateTime.Now.Date;
            Tag = gbBestSeller.Text;
        }


        #endregion
    }

    /// <summary>
    /// Graph/Good Sale
    /// </summary>
    partial class uGraphGoodSale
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uGraphGoodSale));
            this.gbBestSeller = new System.Windows.Forms.GroupBox();
            this.uDate = new Drarivan.C.uDateBetween();
            this.label2 = new System.Windows.Forms.Label();
            this.optByTotal = new System.Windows.Forms.RadioButton();
            this.optByQaulity = new System.Windows.Forms.RadioButton();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.gbBestSeller.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbBestSeller
            // 
            resources.ApplyResources(this.gbBestSeller, "gbBestSeller");
            this.gbBestSeller.Controls.Add(this.uDate);
            this.gbBestSeller.Controls.Add(this.label2);
            this.gbBestSeller.Controls.Add(this.optByTotal);
            this.gbBestSeller.Controls.Add(this.optByQaulity);
            this.gbBestSeller.Controls.Add(this.cboCategory);
            this.gbBestSeller.Controls.Add(this.label1);
            this.gbBestSeller.Controls.Add(this.btnPrint);
            this.gbBestSeller.Name = "gbBestSeller";
            this.gbBestSeller.TabStop = false;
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
            // cboCategory
            // 
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCategory, "cboCategory");
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Name = "cboCategory";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // uGraphGoodSale
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbBestSeller);
            this.Name = "uGraphGoodSale";
            this.Tag = "สินค้าขายดี";
            this.Load += new System.EventHandler(this.uGraphGoodSale_Load);
            this.gbBestSeller.ResumeLayout(false);
            this.gbBestSeller.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.GroupBox gbBestSeller;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton optByTotal;
        private System.Windows.Forms.RadioButton optByQaulity;
        private System.Windows.Forms.ComboBox cboCategory;
        private System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Button btnPrint;
        private Drarivan.C.uDateBetween uDate;
        protected System.ComponentModel.BackgroundWorker bw;
    }

    #endregion
}
