/*
 * Subclass of the shared image-show control that calls the base DisableControl when it loads.
 */
using System;
using Drarivan.C;

namespace CarService.C
{
    public partial class uImageShow : Drarivan.C.uImageShow
    {
        public uImageShow()
        {
            InitializeComponent();
        }

        private void uImageShow_Load(object sender, EventArgs e)
        {
            base.DisableControl();
        }

    }
}
