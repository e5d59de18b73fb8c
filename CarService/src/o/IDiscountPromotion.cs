/*
 * Declares an IDispatch COM contract for a discount promotion record. The record's fields are
 * properties with DispIds 1 to 5. Search members sit at DispIds 93 and 94, then the same row,
 * table, load and save members as the customer type contract at 95 to 100, and LoadByDrSearch at
 * 101.
 */
using System.Runtime.InteropServices;
using System.Data;
using ADODB;


namespace CarService.o
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0703E3D7-A505-4DA6-8E74-F1F5CF2926B3")]
    public interface IDiscountPromotion
    {

        [DispId(1)]
        int DiscountID { get; set; }

        [DispId(2)]
        int CustomerTypeID { get; set; }

        [DispId(3)]
        int ProductID { get; set; }

        /// <summary>
        /// A float holds about seven significant digits, while the unit price below is a double.
        /// </summary>
        [DispId(4)]
        float OrderQuantity { get; set; }

        [DispId(5)]
        double OrderUnitPrice { get; set; }

        /// <summary>
        /// Sets one value by column name, whereas drSearch exchanges a whole DataRow.
        /// </summary>
        [DispId(93)]
        void SetdrSearch(string columnName, object Value);
        [DispId(94)]
        DataRow drSearch { get; set; }
        [DispId(95)]
        DataTable GetDeletedRow(ref Recordset rs);

        [DispId(96)]
        void RowsAdd(DataRow dr);

        [DispId(97)]
        DataTable CurrentDataTable { get; set; }

        [DispId(98)]
        DataRow CurrentDataRow { get; set; }

        [DispId(99)]
        DataTable Load(int ID, [Optional, DefaultParameterValue(null)] ref object Trans);

        [DispId(100)]
        bool Save(DataTable dt, [Optional, DefaultParameterValue(null)] ref object Trans);

        /// <summary>
        /// Takes its search row as an argument and accepts the same optional by-ref Trans as Load
        /// and Save.
        /// </summary>
        [DispId(101)]
        DataTable LoadByDrSearch(DataRow dr, [Optional, DefaultParameterValue(null)] ref object Trans);

    }
}
