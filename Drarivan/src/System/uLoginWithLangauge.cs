using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Drarivan.C
{
    /// <summary>
    /// เข้าสู่ระบบ: ชื่อผู้ใช้ รหัสผ่าน จำชื่อผู้ใช้ และเลือกภาษา. เข้าได้แล้ว Config.ActiveUser คือผู้ใช้นั้น
    /// และหน้าต่างที่บรรจุ (frmLookup) ปิดด้วย OK
    /// </summary>
    public class uLoginWithLangauge : UserControl
    {
        protected Label lblUserName = new Label();
        protected Label lblPassword = new Label();
        protected Label lblLanguage = new Label();
        protected TextBox txtUserName = new TextBox();
        protected TextBox txtPassword = new TextBox();
        protected ComboBox cboLanguage = new ComboBox();
        protected CheckBox chkRemember = new CheckBox();
        protected PictureBox PictureBox1 = new PictureBox();
        protected Button btnSave = new Button();
        protected Button btnCancel = new Button();

        public uLoginWithLangauge()
        {
            Name = "uLoginWithLangauge";
            Tag = "เข้าสู่ระบบ";
            Size = new Size(380, 230);
            Global.UI.Place(this, lblUserName, "ชื่อผู้ใช้", 20, 23, 100);
            Global.UI.Place(this, txtUserName, "", 125, 20, 220);
            Global.UI.Place(this, lblPassword, "รหัสผ่าน", 20, 58, 100);
            Global.UI.Place(this, txtPassword, "", 125, 55, 220);
            txtPassword.UseSystemPasswordChar = true;
            Global.UI.Place(this, chkRemember, "จำชื่อผู้ใช้", 125, 88, 220);
            Global.UI.Place(this, lblLanguage, "ภาษา", 20, 123, 100);
            Global.UI.Place(this, cboLanguage, "", 125, 120, 220);
            cboLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            Global.UI.Place(this, PictureBox1, "", 20, 160, 32);
            Global.UI.Place(this, btnSave, "เข้าสู่ระบบ", 125, 170, 105);
            Global.UI.Place(this, btnCancel, "ยกเลิก", 240, 170, 105);
            btnSave.Click += btnSave_Click;
            btnCancel.Click += delegate { FindForm().DialogResult = DialogResult.Cancel; };
            txtUserName.TextChanged += delegate { DisableControl(); };

            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("Name", typeof(string));
            dt.Rows.Add((int)Global.Config.eLanguage.Thai, "ไทย");
            dt.Rows.Add((int)Global.Config.eLanguage.English, "English");
            cboLanguage.DisplayMember = "Name";
            cboLanguage.ValueMember = "ID";
            cboLanguage.DataSource = dt;
        }

        protected override void OnLoad(EventArgs e)
        {
            cboLanguage.SelectedValue = (int)Global.Config.Language;
            // ผู้ใช้ที่จำไว้ในเครื่องนี้ (DeviceSetting) ขึ้นเป็นชื่อผู้ใช้ เหลือเพียงกรอกรหัสผ่าน
            int id = new FileSetting.DeviceSetting().device.RememberUserID;
            if (id > 0)
            {
                DataObject.Users u = new DataObject.Users();
                if (u.Load(id).Rows.Count > 0)
                {
                    txtUserName.Text = u.UserName;
                    chkRemember.Checked = true;
                    ActiveControl = txtPassword;
                }
            }
            Form f = FindForm();
            if (f != null) { f.AcceptButton = btnSave; f.CancelButton = btnCancel; }
            base.OnLoad(e);
        }

        /// <summary>
        /// ปุ่มเข้าสู่ระบบใช้ได้เมื่อกรอกชื่อผู้ใช้แล้ว
        /// </summary>
        protected void DisableControl()
        {
            btnSave.Enabled = txtUserName.Text.Trim() != "";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Biz.Users user = Biz.Users.Login(txtUserName.Text.Trim(), txtPassword.Text);
            if (user == null)
            {
                Global.UI.MessageBox.Warning.Show("ชื่อผู้ใช้ หรือ รหัสผ่าน ไม่ถูกต้อง");
                txtPassword.SelectAll();
                txtPassword.Focus();
                return;
            }
            Global.Config.ActiveUser = user;
            Global.Config.Language = (Global.Config.eLanguage)(int)cboLanguage.SelectedValue;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Global.Config.GetCultureInfoName(Global.Config.Language));
            FileSetting.DeviceSetting ds = new FileSetting.DeviceSetting();
            ds.device.RememberUserID = chkRemember.Checked ? user.UserID : 0;
            ds.SaveChange();
            FindForm().DialogResult = DialogResult.OK;
        }
    }
}
