using System;
using System.Drawing;
using System.Windows.Forms;

namespace Drarivan.C
{
    /// <summary>
    /// หน้าจอเริ่มโปรแกรม: ข้อความความคืบหน้า รายละเอียดรุ่น และลิขสิทธิ์ วางบนภาพพื้นหลังของโปรแกรม
    /// </summary>
    public class frmSplash : Form
    {
        protected Label lblProgress = new Label();
        protected Label lblDescription = new Label();
        protected Label lblCopyRight = new Label();

        public frmSplash()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            foreach (Label l in new[] { lblProgress, lblDescription, lblCopyRight })
            {
                l.AutoSize = true;
                l.BackColor = Color.Transparent;
                Controls.Add(l);
            }
            // The loop made every label auto-size; the progress label is switched back so its box
            // stays fixed as texts change.
            lblProgress.AutoSize = false;
            lblDescription.Text = Global.Config.ProductTitle + " " + Global.Config.ProductVersion;
            lblCopyRight.Visible = false;
        }

        /// <summary>
        /// ข้อความแสดงขั้นตอนที่กำลังทำ
        /// </summary>
        public string ProgressText
        {
            get { return lblProgress.Text; }
            // Refresh repaints at once, so each step shows even while the UI thread is busy
            // loading.
            set { lblProgress.Text = value; lblProgress.Refresh(); }
        }
    }
}
