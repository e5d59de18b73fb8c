using Global = Drarivan.C.Global;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Drarivan.C;

namespace CarService.C
{
    /// <summary>
    /// Advanced search for the mechanic list. Name and card number only mirror the list's own filters;
    /// phone, address and province are the extra criteria that Employee.AdvanceSearchMechanic reads.
    /// </summary>
    public class uSearchMechanic : uSearch
    {
        /// <summary>
        /// Keys are the control names; a box left empty is left out.
        /// </summary>
        internal new Dictionary<string, object> colAdvSearch
        {
            get
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                if (txtPhoneNo.Text != "") dic.Add(txtPhoneNo.Name, txtPhoneNo.Text);
                if (txtAddress.Text != "") dic.Add(txtAddress.Name, txtAddress.Text);
                if (txtProvince.Text != "") dic.Add(txtProvince.Name, txtProvince.Text);
                return dic;
            }
        }

        public uSearchMechanic()
        {
            InitializeComponent();
            SetCaption();
        }

        void SetCaption()
        {
            if (Global.Config.Language != Global.Config.eLanguage.Thai) Tag = "Search mechanic";
        }

        public void Keydown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        /// <summary>
        /// Shows the list's current filters in the read-only boxes.
        /// </summary>
        internal void RefreshUI(string MechanicName, string CardID)
        {
            txtMechanicName.Text = MechanicName;
            txtCardID.Text = CardID;
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            ParentForm.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancel clears the extra criteria and still closes with OK, so the list searches again
        /// without them.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            txtPhoneNo.Text = "";
            txtAddress.Text = "";
            txtProvince.Text = "";
            ParentForm.DialogResult = DialogResult.OK;
        }

        private void uSearchMechanic_Load(object sender, System.EventArgs e)
        {
            DisableControl();
        }

        void DisableControl()
        {
            base.DisableControl();
        }

        private void InitializeComponent()
        {
            label1 = new Label { Location = new Point(12, 15), AutoSize = true, Name = "label1", Text = "ชื่อช่าง" };
            txtMechanicName = new TextBox { Location = new Point(130, 12), Size = new Size(250, 24), Name = "txtMechanicName", BorderStyle = BorderStyle.FixedSingle, BackColor = Color.LightCoral, ReadOnly = true };
            label2 = new Label { Location = new Point(12, 45), AutoSize = true, Name = "label2", Text = "เลขบัตรประชาชน" };
            txtCardID = new TextBox { Location = new Point(130, 42), Size = new Size(250, 24), Name = "txtCardID", BorderStyle = BorderStyle.FixedSingle, BackColor = Color.LightCoral, ReadOnly = true };
            label3 = new Label { Location = new Point(12, 75), AutoSize = true, Name = "label3", Text = "โทรศัพท์" };
            txtPhoneNo = new TextBox { Location = new Point(130, 72), Size = new Size(250, 24), Name = "txtPhoneNo", BorderStyle = BorderStyle.FixedSingle };
            label4 = new Label { Location = new Point(12, 105), AutoSize = true, Name = "label4", Text = "ที่อยู่" };
            txtAddress = new TextBox { Location = new Point(130, 102), Size = new Size(250, 24), Name = "txtAddress", BorderStyle = BorderStyle.FixedSingle };
            label5 = new Label { Location = new Point(12, 135), AutoSize = true, Name = "label5", Text = "จังหวัด" };
            txtProvince = new TextBox { Location = new Point(130, 132), Size = new Size(250, 24), Name = "txtProvince", BorderStyle = BorderStyle.FixedSingle };
            SuspendLayout();
            btnSearch.Location = new Point(205, 174);
            btnSearch.Click += btnSearch_Click;
            btnCancel.Location = new Point(300, 174);
            btnCancel.Click += btnCancel_Click;
            // uSearchMechanic
            Font = new Font("Tahoma", 10F);
            Controls.AddRange(new Control[] { label1, txtMechanicName, label2, txtCardID, label3, txtPhoneNo, label4, txtAddress, label5, txtProvince });
            Name = "uSearchMechanic";
            Size = new Size(395, 212);
            Tag = "ค้นหาช่าง";
            Load += uSearchMechanic_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        private Label label1, label2, label3, label4, label5;
        internal TextBox txtMechanicName, txtCardID, txtPhoneNo, txtAddress, txtProvince;
    }
}
