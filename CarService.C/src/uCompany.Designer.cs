using System.Drawing;
using System.Windows.Forms;

namespace CarService.C
{
    partial class uCompany
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            gbCompany = new GroupBox { Location = new Point(10, 10), Size = new Size(480, 250), Name = "gbCompany", Text = "ข้อมูลบริษัท" };
            label1 = new Label { Location = new Point(10, 28), AutoSize = true, Name = "label1", Text = "ชื่อบริษัท" };
            txtCompanyName = new TextBox { Location = new Point(150, 25), Size = new Size(315, 24), Name = "txtCompanyName", BorderStyle = BorderStyle.FixedSingle };
            label2 = new Label { Location = new Point(10, 58), AutoSize = true, Name = "label2", Text = "ที่อยู่" };
            txtCompanyAddress = new TextBox { Location = new Point(150, 55), Size = new Size(315, 70), Name = "txtCompanyAddress", BorderStyle = BorderStyle.FixedSingle, Multiline = true };
            label3 = new Label { Location = new Point(10, 138), AutoSize = true, Name = "label3", Text = "โทรศัพท์" };
            txtPhone = new TextBox { Location = new Point(150, 135), Size = new Size(140, 24), Name = "txtPhone", BorderStyle = BorderStyle.FixedSingle };
            label4 = new Label { Location = new Point(300, 138), AutoSize = true, Name = "label4", Text = "แฟกซ์" };
            txtFax = new TextBox { Location = new Point(345, 135), Size = new Size(120, 24), Name = "txtFax", BorderStyle = BorderStyle.FixedSingle };
            label5 = new Label { Location = new Point(10, 168), AutoSize = true, Name = "label5", Text = "เลขประจำตัวผู้เสียภาษี" };
            txtTaxID = new TextBox { Location = new Point(150, 165), Size = new Size(140, 24), Name = "txtTaxID", BorderStyle = BorderStyle.FixedSingle };
            label6 = new Label { Location = new Point(10, 198), AutoSize = true, Name = "label6", Text = "สาขาที่" };
            txtBranchNo = new TextBox { Location = new Point(150, 195), Size = new Size(60, 24), Name = "txtBranchNo", BorderStyle = BorderStyle.FixedSingle };
            label7 = new Label { Location = new Point(220, 198), AutoSize = true, Name = "label7", Text = "ชื่อสาขา" };
            txtBranchName = new TextBox { Location = new Point(285, 195), Size = new Size(180, 24), Name = "txtBranchName", BorderStyle = BorderStyle.FixedSingle };

            gbSetting = new GroupBox { Location = new Point(10, 270), Size = new Size(480, 150), Name = "gbSetting", Text = "ตั้งค่าทั่วไป" };
            label8 = new Label { Location = new Point(10, 28), AutoSize = true, Name = "label8", Text = "อัตราภาษี (%)" };
            nudVatRate = new NumericUpDown { Location = new Point(150, 25), Size = new Size(60, 24), Name = "nudVatRate" };
            chkIsIncludeVat = new CheckBox { Location = new Point(230, 26), AutoSize = true, Name = "chkIsIncludeVat", Text = "ราคารวมภาษีมูลค่าเพิ่ม" };
            chkAutoSearch = new CheckBox { Location = new Point(10, 58), AutoSize = true, Name = "chkAutoSearch", Text = "ค้นหาอัตโนมัติเมื่อเปิดหน้าจอ" };
            chkIsAlertArrears = new CheckBox { Location = new Point(230, 58), AutoSize = true, Name = "chkIsAlertArrears", Text = "เตือนบิลค้างชำระ" };
            label9 = new Label { Location = new Point(10, 93), AutoSize = true, Name = "label9", Text = "ที่เก็บรูปภาพ" };
            txtSavePicturePath = new TextBox { Location = new Point(150, 90), Size = new Size(280, 24), Name = "txtSavePicturePath", BorderStyle = BorderStyle.FixedSingle };
            btnBrowsePath = new Button { Location = new Point(435, 89), Size = new Size(30, 26), Name = "btnBrowsePath", Text = "..." };

