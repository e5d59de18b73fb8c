// Stands in for ADODB's Recordset (the COM type of Microsoft ActiveX Data Objects), which the CarService library's COM
// interfaces ICustomerTypes and IDiscountPromotion name in GetDeletedRow(ref Recordset); nothing calls
// a member of it, so the type carries none.
namespace ADODB
{
    public interface Recordset
    {
    }
}
