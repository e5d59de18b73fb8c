namespace CarService.C
{
    partial class uGridInvoice
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "uGridInvoice";
            this.ResumeLayout(false);
        }
    }
}
