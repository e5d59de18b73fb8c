/*
 * Two bill classes for a car-service program sit on shared invoice and bill bases. AR_Service adds
 * a service master row (car, mechanic, receiver fields) and service detail lines to a customer
 * invoice. Its constructor builds the SQL text that Load, ListService and AdvanceSearchService
 * run. Save writes the invoice, then the service master, then its lines. CleanBill folds bills of
 * each status into one summary bill and deletes the originals. Load must run first, because Save
 * and the cleanup read the oMaster wrapper and dtServiceDetails that it sets. AdjustStock loads
 * and saves stock adjustment bills and passes their lines to a stock manager before saving them.
 */
namespace CarService.C.Biz.Bill
{
    using System;
    using System.Data;
    using Drarivan.C.Global;
    using System.Data.Common;
    using System.Linq;
    using Drarivan.C.DataObject;
    using System.Collections.Generic;

    /// <summary>
    /// A customer invoice with service data attached, read from one joined master row plus a
    /// separate table of service lines.
    /// </summary>
    public class AR_Service : AR_Invoice
    {
        /// <summary>
        /// Service lines joined to their ServiceMasters row, with the parent invoice ID exposed as
        /// BillID and a zero Total column; Load appends the invoice filter and ordering.
        /// </summary>
        private string _SelectServiceDetail;

        /// <summary>
        /// Service lines of the current bill. Load sets it to the third result table,
        /// SetCleanDetail replaces it with aggregated rows, and Save replaces it with the copy it
        /// saved.
        /// </summary>
        private DataTable _dtServiceDetails;
        
        /// <summary>
        /// Hides the base wrapper. Load builds it from the DataRow that base.oMaster holds, so
        /// service fields and invoice fields are read from the same loaded row.
        /// </summary>
        internal new AR_Service.Master oMaster;

        public new DataTable dtServiceDetails { get => _dtServiceDetails; set => _dtServiceDetails = value; }

        /// <summary>
        /// Columns that the cleanup aggregate both selects and groups by, so there is one summary
        /// line per distinct service.
        /// </summary>
        private string fCleanService = "ServiceID,ServiceCode,ServiceName";
        /// <summary>
        /// The right join to CustomerInvoiceMasters keeps invoices in the result even when they
        /// have no service lines. CleanBill passes the same clause to DeleteBills so the delete
        /// matches the same rows as the aggregate.
        /// </summary>
        private string JoinCleanService = " From ServiceDetails LEFT OUTER JOIN ServiceMasters ON ServiceDetails.ServiceMasterID = ServiceMasters.ServiceMasterID RIGHT OUTER JOIN CustomerInvoiceMasters ON ServiceMasters.CustomerInvoiceMasterID = CustomerInvoiceMasters.BillID";