            gbPromptPay = new GroupBox { Location = new Point(500, 10), Size = new Size(360, 130), Name = "gbPromptPay", Text = "พร้อมเพย์" };
            chkIsUsedPromptPay = new CheckBox { Location = new Point(10, 25), AutoSize = true, Name = "chkIsUsedPromptPay", Text = "แสดง QR Code พร้อมเพย์ตอนรับเงิน" };
            label10 = new Label { Location = new Point(10, 58), AutoSize = true, Name = "label10", Text = "ประเภท" };
            cboPromptPayType = new ComboBox { Location = new Point(130, 55), Size = new Size(215, 24), Name = "cboPromptPayType", DropDownStyle = ComboBoxStyle.DropDownList };
            label11 = new Label { Location = new Point(10, 88), AutoSize = true, Name = "label11", Text = "หมายเลขพร้อมเพย์" };
            txtPromptPayNo = new TextBox { Location = new Point(130, 85), Size = new Size(215, 24), Name = "txtPromptPayNo", BorderStyle = BorderStyle.FixedSingle };

            gbLine = new GroupBox { Location = new Point(500, 150), Size = new Size(360, 270), Name = "gbLine", Text = "แจ้งเตือนผ่าน LINE" };
            label12 = new Label { Location = new Point(10, 28), AutoSize = true, Name = "label12", Text = "ผู้รับแจ้งเตือน" };
            cboLineNotifyType = new ComboBox { Location = new Point(130, 25), Size = new Size(215, 24), Name = "cboLineNotifyType", DropDownStyle = ComboBoxStyle.DropDownList };
            clbLineNotify = new CheckedListBox { Location = new Point(10, 58), Size = new Size(335, 200), Name = "clbLineNotify", CheckOnClick = true };

            btnSave = new Button { Location = new Point(680, 430), Size = new Size(85, 32), Name = "btnSave", Text = "บันทึก", BackColor = Color.Cyan, Cursor = Cursors.Hand };
            btnCancel = new Button { Location = new Point(775, 430), Size = new Size(85, 32), Name = "btnCancel", Text = "ยกเลิก", BackColor = Color.Cyan, Cursor = Cursors.Hand };
            SuspendLayout();
            gbCompany.Controls.AddRange(new Control[] { label1, txtCompanyName, label2, txtCompanyAddress, label3, txtPhone, label4, txtFax, label5, txtTaxID, label6, txtBranchNo, label7, txtBranchName });
            gbSetting.Controls.AddRange(new Control[] { label8, nudVatRate, chkIsIncludeVat, chkAutoSearch, chkIsAlertArrears, label9, txtSavePicturePath, btnBrowsePath });
            gbPromptPay.Controls.AddRange(new Control[] { chkIsUsedPromptPay, label10, cboPromptPayType, label11, txtPromptPayNo });
            gbLine.Controls.AddRange(new Control[] { label12, cboLineNotifyType, clbLineNotify });
            btnSave.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnSave.FlatAppearance.MouseOverBackColor = Color.LightCyan;
            btnSave.Click += btnSave_Click;
            btnCancel.FlatAppearance.MouseDownBackColor = SystemColors.Highlight;
            btnCancel.FlatAppearance.MouseOverBackColor = Color.LightCyan;
            btnCancel.Click += btnCancel_Click;
            btnBrowsePath.Click += btnBrowsePath_Click;
            // uCompany
            Font = new Font("Tahoma", 10F);
            Controls.AddRange(new Control[] { gbCompany, gbSetting, gbPromptPay, gbLine, btnSave, btnCancel });
            Name = "uCompany";
            Size = new Size(875, 475);
            Tag = "ข้อมูลบริษัท";
            Load += uCompany_Load;
            ResumeLayout(false);
        }

        private GroupBox gbCompany, gbSetting, gbPromptPay, gbLine;
        private Label label1, label2, label3, label4, label5, label6, label7, label8, label9, label10, label11, label12;
        internal TextBox txtCompanyName, txtCompanyAddress, txtPhone, txtFax, txtTaxID, txtBranchNo, txtBranchName, txtSavePicturePath, txtPromptPayNo;
        internal NumericUpDown nudVatRate;
        internal CheckBox chkIsIncludeVat, chkAutoSearch, chkIsAlertArrears, chkIsUsedPromptPay;
        internal ComboBox cboPromptPayType, cboLineNotifyType;
        internal CheckedListBox clbLineNotify;
        private Button btnBrowsePath;
        protected internal Button btnSave, btnCancel;
    }
}
