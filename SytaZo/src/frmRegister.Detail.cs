using System.Diagnostics;
using System.IO;

namespace SytaZo
{
    public partial class frmRegister
    {
        // "รายละเอียด" opens the registration help file that SytaZoLib.HelpRegistDescription names.
        private void lblDescDetail_Click(object sender, System.EventArgs e)
        {
            if (File.Exists(mdMain.DescriptionFile))
                Process.Start(mdMain.DescriptionFile);
        }
    }
}