        /// <summary>
        /// Only builds query text; nothing is run until Load or ListService.
        /// </summary>
        internal AR_Service(Config.eDBType dbType = Config.eDBType.Default)
        {
            // Customers and CustomerTypes are inner-joined, so an invoice needs both to appear.
            // The receipt query is right-joined, so invoices with no receipt are kept. Quotations
            // are left-joined, so the quotation code may be null.
            var qryCustomer = "((Customers Inner JOIN ((" + this._qryReceipt +") as qryReceipt Right JOIN CustomerInvoiceMasters ON qryReceipt.rBillID = CustomerInvoiceMasters.BillID) ON Customers.CustomerID = CustomerInvoiceMasters.CustomerID) INNER JOIN CustomerTypes ON Customers.CustomerTypeID = CustomerTypes.CustomerTypeID) Left JOIN Quotations ON CustomerInvoiceMasters.QuotationID = Quotations.QuotationID";
            this._SelectMaster = "SELECT CustomerInvoiceMasters.*,qryReceipt.ReceiptCode,Quotations.QuotationCode," +
                " Customers.CustomerCode, Customers.CustomerName,Customers.Address,Customers.District,Customers.Province,Customers.PostCode,Customers.PhoneNo,Customers.FaxNo,Customers.MobileNo,Customers.CardID,Customers.BranchNo,Customers.BranchName,CustomerTypes.CustomerTypeID,CustomerTypes.CustomerTypeName ," +
                 "ServiceMasters.*";

            // Aliased copies of the service row's car and mechanic IDs; Save writes the current
            // values into them before saving.
            this._SelectMaster += ",ServiceMasters.CarID as ServiceMasters_CarID,ServiceMasters.MechanicID as ServiceMasters_MechanicID";

            // Mechanics is right-joined, so a service without a mechanic still appears, but Cars
            // is inner-joined, so a service with no matching car does not. The query ends in a
            // WHERE clause, so every filter added later must begin with "and".
            this._SelectMaster += " ,Mechanics.MechanicName,Cars.CarRegistration,Cars.EngineNo,Cars.ChassisNo,Cars.Brand,Cars.Model,Cars.Color,Cars.Province as CarProvince," + App.SQL.fBillStatusName(Config.eDBType.AccessDB) +
                " FROM Mechanics Right Join(Cars Inner JOIN( ServiceMasters Inner Join(" +qryCustomer+") ON CustomerInvoiceMasters.BillID = ServiceMasters.CustomerInvoiceMasterID) ON Cars.CarID = ServiceMasters.CarID) ON ServiceMasters.MechanicID = Mechanics.MechanicID Where ServiceMasterID is not null";


            // A constant zero Total column. Access writes it with ccur and SQL Server with Cast,
            // so the column has a decimal type in both.
            var strTotal = "ccur(0) as Total";
            if (Config.DatabaseType == Config.eDBType.SQLServer) strTotal = "Cast(0 as decimal) as Total";
            this._SelectServiceDetail = "SELECT ServiceMasters.CustomerInvoiceMasterID as BillID"//Reference to CustomerInvoiceMaster
             + ",ServiceDetails.*," + strTotal
             + " FROM ServiceMasters INNER JOIN ServiceDetails ON ServiceMasters.ServiceMasterID = ServiceDetails.ServiceMasterID";

        }
        internal DataSet Load(int BillID, IDbTransaction Trans = null)
        {
            this.qryDetail = this._SelectDetail + " Where " + this.pBillID + " ORDER BY BillDetailID";
            this.qryDetail += ";" + this._SelectServiceDetail + " Where ServiceMasters.CustomerInvoiceMasterID =@BillID ORDER BY SDID";
            DataSet Results = base.Load(BillID, Trans);

            this.oMaster = null; //* ให้ค่ากลายเป็น Null ก่อน Warming: Data table can be out of sync
            // Must follow base.Load. Only then does base.oMaster hold the newly loaded row, and
            // the service wrapper reads from it.
            this.oMaster = new AR_Service.Master(base.oMaster.CurrentDataRow);
            // The index depends on the order of the statements in qryDetail; adding a statement
            // before the service query would shift it.
            Results.Tables[2].TableName = "ServiceDetails";
            this.dtServiceDetails = Results.Tables[2];

            return Results;
        }

