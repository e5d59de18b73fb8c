using System;
using System.Drawing;
using System.Windows.Forms;

namespace Drarivan.C
{
    /// <summary>
    /// ฐานของหน้าแก้ไขข้อมูล: ปุ่มบันทึก/ยกเลิก มุมล่างขวา. หน้าจอลูกบันทึกเองแล้วปิด frmLookup ด้วย OK;
    /// ยกเลิกปิด frmLookup ด้วย Cancel
    /// </summary>
    public class uEdit : UserControl
    {
        protected Button btnSave;
        protected Button btnCancel;

        public uEdit()
        {
            Size = new Size(500, 350);
            btnSave = uList.NewButton("บันทึก", this, 500 - 190, 350 - 38, AnchorStyles.Bottom | AnchorStyles.Right);
            btnCancel = uList.NewButton("ยกเลิก", this, 500 - 95, 350 - 38, AnchorStyles.Bottom | AnchorStyles.Right);
            btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        /// <summary>
        /// ในหน้าต่าง frmLookup ปิดหน้าต่างด้วย Cancel; ที่อื่นไม่มีหน้าต่างให้ปิด
        /// </summary>
        protected virtual void btnCancel_Click(object sender, EventArgs e)
        {
            if (ParentForm is frmLookup)
            {
                ParentForm.DialogResult = DialogResult.Cancel;
                ParentForm.Close();
            }
        }

        /// <summary>
        /// ในหน้าต่าง frmLookup ปุ่ม Esc กดปุ่มยกเลิก
        /// </summary>
        protected void DisableControl()
        {
            if (ParentForm is frmLookup) ParentForm.CancelButton = btnCancel;
        }

        /// <summary>
        /// ตั้งข้อความปุ่ม (แปลตามภาษา) เช่น ปุ่มบันทึกเป็น "พิมพ์" เมื่อบิลชำระแล้ว
        /// </summary>
        protected void SetKeyText(Button btn, string text)
        {
            btn.Text = Global.Language.GetString(text);
        }

        /// <summary>
        /// F10 บันทึก, Esc ยกเลิก (หน้าต่างหลักส่งปุ่มมาทาง Keydown ของหน้าจอ)
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F10 && btnSave.Enabled && btnSave.Visible) btnSave.PerformClick();
            else if (e.KeyCode == Keys.Escape && btnCancel.Enabled && btnCancel.Visible) btnCancel.PerformClick();
        }
    }

    /// <summary>
    /// ฐานของหน้าค้นหาขั้นสูง (แสดงใน frmLookup): ปุ่มค้นหา/ยกเลิก; Enter ค้นหา, Esc ยกเลิก
    /// </summary>
    public class uSearch : UserControl
    {
        protected Button btnSearch;
        protected Button btnCancel;

        public uSearch()
        {
            Size = new Size(450, 250);
            btnSearch = uList.NewButton("ค้นหา", this, 450 - 190, 250 - 38, AnchorStyles.Bottom | AnchorStyles.Right);
            btnCancel = uList.NewButton("ยกเลิก", this, 450 - 95, 250 - 38, AnchorStyles.Bottom | AnchorStyles.Right);
        }

        protected void DisableControl()
        {
            if (!(ParentForm is frmLookup)) return;
            ParentForm.AcceptButton = btnSearch;
            ParentForm.CancelButton = btnCancel;
        }
    }
}
