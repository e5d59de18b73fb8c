/*
 * Toolbar page with three buttons, each showing its list screen for products, services or faults
 * in the page's panel.
 */
using CarService.C;

namespace CarService40
{
    /// <summary>
    /// Products, services and faults.
    /// </summary>
    public class frmData : frmToolPage
    {
        internal System.Windows.Forms.ToolStripButton tbProduct, tbService, tbFault;

        public frmData() : base("ข้อมูลสินค้าและบริการ")
        {
            tbProduct = AddButton("สินค้า", typeof(uListProduct));
            tbService = AddButton("บริการ", typeof(uListServiceData));
            tbFault = AddButton("อาการเสีย", typeof(uListFault));
        }
    }
}