        /// <summary>
        /// Turns a form's control values into ListService filters. Each key is matched by substring
        /// in the else-if order below, so the first branch that matches wins. Defaults are date
        /// filtering on for today only, empty text filters, and status 0, which means any status.
        /// Each value is cast to the type of its branch, so a value of another type throws
        /// InvalidCastException.
        /// </summary>
        internal DataTable AdvanceSearchService(Dictionary<string, object> dic)
        {
            var IsCheckDate = true;
            var DateStart = DateTime.Now.Date;
            var DateEnd = DateTime.Now.Date;
            var BillCode = "";
            var CarRegistration = "";
            var BillStatusID = 0;
            var BillCodeReceipt = "";
            var ReceiptCode = "";


            foreach (var item in dic)
            {
                if (item.Key.Contains("Checked"))
                {
                    IsCheckDate = (bool)item.Value;
                }
                else if (item.Key.Contains("DateStart"))
                {
                    DateStart = (DateTime)item.Value;
                }
                else if (item.Key.Contains("DateEnd"))
                {
                    DateEnd = (DateTime)item.Value;
                }
                else if (item.Key.Contains("txtBillCode"))
                {
                    BillCode = (string)item.Value;
                }
                else if (item.Key.Contains("txtCarRegistation"))
                {
                    // The key is matched with this exact spelling.
                    CarRegistration = (string)item.Value;
                }
                else if (item.Key.Contains("cboStatus"))
                {
                    BillStatusID = (int)item.Value;
                }
                else if (item.Key.Contains("CodeReceipt"))
                {
                    BillCodeReceipt = (string)item.Value;
                }
                else if (item.Key.Contains("txtReceiptCode"))
                {
                    ReceiptCode = (string)item.Value;
                }
            }

            var dt = this.ListService(IsCheckDate, DateStart, DateEnd, BillCode, CarRegistration, BillStatusID,BillCodeReceipt,ReceiptCode);

            return dt;
        }
        /// <summary>
        /// Starts from _SelectMaster and adds one condition for each filter that has a value, each
        /// bound as a named parameter. Text filters match anywhere inside the field. The query runs
        /// on the Access connection inside its active transaction and returns rows ordered newest
        /// first.
        /// </summary>
        internal DataTable ListService(object IsCheckDate, object DateStart, object DateEnd, object BillCode = null, object CarRegistration = null, object BillStatusID = null,object BillCodeReceipt = null, object ReceiptCode = null)
        {
            // _SelectMaster already ends in a WHERE clause, so every appended condition is joined
            // with "and", including the first.
            var strcn = " and";


            var cmd = newDB.GetCommand(Config.eDBType.AccessDB);
            cmd.CommandText = this._SelectMaster;
            // IsCheckDate must be a boxed bool; the range is inclusive, because BETWEEN includes
            // both DateStart and DateEnd.
            if ((bool)IsCheckDate)
            {
                cmd.CommandText = cmd.CommandText + strcn + " BillDate between @DateStart And @DateEnd";
                strcn = " and ";
                App.DB.AddParameter(cmd, "DateStart", DateStart);
                App.DB.AddParameter(cmd, "DateEnd", DateEnd);
            }

            if (!String.IsNullOrEmpty((string)BillCode))
            {
                // SQL Server takes its LIKE text from App.SQL.LikeCriteria. Other databases build
                // "%value%" in SQL from the parameter, so for "AB" the condition matches "XAB1".
                if (Config.DatabaseType == Config.eDBType.SQLServer)
                    cmd.CommandText = cmd.CommandText + strcn + App.SQL.LikeCriteria("BillCode", BillCode);
                else
                    cmd.CommandText = cmd.CommandText + strcn + " BillCode LIKE '%' + @BillCode + '%'";
                strcn = " and";
                App.DB.AddParameter(cmd, "BillCode", BillCode);
            }

            if (!String.IsNullOrEmpty((string)CarRegistration))
            {
                if (Config.DatabaseType == Config.eDBType.SQLServer)
                    cmd.CommandText = cmd.CommandText + strcn + App.SQL.LikeCriteria("CarRegistration", CarRegistration);
                else
                    cmd.CommandText = cmd.CommandText + strcn + " CarRegistration LIKE '%' + @CarRegistration + '%'";
                strcn = " and";
                App.DB.AddParameter(cmd, "CarRegistration", CarRegistration);
            }

            // Null and 0 both skip the status filter. Any other value must be a boxed int.
            if (BillStatusID != null && (int)BillStatusID != 0)
            {
                cmd.CommandText = cmd.CommandText + strcn + " BillStatusID = @BillStatusID";
                strcn = " and";
                App.DB.AddParameter(cmd, "BillStatusID", BillStatusID);
            }

            if (!String.IsNullOrEmpty((string)BillCodeReceipt))
            {
                if (Config.DatabaseType == Config.eDBType.SQLServer)
                    cmd.CommandText = cmd.CommandText + strcn + App.SQL.LikeCriteria("BillCodeReceipt", BillCodeReceipt);
                else
                    cmd.CommandText = cmd.CommandText + strcn + " BillCodeReceipt LIKE '%' + @BillCodeReceipt + '%'";
                strcn = " and";
                App.DB.AddParameter(cmd, "BillCodeReceipt", BillCodeReceipt);
            }


            if (!String.IsNullOrEmpty((string)ReceiptCode))
            {
                if (Config.DatabaseType == Config.eDBType.SQLServer)
                    cmd.CommandText = cmd.CommandText + strcn + App.SQL.LikeCriteria("ReceiptCode", ReceiptCode);
                else
                    cmd.CommandText = cmd.CommandText + strcn + " ReceiptCode LIKE '%' + @ReceiptCode + '%'";
                strcn = " and";
                App.DB.AddParameter(cmd, "ReceiptCode", ReceiptCode);
            }

            cmd.CommandText += " Order By BillDate Desc,BillCode Desc";

            DataTable odt = App.DB.Execute(cmd, App.DB.GetActiveTransaction(Config.eDBType.AccessDB),Config.eDBType.AccessDB);
            return odt;

        }
        /// <summary>
        /// For each bill status, gathers the service bills that match WhereCleanInvoice and that
        /// status into one summary bill dated BillDate, then deletes the originals. Returns the
        /// total number of rows DeleteBills reports.
        /// </summary>
        internal int CleanBill(System.DateTime BillDate, object IncludePayment, IDbTransaction Trans)
        {
            int i = 0;
            DbCommand cmd = newDB.GetCommand(Config.eDBType.AccessDB);
            App.DB.AddParameter(cmd, "BillDate", BillDate);
            // The condition is appended to the field itself, so it stays there after this call
            // returns.
            this.WhereCleanInvoice += " and ServiceMasters.ServiceMasterID is Not Null";

            // Statuses are taken as numbers from 1 up to one less than the enum's value count. For
            // example, an enum with four values gives statuses 1, 2 and 3.
            for (int iStatus = 1; iStatus < Enum.GetValues(typeof(AppSetting.eBillStatus)).Length; iStatus++)
            {
                // break rather than continue, so when payments are excluded, the Receipt status
                // and every status after it are skipped.
                if (!(bool)IncludePayment && iStatus == (int)AppSetting.eBillStatus.Receipt)//ไม่รวมวางบิล
                {
                    break;
                }
                // Reloading with bill ID 0 gives the summary bill a master row that belongs to no
                // existing bill. oMaster and dtServiceDetails are reset on every pass.
                this.Load(0, Trans);
                string fsWhere = this.WhereCleanInvoice + " and BillStatusID=" + iStatus;
                this.SetCleanDetail(cmd, fsWhere, Trans);
                // A service master with no lines still yields one group with a null ServiceID.
                // Such a status still produces a summary bill, and AddCleanBill skips that group.
                if (this.dtServiceDetails.Rows.Count > 0)
                {
                    // The base call runs first, because the service rows link to oMaster.BillID,
                    // which the base bill provides.
                    base.AddCleanBill(BillDate, (AppSetting.eBillStatus)iStatus, Trans);
                    AddCleanBill(BillDate, (AppSetting.eBillStatus)iStatus, Trans); //ไปเรียกซ้อนใน BillBase ระวังซ้อน
                    i += this.DeleteBills(cmd, fsWhere, Trans,this.JoinCleanService);
                }
            }

            return i;
        }
        /// <summary>
        /// After the base fills the invoice-line aggregate, this method builds one row per service.
        /// Quantity is the summed quantity and Price is the weighted average net price. Example: a
        /// line at price 100 with discount 10 and quantity 2, plus a line at price 80 with no
        /// discount and quantity 1, gives Quantity 3 and Price (90×2+80×1)/3 ≈ 86.67.
        /// </summary>
        private void SetCleanDetail(IDbCommand cmd, string Where, object Trans)
        {
            base.SetCleanDetail(cmd, Where, Trans);

            // A null discount counts as 0, and a zero total quantity divides by 1 instead. Where
            // is appended right after the join, so it must carry its own WHERE keyword. The
            // command keeps the BillDate parameter that CleanBill bound.
            string Select = "Select Sum(ServiceDetails.Quantity) AS Quantity,Sum((ServiceDetails.Price-(CASE WHEN ServiceDetails.DiscountPrice IS NULL THEN 0 ELSE ServiceDetails.DiscountPrice END))*ServiceDetails.Quantity)/CASE WHEN Sum(ServiceDetails.Quantity) = 0 THEN 1 ELSE Sum(ServiceDetails.Quantity) END AS Price," + fCleanService + JoinCleanService + Where + " Group By " + fCleanService;
            cmd.CommandText = Select;
            this.dtServiceDetails = App.DB.Execute(cmd, (IDbTransaction)Trans);
        }
        /// <summary>
        /// Turns the current service row into a new service master under the summary invoice. It
        /// then writes one service line for each aggregated row and adds their value to the invoice
        /// total. Any failure is written to the console and rethrown as a generic exception without
        /// the original as its inner exception.
        /// </summary>
        private void AddCleanBill(System.DateTime CleanDate, AppSetting.eBillStatus BillStatusID, IDbTransaction Trans)
        {
            try
            {

                // Reads BillID after base.AddCleanBill has run, so the link points at the summary
                // invoice.
                oMaster.CustomerInvoiceMasterID = oMaster.BillID;
                oMaster.ReceiveDate = CleanDate;
                oMaster.MechanicID = 0;
                // Summary services use mechanic 0 and the configured default car; a DBNull CarID
                // would fail this cast.
                oMaster.CarID = (int)App.Setting.drDefaultCar["CarID"];

                // AcceptChanges leaves the row Unchanged, which DataRow.SetAdded requires. Marking
                // it Added makes Save insert a new row instead of updating the loaded one.
                oMaster.CurrentDataTable.AcceptChanges();
                oMaster.CurrentDataRow.SetAdded();
                if (!oMaster.Save(Trans)) throw new Exception(Message.Can.Not.Save("บิล").ToString());
                CarService.C.DataObject.ServiceDetails ods = new CarService.C.DataObject.ServiceDetails();
                // Loads ID 0 so the data object has a table and a current row to fill before any
                // line exists.
                ods.Load(0);
                decimal DecTotalPrice = default(decimal);
                foreach (DataRow drTemp in dtServiceDetails.Rows)
                {
                    if (drTemp["ServiceID"] != System.DBNull.Value)
                    {
                        ods.ServiceMasterID = this.oMaster.ServiceMasterID;
                        ods.ServiceID = (int)drTemp["ServiceID"];
                        ods.ServiceCode = drTemp["ServiceCode"].ToString();
                        ods.ServiceName = drTemp["ServiceName"].ToString();
                        // Null Price or Quantity counts as 0. With the example above, the line
                        // adds about 86.67 × 3 ≈ 260 to DecTotalPrice.
                        ods.Price = Convert.ToDecimal(drTemp["Price"] is System.DBNull ? 0 : drTemp["Price"]);
                        ods.CurrentDataRow["Quantity"] = drTemp["Quantity"];
                        DecTotalPrice += ods.Price * Convert.ToDecimal(drTemp["Quantity"] is System.DBNull ? 0 : drTemp["Quantity"]);
                        // After each add, a fresh detached row becomes current. The last NewRow is
                        // left unadded and is not saved.
                        ods.CurrentDataTable.Rows.Add(ods.CurrentDataRow);
                        ods.CurrentDataRow = ods.CurrentDataTable.NewRow();
                    }
                }
                if (!ods.Save(Trans)) throw new Exception(Message.Can.Not.Save("รายละเอียดบิล").ToString());
                // DecTotalPrice holds the sum of price times quantity for the copied service lines.
                oMaster.TotalPrice += DecTotalPrice;
                // Saves through base.oMaster, whose row this.oMaster was built from, so the
                // increased total is written.
                if (!base.oMaster.Save(Trans)) throw new Exception(Message.Can.Not.Save("บิล").ToString());
            }
            catch (Exception err)
            {
                System.Console.WriteLine(err.Message);
                throw new Exception("ไม่สามารถสร้าง " + App.Setting.DeleteBillName + " ได้ ");
            }
        }
        /// <summary>
        /// The order matters. The invoice is saved first so BillID exists, then the service master
        /// so ServiceMasterID exists, then the lines that point to it. Each failed step throws, and
        /// success returns true.
        /// </summary>
        internal bool Save(IDbTransaction Trans)
        {
            ((PaymentDetail)this.payment).BillType = App.Setting.eDocument.AR_Service.ToString();
            base.Save(Trans);
            // A bill without a service row gets one linked to the invoice's BillID. It is marked
            // Added so Save inserts it.
            if (oMaster.ServiceMasterID == 0)
            {
                oMaster.CustomerInvoiceMasterID = oMaster.BillID;
                oMaster.CurrentDataTable.AcceptChanges();
                oMaster.CurrentDataRow.SetAdded();
            }
            this.oMaster.CurrentDataRow["ServiceMasters_CarID"] = this.oMaster.CarID;
            this.oMaster.CurrentDataRow["ServiceMasters_MechanicID"] = this.oMaster.MechanicID;
            if (!this.oMaster.Save(Trans)) throw new Exception(Message.Can.Not.Save("บิล").ToString());
            // Work is done on a copy, so dtServiceDetails stays as it was unless the line save
            // succeeds.
            DataTable dt = dtServiceDetails.Copy();
            // Writes the saved ServiceMasterID into every line of the copy.
            App.DB.UpdateForeignKeyColumn(this.oMaster.CurrentDataTable.Columns["ServiceMasterID"], this.oMaster.ServiceMasterID, dt);
            CarService.C.DataObject.ServiceDetails o = new CarService.C.DataObject.ServiceDetails();
            utFormat.RemoveNullRow(dt, "ServiceID", true);
            if (!o.Save(dt, Trans)) throw new Exception(Message.Can.Not.Save("รายละเอียดบิล").ToString());
            dtServiceDetails = dt;
            o = null;
            return true;
        }
        /// <summary>
        /// Wraps one joined master row. Getters read columns through GetValue. Service-column
        /// setters go through the ServiceMasters data object _o, which holds the same DataRow. Car
        /// and mechanic display columns are written straight to the row. The getters cast, so a
        /// value of another type, such as DBNull, fails.
        /// </summary>
        internal new class Master : AR_Invoice.Master
            {
                private CarService.C.DataObject.ServiceMasters _o;

                /// <summary>
                /// A detached snapshot of the row's values at construction, which IsChanged
                /// compares against.
                /// </summary>
                internal DataRow OriginalDatarow = null;

                public Master(DataRow drMaster = null) : base(drMaster)
                {
                    // With a null row, _o and OriginalDatarow stay null. Setters, Save and
                    // IsChanged then throw NullReferenceException.
                    if(drMaster != null)
                    {
                        _o = new CarService.C.DataObject.ServiceMasters();
                        _o.CurrentDataTable = drMaster.Table;
                        _o.CurrentDataRow = drMaster;

                        this.OriginalDatarow = this.CurrentDataTable.NewRow();
                        this.OriginalDatarow.ItemArray = drMaster.ItemArray;
                    }
                }

                internal bool IsChanged
                {
                    get
                    {
                        // Compares column by column with object.Equals, so two DBNull values count
                        // as equal.
                        return !this.OriginalDatarow.ItemArray.SequenceEqual(this.CurrentDataRow.ItemArray);
                    }
                }
            
                internal int ServiceMasterID
                {
                    get { return (int)this.GetValue("ServiceMasterID"); }
                    set { this._o.ServiceMasterID = value; }
                }

                internal int CarID
                {
                    get { return (int)this.GetValue("CarID"); }
                    set { this._o.CarID = value; }
                }
                internal string Kilometers
                {
                    get { return (string)this.GetValue("Kilometers"); }
                    set { this._o.Kilometers = value; }
                }
                internal int MechanicID
                {
                    get { return (int)this.GetValue("MechanicID"); }
                    set { this._o.MechanicID = value; }
                }
                internal String Bringer
                {
                    get { return (string)this.GetValue("Bringer"); }
                    set { this._o.Bringer = value; }
                }
                internal String Assessor
                {
                    get { return (string)this.GetValue("Assessor"); }
                    set { this._o.Assessor = value; }
                }
                internal String Auditor
                {
                    get { return (string)this.GetValue("Auditor"); }
                    set { this._o.Auditor = value; }
                }
                internal String Recipient
                {
                    get { return (string)this.GetValue("Recipient"); }
                    set { this._o.Recipient = value; }
                }
                internal DateTime ReceiveDate
                {
                    get { return (DateTime)this.GetValue("ReceiveDate"); }
                    set { this._o.ReceiveDate = value; }
                }
                internal int CustomerInvoiceMasterID
                {
                    get
                    {
                        return (int)this.GetValue("CustomerInvoiceMasterID");
                    }
                    set
                    {
                        this._o.CustomerInvoiceMasterID = value;
                    }
                }
                /// <summary>
                /// Display columns from joined tables are written to the row only and are not
                /// passed to _o.
                /// </summary>
                internal string MechanicName
                {
                    get
                    {
                        return (string)this.GetValue("MechanicName");
                    }
                    set
                    {
                        this.CurrentDataRow["MechanicName"] = value;
                    }
                }
                internal string CarRegistration
                {
                    get
                    {
                        return (string)this.GetValue("CarRegistration");
                    }
                    set
                    {
                        this.CurrentDataRow["CarRegistration"] = value;
                    }
                }
                internal string EngineNo
                {
                    get
                    {
                        return (string)this.GetValue("EngineNo");
                    }
                    set
                    {
                        this.CurrentDataRow["EngineNo"] = value;
                    }
                }
                internal string ChassisNo
                {
                    get
                    {
                        return (string)this.GetValue("ChassisNo");
                    }
                    set
                    {
                        this.CurrentDataRow["ChassisNo"] = value;
                    }
                }
                internal string Brand
                {
                    get
                    {
                        return (string)this.GetValue("Brand");
                    }
                    set
                    {
                        this.CurrentDataRow["Brand"] = value;
                    }
                }
                internal string Model
                {
                    get
                    {
                        return (string)this.GetValue("Model");
                    }
                    set
                    {
                        this.CurrentDataRow["Model"] = value;
                    }
                }
                internal string Color
                {
                    get
                    {
                        return (string)this.GetValue("Color");
                    }
                    set
                    {
                        this.CurrentDataRow["Color"] = value;
                    }
                }
                internal string CarProvince
                {
                    get
                    {
                        return (string)this.GetValue("CarProvince");
                    }
                    set
                    {
                        this.CurrentDataRow["CarProvince"] = value;
                    }
                }
                /// <summary>
                /// Points _o at the table that currently owns the row before saving.
                /// </summary>
                internal bool Save(IDbTransaction Trans)
                {
                    this._o.CurrentDataTable = this._o.CurrentDataRow.Table;
                    return this._o.Save(Trans);
                }
                internal bool Save(DataTable dt, IDbTransaction Trans)
                {
                    this._o.CurrentDataTable = this._o.CurrentDataRow.Table;
                    return this._o.Save(dt, Trans);
                }
            }
        }


