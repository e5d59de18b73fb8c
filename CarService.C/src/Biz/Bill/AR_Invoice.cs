/*
 * Reads, lists, saves and merges customer invoices (CustomerInvoiceMasters rows and their
 * CustomerInvoiceDetails). The SQL text is built in either the Access or the SQL Server dialect,
 * chosen by Config.DatabaseType. Load fills the inherited master and detail data and wraps the
 * master row in the nested Master class kept in oMaster. SelectDetail, payment, Save and the
 * clean-invoice methods all read oMaster, so Load must run before them. Save writes the master,
 * the details, the stock movements and the payment, in that order, inside the caller's
 * transaction. CleanBill folds old invoices of each status into one summary bill per status and
 * deletes the originals; the list methods return filtered invoices, receipt counts and distinct
 * bill years.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using Drarivan.C.Global;
using System.Data.Common;

namespace CarService.C.Biz.Bill
{
    /// <summary>
    /// Invoice business object layered on BillBase; its state (oMaster, the inherited detail table
    /// and the cached payment) belongs to one loaded bill at a time.
    /// </summary>
    public class AR_Invoice : Drarivan.C.Biz.BillBase 
    {
        /// <summary>
        /// Wrapper around the current master row; it is replaced on every Load and is null until
        /// the first Load.
        /// </summary>
        internal Master oMaster;
        protected string _SelectMaster;
        protected string _SelectDetail;
        private string _SelectPaymentDetail;
        protected Drarivan.C.Payment.Payment _payment;
        private DataTable _dtPaymentDetail;

        /// <summary>
        /// Adds a filter on the loaded bill's ID to the unfiltered detail query, so oMaster must be
        /// set before this is read.
        /// </summary>
        internal string SelectDetail
		{

			get
            {
                return _SelectDetail+" WHERE BillID="+oMaster.BillID ;
            } 
		}
        /// <summary>
        /// Created on first access and then kept in _payment; it is not reloaded here even if a
        /// later Load replaces oMaster.
        /// </summary>
        protected internal Drarivan.C.Payment.Payment payment {
            get {
                if (_payment == null)
                {
                    _payment = new Drarivan.C.Payment.Payment();
                    if (oMaster != null)
                    {
                        _payment.drSearch["BillID"] = oMaster.BillID;
                        // The search is narrowed to the invoice document type only when the newly
                        // created payment already carries a non-empty BillType.
                        if (_payment.BillType != "")
                            _payment.drSearch["BillType"] = App.Setting.eDocument.AR_Invoice.ToString();

                        // Runs in the active transaction, if there is one, so that it can see rows
                        // written earlier in the same transaction.
                        _payment.Load(_payment.drSearch , App.DB.GetActiveTransaction());
                    }
                }
                return _payment;
            }
        }
        /// <summary>
        /// Subquery of receipt codes per bill; rBillID is renamed so that it does not clash with
        /// the invoice's BillID in the join.
        /// </summary>
        protected string _qryReceipt = "Select Receipts.ReceiptCode,Receipts.BillID as rBillID from Receipts";
        /// <summary>
        /// Access-syntax expression for the net amount after discount plus VAT percent, minus any
        /// earnest paid (null counts as 0). Example: Amount 1000, Discount 100 and Vat 7 give 900 +
        /// 63 = 963; with 200 earnest paid the result is 763.
        /// </summary>
        protected string _fSummary = " ((Amount-Discount)+((Amount-Discount)*Vat/100))- iif(isnull(AR_ReceiptEarnestDetails.SOEarnestPaidAmount),0,AR_ReceiptEarnestDetails.SOEarnestPaidAmount) AS Summary";
        protected string pBillID = " BillID= @BillID ";
   
        /// <summary>
        /// The ServiceMasters outer join lets clean-invoice filters test whether an invoice is tied
        /// to a service record.
        /// </summary>
        protected string JoinCleanInvoice = " FROM CustomerInvoiceMasters INNER JOIN CustomerInvoiceDetails ON CustomerInvoiceMasters.BillID = CustomerInvoiceDetails.BillID LEFT OUTER JOIN ServiceMasters ON CustomerInvoiceMasters.BillID = ServiceMasters.CustomerInvoiceMasterID";
        protected string fCleanProduct = "ProductID,ProductCode,ProductName,UnitName";
        /// <summary>
        /// The delete-bill name is built into the literal when the object is constructed. Because
        /// of it, summary bills made by CleanBill (which carry that code) never match the filter
        /// used to find and delete originals.
        /// </summary>
        protected string WhereCleanInvoice = " Where BillDate <=@BillDate and BillCode <> '" + App.Setting.DeleteBillName + "'";

                           
        /// <summary>
        /// Builds the base queries once per instance. The master query already ends in a WHERE
        /// clause, so later criteria are always added with "and".
        /// </summary>
        public AR_Invoice()
        {
            // The Right JOIN from the receipt subquery keeps invoices that have no receipt
            // (ReceiptCode null), and the Left JOIN on Quotations keeps invoices with no
            // quotation.
            string QueyMaster =  "((Customers Inner JOIN (("+ _qryReceipt+") as qryReceipt Right JOIN CustomerInvoiceMasters ON qryReceipt.rBillID = CustomerInvoiceMasters.BillID) ON Customers.CustomerID = CustomerInvoiceMasters.CustomerID) INNER JOIN CustomerTypes ON Customers.CustomerTypeID = CustomerTypes.CustomerTypeID) Left JOIN Quotations ON CustomerInvoiceMasters.QuotationID = Quotations.QuotationID";


            // The final filter on ServiceMasterID being null limits every master query to invoices
            // not linked to a service record.
            _SelectMaster = "SELECT CustomerInvoiceMasters.*,qryReceipt.ReceiptCode,Quotations.QuotationCode, Customers.CustomerCode, Customers.CustomerName,Customers.Address,Customers.District,Customers.Province,Customers.PostCode,Customers.PhoneNo,Customers.FaxNo,Customers.MobileNo,Customers.CardID,Customers.BranchNo,Customers.BranchName,CustomerTypes.CustomerTypeID,CustomerTypes.CustomerTypeName," + App.SQL.fBillStatusName() + " FROM (" + QueyMaster + ") LEFT JOIN ServiceMasters ON CustomerInvoiceMasters.BillID = ServiceMasters.CustomerInvoiceMasterID Where ServiceMasters.ServiceMasterID is null";

            // Placeholder zero Total column, typed as currency for Access or as decimal for SQL
            // Server, so the detail table has a numeric Total column to fill in.
            string fTotal = "ccur(0) as Total";
            if (Config.DatabaseType == Config.eDBType.SQL) fTotal = "Cast(0 as decimal) as Total";
            // The inner joins mean a detail line whose product or floor row is missing is not
            // returned.
            _SelectDetail = "SELECT CustomerInvoiceDetails.*, FloorsName, " + fTotal + " FROM (CustomerInvoiceDetails INNER JOIN Products ON CustomerInvoiceDetails.ProductID = Products.ProductID) INNER JOIN Floors ON Products.FloorsID = Floors.FloorsID";
            _SelectPaymentDetail = "SELECT PaymentDetail.* FROM PaymentDetail";
        }
        /// <summary>
        /// Loads master and detail for one bill through the base class and rebuilds oMaster from
        /// the resulting master row. BillID 0 is used to get a blank bill.
        /// </summary>
        internal DataSet Load(int BillID, IDbTransaction Trans = null)
        {
            var cmd = newDB.GetCommand();
            // The master query is rebuilt on every call, but the detail query is set only while it
            // is still null.
            qryMaster = _SelectMaster + " and " + pBillID; 
            // Concatenating onto a null string yields just the right-hand text, so this acts as an
            // assignment the first time.
            if (qryDetail == null) qryDetail += _SelectDetail + " Where " + pBillID; 
            newDB.AddParameter(cmd, "@BillID", BillID );
            DataSet ds = null;
            try
            {
                ds = base.Load(cmd, Trans);
            }
            catch (Exception e) { Console.WriteLine(e.Message); throw; }
            cmd.CommandText = _SelectPaymentDetail + " Where " + pBillID+";";
            oMaster = null;
            // Any earlier Master object is dropped; the new wrapper snapshots drMaster so that
            // IsChanged can be checked later.
            oMaster = new Master(drMaster);

            // Forces BillID to 0 for a blank bill. Save and AddCleanBill depend on this: Save adds
            // the master row as new only when BillID is 0.
            if (BillID == 0)
            {
                oMaster.BillID = BillID; 
            }

            return ds;
        }

        #region XTWEB New 20131101 

        /// <summary>
        /// Detail of payments for the loaded bill, supplied from outside through the setter.
        /// </summary>
        public DataTable dtPaymentDetail
        {
            get
            {
                // Returns null whenever no bill has been loaded, even if a table was assigned
                // earlier.
                if (oMaster == null) return null;
                return _dtPaymentDetail;
            }
            set 
            {
                _dtPaymentDetail = value;
            }
        }
        /// <summary>
        /// Turns a dictionary of search-control values into the parameters of List, matching keys
        /// by substring. A value of the wrong type makes its cast throw.
        /// </summary>
        internal DataTable AdvanceSearch(
            Dictionary<string,object> dic
            ) {
            bool IsCheckDate = true;
            DateTime DateStart = System.DateTime.Now.Date;
            DateTime DateEnd = System.DateTime.Now.Date;
            string BillCode = "";
            string CustomerName = "";
            int StatusID = 0;
            string BillCodeReceipt = "";
            string ReceiptCode = "";
            // The order of the tests matters: "txtBillCodeReceipt" also contains "BillCode", so it
            // is checked first. Otherwise a key such as "txtBillCodeReceipt" would fill BillCode.
            foreach (var item in dic)
            {
                if (item.Key.Contains("UsedCheckDate")) IsCheckDate = ((bool)(item.Value ));
                else if (item.Key.Contains("DateStart")) DateStart = ((System.DateTime)item.Value);
                else if (item.Key.Contains("DateEnd")) DateEnd = ((System.DateTime)item.Value);
                else if (item.Key.Contains("txtBillCodeReceipt")) BillCodeReceipt = ((string)item.Value);
                else if (item.Key.Contains("BillCode")) BillCode = ((string)item.Value);
                else if (item.Key.Contains("CustomerName")) CustomerName = (string)item.Value;
                else if (item.Key.Contains("cboStatus")) StatusID = (int)item.Value;
                else if (item.Key.Contains("txtReceiptCode")) ReceiptCode = ((string)item.Value);

            }
            // Missing keys keep their defaults: date filtering on today's date, empty text filters
            // and status 0, which means no status filter.
            return List(IsCheckDate, DateStart, DateEnd, BillCode, CustomerName, StatusID, BillCodeReceipt, ReceiptCode);
        }          
        /// <summary>
        /// Filters the master query by the optional criteria and returns rows newest first. A null
        /// argument or an empty string skips that criterion; text arguments must be strings and
        /// StatusID must be an int.
        /// </summary>
        internal DataTable List(object IsCheckDate = null,
            object DateStart = null, object DateEnd = null,
            object BillCode = null, object CustomerName = null, 
            object StatusID = null, object BillCodeReceipt = null,
            object ReceiptCode = null)
        {
            // Holds the connector put before each criterion; the base query already has a WHERE,
            // so even the first criterion starts with "and".
            string and = " and";
            DbCommand cmd = newDB.GetCommand();
            cmd.CommandText = _SelectMaster;
            // Criteria 
            if (IsCheckDate != null && (bool)IsCheckDate)
            {

                // Both date parameters are added even if they are null; the between test is
                // inclusive on both ends.
                cmd.CommandText += and +  " BillDate between @DateStart And @DateEnd"; and = " and ";
                App.DB.AddParameter(cmd, "DateStart", DateStart);
                App.DB.AddParameter(cmd, "DateEnd", DateEnd);
            }

            // The pattern comes from the parameter value. Under Access it is joined to '%' inside
            // the SQL text, so "AB" matches any BillCode that contains AB.
            if (!string.IsNullOrEmpty((string)BillCode))
            {
                if (Config.DatabaseType == Config.eDBType.SQL) cmd.CommandText += and +  App.SQL.LikeCriteria("BillCode", BillCode);
                else cmd.CommandText += and +  " BillCode LIKE '%' + @BillCode + '%'";
                and = " and";
                App.DB.AddParameter(cmd, "BillCode", BillCode);
            }

            if (!string.IsNullOrEmpty((string)CustomerName))
            {
                if (Config.DatabaseType == Config.eDBType.SQL) cmd.CommandText += and + App.SQL.LikeCriteria("CustomerName", CustomerName);
                else cmd.CommandText += and +  " CustomerName LIKE '%' + @CustomerName + '%'";
                and = " and";
                App.DB.AddParameter(cmd, "CustomerName", CustomerName);

            }
            // Status 0 is treated as "all statuses".
            if (StatusID != null && (int)StatusID != 0)
            {
                cmd.CommandText += and +  " BillStatusID = @StatusID";
                and = " and";
                App.DB.AddParameter(cmd, "StatusID", StatusID);
            }
             if (!string.IsNullOrEmpty((string)BillCodeReceipt))
            {
                if (Config.DatabaseType == Config.eDBType.SQL) cmd.CommandText += and + App.SQL.LikeCriteria("BillCodeReceipt", BillCodeReceipt);
                else cmd.CommandText += and +  " BillCodeReceipt LIKE '%' + @BillCodeReceipt + '%'";
                and = " and";
                App.DB.AddParameter(cmd, "BillCodeReceipt", BillCodeReceipt);

            }
             if (!string.IsNullOrEmpty((string)ReceiptCode))
             {
                 if (Config.DatabaseType == Config.eDBType.SQL) cmd.CommandText += and + App.SQL.LikeCriteria("ReceiptCode", ReceiptCode);
                 else cmd.CommandText += and + " ReceiptCode LIKE '%' + @ReceiptCode + '%'";
                 and = " and";
                 App.DB.AddParameter(cmd, "ReceiptCode", ReceiptCode);

             }
             // BillCode Desc orders bills that share a date.
             cmd.CommandText += " Order By BillDate Desc,BillCode Desc";
             var dt = App.DB.Execute(cmd, App.DB.GetActiveTransaction());
             return dt;
        }
        /// <summary>
        /// Counts receipt codes for invoices that have a receipt. When IsService is true it counts
        /// only invoices tied to a service record; otherwise it counts only invoices without one.
        /// Reads the single cell of the result.
        /// </summary>
        internal int TaxAmount(object DateStart = null,
            object DateEnd = null,
            object IsService = null
            )
        {
            DbCommand cmd = App.DB.GetCommand();
            // The text ends in "is" so that the Not Null or Null below completes the service test.
            cmd.CommandText = "SELECT COUNT(ReceiptCode) AS AmountTax FROM CustomerInvoiceMasters INNER JOIN " +
                             "Receipts ON CustomerInvoiceMasters.BillID = Receipts.BillID LEFT OUTER JOIN ServiceMasters " +
                             "ON CustomerInvoiceMasters.BillID = ServiceMasters.CustomerInvoiceMasterID Where ServiceMasters.ServiceMasterID is";
            if(IsService != null && (bool) IsService)
                cmd.CommandText += " Not Null";
            else
                cmd.CommandText += " Null";

            // Both dates give an inclusive range. DateEnd alone gives an upper bound. DateStart
            // alone adds no date filter.
            if (DateStart != null && DateEnd != null)
            {
                cmd.CommandText += " and BillDate between @DateStart And @DateEnd ";
                App.DB.AddParameter(cmd, "DateStart", DateStart);
                App.DB.AddParameter(cmd, "DateEnd", DateEnd);
            }
            else
            {
                if (DateEnd != null)
                {
                    cmd.CommandText += " and BillDate <= @DateEnd";
                    App.DB.AddParameter(cmd, "DateEnd", DateEnd);
                }
            }
            DataTable dt = App.DB.Execute(cmd);
            // COUNT always returns one row, so row 0 exists; its value is converted to int.
            return Convert.ToInt32(dt.Rows[0][0]);
        }
        /// <summary>
        /// Distinct years of invoices that have a receipt, newest first.
        /// </summary>
        internal DataTable ListBillYear()
        {
            DbCommand cmd = App.DB.GetCommand();
            string fBillYear = "FORMAT(CustomerInvoiceMasters.BillDate, 'yyyy')";
            // Under SQL Server, style 102 formats the date as yyyy.mm.dd and VarChar(4) keeps the
            // year. Adding 543 turns the text into a number, so 2024 becomes 2567.
            if (Config.DatabaseType == Config.eDBType.SQL) fBillYear = "Convert(VarChar(4),CustomerInvoiceMasters.BillDate, 102)+543";
            fBillYear += " as BillYear";
            cmd.CommandText = "SELECT distinct BillYear from( select "+ fBillYear+" FROM Receipts INNER JOIN CustomerInvoiceMasters ON Receipts.BillID = CustomerInvoiceMasters.BillID) as qryYear ORDER BY BillYear DESC";

            return App.DB.Execute(cmd);
        }
        /// <summary>
        /// Distinct years across both customer and supplier invoices, oldest first.
        /// </summary>
        internal DataTable ListBillInOutYear()
        {
            
            DbCommand cmd = App.DB.GetCommand();
            string fBillYear = "FORMAT(CustomerInvoiceMasters.BillDate, 'YYYY')";
            string fBillYear2 = "FORMAT(SupplierInvoiceMasters.BillDate, 'YYYY')";
            string fSQL = "";
            if (Config.DatabaseType == Config.eDBType.SQL)
            {
                fBillYear = "CONVERT(VARCHAR(4),CustomerInvoiceMasters.BillDate, 102) + 543";
                fBillYear2 = "CONVERT(VARCHAR(4),SupplierInvoiceMasters.BillDate, 102) + 543";
                // Under SQL Server, a sequential ID column numbered in year order is added to the
                // result.
                fSQL = "ROW_NUMBER() OVER(ORDER BY BillYear) AS ID, ";
            }
            // UNION already removes years that appear in both tables, so each year appears once.
            cmd.CommandText = "SELECT DISTINCT " + fSQL + "BillYear FROM ( SELECT DISTINCT " + fBillYear + " AS BillYear FROM CustomerInvoiceMasters UNION SELECT DISTINCT " + fBillYear2 + " AS BillYear FROM SupplierInvoiceMasters) AS qryYear ORDER BY BillYear";

            return App.DB.Execute(cmd);
        }

        /// <summary>
        /// Distinct years of customer invoices only, in the same shape as ListBillInOutYear.
        /// </summary>
        internal DataTable ListBillProfitAndLostYear()
        {

            DbCommand cmd = App.DB.GetCommand();
            string fBillYear = "FORMAT(CustomerInvoiceMasters.BillDate, 'YYYY')";
            string fSQL = "";
            if (Config.DatabaseType == Config.eDBType.SQL)
            {
                fBillYear = "CONVERT(VARCHAR(4),CustomerInvoiceMasters.BillDate, 102) + 543";
                fSQL = "ROW_NUMBER() OVER(ORDER BY BillYear) AS ID, ";
            }
            cmd.CommandText = "SELECT DISTINCT " + fSQL + "BillYear FROM ( SELECT DISTINCT " + fBillYear + " AS BillYear FROM CustomerInvoiceMasters) AS qryYear ORDER BY BillYear";

            return App.DB.Execute(cmd);
        }

        /// <summary>
        /// Distinct years of customer invoices that are tied to a service record; the inner join
        /// drops all other invoices.
        /// </summary>
        internal DataTable ListBillProfitService()
        {

            DbCommand cmd = App.DB.GetCommand();
            string fBillYear = "FORMAT(CustomerInvoiceMasters.BillDate, 'YYYY')";
            string fSQL = "";
            if (Config.DatabaseType == Config.eDBType.SQL)
            {
                fBillYear = "CONVERT(VARCHAR(4),CustomerInvoiceMasters.BillDate, 102) + 543";
                fSQL = "ROW_NUMBER() OVER(ORDER BY BillYear) AS ID, ";
            }
            cmd.CommandText = "SELECT DISTINCT " + fSQL + "BillYear FROM ( SELECT DISTINCT " + fBillYear + " AS BillYear FROM CustomerInvoiceMasters INNER JOIN ServiceMasters ON CustomerInvoiceMasters.BillID = ServiceMasters.CustomerInvoiceMasterID) AS qryYear ORDER BY BillYear";

            return App.DB.Execute(cmd);
        }

        /// <summary>
        /// Writes the loaded bill in a fixed order: master first, so its BillID is known, then
        /// stock, details and payment. Any failure throws, leaving the caller to roll back Trans.
        /// Returns true only when every step succeeds.
        /// </summary>
        internal bool Save ( IDbTransaction Trans )
        {
            // Works on a copy so that the live detail table is not changed if a later step throws.
            DataTable _dt = dtDetail.Copy();
            // SystemID is filled with the current company only when the column exists and is still
            // 0.
            if (oMaster.CurrentDataTable.Columns.Contains("SystemID"))
                if (oMaster.SystemID == 0) oMaster.SystemID = App.oSystem.Company.ID;
            // A new bill's row is added to its table here, so that the save inserts it rather than
            // updating.
            if (oMaster.BillID == 0)  oMaster.CurrentDataTable.Rows.Add(oMaster.CurrentDataRow);
            if (!oMaster.Save(Trans)) throw new Exception( Message.Can.Not.Save("บิล").ToString() );
            // Copies the master's BillID, which may be newly generated, into every detail row
            // before the details are saved.
            App.DB.UpdateForeignKeyColumn(oMaster.CurrentDataTable.Columns["BillID"], oMaster.BillID, _dt);

            var InvDetails = new CarService.C.DataObject.CustomerInvoiceDetails();

            // Drops detail rows with a null ProductID so they are not stored and do not move
            // stock.
            Drarivan.C.Global.utFormat.RemoveNullRow(_dt, "ProductID");

            #region // คืนสต๊อก
            // The stock manager gets its own copy of the details together with the bill's date,
            // type and status, and updates stock inside the same transaction.
            var _StockM = new StockManager2();
            var _bill = _StockM.bill;
            _bill.BillID = oMaster.BillID;
            _bill.BillDate = oMaster.BillDate;
            _bill.Type = (int)AppSetting.eDocument.AR_Invoice;
            _bill.Status = oMaster.BillStatusID;
            _bill.dtDetail = _dt.Copy();
            _StockM.UpdateStock(_bill, Trans);
            _bill = null;
            _StockM = null;
            #endregion

            // Saves the cleaned copy, not the original detail table.
            if (!InvDetails.Save(_dt, Trans))
                throw new Exception( Message.Can.Not.Save("รายละเอียดบิล").ToString());


            // The saved copy replaces the live table, so the caller sees the rows as stored,
            // including their BillID.
            dtDetail = _dt;
            InvDetails = null;

            // The payment is tied to this bill; BillType is filled only if it is empty, and its
            // grand total is the master's TotalPrice.
            payment.BillID = oMaster.BillID;
            if (payment.BillType == "") payment.BillType = App.Setting.eDocument.AR_Invoice.ToString();
            payment.GrandTotal = oMaster.TotalPrice;
            if (!payment.Save(Trans)) throw new Exception("ไม่สามารถบันทึกการจ่ายเงินได้");

            return true;
        }

        #endregion XTWEB New 

        #region "Clean Invoice"
        /// <summary>
        /// Finds every invoice matching Where (using the clean-invoice join unless JoinService is
        /// given) and deletes its master row. Returns the number of master rows deleted. The
        /// command must already hold the parameters used in Where.
        /// </summary>
        protected int DeleteBills(IDbCommand cmd,string Where, object Trans,string JoinService ="")
        {
            cmd.Transaction = (DbTransaction)Trans;
            cmd.CommandType = CommandType.Text;
            string _Join = JoinCleanInvoice;
            if (JoinService != "") _Join = JoinService;

            // Subquery of the BillIDs to remove; both statements below reuse it.
            string _sql = " SELECT CustomerInvoiceMasters.BillID " + _Join + Where ;

            // Stock move-outs that point at the bills being removed are first re-pointed to
            // oMaster.BillID, the summary bill just created, so that no move-out refers to a
            // deleted bill. This must run before the delete, while the subquery still finds those
            // bills.
            cmd.CommandText = "UPDATE Stock_MoveOuts SET MoveOutReferenceDocNO = " + oMaster.BillID.ToString() + " WHERE MoveOutReferenceDocType ='" + ((int)AppSetting.eDocument.AR_Invoice).ToString() + "' and MoveOutReferenceDocNO in (" + _sql + ")";
            int _rc = cmd.ExecuteNonQuery();

            cmd.CommandText = "DELETE From CustomerInvoiceMasters Where BillID in (" + _sql + ")";
            return cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Fills the inherited detail table with one row per product over all invoice lines
        /// matching Where. Each row holds the total quantity and the quantity-weighted net unit
        /// price.
        /// </summary>
        protected void SetCleanDetail(IDbCommand cmd, string Where,object Trans)
        {
            // Example: a line with Qty 2, Price 100 and Discount 10 adds 180, and a line with Qty
            // 3 and Price 80 adds 240, so Price is 420/5 = 84. A total quantity of 0 divides by 1
            // instead.
            cmd.CommandText = "Select Sum(Quantity) AS Quantity,Sum((Price-(CASE WHEN CustomerInvoiceDetails.DiscountPrice IS NULL THEN 0 ELSE CustomerInvoiceDetails.DiscountPrice END))*Quantity)/CASE WHEN Sum(Quantity) = 0 THEN 1 ELSE Sum(Quantity) END AS Price," + fCleanProduct + JoinCleanInvoice + Where + " Group By " + fCleanProduct ;
            dtDetail = App.DB.Execute(cmd,(IDbTransaction)Trans);
        }
        /// <summary>
        /// Merges invoices dated on or before BillDate into one summary bill per status and deletes
        /// the originals. Returns the total number of master rows deleted. IncludePayment must be a
        /// boxed bool.
        /// </summary>
        internal  int CleanBill(DateTime BillDate,object IncludePayment,IDbTransaction Trans)
        {

            int _NumDelete = 0;

            var dbCmd = newDB.GetCommand();
            // Added once and shared by every query below through dbCmd.
            App.DB.AddParameter(dbCmd, "BillDate", BillDate);

            // Limits the merge to invoices not tied to a service record. The text is added to the
            // instance field itself, not to a local copy.
            WhereCleanInvoice += " and ServiceMasters.ServiceMasterID is Null";

            // Walks status values 1 up to one less than the number of values in eBillStatus.
            for (int i = 1; i < Enum.GetValues(typeof(AppSetting.eBillStatus)).Length; i++)
            {
                // This is a break, not a continue, so when payments are excluded the Pay status
                // and every status numbered after it are skipped.
                if (!(bool)IncludePayment && i == (int)AppSetting.eBillStatus.Pay)
                {
                    break;
                }
                // Resets oMaster to a blank bill with BillID 0, so that AddCleanBill creates a new
                // master for this status.
                Load(0, Trans);

                string Where = WhereCleanInvoice + " and BillStatusID=" + i.ToString() ;
                SetCleanDetail(dbCmd, Where, Trans);
                // Nothing is created or deleted for a status with no matching lines.
                if (dtDetail.Rows.Count > 0)
                {
                    // The summary bill must exist before DeleteBills, which re-points stock
                    // move-outs to its BillID. Its code is the delete-bill name, so the Where
                    // clause never selects it for deletion.
                    AddCleanBill(BillDate, (AppSetting.eBillStatus)i, Trans);

                    _NumDelete += DeleteBills(dbCmd,Where,Trans);
                }
            }
            return _NumDelete;
        }
        /// <summary>
        /// Turns the blank oMaster into a summary bill for the given status and default customer.
        /// It adds one detail line per aggregated product from dtDetail, then saves the master
        /// again with the summed total.
        /// </summary>
        protected void AddCleanBill(DateTime CleanDate,AppSetting.eBillStatus BillStatusID, IDbTransaction Trans)
        {
            //Create Clean Bill
            try
            {
                // This code marks the bill as a summary; WhereCleanInvoice excludes bills with
                // this code.
                oMaster.BillCode = App.Setting.DeleteBillName;
                oMaster.BillDate = CleanDate;
                oMaster.BillDueDate = CleanDate;
                oMaster.BillStatusID = (int)BillStatusID;
                oMaster.CustomerID = (int)App.Setting.drDefaultCustomer["CustomerID"];
                oMaster.SystemID = App.oSystem.Company.ID;
                oMaster.IsIncludeVat = false;

                // oMaster must be blank here (after Load(0)), because the row is always added as a
                // new one.
                oMaster.CurrentDataTable.Rows.Add(oMaster.CurrentDataRow);
                if (!oMaster.Save(Trans)) throw new Exception(Message.Can.Not.Save("บิล").ToString());


                var _Detail = new CarService.C.DataObject.CustomerInvoiceDetails();
                _Detail.Load(0);
                Decimal sumPrice;
                sumPrice =0;
                // Reads the Quantity and Price columns produced by SetCleanDetail.
                foreach (DataRow row in dtDetail.Rows)
                {

                    _Detail.BillID = oMaster.BillID;
                    _Detail.ProductID = (int)row["ProductID"];
                    _Detail.ProductCode = row["ProductCode"].ToString();
                    _Detail.ProductName = row["ProductName"].ToString();
                    _Detail.UnitName = row["UnitName"].ToString();
                    _Detail.Quantity = Convert.ToSingle(row["Quantity"]);
                    
                    _Detail.Price = Convert.ToDecimal(row["Price"]);
                    // Price is a per-unit average, so Quantity times Price gives back the group's
                    // net amount, for example 5 × 84 = 420.
                    sumPrice += Convert.ToDecimal(_Detail.Quantity) * _Detail.Price;

                    _Detail.CurrentDataTable.Rows.Add(_Detail.CurrentDataRow);
                    // A new row is started after each add, so one detail object collects all the
                    // lines and saves them in a single call.
                    _Detail.CurrentDataRow = _Detail.CurrentDataTable.NewRow();
                }

                if (!_Detail.Save(Trans)) throw new Exception(Message.Can.Not.Save("รายละเอียดบิล").ToString());

                // The total is known only after the loop, so the master is saved a second time.
                oMaster.TotalPrice = sumPrice;
                if (!oMaster.Save(Trans)) throw new Exception(Message.Can.Not.Save("บิล").ToString());
            }
            catch (Exception ex) {
                // The original message goes to the console, and the exception is replaced by a
                // generic one naming the delete-bill code.
                Console.WriteLine(ex.Message);
                throw new Exception( "ไม่สามารถสร้าง "+ App.Setting.DeleteBillName +" ได้ ");
             }
         }
        #endregion
        #region "Delete Duplicate Bill"
        /// <summary>
        /// Finds BillDetailIDs that occur more than once in the invoice details and removes one row
        /// for each. Returns the number of duplicated IDs found, not the number of rows deleted.
        /// Errors are shown in a message box and not rethrown.
        /// </summary>
        public int DeleteDuplicateBill() {
            int n = 0;
            try
            {
                DbCommand dbcmd = App.DB.GetCommand();
                // One row per duplicated ID; an ID seen three times still appears once here.
                dbcmd.CommandText = "SELECT BillDetailID FROM CustomerInvoiceDetails GROUP BY BillDetailID HAVING COUNT(*) > 1";
                DataTable dt = App.DB.Execute(dbcmd);
                n = dt.Rows.Count; 
                if (dt.Rows.Count > 0)
                {
                    var _dt = new CarService.C.DataObject.CustomerInvoiceDetails();
                    foreach (DataRow row in dt.Rows)
                    {
                        _dt.Load((int)row["BillDetailID"]);
                        // A row is deleted only when loading the ID returns more than one row, and
                        // the save runs without a transaction.
                        if (_dt.CurrentDataTable.Rows.Count > 1)
                        {
                            _dt.CurrentDataRow.Delete();
                            _dt.Save((DataTable)null, (IDbTransaction)null);
                        }
                    }

                    _dt = null;
                }
            }
            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return n;
        }
        #endregion
        /// <summary>
        /// Builds a summary bill through a separate invoice-master object, leaving oMaster
        /// untouched. It expects dtDetail columns ProductID, ProductCode, ProductName, SumQuantity
        /// and UnitPrice, and returns the new BillID.
        /// </summary>
        protected int AddCleanBill(DataTable dtDetail, DateTime CleanDate, AppSetting.eBillStatus BillStatusID, IDbTransaction Trans)
        {
            //Create Clean Bill
            CarService.C.DataObject.CustomerInvoiceMasters dt = new CarService.C.DataObject.CustomerInvoiceMasters();
            // Loading ID 0 gives a blank master to fill in as a new bill.
            dt.Load(0);
            
            try
            {
                dt.BillCode = App.Setting.DeleteBillName;
                dt.BillDate = CleanDate;
                dt.BillDueDate = CleanDate;
                dt.BillStatusID = (int)BillStatusID;
                dt.CustomerID = (int)App.Setting.drDefaultCustomer["CustomerID"];
                dt.SystemID = App.oSystem.Company.ID;
                dt.IsIncludeVat = false;

                dt.CurrentDataTable.Rows.Add(dt.CurrentDataRow);
                dt.Save(Trans);


                var _Detail = new CarService.C.DataObject.CustomerInvoiceDetails();
                _Detail.Load(0);
                Decimal sumPrice;
                sumPrice = 0;
                foreach (DataRow row in dtDetail.Rows)
                {

                    _Detail.BillID = dt.BillID;
                    _Detail.ProductID = (int)row["ProductID"];
                    _Detail.ProductCode = row["ProductCode"].ToString();
                    _Detail.ProductName = row["ProductName"].ToString();
                    // The column names differ from those SetCleanDetail produces (Quantity and
                    // Price), so the two overloads take differently shaped tables.
                    _Detail.Quantity = Convert.ToSingle(row["SumQuantity"]);
                    _Detail.Price = Convert.ToDecimal(row["UnitPrice"]);
                    sumPrice += Convert.ToDecimal(_Detail.Quantity) * _Detail.Price;

                    _Detail.CurrentDataTable.Rows.Add(_Detail.CurrentDataRow);
                    _Detail.CurrentDataRow = _Detail.CurrentDataTable.NewRow();
                }

                _Detail.Save(Trans);

                dt.TotalPrice = sumPrice;
                dt.Save(Trans);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw new Exception("ไม่สามารถสร้าง " + App.Setting.DeleteBillName + " ได้ ");
            }
            // After the saves, this is the ID held by the new master object.
            return dt.BillID;
        }
        /// <summary>
        /// Typed view of one row of the master query. It adds the customer and lookup columns that
        /// come from the joins, plus formatted text for printing.
        /// </summary>
        public class Master : CarService.C.DataObject.CustomerInvoiceMasters
        {
            /// <summary>
            /// Detached snapshot of the row's values at construction; it is never added to the
            /// table.
            /// </summary>
            internal DataRow OriginalDatarow = null;
            /// <summary>
            /// With a row, the object shares that row and its table, so writes through the
            /// properties change the loaded data directly. Without a row, the base object is left
            /// as it is.
            /// </summary>
            public Master(DataRow drMaster = null) : base("CustomerInvoiceMasters")
            {
                if (drMaster != null)
                {
                    CurrentDataTable = drMaster.Table;
                    CurrentDataRow = drMaster;
                    // NewRow gives a row with the same columns, so copying ItemArray stores an
                    // exact snapshot.
                    OriginalDatarow = CurrentDataTable.NewRow();
                    OriginalDatarow.ItemArray = drMaster.ItemArray;
                }
            }

            /// <summary>
            /// Compares each column value to the snapshot using Equals. This needs an object built
            /// with a row, because OriginalDatarow stays null otherwise.
            /// </summary>
            internal bool IsChanged { get
            {
                return !OriginalDatarow.ItemArray.SequenceEqual(CurrentDataRow.ItemArray);
            }}
            /// <summary>
            /// Customer name for printouts, formatted according to BranchNo.
            /// </summary>
            internal string PrintCustomerName
            {
                get
                {
                    string _CustomerName = CustomerName;
                    // This writes an empty string into the current row, not only into a local
                    // value.
                    if (BranchName == null) BranchName = "";
                    // A null BranchNo matches no case and falls to the default branch.
                    switch (BranchNo)
                    {
                        // "-1" and an empty string both print the name alone.
                        case "-1":
                        case "":
                            _CustomerName = CustomerName;
                            break;
                        // Branch "0" prints the name alone for the default customer; for any other
                        // customer the branch name is added in parentheses.
                        case "0":
                            if (CustomerName == (string)App.Setting.drDefaultCustomer["CustomerName"])
                            {
                                _CustomerName = CustomerName;
                                
                            }
                            else { _CustomerName = CustomerName + " (" + App.utFormat.GetBranchName(BranchNo) + ")"; }
                            break;
                        // Any other branch number adds the Thai branch label and the branch name
                        // after the customer name.
                        default:
                            _CustomerName = CustomerName + " สาขาที่ " + App.utFormat.GetBranchName(BranchNo);
                            break;
                    }
                    return _CustomerName;
                }
            }

            /// <summary>
            /// Builds printable address text from the row's address fields, card ID, VAT value and
            /// phone number.
            /// </summary>
            internal string PrintAddress
            {
                get
                {
                    string _PrintAddress = App.PrintAddress(Address, District, Province, PostCode, CardID, Vat, PhoneNo);
                    return _PrintAddress;
                }
            }

            /// <summary>
            /// The customer and lookup properties below read columns produced by the joins in the
            /// master query, and their setters write straight into the current row.
            /// </summary>
            internal string CustomerCode
            {
                get { return (string)GetValue("CustomerCode"); }
                set { CurrentDataRow["CustomerCode"] = value; }
            }

            internal string CustomerTypeName
            {
                get { return (string)GetValue("CustomerTypeName"); }
                set { CurrentDataRow["CustomerTypeName"] = value; }
            }

            internal string CustomerName
            {
                get { return (string)GetValue("CustomerName"); }
                set { CurrentDataRow["CustomerName"] = value; }
            }

            internal string CardID
            {
                get { return (string)GetValue("CardID"); }
                set { CurrentDataRow["CardID"] = value; }
            }

            internal string BranchNo
            {
                get { return (string)GetValue("BranchNo"); }
                set { CurrentDataRow["BranchNo"] = value; }
            }

            internal string BranchName
            {
                get { return (string)GetValue("BranchName"); }
                set { CurrentDataRow["BranchName"] = value; }
            }

            internal string Address
            {
                get { return (string)GetValue("Address"); }
                set { CurrentDataRow["Address"] = value; }
            }

            internal string PhoneNo
            {
                get { return (string)GetValue("PhoneNo"); }
                set { CurrentDataRow["PhoneNo"] = value; }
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

            internal string FaxNo
            {
                get { return (string)GetValue("FaxNo"); }
                set { CurrentDataRow["FaxNo"] = value; }
            }

            internal string MobileNo
            {
                get { return (string)GetValue("MobileNo"); }
                set { CurrentDataRow["MobileNo"] = value; }
            }
            internal string ReceiptCode
            {
                get { return (string)GetValue("ReceiptCode"); }
                set { CurrentDataRow["ReceiptCode"] = value; }
            }
            internal string QuotationCode
            {
                get { return (string)GetValue("QuotationCode"); }
                set { _dr["QuotationCode"] = value; }
            }

        }


    }
}
