/*
 * Toolbar page whose five buttons each show a list screen in the page's panel, for customers,
 * cars, suppliers, mechanics and customer types; unlike frmSale2, no permission check is applied
 * here.
 */
using CarService.C;

namespace CarService40
{
    /// <summary>
    /// Customers, cars, suppliers, mechanics and customer types.
    /// </summary>
    public class frmPerson : frmToolPage
    {
        internal System.Windows.Forms.ToolStripButton tbCustomer, tbCar, tbSupplier, tbMechanic, tbCustomerType;

        public frmPerson() : base("ลูกค้า ผู้จำหน่าย และช่าง")
        {
            tbCustomer = AddButton("ลูกค้า", typeof(uListCustomer));
            tbCar = AddButton("รถยนต์", typeof(uListCar));
            tbSupplier = AddButton("ผู้จำหน่าย", typeof(uListSupplier));
            tbMechanic = AddButton("ช่าง", typeof(uListMechanic));
            tbCustomerType = AddButton("ประเภทลูกค้า", typeof(uListCustomerType));
        }
    }
}