    /// <summary>
    /// A stock adjustment bill with one Adjust_Stocks master row and its Adjust_StockDetails lines.
    /// </summary>
    public class AdjustStock : Drarivan.C.Biz.BillBase
    {
        protected string _SelectMaster;
        protected string _SelectDetail;

        internal AdjustStock.Master oMaster;

        internal AdjustStock()
        {
            string strTotal = "CCUR(0) AS Total, CCUR(0) AS RemainQty, CCUR(0) AS Amount";
            string strDiscount = "'' AS Discount, CCUR(0) AS DiscountPrice";
            if (Config.DatabaseType == Config.eDBType.SQLServer)
            {
                strTotal = "CAST(0 AS DECIMAL) AS Total, CAST(0 AS DECIMAL) AS RemainQty, CAST(0 AS DECIMAL) AS Amount";
                strDiscount = "'' AS Discount, CAST(0 AS DECIMAL) AS DiscountPrice";
            }
            this._SelectMaster = "SELECT Adjust_Stocks.* FROM Adjust_Stocks";
            // Adds OriginalQty, a copy of Quantity as loaded, plus zero Total, RemainQty, Amount
            // and DiscountPrice columns and an empty Discount.
            this._SelectDetail = "SELECT Adjust_StockDetails.*, Quantity AS OriginalQty, " + strTotal + ", " + strDiscount + " FROM Adjust_StockDetails";
        }

