/*
 * Shows the quotation search panel inside a host form. RefreshUI copies in the main screen's date
 * range, quotation code and car registration, and only the customer name the user types comes back
 * through dicAdvSearch. Both buttons close the host form with OK; Cancel first clears the name.
 * The constructor turns the range's check option off again after InitializeComponent, and Tag
 * switches to an English caption when the language is not Thai.
 */
using Global = Drarivan.C.Global;
using Drarivan.C;

namespace CarService.C
{
    /// <summary>
    /// Panel for the price quotation list. Only the customer name box feeds the extra search;
    /// quotation code and car registration are read-only copies.
    /// </summary>
    public class uSearchQuotation : uSearch
    {
        internal System.Windows.Forms.TextBox txtCarRegistration;
        uDateBetween uDate;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.TextBox txtQuotationCode;
        /// <summary>
        /// The one editable box here, with a white background instead of the coral used by the
        /// read-only copies.
        /// </summary>
        internal System.Windows.Forms.TextBox txtCustomerName;
        internal System.Windows.Forms.Label label3;


        /// <summary>
        /// Holds the customer name under the control's name, and nothing when the box is empty.
        /// </summary>
        internal System.Collections.Generic.Dictionary<string, object> dicAdvSearch
        {
            get
            {
                // Built fresh on each read. For example, typing ABC gives one entry,
                // txtCustomerName mapped to ABC.
                System.Collections.Generic.Dictionary<string, object> dic = new System.Collections.Generic.Dictionary<string, object>();

                if (txtCustomerName.Text != "") dic.Add(txtCustomerName.Name, txtCustomerName.Text);

                return dic;
            }
        }

        public void Keydown(System.Windows.Forms.KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private System.ComponentModel.IContainer components = null;

        public uSearchQuotation()
        {
            InitializeComponent();
            // Repeats the designer's setting, so the range's check option stays off once
            // construction finishes.
            uDate.UsedCheckDate = false;

            SetCaption();
        }
        void SetCaption()
        {
            if (Global.Config.Language != Global.Config.eLanguage.Thai)
                Tag = "Search Service";
        }

        /// <summary>
        /// Quotation code and car registration are shown for reference only; this panel never reads
        /// them back.
        /// </summary>
        internal void RefreshUI(bool DateCheck, System.DateTime DateStart, System.DateTime DateEnd, string QuotationCode, string CarRegistration)
        {
            // DateCheck decides whether the copied range shows as applied.
            uDate.DateStart = DateStart;
            uDate.DateEnd = DateEnd;
            uDate.Checked = DateCheck;
            txtQuotationCode.Text = QuotationCode;
            txtCarRegistration.Text = CarRegistration;
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a form shown modally closes it and returns OK to the code
            // that showed it.
            ParentForm.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Clearing the name and returning OK makes the caller search again with no customer
        /// filter.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            txtCustomerName.Text = "";
            ParentForm.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void uSearchQuotation_Load(object sender, System.EventArgs e)
        {
            // Calls the inherited DisableControl when the panel loads.
            DisableControl();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uSearchQuotation));
            this.txtCarRegistration = new System.Windows.Forms.TextBox();
            this.uDate = new Drarivan.C.uDateBetween();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.txtQuotationCode = new System.Windows.Forms.TextBox();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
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
            // txtCarRegistration
            // 
            resources.ApplyResources(this.txtCarRegistration, "txtCarRegistration");
            this.txtCarRegistration.BackColor = System.Drawing.Color.LightCoral;
            this.txtCarRegistration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCarRegistration.Name = "txtCarRegistration";
            this.txtCarRegistration.ReadOnly = true;
            // 
            // uDate
            // 
            resources.ApplyResources(this.uDate, "uDate");
            this.uDate.Checked = false;
            this.uDate.DateEnd = new System.DateTime(2021, 2, 3, 0, 0, 0, 0);
            this.uDate.DateStart = new System.DateTime(2020, 11, 3, 0, 0, 0, 0);
            this.uDate.Name = "uDate";
            this.uDate.UsedCheckDate = false;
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
            // txtQuotationCode
            // 
            resources.ApplyResources(this.txtQuotationCode, "txtQuotationCode");
            this.txtQuotationCode.BackColor = System.Drawing.Color.LightCoral;
            this.txtQuotationCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQuotationCode.Name = "txtQuotationCode";
            this.txtQuotationCode.ReadOnly = true;
            // 
            // txtCustomerName
            // 
            resources.ApplyResources(this.txtCustomerName, "txtCustomerName");
            this.txtCustomerName.BackColor = System.Drawing.SystemColors.Window;
            this.txtCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustomerName.Name = "txtCustomerName";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // uSearchQuotation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtCustomerName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCarRegistration);
            this.Controls.Add(this.uDate);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.txtQuotationCode);
            this.Name = "uSearchQuotation";
            this.Tag = "ค้นหารายการใบเสนอราคา";
            this.Load += new System.EventHandler(this.uSearchQuotation_Load);
            this.Controls.SetChildIndex(this.btnSearch, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.txtQuotationCode, 0);
            this.Controls.SetChildIndex(this.Label10, 0);
            this.Controls.SetChildIndex(this.Label9, 0);
            this.Controls.SetChildIndex(this.uDate, 0);
            this.Controls.SetChildIndex(this.txtCarRegistration, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txtCustomerName, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
