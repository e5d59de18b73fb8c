using System;
using System.IO;
using System.Windows.Forms;
using SytaZo;
using Xunit;

namespace Tests
{
    // The licence module (SytaZo) refuses a wrong key and makes the activation code from this machine.
    public class LicenceTests
    {
        private static SytaZoLib NewLicence()
        {
            return new SytaZoLib { ProgramName = "CarService40", MaximumDaysTrial = 45 };
        }

        [Fact]
        public void WrongLicenceKeyIsRefusedAndCopyStaysUnregistered()
        {
            string ini = Path.Combine(Path.GetTempPath(), "licence-test-" + Guid.NewGuid().ToString("N") + ".ini");
            SytaZoLib licence = NewLicence();
            Assert.True(licence.CheckLicense(ini, true).LicenseChecked);   // a new copy is on trial

            frmRegister frm = new frmRegister();
            frm.Show();
            frm.txtRegisterID1.Text = "ABC";
            frm.txtRegisterID2.Text = "1234";
            frm.txtRegisterCode.Text = "12345";
            frm.txtCustomerName.Focus();
            frm.txtCustomerName.Text = "ทดสอบ";
            frm.txtLicense1.Focus();   // leaving the name box makes the activation code
            Application.DoEvents();
            Assert.Matches(@"^\w{4}-\w{4}$", (string)frm.txtActivateCode.Tag);

            // GetChar never gives "0", so this key is wrong on every machine.
            frm.txtLicense1.Text = "000";
            frm.txtLicense2.Text = "000";
            frm.txtLicense3.Text = "0000";
            Assert.Single(Ui.Click(frm.btnOk));    // the "รหัสลิขสิทธิ์ไม่ถูกต้อง" message
            Assert.False(frm.IsDisposed);           // the dialog stays open for another try
            Assert.False(licence.IsRegister);
            Assert.False(mdMain.ReadLicenseData(ini).IsRegisted);
            Assert.StartsWith("สามารถทดลองใช้งานได้อีก", licence.CheckLicense(ini).CheckDescription);
            frm.Dispose();
            File.Delete(ini);
        }

        [Fact]
        public void TrialEndsAfterItsDays()
        {
            string ini = Path.Combine(Path.GetTempPath(), "licence-test-" + Guid.NewGuid().ToString("N") + ".ini");
            SytaZoLib licence = NewLicence();
            licence.CheckLicense(ini, true);
            SytaZoLib.LicenseCheckData data = mdMain.ReadLicenseData(ini);
            data.DateInstall = DateTime.Today.AddDays(-46);
            mdMain.UpdateIniFile(data, ini);

            SytaZoLib.LicenseCheckData check = licence.CheckLicense(ini);
            Assert.False(check.LicenseChecked);   // the start then shows the register dialog
            Assert.StartsWith("ครบกำหนดการทดลองใช้งาน", check.CheckDescription);
            File.Delete(ini);
        }

        [Fact]
        public void ActivationCodeIsSameTwiceAndChangesWithRegisterID()
        {
            NewLicence();
            string code = mdMain.GenActivateCode("ABC1234", "12345");
            Assert.Matches(@"^\w{4}-\w{4}$", code);
            Assert.Equal(code, mdMain.GenActivateCode("ABC1234", "12345"));
            Assert.NotEqual(code, mdMain.GenActivateCode("ABD1234", "12345"));

            // Two fresh reads of this machine's hardware agree, so the hash does not change between runs.
            clsHWUtil first = new clsHWForNT(), second = new clsHWForNT();
            Assert.Equal(first.ProcessorInfo.Id, second.ProcessorInfo.Id);
            Assert.Equal(first.MainboardInfo.Model, second.MainboardInfo.Model);
            Assert.Equal(first[0].SerialNo, second[0].SerialNo);
        }
    }
}
