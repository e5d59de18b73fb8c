/*
 * A panel that shows an edition picture above a two-line caption of name, version, edition and
 * registration state, with an OK button unless shown as a splash; both the button and the picture
 * close the host form through Close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Drarivan.C
{
    /// <summary>
    /// เกี่ยวกับโปรแกรม: ภาพของรุ่นที่ส่งมา ชื่อ รุ่น และสถานะการลงทะเบียน
    /// </summary>
    public class uAbout : UserControl
    {
        protected PictureBox picAbout = new PictureBox();
        protected Label lblDetail = new Label();
        protected Button btnOK = new Button();

        /// <param name="img">ภาพของรุ่นโปรแกรม</param>
        /// <param name="isSplash">แสดงแบบ splash: ไม่มีปุ่มตกลง คลิกภาพเพื่อปิด</param>
        public uAbout(Image img, bool isSplash)
        {
            Name = "uAbout";
            Tag = "เกี่ยวกับโปรแกรม";
            // At least 400 by 250 plus 70 for the caption and button: a 300 by 200 image or no
            // image gives 400 by 320, and a 600 by 400 image gives 600 by 470.
            Size = new Size(Math.Max(img == null ? 0 : img.Width, 400), Math.Max(img == null ? 0 : img.Height, 250) + 70);
            picAbout.Image = img;
            picAbout.SizeMode = PictureBoxSizeMode.Zoom;
            picAbout.Dock = DockStyle.Fill;
            picAbout.Click += delegate { Close(); };
            lblDetail.Dock = DockStyle.Bottom;
            lblDetail.Height = 40;
            lblDetail.TextAlign = ContentAlignment.MiddleCenter;
            lblDetail.Text = Global.Config.ApplicationThaiName + "  " + Global.Config.ProductTitle + " " + Global.Config.ProductVersion
                + " (" + Global.Config.Edition + ")\r\n" + (Global.Register.IsRegisted ? "ลงทะเบียนแล้ว" : "ยังไม่ได้ลงทะเบียน");
            btnOK.Text = "ตกลง";
            btnOK.Dock = DockStyle.Bottom;
            btnOK.Height = 30;
            btnOK.Visible = !isSplash;
            btnOK.Click += delegate { Close(); };
            Controls.Add(picAbout);
            Controls.Add(lblDetail);
            Controls.Add(btnOK);
        }

        /// <summary>
        /// Setting DialogResult closes a form shown with ShowDialog; when the control has no host
        /// form, nothing happens.
        /// </summary>
        private void Close()
        {
            Form f = FindForm();
            if (f != null) f.DialogResult = DialogResult.OK;
        }
    }
}
