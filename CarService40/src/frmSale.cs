namespace CarService40
{
    /// <summary>
    /// The sale lists window that frmMain keeps as frmSale: frmListSale.
    /// </summary>
    public class frmSale : frmListSale { }
}
