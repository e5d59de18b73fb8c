/*
 * Shows the vehicle intake search panel inside a host form. RefreshUI copies in the main screen's
 * bill date filter, bill code and car registration, and the user adds a repair date range and a
 * mechanic name. colAdvSearch returns the repair range on every read, with the end widened to the
 * close of its last day, plus the mechanic when one is given. The constructor resets both ranges
 * to the past year, and Cancel resets the bill range before closing with OK, just as Search does.
 */
using Global = Drarivan.C.Global;
using Drarivan.C;

namespace CarService.C
{
    /// <summary>
    /// Panel for the vehicle intake list, adding a repair date range and a mechanic name to the
    /// main screen's filters.
    /// </summary>
    public class uSearchReceiptCar : uSearch
    {
        internal System.Windows.Forms.TextBox txtMechanic;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtCarRegistration;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.TextBox txtBillCode;
        
        /// <summary>
        /// Bill date range copied from the main screen; its check option is off.
        /// </summary>
        uDateBetween uBillDate;
        /// <summary>
        /// Repair date range, the only control inside groupBox1, with its check option on so the
        /// user decides whether it applies.
        /// </summary>
        uDateBetween uDateRepair;
        System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// The three repair date entries are always present, checked or not; only the mechanic name
        /// is left out when empty.
        /// </summary>
        internal System.Collections.Generic.Dictionary<string, object> colAdvSearch
        {
            get
            {
                System.Collections.Generic.Dictionary<string, object> col = new System.Collections.Generic.Dictionary<string, object>();
                // The checked state goes out as a bool so the reader can tell whether to use the
                // two dates that always follow.
                col.Add("CheckedRepair", uDateRepair.Checked);
                // .Date drops any time of day, so the start is midnight of the first day.
                col.Add("StartDateRepair", uDateRepair.DateStart.Date);
                // The end date becomes the last second of that day, so repairs later on the end
                // date still match. For example, 5 March 00:00 becomes 5 March 23:59:59.
                col.Add("EndDateRepair", uDateRepair.DateEnd.AddDays(1).AddSeconds(-1));
               
                if (txtMechanic.Text != "") col.Add("MechanicName", txtMechanic.Text);
                return col;
            }
        }

        public void Keydown(System.Windows.Forms.KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Both ranges start as the past year up to today, which replaces the fixed dates set in
        /// InitializeComponent.
        /// </summary>
        public uSearchReceiptCar()
        {
            InitializeComponent();
            uDateRepair.UsedCheckDate = true ;
            // Reading the clock once keeps all four dates on the same day, even if midnight passes
            // while this runs.
            System.DateTime today = System.DateTime.Now.Date;
            // AddYears(-1) on 29 February gives 28 February of the year before, because the
            // earlier year has no 29th.
            uBillDate.DateStart = today.AddYears(-1);
            uBillDate.DateEnd = today;
            uDateRepair.DateStart = today.AddYears(-1);
            uDateRepair.DateEnd = today;

            SetCaption();
        }

        void SetCaption()
        {
            if (Global.Config.Language != Global.Config.eLanguage.Thai)
                Tag = "Search ReceiptCar";
        }

        internal void RefreshUI(bool DateCheck, System.DateTime DateStart, System.DateTime DateEnd, string BillCode, string CarRegistration)
        {
            
            // Checked is set whether or not the dates below are copied.
            uBillDate.Checked = DateCheck;
            // When the date filter is off, the default one-year range stays in the boxes instead
            // of the caller's unused dates.
            if (DateCheck)
            {
                uBillDate.DateStart = DateStart;
                uBillDate.DateEnd = DateEnd;
            }
            txtBillCode.Text = BillCode;
            txtCarRegistration.Text = CarRegistration;

        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
           
            ParentForm.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Cancel puts the bill date range back to the past year and clears the mechanic, then
        /// returns OK so the search runs without these filters. The repair date range is left as it
        /// was.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            System.DateTime today = System.DateTime.Now.Date;
            // Same one-year default as the constructor, counted from the day Cancel is pressed.
            uBillDate.DateStart = today.AddYears(-1);
            uBillDate.DateEnd = today;
            ParentForm.DialogResult = System.Windows.Forms.DialogResult.OK;
            txtMechanic.Text = "";
        }

        private void uSearchReceiptCar_Load(object sender, System.EventArgs e)
        {
            // Calls the inherited DisableControl once the panel loads.
            DisableControl();
        }

        void DisableControl()
        {
            base.DisableControl();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uSearchReceiptCar));
            this.txtMechanic = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCarRegistration = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.txtBillCode = new System.Windows.Forms.TextBox();
            this.uBillDate = new Drarivan.C.uDateBetween();
            this.uDateRepair = new Drarivan.C.uDateBetween();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtMechanic
            // 
            resources.ApplyResources(this.txtMechanic, "txtMechanic");
            this.txtMechanic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMechanic.Name = "txtMechanic";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtCarRegistration
            // 
            resources.ApplyResources(this.txtCarRegistration, "txtCarRegistration");
            this.txtCarRegistration.BackColor = System.Drawing.Color.LightCoral;
            this.txtCarRegistration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCarRegistration.Name = "txtCarRegistration";
            this.txtCarRegistration.ReadOnly = true;
            // 
            // Label9
            // 
            resources.ApplyResources(this.Label9, "Label9");
            this.Label9.Name = "Label9";
            // 
            // Label10
            // 
            resources.ApplyResources(this.Label10, "Label10");
            this.Label10.Name = "Label10";
            // 
            // txtBillCode
            // 
            resources.ApplyResources(this.txtBillCode, "txtBillCode");
            this.txtBillCode.BackColor = System.Drawing.Color.LightCoral;
            this.txtBillCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.ReadOnly = true;
            // 
            // uBillDate
            // 
            resources.ApplyResources(this.uBillDate, "uBillDate");
            this.uBillDate.Checked = false;
            this.uBillDate.DateEnd = new System.DateTime(2021, 2, 2, 0, 0, 0, 0);
            this.uBillDate.DateStart = new System.DateTime(2020, 2, 2, 0, 0, 0, 0);
            this.uBillDate.Name = "uBillDate";
            this.uBillDate.UsedCheckDate = false;
            // 
            // uDateRepair
            // 
            resources.ApplyResources(this.uDateRepair, "uDateRepair");
            this.uDateRepair.Checked = false;
            this.uDateRepair.DateEnd = new System.DateTime(2021, 2, 2, 0, 0, 0, 0);
            this.uDateRepair.DateStart = new System.DateTime(2020, 2, 2, 0, 0, 0, 0);
            this.uDateRepair.Name = "uDateRepair";
            this.uDateRepair.UsedCheckDate = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.uDateRepair);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // uSearchReceiptCar
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.uBillDate);
            this.Controls.Add(this.txtMechanic);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCarRegistration);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.txtBillCode);
            this.Name = "uSearchReceiptCar";
            this.Tag = "ค้นหารายการใบรับรถ";
            this.Load += new System.EventHandler(this.uSearchReceiptCar_Load);
            this.Controls.SetChildIndex(this.btnSearch, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.txtBillCode, 0);
            this.Controls.SetChildIndex(this.Label10, 0);
            this.Controls.SetChildIndex(this.Label9, 0);
            this.Controls.SetChildIndex(this.txtCarRegistration, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtMechanic, 0);
            this.Controls.SetChildIndex(this.uBillDate, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
