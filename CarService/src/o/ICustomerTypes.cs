/*
 * Declares an IDispatch COM contract for a customer type record. The record's fields are
 * properties with DispIds 1 to 6. The row and table access, RowsAdd, GetDeletedRow, Load and Save
 * sit at DispIds 95 to 100.
 */
using System.Runtime.InteropServices;
using System.Data;
using ADODB;


namespace CarService.o
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("1F249C84-A090-4a5b-B592-FD64C07DAB75")]    
    public interface ICustomerTypes
    {
        [DispId(1)]
        int CustomerTypeID { get; set; }

        [DispId(2)]
        string CustomerTypeName { get; set; }

        [DispId(3)]
        int Credit { get; set; }

        [DispId(4)]
        int Discount { get; set; }

        [DispId(5)]
        string Remark { get; set; }

        [DispId(6)]
        bool UsedDiscountPromotion { get; set; }

        /// <summary>
        /// The Recordset is passed by ref, so the implementation may replace the caller's variable.
        /// </summary>
        [DispId(95)]
        DataTable GetDeletedRow(ref Recordset rs);

        [DispId(96)]
        void RowsAdd(DataRow dr);

        [DispId(97)]
        DataTable CurrentDataTable { get; set; }

        [DispId(98)]
        DataRow CurrentDataRow { get; set; }

        /// <summary>
        /// Trans is optional and defaults to null, and because it is passed by ref an
        /// implementation can hand a value back through it.
        /// </summary>
        [DispId(99)]
        DataTable Load(int ID, [Optional, DefaultParameterValue(null)] ref object Trans);

        [DispId(100)]
        bool Save(DataTable dt, [Optional, DefaultParameterValue(null)] ref object Trans);

    }
}
