/*
 * Builds the sales toolbar as six pairs of editor and list buttons, then enables each from the
 * active user's permissions. frmToolPage closes a page once it is shown if none of its buttons is
 * enabled and visible, so a user with none of these permissions never sees this page.
 */
using CarService.C;
using Permission = CarService.C.App.Setting.ePermission;

namespace CarService40
{
    /// <summary>
    /// The landing page of frmMain: the bill editors and their lists.
    /// </summary>
    public class frmSale2 : frmToolPage
    {
        internal System.Windows.Forms.ToolStripButton tbSupplierInvoice, tbListSupplierInvoice, tbInvoice, tbListInvoice,
            tbReceiptCar, tbListReceiptCar, tbQuotation, tbListQuotation, tbService, tbListService, tbAdjust, tbListAdjust;

        public frmSale2() : base("งานขาย")
        {
            tbSupplierInvoice = AddButton("ใบซื้ออะไหล่", typeof(uSupplierInvoice));
            tbListSupplierInvoice = AddButton("รายการใบซื้อ", typeof(uListSupplierInvoice));
            tbInvoice = AddButton("ใบขายอะไหล่", typeof(uInvoice));
            tbListInvoice = AddButton("รายการใบขาย", typeof(uListInvoice));
            tbReceiptCar = AddButton("ใบรับรถ", typeof(uReceiptCar));
            tbListReceiptCar = AddButton("รายการใบรับรถ", typeof(uListReceiptCar));
            tbQuotation = AddButton("ใบเสนอราคา", typeof(uQuotation));
            tbListQuotation = AddButton("รายการใบเสนอราคา", typeof(uListQuotation));
            tbService = AddButton("ใบซ่อมรถ", typeof(uService));
            tbListService = AddButton("รายการใบซ่อม", typeof(uListService));
            tbAdjust = AddButton("ปรับปรุงสต๊อก", typeof(uAdjustStock));
            tbListAdjust = AddButton("รายการปรับปรุงสต๊อก", typeof(uListAdjustStock));
            // Runs after every button exists, since it sets Enabled on each field.
            SetMenu();
        }

        /// <summary>
        /// Each editor needs its bill permission; each list its edit or list permission, as frmMain's menu.
        /// </summary>
        private void SetMenu()
        {
            // Permissions are read once, when the page is built; later changes to the user do not
            // reach it.
            var u = Drarivan.C.Global.Config.ActiveUser;
            // An editor button needs only its own bill permission, such as Sale for the invoice
            // editor.
            tbSupplierInvoice.Enabled = u.HasPermission((int)Permission.Buy);
            tbInvoice.Enabled = u.HasPermission((int)Permission.Sale);
            tbReceiptCar.Enabled = u.HasPermission((int)Permission.ReceiptCar);
            tbQuotation.Enabled = u.HasPermission((int)Permission.Reserve);
            tbService.Enabled = u.HasPermission((int)Permission.Service);
            tbAdjust.Enabled = u.HasPermission((int)Permission.AdjustStock);
            tbListSupplierInvoice.Enabled = u.HasPermission((int)Permission.BuyEdit) || u.HasPermission((int)Permission.ListBuy);
            // A list opens with either the edit or the list permission: a user holding only
            // ListSale gets the invoice list but not the invoice editor, and one holding only
            // SaleEdit gets the list as well.
            tbListInvoice.Enabled = u.HasPermission((int)Permission.SaleEdit) || u.HasPermission((int)Permission.ListSale);
            tbListReceiptCar.Enabled = u.HasPermission((int)Permission.ReceiptCarEdit) || u.HasPermission((int)Permission.ListReceiptCar);
            tbListQuotation.Enabled = u.HasPermission((int)Permission.ReserveEdit) || u.HasPermission((int)Permission.ListReserve);
            tbListService.Enabled = u.HasPermission((int)Permission.ServiceEdit) || u.HasPermission((int)Permission.ListService);
            tbListAdjust.Enabled = u.HasPermission((int)Permission.AdjustStockEdit) || u.HasPermission((int)Permission.ListAdjustStock);
        }
    }
}
