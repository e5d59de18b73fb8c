/*
 * Starts the desktop program in a fixed order: settings and culture, a splash screen, the licence
 * check against an ini file in the data folder, database setup and update, login, and then the
 * main window. It returns without opening the main window when the licence stays unconfirmed after
 * the register dialog or when login fails.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CarService.C;
using SytaZo;
using Global = Drarivan.C.Global;

namespace CarService40
{
    static class Program
    {
        /// <summary>
        /// Splash, licence check, database, login, then the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Global.Config.LoadSetting();
            App.Setting.SetCulture();
            frmSplash splash = new frmSplash();
            splash.Show();
            // Lets the splash paint before the blocking work below.
            Application.DoEvents();

            // An unregistered copy runs for its trial days with the record limit; past them it must be registered.
            Directory.CreateDirectory(Global.Config.DataFolder);
            string ini = Path.Combine(Global.Config.DataFolder, "CarService40.ini");
            SytaZoLib licence = new SytaZoLib { ProgramName = Global.Config.ApplicationThaiName, iniFileName = ini, MaximumDaysTrial = 45 };
            SytaZoLib.LicenseCheckData check = licence.CheckLicense(ini, true, 45);
            splash.ProgressText = check.CheckDescription;
            if (!check.LicenseChecked)
            {
                MessageBox.Show(check.CheckDescription, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                licence.ShowRegisterDialog();
                // Rechecked after registration without the trial arguments; if still unconfirmed,
                // the program ends.
                check = licence.CheckLicense(ini);
                if (!check.LicenseChecked) return;
            }
            Global.Register.IsRegisted = check.IsRegisted;

            App.CreateDefaultDBSetting(Global.Config.ProductName);
            App.UpdateDB();
            splash.Close();

            if (!App.Dialog.Login) return;
            Application.Run(new frmMain());
        }
    }
}