        /// <summary>
        /// Loads the master and lines for one BillID through a single command. It then wraps the
        /// master row returned by the base.
        /// </summary>
        internal DataSet Load(int BillID, IDbTransaction Trans = null)
        {
            DbCommand cmd = newDB.GetCommand(Config.eDBType.AccessDB);
            string Where = " WHERE BillID = @BillID";
            this.qryMaster = this._SelectMaster + Where;
            // Set only while qryDetail is null, so a detail query set before this call is kept.
            // Appending to null gives just the new text.
            if (this.qryDetail == null) this.qryDetail += this._SelectDetail + Where;
            newDB.AddParameter(cmd, "@BillID", BillID);
            DataSet Results = base.Load(cmd, Trans, false);

            this.oMaster = null; //* ให้ค่ากลายเป็น Null ก่อน Warming: Data table can be out of sync
            this.oMaster = new AdjustStock.Master(base.drMaster);
            // A new bill gets BillID 0 written into its row explicitly.
            if (BillID == 0)
            {
                this.oMaster.BillID = BillID;
            }

            return Results;
        }

        /// <summary>
        /// Saves the master first to obtain BillID. It then writes that ID into a copy of the
        /// lines, updates stock from a separate copy, and saves the lines last. Each failed step
        /// throws, and success returns true.
        /// </summary>
        internal bool Save(IDbTransaction Trans)
        {
            DataTable dt = this.dtDetail.Copy();
            // A new bill's row is added to its table here so the save inserts it.
            if (this.oMaster.BillID == 0) this.oMaster.CurrentDataTable.Rows.Add(this.oMaster.CurrentDataRow);
            if (!this.oMaster.Save(Trans)) throw new Exception("ไม่สามารถบันทึกบิลได้");
            App.DB.UpdateForeignKeyColumn(this.oMaster.CurrentDataTable.Columns["BillID"], this.oMaster.BillID, dt);
            CarService.C.DataObject.Adjust_StockDetails o = new CarService.C.DataObject.Adjust_StockDetails();
            utFormat.RemoveNullRow(dt, "ProductCode", true);
            #region * StockManager
            StockManager2 oStock = new StockManager2();
            Drarivan.C.Biz.StockManager.Bill oBill = oStock.bill;
            oBill.BillID = this.oMaster.BillID;
            oBill.BillDate = this.oMaster.BillDate;
            oBill.Type = (int)Drarivan.C.Biz.StockManager.BillType.Adjust_Stock;
            oBill.Status = this.oMaster.BillStatusID;
            // The stock manager gets its own copy, so nothing it does to its table reaches the
            // lines saved below.
            oBill.dtDetail = dt.Copy();
            oStock.UpdateStock(oBill, Trans);
            oStock = null;
            #endregion
            if (!o.Save(dt, Trans)) throw new Exception("ไม่สามารถบันทึกรายละเอียดบิลได้");
            this.dtDetail = dt;
            o = null;
            return true;
        }

