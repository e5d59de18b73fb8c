namespace SytaZo.My.Resources
{
    // Strongly typed access to Resources.resx.
    internal static class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get { return resourceMan ?? (resourceMan = new System.Resources.ResourceManager("SytaZo.My.Resources.Resources", typeof(Resources).Assembly)); }
        }

        // The licence summary written to the desktop; frmRegister.CreateLicenseFile fills its [@...] placeholders.
        internal static string TemplateLicense
        {
            get { return ResourceManager.GetString("TemplateLicense"); }
        }
    }
}
