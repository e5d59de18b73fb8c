/*
 * Shows a PromptPay QR code and the amount in a small panel whose buttons set the hosting form's
 * DialogResult. The constructor builds the controls, writes the number and amount into the labels,
 * and draws the QR code at the picture box's size. The control must sit on a form, since both
 * buttons write to ParentForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CarService.C.Component.QRCode
{
    /// <summary>
    /// Shows the PromptPay QR code for the amount to pay. OK means the customer has paid; Cancel
    /// stops the checkout.
    /// </summary>
    public class uShowQRCode : UserControl
    {
        public uShowQRCode(string PromptPayNo, double amount)
        {
            InitializeComponent();
            lblPromptPayNo.Text = "พร้อมเพย์ " + PromptPayNo;
            // The amount is shown with group separators and two decimals, so 1500 shows as
            // 1,500.00.
            lblAmount.Text = string.Format("ยอดชำระ {0:#,0.00} บาท", amount);
            PromptPayQrCode.PromptPayQrCode pp = new PromptPayQrCode.PromptPayQrCode(PromptPayNo, amount);
            // Shown through a copy: Mono's PictureBox draws nothing from the generator's own bitmap.
            picQRCode.Image = new Bitmap(pp.GenerateQRCode(pp.PromptPayPayload, picQRCode.Width, picQRCode.Height, 0));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and returns that
            // result.
            ParentForm.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel returns DialogResult.Cancel the same way, closing the form.
            ParentForm.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            lblPromptPayNo = new Label { Location = new Point(10, 10), Size = new Size(260, 24), Name = "lblPromptPayNo", TextAlign = ContentAlignment.MiddleCenter };
            picQRCode = new PictureBox { Location = new Point(15, 40), Size = new Size(250, 250), Name = "picQRCode" };
            lblAmount = new Label { Location = new Point(10, 296), Size = new Size(260, 24), Name = "lblAmount", TextAlign = ContentAlignment.MiddleCenter };
            btnOK = new Button { Location = new Point(50, 330), Size = new Size(85, 32), Name = "btnOK", Text = "ตกลง" };
            btnCancel = new Button { Location = new Point(145, 330), Size = new Size(85, 32), Name = "btnCancel", Text = "ยกเลิก" };
            SuspendLayout();
            btnOK.Click += btnOK_Click;
            btnCancel.Click += btnCancel_Click;
            // uShowQRCode
            Font = new Font("Tahoma", 10F);
            Controls.AddRange(new Control[] { lblPromptPayNo, picQRCode, lblAmount, btnOK, btnCancel });
            Name = "uShowQRCode";
            Size = new Size(280, 372);
            Tag = "QR Code พร้อมเพย์";
            ResumeLayout(false);
        }

        private Label lblPromptPayNo, lblAmount;
        private PictureBox picQRCode;
        internal Button btnOK, btnCancel;
    }
}
