/*
 * Loads, searches, saves and purges car-service quotations on top of the shared bill base class.
 * The master query joins each quotation to its car, the car's customer and the customer type. It
 * also aliases quotation columns as BillCode, BillDate and BillDueDate, so the nested Master
 * exposes bill-style names. Load sets oMaster and dtDetail, and Save writes them back: the master
 * first, to get the QuotationID, then the details stamped with that ID. AdvanceSearchQuotation
 * turns a loose key/value dictionary into arguments for List, and ClearBill deletes every
 * quotation up to a given date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Drarivan.C;
using Drarivan.C.Biz;
using CarService.C.DataObject;
using System.Text;

namespace CarService.C.Biz.Bill
{
    public class Quotaion : BillBase
    {
        protected string _SelectMaster;
        protected string _SelectDetail;
        internal Quotaion.Master oMaster;
        internal Quotaion()
            : base()
        {
            // These are inner joins, so any quotation whose car, customer or customer type row is
            // missing is dropped from every query built on _SelectMaster.
            string Join = " (Customers INNER JOIN (Quotations INNER JOIN Cars ON Quotations.CarID = Cars.CarID) ON Customers.CustomerID = Cars.CustomerID) INNER JOIN CustomerTypes ON Customers.CustomerTypeID = CustomerTypes.CustomerTypeID";
            _SelectMaster = " SELECT Quotations.*,Quotations.KiloMeter as KiloMeters,Quotations.QuotationCode as BillCode,Quotations.QuotationDate as BillDate,Quotations.ReceiveDate as BillDueDate, Cars.CarRegistration, Cars.Brand, Cars.Model, Cars.Color, Cars.EngineNo, Cars.ChassisNo,Cars.Province as CarProvince, Customers.CustomerID as CustomerID,Customers.CustomerName, Customers.Address, Customers.District, Customers.Province, Customers.PostCode, Customers.CardID,Customers.PhoneNo, Customers.BranchNo, Customers.BranchName,CustomerTypes.CustomerTypeID,CustomerTypes.CustomerTypeName From"
                          + Join;
            // Adds a zero decimal Total column to the detail rows. Non-SQL Server databases use
            // ccur, and SQL Server uses CAST.
            string Total = "ccur(0) as Total";
            if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.SQLServer)
                Total = "Cast(0 as decimal) as Total";
            _SelectDetail = "SELECT QuotationDetails.*," + Total + " FROM QuotationDetails";
        }

        /// <summary>
        /// ข้อมูลรายละเอียด
        /// </summary>
        internal System.Data.DataSet Load(int QuotationID, IDbTransaction Trans = null)
        {
            // The same WHERE fragment and parameter serve both the master query and the detail
            // query. QuotationID 0 loads an empty quotation for data entry.
            string Where = " QuotationID= @QuotationID ";
            System.Data.Common.DbCommand cmd = Drarivan.C.Global.newDB.GetCommand();

            // Both query texts are rebuilt on every call.
            qryMaster = _SelectMaster + " Where " + Where;

            qryDetail = _SelectDetail + " Where " + Where;
            Drarivan.C.Global.newDB.AddParameter(cmd, "@QuotationID", QuotationID);
            System.Data.DataSet ds = null;

            try
            {
                ds = base.Load(cmd, Trans, false);

            }
            catch (Exception)
            {
                throw;
            }

            this.oMaster = null;
            // Every Load replaces oMaster with a wrapper over the newly loaded master row.
            this.oMaster = new Master(this.drMaster);
            if (QuotationID == 0)
            {
                // QuotationID is set to 0 explicitly, so that Save treats the row as new and adds
                // it to the table.
                this.oMaster.QuotationID = QuotationID;
            }

            return ds;
        }

        /// <summary>
        /// Keys are matched by substring, not equality, and the first matching test wins. For
        /// example, a key such as "txtDateStart" sets dateStart. Keys that match none of the tests
        /// are ignored.
        /// </summary>
        internal System.Data.DataTable AdvanceSearchQuotation(Dictionary<string, object> dic)
        {
            // With no matching keys, the search filters on the range from today to today and
            // applies no text filters.
            bool IsCheckDate = true;

            DateTime dateStart = DateTime.Now.Date;
            DateTime dateEnd = DateTime.Now.Date;

            string QuotationNo = "";
            string CarRegistration = "";
            string CustomerName = "";

            foreach (KeyValuePair<string, object> i in dic)
            {
                // Values are cast directly, so a value of the wrong type under a matched key
                // throws.
                if (i.Key.Contains("UsedCheckDate"))
                    IsCheckDate = (bool)i.Value;
                else if (i.Key.Contains("DateStart"))
                    dateStart = (DateTime)i.Value;
                else if (i.Key.Contains("DateEnd"))
                    dateEnd = (DateTime)i.Value;
                else if (i.Key.Contains("QuotationCode"))
                    QuotationNo = (string)i.Value;
                else if (i.Key.Contains("CarRegistration"))
                    CarRegistration = (string)i.Value;
                else if (i.Key.Contains("CustomerName"))
                    CustomerName = (string)i.Value;
            }

            System.Data.DataTable dt = this.List(IsCheckDate, dateStart, dateEnd, QuotationNo, CarRegistration, CustomerName);

            return dt;
        }
        /// <summary>
        /// Builds a new command on every call, so filters never carry over between searches. The
        /// first condition is prefixed with Where and each later one with and.
        /// </summary>
        internal System.Data.DataTable List(object IsCheckDate, object DateStart, object DateEnd,
                                            object QuotationCode = null, object CarRegistration = null, object CustomerName = null)
        {
            System.Data.Common.DbCommand cmd = Drarivan.C.Global.newDB.GetCommand();

            string Concat = " Where";
            cmd.CommandText = _SelectMaster;

            if ((bool)IsCheckDate)
            {
                cmd.CommandText += Concat + " QuotationDate between @DateStart And @DateEnd";
                Concat = " and ";
                App.DB.AddParameter(cmd, "DateStart", DateStart);
                App.DB.AddParameter(cmd, "DateEnd", DateEnd);
            }

            if (!string.IsNullOrEmpty((string)QuotationCode))
            {
                // SQL Server uses the shared LIKE helper. Other databases build the wildcard
                // pattern in SQL around the parameter, which is added in either case.
                if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.SQLServer)
                    cmd.CommandText += Concat + App.SQL.LikeCriteria("QuotationCode", QuotationCode);
                else
                    cmd.CommandText += Concat + " QuotationCode Like '%' + @QuotationCode + '%'";
                Concat = " and";
                App.DB.AddParameter(cmd, "QuotationCode", QuotationCode);
            }
            if (!string.IsNullOrEmpty((string)CarRegistration))
            {
                if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.SQLServer)
                    cmd.CommandText += Concat + App.SQL.LikeCriteria("CarRegistration", CarRegistration);
                else
                    cmd.CommandText += Concat + " CarRegistration LIKE '%' + @CarRegistration + '%'";
                Concat = " and";
                App.DB.AddParameter(cmd, "CarRegistration", CarRegistration);
            }
            if (!string.IsNullOrEmpty((string)CustomerName))
            {
                // CustomerName is the last filter, so Concat is not advanced after it.
                if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.SQLServer)
                    cmd.CommandText += Concat + App.SQL.LikeCriteria("CustomerName", CustomerName);
                else
                    cmd.CommandText += Concat + " CustomerName LIKE '%' + @CustomerName + '%'";
                App.DB.AddParameter(cmd, "CustomerName", CustomerName);
            }
            // Sorts newest quotations first, with ties broken by descending QuotationCode.
            cmd.CommandText += " Order by QuotationDate desc, QuotationCode desc"; //เรียงจากวันที่ใหม่สุด
            return App.DB.Execute(cmd, App.DB.GetActiveTransaction());
        }

        /// <summary>
        /// Returns true or throws. It works on a copy of dtDetail and swaps the copy in only after
        /// both saves succeed.
        /// </summary>
        internal bool Save(IDbTransaction Trans)
        {

            System.Data.DataTable dtTemp = dtDetail.Copy();


            // SystemID is filled from the current company only when the table has that column and
            // the value is still 0.
            if (this.oMaster.CurrentDataTable.Columns.Contains("SystemID"))
                if (this.oMaster.SystemID == 0)
                    this.oMaster.SystemID = App.oSystem.Company.ID;
            if (oMaster.QuotationID == 0)
                oMaster.CurrentDataTable.Rows.Add(oMaster.CurrentDataRow);
            if (!oMaster.Save(Trans))
                throw new Exception(Message.Can.Not.Save("บิล").ToString());

            // Writes the saved QuotationID into every detail row of the copy.
            App.DB.UpdateForeignKeyColumn(oMaster.CurrentDataTable.Columns["QuotationID"], oMaster.QuotationID, dtTemp);

            CarService.C.DataObject.QuotationDetails oQuotationDetails = new QuotationDetails();
            // Rows with no ProductServiceID are dropped before the details are saved. Unlike
            // supplier invoices, quotations post no stock movement.
            Drarivan.C.Global.utFormat.RemoveNullRow(dtTemp, "ProductServiceID", true);
            if (!oQuotationDetails.Save(dtTemp, Trans))
                throw new Exception("ไม่สามารถบันทึกรายละเอียดบิลได้");

            this.dtDetail = dtTemp;

            oQuotationDetails = null;
            return true;
        }

        #region "Bill table"
        /// <summary>
        /// Typed view over a Quotations row, extended with the joined car and customer columns and
        /// the bill-style aliases. When a row is passed in, that row and its table are adopted.
        /// </summary>
        public class Master : CarService.C.DataObject.Quotations
        {
            public Master(DataRow drMaster = null)
                : base("Quotations")
            {
                if (drMaster != null)
                {
                    this.CurrentDataTable = drMaster.Table;
                    this.CurrentDataRow = drMaster;
                }
            }

            internal string CustomerName
            {
                get { return (string)GetValue("CustomerName"); }
                set { CurrentDataRow["CustomerName"] = value; }
            }
            internal string BranchNo
            {
                get { return (string)GetValue("BranchNo"); }
                set { CurrentDataRow["BranchNo"] = value; }
            }
            internal string Address
            {
                get { return (string)GetValue("Address"); }
                set { CurrentDataRow["Address"] = value; }
            }
            internal string District
            {
                get { return (string)GetValue("District"); }
                set { CurrentDataRow["District"] = value; }
            }
            internal string Province
            {
                get { return (string)GetValue("Province"); }
                set { CurrentDataRow["Province"] = value; }
            }
            internal string PostCode
            {
                get { return (string)GetValue("PostCode"); }
                set { CurrentDataRow["PostCode"] = value; }
            }
            internal string CardID
            {
                get { return (string)GetValue("CardID"); }
                set { CurrentDataRow["CardID"] = value; }
            }
            internal string PhoneNo
            {
                get { return (string)GetValue("PhoneNo"); }
                set { CurrentDataRow["PhoneNo"] = value; }
            }
            internal int CustomerTypeID
            {
                get { return (int)GetValue("CustomerTypeID"); }
                set { CurrentDataRow["CustomerTypeID"] = value; }
            }

            internal string CarRegistration
            {
                get { return (string)GetValue("CarRegistration"); }
                set { CurrentDataRow["CarRegistration"] = value; }
            }
            internal string EngineNo
            {
                get { return (string)GetValue("EngineNo"); }
                set { CurrentDataRow["EngineNo"] = value; }
            }
            internal string ChassisNo
            {
                get { return (string)GetValue("ChassisNo"); }
                set { CurrentDataRow["ChassisNo"] = value; }
            }

            internal string Brand
            {
                get { return (string)GetValue("Brand"); }
                set { CurrentDataRow["Brand"] = value; }
            }
            internal string Model
            {
                get { return (string)GetValue("Model"); }
                set { CurrentDataRow["Model"] = value; }
            }
            internal string Color
            {
                get { return (string)GetValue("Color"); }
                set { CurrentDataRow["Color"] = value; }
            }
            internal string CarProvince
            {
                get { return (string)GetValue("CarProvince"); }
                set { CurrentDataRow["CarProvince"] = value; }
            }
            /// <summary>
            /// Reads the KiloMeter column as a string. The setter writes through _dr rather than
            /// CurrentDataRow, as do the BillDate and BillDueDate setters below.
            /// </summary>
            internal string KiloMeter
            {
                get { return (string)GetValue("KiloMeter"); }
                set { _dr["KiloMeter"] = value; }
            }

            internal string PrintCustomerName
            {
                get
                {
                    return App.PrintCustomerName(this.CustomerName, this.BranchNo);
                }
            }
            internal string PrintAddress
            {
                get
                {
                    return App.PrintAddress(this.Address,
                                                this.District,
                                                this.Province,
                                                this.PostCode,
                                                this.CardID,
                                                this.Vat,
                                                this.PhoneNo
                                                );
                }
            }
            /// <summary>
            /// BillCode, BillDate and BillDueDate read the aliases of QuotationCode, QuotationDate
            /// and ReceiveDate from the master query. Setting them changes only the alias columns
            /// in the row.
            /// </summary>
            internal string BillCode
            {
                get { return (string)GetValue("BillCode"); }
                set { CurrentDataRow["BillCode"] = value; }
            }
            internal DateTime BillDate
            {
                get { return (DateTime)GetValue("BillDate"); }
                set { _dr["BillDate"] = value; }
            }
            internal DateTime BillDueDate
            {
                get { return (DateTime)GetValue("BillDueDate"); }
                set { _dr["BillDueDate"] = value; }
            }
        }
        #endregion
        /// <summary>
        /// Deletes every quotation dated on or before QuotationDate and returns the number of rows
        /// deleted. Trans must be a DbTransaction, because it is cast to one.
        /// </summary>
        internal int ClearBill(DateTime QuotationDate, Object Trans)
        {
            System.Data.Common.DbCommand cmd = Drarivan.C.Global.newDB.GetCommand();
            StringBuilder sbWhere = new StringBuilder(" WHERE QuotationDate <= @QuotationDate");
            App.DB.AddParameter(cmd, "QuotationDate", QuotationDate);

            string SqlJoin = " FROM Quotations INNER JOIN QuotationDetails ON Quotations.QuotationID = QuotationDetails.QuotationID";

            int RowAffected = 0;
            cmd.CommandText = " SELECT Quotations.QuotationID " + SqlJoin + sbWhere.ToString();
            DataTable dtBillID = App.DB.Execute(cmd, (IDbTransaction)Trans);

            // ExecuteNonQuery needs the transaction set on the command. The DELETE reuses the same
            // @QuotationDate parameter, and its unqualified QuotationDate resolves against
            // Quotations alone.
            cmd.Transaction = (System.Data.Common.DbTransaction)Trans;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = " DELETE From Quotations" + sbWhere.ToString();
            RowAffected = cmd.ExecuteNonQuery();
            return RowAffected;
        }

    }
}