        /// <summary>
        /// Appends a code filter to the base's Where builder and command and runs the listing
        /// newest first. Where, Concat and cmd are base members that this method appends to without
        /// clearing.
        /// </summary>
        internal DataTable List(object BillCode)
        {
            if (!String.IsNullOrEmpty((string)BillCode))
            {
                this.Where.Append(this.Concat).Append(App.SQL.LikeCriteria("BillCode", BillCode));
                this.Concat = " AND ";
                App.DB.AddParameter(cmd, "@BillCode", BillCode);
            }

            cmd.CommandText = this._SelectMaster + this.Where.ToString() + " ORDER BY BillDate DESC";
            DataTable odt = App.DB.Execute(cmd, App.DB.GetActiveTransaction(Config.eDBType.AccessDB));
            return odt;
        }

        /// <summary>
        /// Points the Adjust_Stocks data object at an existing row when one is given; otherwise the
        /// row set by the base constructor is kept.
        /// </summary>
        internal class Master : CarService.C.DataObject.Adjust_Stocks
        {
            public Master(DataRow drMaster = null) : base("Adjust_Stocks")
            {
                if (drMaster != null)
                {
                    this.CurrentDataTable = drMaster.Table;
                    this.CurrentDataRow = drMaster;
                }
            }
        }
    }

}
