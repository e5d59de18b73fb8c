/*
 * Typed properties over the ReceiptCar data row: each getter casts the value read through
 * GetValue, and each setter writes straight into CurrentDataRow, so a row must be bound before
 * setting. The constructor names the ReceiptCar table to the base class, and the bill logic's
 * nested Master class builds on these properties.
 */
using System;

namespace CarService.C.DataObject
{
  public partial class ReceiptCar
  {

    /// <summary>
    /// Constructer function
    /// </summary>
    public ReceiptCar():base("ReceiptCar")
    {

    }

    public int BillID
    {
      get
      {
        return (int)GetValue("BillID");
      }
      set
      {
        CurrentDataRow["BillID"] = value;
      }
    }

    public DateTime BillDate
    {
      get
      {
        return (DateTime)GetValue("BillDate");
      }
      set
      {
        CurrentDataRow["BillDate"] = value;
      }
    }

    public int CarID
    {
      get
      {
        return (int)GetValue("CarID");
      }
      set
      {
        CurrentDataRow["CarID"] = value;
      }
    }

    public DateTime DateRepair
    {
      get
      {
        return (DateTime)GetValue("DateRepair");
      }
      set
      {
        CurrentDataRow["DateRepair"] = value;
      }
    }

    public DateTime DateReceipt
    {
      get
      {
        return (DateTime)GetValue("DateReceipt");
      }
      set
      {
        CurrentDataRow["DateReceipt"] = value;
      }
    }

    /// <summary>
    /// Unlike the other IDs this is cast to int?, in line with the master query's left join that
    /// allows bills without a mechanic.
    /// </summary>
    public int? MechanicID
    {
      get
      {
        return (int?)GetValue("MechanicID");
      }
      set
      {
        CurrentDataRow["MechanicID"] = value;
      }
    }

    public int KiloRepair
    {
      get
      {
        return (int)GetValue("KiloRepair");
      }
      set
      {
        CurrentDataRow["KiloRepair"] = value;
      }
    }

    public int KiloReceipt
    {
      get
      {
        return (int)GetValue("KiloReceipt");
      }
      set
      {
        CurrentDataRow["KiloReceipt"] = value;
      }
    }


  }

}
