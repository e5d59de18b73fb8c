/*
 * Loads, saves, searches and purges car-receipt bills, each held as one master row plus a table of
 * fault detail rows. Load fills the base class's master and detail data with BillID-filtered
 * queries and wraps the master row in a nested Master object. Save relies on that object, writing
 * the master first and then the detail rows keyed to its BillID. List and AdvanceSearch build a
 * filtered, newest-first listing from the same master query, and ClearBill deletes Receipts rows
 * up to a given date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using Drarivan.C.Global;
using CarService.C.DataObject;

namespace CarService.C.Biz.Bill 
{
  /// <summary>
  /// Class for manage Biz for ReceiptCar
  /// </summary>
  public class ReceiptCar : Drarivan.C.Biz.BillBase
  {
    #region Sql Command
    /// <summary>
    /// Inner joins to Cars and Customers drop any bill whose car, or that car's customer, is
    /// missing, while the left join to Mechanics keeps bills with no mechanic, whose mechanic
    /// columns then come back null. The car's Province is aliased CarProvince so it does not clash
    /// with the customer's Province.
    /// </summary>
    protected string _SelectMaster = "SELECT BillID, BillCode, BillDate, ReceiptCar.CarID, Cars.CarRegistration, Cars.Brand, Cars.Model, Cars.Color, Cars.EngineNo, Cars.ChassisNo,Cars.Province as CarProvince, Customers.CustomerID AS CustomerID, Customers.CustomerName, Customers.Address, Customers.District, Customers.Province, Customers.PostCode, Customers.CardID, Customers.PhoneNo, Customers.BranchNo, Customers.BranchName, CustomerTypeID, DateRepair, DateReceipt, ReceiptCar.MechanicID, Mechanics.MechanicName, KiloRepair, KiloReceipt, Remark FROM ((ReceiptCar INNER JOIN (Cars INNER JOIN Customers ON Cars.CustomerID = Customers.CustomerID) ON ReceiptCar.CarID = Cars.CarID) LEFT JOIN Mechanics ON ReceiptCar.MechanicID = Mechanics.MechanicID)";
    protected string _SelectFaultDetail = "SELECT ReceiptCarDetail.*, FaultCode FROM ReceiptCarDetail INNER JOIN Fault ON ReceiptCarDetail.FaultID = Fault.FaultID";
    protected string pBillID = " BillID = @BillID ";
    protected string _SelectFaultRoutine = "Select Fault.* From Fault Where Rountine=true";
    #endregion
    #region MasterClass
    internal Master oMaster;

    /// <summary>
    /// Wraps one row of the master query, adding the joined car, customer and mechanic columns to
    /// the ReceiptCar data object; getters read through GetValue and setters write straight into
    /// CurrentDataRow, so a row must be bound before any setter runs.
    /// </summary>
    internal class Master : DataObject.ReceiptCar
    {
      /// <summary>
      /// With a row given, the object binds to that row and its owning table; without one, it keeps
      /// whatever state the base constructor set up for the ReceiptCar table.
      /// </summary>
      public Master(DataRow drMaster = null)
        : base("ReceiptCar")
      {
        if (drMaster != null)
        {
          CurrentDataTable = drMaster.Table;
          CurrentDataRow = drMaster;
        }
      }

      internal string CarRegistration
      {
        get
        {
          return (string)GetValue("CarRegistration");
        }
        set
        {
          CurrentDataRow["CarRegistration"] = value;
        }
      }

      internal string Brand
      {
        get
        {
          return (string)GetValue("Brand");
        }
        set
        {
          CurrentDataRow["Brand"] = value;
        }
      }

      internal string Model
      {
        get
        {
          return (string)GetValue("Model");
        }
        set
        {
          CurrentDataRow["Model"] = value;
        }
      }

      internal string Color
      {
        get
        {
          return (string)GetValue("Color");
        }
        set
        {
          CurrentDataRow["Color"] = value;
        }
      }

      internal int CustomerID
      {
        get
        {
          return (int)GetValue("CustomerID");
        }
        set
        {
          CurrentDataRow["CustomerID"] = value;
        }
      }

      internal string CustomerName
      {
        get
        {
          return (string)GetValue("CustomerName");
        }
        set
        {
          CurrentDataRow["CustomerName"] = value;
        }
      }

      internal string MechanicName
      {
        get
        {
          return (string)GetValue("MechanicName");
        }
        set
        {
          CurrentDataRow["MechanicName"] = value;
        }
      }

      #region PrintField
      /// <summary>
      /// Builds the printed name from BranchNo: "-1" or "" gives the bare name; "0" gives the bare
      /// name for the default customer and otherwise the name with the branch name in parentheses;
      /// any other value, null included, falls to default, so BranchNo "3" yields the name, "
      /// สาขาที่ " and GetBranchName("3").
      /// </summary>
      internal string PrintCustomerName
      {
        get
        {
          string sName = CustomerName;
          // Reading this property writes an empty BranchName back into the data row when it was
          // null, so a getter can change the row.
          if (BranchName == null) BranchName = "";
          switch (BranchNo)
          {
            case "-1":
            case "":
                sName = CustomerName;
                break;
            case "0":
              if (CustomerName == (string)App.Setting.drDefaultCustomer["CustomerName"])
              {
                sName = CustomerName;
              } else
              {
                sName = CustomerName + " (" + App.utFormat.GetBranchName(BranchNo) + ")";
              }
              break;
            default:
              sName = CustomerName + " สาขาที่ " + App.utFormat.GetBranchName(BranchNo);
              break;
          }


          return sName;
        }
      }

      internal string PrintAddress
      {
        get
        {
          string sAddress = App.PrintAddress(Address, District, Province, PostCode, CardID, 0, PhoneNo);
          return sAddress;
        }
      }
      #endregion

      #region Nullable Field
      internal string CardID
      {
        get
        {
          return (string)(GetValue("CardID"));
        }
        set
        {
          CurrentDataRow["CardID"] = value;
        }
      }

      internal string BranchNo
      {
        get
        {
          return (string)(GetValue("BranchNo"));
        }
        set
        {
          CurrentDataRow["BranchNo"] = value;
        }
      }

      internal string BranchName
      {
        get
        {
          return (string)(GetValue("BranchName"));
        }
        set
        {
          CurrentDataRow["BranchName"] = value;
        }
      }

      internal string Address
      {
        get
        {
          return (string)(GetValue("Address"));
        }
        set
        {
          CurrentDataRow["Address"] = value;
        }
      }

      internal string PhoneNo
      {
        get
        {
          return (string)(GetValue("PhoneNo"));
        }
        set
        {
          CurrentDataRow["PhoneNo"] = value;
        }
      }

      internal string District
      {
        get
        {
          return (string)(GetValue("District"));
        }
        set
        {
          CurrentDataRow["District"] = value;
        }
      }

      internal string Province
      {
        get
        {
          return (string)(GetValue("Province"));
        }
        set
        {
          CurrentDataRow["Province"] = value;
        }
      }

      internal string PostCode
      {
        get
        {
          return (string)(GetValue("PostCode"));
        }
        set
        {
          CurrentDataRow["PostCode"] = value;
        }
      }
      #endregion
    }
    #endregion

    /// <summary>
    /// Constructer function
    /// </summary>
    internal ReceiptCar() { }

    internal DataSet Load(int BillID, IDbTransaction Trans = null)
    {
      // Create parameter
      DbCommand cmd = newDB.GetCommand(Config.eDBType.SQLServer);
      // Both queries are filtered on BillID and share the single @BillID parameter added to cmd
      // below.
      qryMaster = _SelectMaster + " WHERE " + pBillID;
      // The detail query is assigned afresh on each call, replacing whatever qryDetail already held.
      qryDetail = _SelectFaultDetail + " WHERE " + pBillID;
      App.DB.AddParameter(cmd, "@BillID", BillID, Config.eDBType.SQLServer);
      DataSet ds = null;
      try
      {
        // Any failure in the base load is written to the console and passed on to the caller.
        ds = base.Load(cmd, Trans, false);
      }
      catch (Exception ex)
      {

        Console.WriteLine(ex.Message);
        throw;
      }
      // oMaster is rebuilt around drMaster, the master row left by the base load, so it does not
      // keep pointing at a previously loaded bill's row.
      oMaster = null;
      oMaster = new Master(drMaster);
      // For BillID 0 the master's BillID is set to 0 explicitly; Save treats 0 as a new bill and
      // adds the master row to its table before saving.
      if (BillID == 0)
      {
        oMaster.BillID = BillID;
      }
      return ds;
    } // function

    /// <summary>
    /// Saves master first, then details, inside the caller's transaction; a failed step throws
    /// instead of returning false, so a true result means both saves went through.
    /// </summary>
    internal bool Save(IDbTransaction Trans)
    {
      // Master save
      if (oMaster.BillID == 0) oMaster.CurrentDataTable.Rows.Add(oMaster.CurrentDataRow);
      if (!oMaster.Save(Trans)) throw new Exception("ไม่สามารถบันทึกบิลได้");
      // Detail save
      DataTable dtDetailTmp = dtDetail.Copy();
      App.DB.UpdateForeignKeyColumn(oMaster.CurrentDataTable.Columns["BillID"], oMaster.BillID, dtDetailTmp);
      ReceiptCarDetail oDetail = new ReceiptCarDetail();
      utFormat.RemoveNullRow(dtDetailTmp, "FaultID", true);
      if (!oDetail.Save(dtDetailTmp, Trans)) throw new Exception("ไม่สามารถบันทึกรายละเอียดบิลได้");
      dtDetail = dtDetailTmp;
      oDetail = null;
      return true;
    } // function

    /// <summary>
    /// Deletes Receipts rows whose DateReceipt is on or before the given date and returns the count
    /// from ExecuteNonQuery. The WHERE text is built once and reused by both commands; Trans must
    /// be null or a DbTransaction, since it is cast to both IDbTransaction and DbTransaction.
    /// </summary>
    internal int ClearBill(DateTime DateReceipt, object Trans)
    {
      int Result = 0;
      DbCommand cmd = newDB.GetCommand(Config.eDBType.SQLServer);
      StringBuilder sSql = new StringBuilder(" WHERE DateReceipt <= @DateReceipt");
      App.DB.AddParameter(cmd, "DateReceipt", DateReceipt, Config.eDBType.SQLServer);
      string sTable = " FROM Receipts INNER JOIN ReceiptCarDetail ON Receipts.BillID = ReceiptCarDetail.BillID";
      cmd.CommandText = " SELECT Receipts.BillID " + sTable + sSql;
      DataTable dtBillID = App.DB.Execute(cmd, (IDbTransaction)Trans, Config.eDBType.SQLServer);
      // The delete reuses the same command object, so it keeps the DateReceipt parameter and is
      // bound to the caller's transaction here.
      cmd.Transaction = (DbTransaction)Trans;
      cmd.CommandType = CommandType.Text;
      cmd.CommandText = " DELETE From Receipts" + sSql;
      Result = cmd.ExecuteNonQuery();
      return Result;
    }

    /// <summary>
    /// Turns form values into List arguments. Keys are matched by substring in the order below, so
    /// a key containing several patterns goes to the first; absent keys keep today's date, false or
    /// empty text, and a value of the wrong type throws InvalidCastException.
    /// </summary>
    internal DataTable AdvanceSearch(Dictionary<string, object> dic)
    {
      bool ischeckdate = false;
      DateTime startdate = DateTime.Now.Date;
      DateTime enddate = DateTime.Now.Date;
      string BillCode = "";
      string CarRegistration = "";
      string MechanicName = "";
      bool ischeckedrepair = false;
      DateTime startdaterepair = DateTime.Now.Date;
      DateTime enddaterepair = DateTime.Now.Date;

      foreach (KeyValuePair<string, object> pair in dic)
      {
        if (pair.Key.Contains("UsedCheckDate")) ischeckdate = (bool)pair.Value;
        else if (pair.Key.Contains("DateStart")) startdate = (DateTime)pair.Value;
        else if (pair.Key.Contains("DateEnd")) enddate = (DateTime)pair.Value;
        else if (pair.Key.Contains("txtBillCode")) BillCode = (string)pair.Value;
        else if (pair.Key.Contains("txtCarRegistration")) CarRegistration = (string)pair.Value;
        else if (pair.Key.Contains("MechanicName")) MechanicName = (string)pair.Value;
        else if (pair.Key.Contains("CheckedRepair")) ischeckedrepair = (bool)pair.Value;
        else if (pair.Key.Contains("StartDateRepair")) startdaterepair = (DateTime)pair.Value;
        else if (pair.Key.Contains("EndDateRepair")) enddaterepair = (DateTime)pair.Value;
      }

      return List(ischeckdate, startdate, enddate, BillCode, CarRegistration, MechanicName, ischeckedrepair, startdaterepair, enddaterepair);
    } // function

    /// <summary>
    /// Builds on the base class's shared cmd, Where and Concat: each chosen filter appends its
    /// condition after Concat and then sets Concat to " AND", so a date range plus a bill code
    /// gives the BETWEEN condition followed by " AND BillCode LIKE ...". Rows come newest BillDate
    /// first, ties broken by BillCode descending.
    /// </summary>
    internal DataTable List(object IsCheckDate, object DateStart = null, object DateEnd = null, object BillCode = null, object CarRegistration = null, object MechanicName = null, bool IsCheckedRepair = false, object DateStartRepair = null, object DateEndRepair = null)
    {
      #region SQL Server
      // IsCheckDate is unboxed to bool, so it must hold a bool; null here throws.
      if ((bool)IsCheckDate)
      {
        Where.Append(Concat).Append(" BillDate BETWEEN @DateStart AND @DateEnd");
        Concat = " AND";
        App.DB.AddParameter(cmd, "DateStart", DateStart, Config.eDBType.SQLServer);
        App.DB.AddParameter(cmd, "DateEnd", DateEnd, Config.eDBType.SQLServer);
      }

      if (IsCheckedRepair)
      {
        Where.Append(Concat).Append(" DateRepair BETWEEN @DateStartRepair AND @DateEndRepair");
        Concat = " AND";
        App.DB.AddParameter(cmd, "DateStartRepair", DateStartRepair, Config.eDBType.SQLServer);
        App.DB.AddParameter(cmd, "DateEndRepair", DateEndRepair, Config.eDBType.SQLServer);
      }

      // A null or empty text filter is skipped. For SQL Server the pattern puts % on both sides of
      // the parameter, so "12" matches any bill code containing 12; for MsAccess the condition
      // text comes from App.SQL.LikeCriteria, and the parameter is added either way.
      if (!string.IsNullOrEmpty((string)BillCode))
      {
        if (Config.DatabaseType == Config.eDBType.MsAccess) Where.Append(Concat).Append(App.SQL.LikeCriteria("BillCode", BillCode));
        else Where.Append(Concat).Append(" BillCode LIKE '%' + @BillCode + '%'");
        Concat = " AND";
        App.DB.AddParameter(cmd, "BillCode", BillCode, Config.eDBType.SQLServer);
      }

      if (!string.IsNullOrEmpty((string)CarRegistration))
      {
        if (Config.DatabaseType == Config.eDBType.MsAccess) Where.Append(Concat).Append(App.SQL.LikeCriteria("CarRegistration", CarRegistration));
        else Where.Append(Concat).Append(" CarRegistration LIKE '%' + @CarRegistration + '%'");
        Concat = " AND";
        App.DB.AddParameter(cmd, "CarRegistration", CarRegistration, Config.eDBType.SQLServer);
      }

      if (!string.IsNullOrEmpty((string)MechanicName))
      {
        if (Config.DatabaseType == Config.eDBType.MsAccess) Where.Append(Concat).Append(App.SQL.LikeCriteria("Mechanics.MechanicName", MechanicName));
        else Where.Append(Concat).Append(" Mechanics.MechanicName LIKE '%' + @MechanicName + '%'");
        Concat = " AND";
        App.DB.AddParameter(cmd, "MechanicName", MechanicName, Config.eDBType.SQLServer);
      }

      cmd.CommandText = _SelectMaster + Where.ToString() + " ORDER BY BillDate DESC,BillCode DESC";
      return Execute(cmd, App.DB.GetActiveTransaction(Config.eDBType.SQLServer));
      #endregion
    }

  }

}
