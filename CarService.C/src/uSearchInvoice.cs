/*
 * Shows the sales invoice search panel inside a host form. The host first pushes its current
 * filters in through RefreshUI, the user may type receipt codes, and either button closes the form
 * with OK. Afterwards dicAdvSearch returns only the receipt code boxes that are not empty, keyed
 * by control name. The constructor fills the status combo before any RefreshUI call can set it,
 * and Tag is swapped for an English caption when the configured language is not Thai.
 */
using Global = Drarivan.C.Global;
using Drarivan.C;

namespace CarService.C
{
    /// <summary>
    /// Panel for the sales invoice list. Its own extra filters are the two receipt code boxes; the
    /// other fields only mirror the main screen's filters.
    /// </summary>
    public class uSearchInvoice : uSearch
    {
        /// <summary>
        /// Read-only copy of the main screen's customer filter; its text never reaches
        /// dicAdvSearch.
        /// </summary>
        internal System.Windows.Forms.TextBox txtCustomerName;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.TextBox txtBillCode;
        /// <summary>
        /// Editable, and one of the only two boxes that dicAdvSearch reads.
        /// </summary>
        internal System.Windows.Forms.TextBox txtBillCodeReceipt;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtReceiptCode;
        internal System.Windows.Forms.Label label2;

        uDateBetween uDate;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.ComboBox cboStatus;


       /// <summary>
       /// Keys are the control names, and a box is left out when its text is empty, so cleared
       /// boxes yield an empty dictionary.
       /// </summary>
       internal System.Collections.Generic.Dictionary<string, object> dicAdvSearch
        {
            get
            {
                // A new dictionary is built on every read, so later edits to the boxes never
                // change one already returned. For example, with only txtReceiptCode holding R1,
                // the result is one entry, txtReceiptCode mapped to R1.
                System.Collections.Generic.Dictionary<string, object> dic = new System.Collections.Generic.Dictionary<string, object>();
               
                if (txtBillCodeReceipt.Text != "") dic.Add(txtBillCodeReceipt.Name, txtBillCodeReceipt.Text);
                if (txtReceiptCode.Text != "") dic.Add(txtReceiptCode.Name, txtReceiptCode.Text);
                
                return dic;
            }
        }

        public void Keydown(System.Windows.Forms.KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private System.ComponentModel.IContainer components = null;

        public uSearchInvoice()
        {
            InitializeComponent();

            // The status combo must be filled before RefreshUI sets SelectedValue, or the value
            // has no item to match.
            Global.AppSetting.Combo.Load(cboStatus, typeof(Global.AppSetting.eBillStatus), true);
            // The date range is shown without its own check option; RefreshUI sets Checked from
            // the value the main screen passes in.
            uDate.UsedCheckDate = false;

            SetCaption();
        }
        void SetCaption()
        {
            // The Thai caption set in InitializeComponent stays unless another language is
            // configured.
            if (Global.Config.Language != Global.Config.eLanguage.Thai)
                Tag = "Search sale list";
        }

        /// <summary>
        /// Copies the main screen's current filters into the read-only fields so staff can see what
        /// is already applied.
        /// </summary>
        internal void RefreshUI(bool DateCheck, System.DateTime DateStart, System.DateTime DateEnd, string BillCode, string CustomerName, object Status)
        {
            uDate.DateStart = DateStart;
            uDate.DateEnd = DateEnd;
            uDate.Checked = DateCheck;
            
            txtBillCode.Text = BillCode;
            txtCustomerName.Text = CustomerName;
            cboStatus.SelectedValue = Status;

        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a form shown modally closes it and hands OK back to the code
            // that showed it.
            ParentForm.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Cancel still closes with OK, so the caller runs the search again, now without the
        /// receipt code filters.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            txtBillCodeReceipt.Text = "";
            txtReceiptCode.Text = "";
            ParentForm.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void uSearchInvoice_Load(object sender, System.EventArgs e)
        {
            // Runs the inherited DisableControl once the panel loads, after all the constructor's
            // setup is done.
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

        /// <summary>
        /// Layout, texts and the Thai caption come from the resource file. SetChildIndex places the
        /// inherited Search and Cancel buttons in the z-order alongside the controls added here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uSearchInvoice));
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.txtBillCode = new System.Windows.Forms.TextBox();
            this.txtBillCodeReceipt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtReceiptCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.uDate = new Drarivan.C.uDateBetween();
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
            // txtCustomerName
            // 
            resources.ApplyResources(this.txtCustomerName, "txtCustomerName");
            this.txtCustomerName.BackColor = System.Drawing.Color.LightCoral;
            this.txtCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.ReadOnly = true;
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
            // txtBillCodeReceipt
            // 
            resources.ApplyResources(this.txtBillCodeReceipt, "txtBillCodeReceipt");
            this.txtBillCodeReceipt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillCodeReceipt.Name = "txtBillCodeReceipt";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtReceiptCode
            // 
            resources.ApplyResources(this.txtReceiptCode, "txtReceiptCode");
            this.txtReceiptCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReceiptCode.Name = "txtReceiptCode";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cboStatus
            // 
            resources.ApplyResources(this.cboStatus, "cboStatus");
            this.cboStatus.BackColor = System.Drawing.Color.LightCoral;
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Name = "cboStatus";
            // 
            // uDate
            // 
            resources.ApplyResources(this.uDate, "uDate");
            this.uDate.Checked = false;
            this.uDate.DateEnd = new System.DateTime(2021, 2, 2, 0, 0, 0, 0);
            this.uDate.DateStart = new System.DateTime(2020, 2, 2, 0, 0, 0, 0);
            this.uDate.Name = "uDate";
            this.uDate.UsedCheckDate = false;
            // 
            // uSearchInvoice
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboStatus);
            this.Controls.Add(this.uDate);
            this.Controls.Add(this.txtReceiptCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtBillCodeReceipt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCustomerName);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.txtBillCode);
            this.Name = "uSearchInvoice";
            this.Tag = "ค้นหารายการขาย";
            this.Load += new System.EventHandler(this.uSearchInvoice_Load);
            this.Controls.SetChildIndex(this.btnSearch, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.txtBillCode, 0);
            this.Controls.SetChildIndex(this.Label10, 0);
            this.Controls.SetChildIndex(this.Label9, 0);
            this.Controls.SetChildIndex(this.txtCustomerName, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtBillCodeReceipt, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtReceiptCode, 0);
            this.Controls.SetChildIndex(this.uDate, 0);
            this.Controls.SetChildIndex(this.cboStatus, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
