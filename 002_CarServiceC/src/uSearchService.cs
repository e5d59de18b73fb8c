using Global = Drarivan.C.Global;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Drarivan.C;

namespace CarService.C
{
    /// <summary>
    /// Advanced search for the service bill list. Its own filters are the two receipt code boxes;
    /// the other fields only mirror the list's filters.
    /// </summary>
    public class uSearchService : uSearch
    {
        /// <summary>
        /// Keys are the control names. AR_Service.AdvanceSearchService reads "CodeReceipt" and
        /// "txtReceiptCode"; the receipt box is not named after txtBillCode, which that method
        /// tests first.
        /// </summary>
        internal Dictionary<string, object> dicAdvSearch
        {
            get
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                if (txtCodeReceipt.Text != "") dic.Add(txtCodeReceipt.Name, txtCodeReceipt.Text);
                if (txtReceiptCode.Text != "") dic.Add(txtReceiptCode.Name, txtReceiptCode.Text);
                return dic;
            }
        }

        public void Keydown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        public uSearchService()
        {
            InitializeComponent();
            // The status combo is filled before RefreshUI sets SelectedValue.
            Global.AppSetting.Combo.Load(cboStatus, typeof(Global.AppSetting.eBillStatus), true);
            uDate.UsedCheckDate = false;
            SetCaption();
        }

        void SetCaption()
        {
            if (Global.Config.Language != Global.Config.eLanguage.Thai) Tag = "Search service list";
        }

        internal void RefreshUI(bool DateCheck, System.DateTime DateStart, System.DateTime DateEnd, string BillCode, string CarRegistration, object Status)
        {
            uDate.DateStart = DateStart;
            uDate.DateEnd = DateEnd;
            uDate.Checked = DateCheck;
            txtBillCode.Text = BillCode;
            txtCarRegistation.Text = CarRegistration;
            cboStatus.SelectedValue = Status;
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            ParentForm.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancel still closes with OK, so the list searches again without the receipt codes.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            txtCodeReceipt.Text = "";
            txtReceiptCode.Text = "";
            ParentForm.DialogResult = DialogResult.OK;
        }

        private void uSearchService_Load(object sender, System.EventArgs e)
        {
            DisableControl();
        }

        void DisableControl()
        {
            base.DisableControl();
        }

        private void InitializeComponent()
        {
            uDate = new uDateBetween { Location = new Point(12, 8), Name = "uDate", Enabled = false };
            label1 = new Label { Location = new Point(12, 78), AutoSize = true, Name = "label1", Text = "เลขที่บิล" };
            txtBillCode = new TextBox { Location = new Point(130, 75), Size = new Size(250, 24), Name = "txtBillCode", BorderStyle = BorderStyle.FixedSingle, BackColor = Color.LightCoral, ReadOnly = true };
            label2 = new Label { Location = new Point(12, 108), AutoSize = true, Name = "label2", Text = "ทะเบียนรถ" };
            txtCarRegistation = new TextBox { Location = new Point(130, 105), Size = new Size(250, 24), Name = "txtCarRegistation", BorderStyle = BorderStyle.FixedSingle, BackColor = Color.LightCoral, ReadOnly = true };
            label3 = new Label { Location = new Point(12, 138), AutoSize = true, Name = "label3", Text = "สถานะ" };
            cboStatus = new ComboBox { Location = new Point(130, 135), Size = new Size(250, 24), Name = "cboStatus", DropDownStyle = ComboBoxStyle.DropDownList, BackColor = Color.LightCoral, Enabled = false };
            label4 = new Label { Location = new Point(12, 168), AutoSize = true, Name = "label4", Text = "ใบเสร็จ" };
            txtCodeReceipt = new TextBox { Location = new Point(130, 165), Size = new Size(250, 24), Name = "txtCodeReceipt", BorderStyle = BorderStyle.FixedSingle };
            label5 = new Label { Location = new Point(12, 198), AutoSize = true, Name = "label5", Text = "ใบกำกับภาษี" };
            txtReceiptCode = new TextBox { Location = new Point(130, 195), Size = new Size(250, 24), Name = "txtReceiptCode", BorderStyle = BorderStyle.FixedSingle };
            SuspendLayout();
            btnSearch.Location = new Point(205, 237);
            btnSearch.Click += btnSearch_Click;
            btnCancel.Location = new Point(300, 237);
            btnCancel.Click += btnCancel_Click;
            // uSearchService
            Font = new Font("Tahoma", 10F);
            Controls.AddRange(new Control[] { uDate, label1, txtBillCode, label2, txtCarRegistation, label3, cboStatus, label4, txtCodeReceipt, label5, txtReceiptCode });
            Name = "uSearchService";
            Size = new Size(395, 275);
            Tag = "ค้นหารายการซ่อม";
            Load += uSearchService_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        uDateBetween uDate;
        Label label1, label2, label3, label4, label5;
        internal TextBox txtBillCode, txtCarRegistation, txtCodeReceipt, txtReceiptCode;
        ComboBox cboStatus;
    }
}
