using Global = Drarivan.C.Global;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Drarivan.C;

namespace CarService.C
{
    /// <summary>
    /// Advanced search for the car list. The registration and brand only mirror the list's own filters; the
    /// other boxes are the extra criteria that Biz.Customer.AdvanceSearchCar reads.
    /// </summary>
    public class uSearchCar : uSearch
    {
        /// <summary>
        /// Keys are the control names; a box left empty is left out.
        /// </summary>
        internal Dictionary<string, object> dicAdvSearch
        {
            get
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                if (txtCustomerName.Text != "") dic.Add(txtCustomerName.Name, txtCustomerName.Text);
                if (txtProvince.Text != "") dic.Add(txtProvince.Name, txtProvince.Text);
                if (txtModel.Text != "") dic.Add(txtModel.Name, txtModel.Text);
                if (txtColor.Text != "") dic.Add(txtColor.Name, txtColor.Text);
                if (txtEngineNo.Text != "") dic.Add(txtEngineNo.Name, txtEngineNo.Text);
                if (txtChassisNo.Text != "") dic.Add(txtChassisNo.Name, txtChassisNo.Text);
                return dic;
            }
        }

        public uSearchCar()
        {
            InitializeComponent();
            SetCaption();
        }

        void SetCaption()
        {
            if (Global.Config.Language != Global.Config.eLanguage.Thai) Tag = "Search car";
        }

        public void Keydown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        /// <summary>
        /// Shows the list's current filters in the read-only boxes.
        /// </summary>
        internal void RefreshUI(string CarRegistration, string Brand)
        {
            txtCarRegistration.Text = CarRegistration;
            txtBrand.Text = Brand;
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
            txtCustomerName.Text = "";
            txtProvince.Text = "";
            txtModel.Text = "";
            txtColor.Text = "";
            txtEngineNo.Text = "";
            txtChassisNo.Text = "";
            ParentForm.DialogResult = DialogResult.OK;
        }

        private void uSearchCar_Load(object sender, System.EventArgs e)
        {
            DisableControl();
        }

        void DisableControl()
        {
            base.DisableControl();
        }

        private void InitializeComponent()
        {
            label1 = new Label { Location = new Point(12, 15), AutoSize = true, Name = "label1", Text = "ทะเบียนรถ" };
            txtCarRegistration = new TextBox { Location = new Point(130, 12), Size = new Size(250, 24), Name = "txtCarRegistration", BorderStyle = BorderStyle.FixedSingle, BackColor = Color.LightCoral, ReadOnly = true };
            label2 = new Label { Location = new Point(12, 45), AutoSize = true, Name = "label2", Text = "ยี่ห้อ" };
            txtBrand = new TextBox { Location = new Point(130, 42), Size = new Size(250, 24), Name = "txtBrand", BorderStyle = BorderStyle.FixedSingle, BackColor = Color.LightCoral, ReadOnly = true };
            label3 = new Label { Location = new Point(12, 75), AutoSize = true, Name = "label3", Text = "ชื่อลูกค้า" };
            txtCustomerName = new TextBox { Location = new Point(130, 72), Size = new Size(250, 24), Name = "txtCustomerName", BorderStyle = BorderStyle.FixedSingle };
            label4 = new Label { Location = new Point(12, 105), AutoSize = true, Name = "label4", Text = "จังหวัด" };
            txtProvince = new TextBox { Location = new Point(130, 102), Size = new Size(250, 24), Name = "txtProvince", BorderStyle = BorderStyle.FixedSingle };
            label5 = new Label { Location = new Point(12, 135), AutoSize = true, Name = "label5", Text = "รุ่น" };
            txtModel = new TextBox { Location = new Point(130, 132), Size = new Size(250, 24), Name = "txtModel", BorderStyle = BorderStyle.FixedSingle };
            label6 = new Label { Location = new Point(12, 165), AutoSize = true, Name = "label6", Text = "สี" };
            txtColor = new TextBox { Location = new Point(130, 162), Size = new Size(250, 24), Name = "txtColor", BorderStyle = BorderStyle.FixedSingle };
            label7 = new Label { Location = new Point(12, 195), AutoSize = true, Name = "label7", Text = "เลขเครื่อง" };
            txtEngineNo = new TextBox { Location = new Point(130, 192), Size = new Size(250, 24), Name = "txtEngineNo", BorderStyle = BorderStyle.FixedSingle };
            label8 = new Label { Location = new Point(12, 225), AutoSize = true, Name = "label8", Text = "เลขตัวถัง" };
            txtChassisNo = new TextBox { Location = new Point(130, 222), Size = new Size(250, 24), Name = "txtChassisNo", BorderStyle = BorderStyle.FixedSingle };
            SuspendLayout();
            btnSearch.Location = new Point(205, 264);
            btnSearch.Click += btnSearch_Click;
            btnCancel.Location = new Point(300, 264);
            btnCancel.Click += btnCancel_Click;
            // uSearchCar
            Font = new Font("Tahoma", 10F);
            Controls.AddRange(new Control[] { label1, txtCarRegistration, label2, txtBrand, label3, txtCustomerName, label4, txtProvince, label5, txtModel, label6, txtColor, label7, txtEngineNo, label8, txtChassisNo });
            Name = "uSearchCar";
            Size = new Size(395, 302);
            Tag = "ค้นหารถยนต์";
            Load += uSearchCar_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        private Label label1, label2, label3, label4, label5, label6, label7, label8;
        internal TextBox txtCarRegistration, txtBrand, txtCustomerName, txtProvince, txtModel, txtColor, txtEngineNo, txtChassisNo;
    }
}
