/*
 * Builds and runs the SQL for the car-service reports: output and input tax, overdue bills,
 * profit, stock movement and idle stock, income and expense summaries, customer, supplier and
 * product lists, cash drawer entries, service history and mechanic performance. Most report
 * methods add filter text to the inherited Where builder, using Concat as the joiner, and bind
 * matching named parameters on the inherited cmd through App.DB.AddParameter. They then set
 * cmd.CommandText and run it with Execute for one table, or with Load for several semicolon-joined
 * statements. Where the Access/ODBC and SQL Server dialects differ (IIF or CASE, IsNull or ISNULL,
 * # date literals, CHARINDEX with THAI_BIN), the text is chosen from Config.DatabaseType.
 * ServiceSummary stores its filter and command on the instance, so PrintServiceSummary, read
 * afterwards, reuses them.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Drarivan.C.Biz;
using Drarivan.C.Global;
using System.Windows.Forms;
using System.Data.Common;

namespace CarService.C.Biz
{
    /// <summary>
    /// The report methods read and change the Where, Concat and cmd members inherited from
    /// ReportBase, so the filters a method writes and the parameters it binds become part of the
    /// command it runs; none of the methods shown clears these members.
    /// </summary>
    internal class Report : ReportBase
    {
        /// <summary>
        /// SELECT list shared by ServiceSummary and PrintServiceSummary; callers add further
        /// columns after it with a leading comma, so it must not end with one.
        /// </summary>
        private string _SelectServiceSummary = @"SELECT Customers.CustomerName,Cars.CarRegistration,Cars.Brand,Cars.Model";
        /// <summary>
        /// FROM clause linking customers to cars, cars to service masters and service masters to
        /// their customer invoice; because every join is inner, only invoices tied to a service
        /// master on an owned car appear.
        /// </summary>
        private string _JoinServiceSummary = @" FROM Customers INNER JOIN (Cars INNER JOIN (CustomerInvoiceMasters INNER JOIN ServiceMasters ON CustomerInvoiceMasters.BillID = ServiceMasters.CustomerInvoiceMasterID) ON Cars.CarID = ServiceMasters.CarID) ON Customers.CustomerID = Cars.CustomerID";
        /// <summary>
        /// GROUP BY over the four columns of _SelectServiceSummary; callers add further grouping
        /// columns or an ORDER BY after it, so it has to come last in the text they build.
        /// </summary>
        private string _GroupServiceSummary = @" GROUP BY Customers.CustomerName, Cars.CarRegistration, Cars.Brand, Cars.Model";
        /// <summary>
        /// Filter text written by ServiceSummary and read by PrintServiceSummary; it stays null
        /// until ServiceSummary runs, and concatenating a null string adds nothing, so the print
        /// query then has no WHERE clause.
        /// </summary>
        private string _WhereServiceSummaryWithValue;

        /// <summary>
        /// Lists receipts for the output-tax report, joined to their invoice and customer, with net
        /// and VAT amounts computed in SQL. Example with NetPrice 1070, DiscountPrice 0, Vat 7 and
        /// IsIncludeVat true: net is 1070/(1+7/100) = 1000 and VAT is 1000*7/100 = 70; with
        /// IsIncludeVat false, net stays 1070 and VAT is 74.9.
        /// </summary>
        internal DataTable TaxSale(object Year, object Month)
        {
            #region [qry]

            // Invoice amount after the bill-level discount; both branches of the VAT-included
            // choice reuse it.
            string NetPrice = "(CustomerInvoiceMasters.NetPrice-DiscountPrice)";
            string Vat = "Vat/100";
            //Case-When IsCheckVat Then NetPrice/(1+Vat) Else Net-Discount End
            string Condition_NetPrice = NetPrice + "/(1+" + Vat + ")";

            // Access form: IIF takes the VAT-stripped amount when the price already includes VAT,
            // and the discounted amount unchanged otherwise.
            string CalcNetPrice = "IIF(IsIncludeVat," + Condition_NetPrice + "," + NetPrice + ")";

            // SQL Server gets the same choice written as CASE WHEN IsIncludeVat=1, an explicit
            // comparison.
            if (Config.DatabaseType == Config.eDBType.mssql)
                CalcNetPrice = "Case When IsIncludeVat=1 Then " + Condition_NetPrice + " Else " + NetPrice + " End";

            // VAT is derived from the net expression before the alias is added; adding ' as
            // NetPrice' first would put the alias inside the multiplication.
            string CalcVatPrice = CalcNetPrice + "*" + Vat;
            CalcNetPrice += " as NetPrice";
            CalcVatPrice += " as VatPrice";

            // TaxDocNo comes from the receipt code and TaxID from the customer's CardID, so each
            // receipt is one tax document row.
            string sql = @"Select BillDate,BillCode as BillNo,ReceiptCode as TaxDocNo,CustomerName as ContactName,CardID as TaxID,BranchNo,BranchName," + CalcNetPrice + "," +
            CalcVatPrice +
            @" FROM Receipts INNER JOIN (Customers INNER JOIN CustomerInvoiceMasters ON Customers.CustomerID = CustomerInvoiceMasters.CustomerID) ON Receipts.BillID = CustomerInvoiceMasters.BillID";

            #endregion

            // Month and Year are bound as named parameters; the SELECT built above does not
            // reference them, so only the text that qryTax wraps around sql can use them.
            App.DB.AddParameter(cmd, "Month", Month);
            App.DB.AddParameter(cmd, "Year", Year);

            cmd.CommandText = qryTax(sql) + " ORDER BY BillDate DESC";

            return App.DB.Execute(cmd);
        }
        /// <summary>
        /// Input-tax counterpart of TaxSale over supplier invoices, with the same net and VAT
        /// arithmetic; with no receipt table joined, the supplier bill code fills both BillNo and
        /// TaxDocNo.
        /// </summary>
        internal DataTable TaxBuy(object Year, object Month)
        {
            #region [qry]

            string NetPrice = "(SupplierInvoiceMasters.NetPrice-DiscountPrice)";
            string Vat = "Vat/100";
            //Case-When IsCheckVat Then NetPrice/(1+Vat) Else Net-Discount End
            string Condition_NetPrice = NetPrice + "/(1+" + Vat + ")";

            string CalcNetPrice = "IIF(IsIncludeVat," + Condition_NetPrice + "," + NetPrice + ")";

            if (Config.DatabaseType == Config.eDBType.mssql)
                CalcNetPrice = "Case When IsIncludeVat=1 Then " + Condition_NetPrice + " Else " + NetPrice + " End";

            string CalcVatPrice = CalcNetPrice + "*" + Vat;
            CalcNetPrice += " as NetPrice";
            CalcVatPrice += " as VatPrice";

            string sql = @"Select BillDate,BillCode as BillNo,BillCode as TaxDocNo,CompanyName as ContactName,CardID as TaxID,BranchNo,BranchName," + CalcNetPrice + "," +
            CalcVatPrice +
            @" FROM Suppliers INNER JOIN SupplierInvoiceMasters ON Suppliers.SupplierID = SupplierInvoiceMasters.SupplierID";

            #endregion
            App.DB.AddParameter(cmd, "Month", Month);
            App.DB.AddParameter(cmd, "Year", Year);

            cmd.CommandText = qryTax(sql) + " ORDER BY BillDate DESC";

            return base.Execute(cmd);
        }

        /// <summary>
        /// Lists unpaid customer invoices with customer code, name and mobile number, optionally
        /// narrowed by code or name substring, a due-date range and a due-date cutoff. Each
        /// optional argument is skipped when null; CustomerCode and CustomerName are cast to string
        /// and chkDate to bool, so non-null values must have those types.
        /// </summary>
        internal DataTable Overdue(object chkDate = null,object DateStart = null, object DateEnd = null, object CustomerCode = null,object CustomerName = null, object BillDueDate = null)
        {
            // The unpaid-status test is the first condition this method adds, so it takes whatever
            // prefix Concat held on entry; from then on Concat is ' AND ' for every later
            // condition.
            Where.Append(Concat).Append("CustomerInvoiceMasters.BillStatusID = " + ((int)Drarivan.C.Global.AppSetting.eBillStatus.NotPayment).ToString());
            Concat = " AND ";

            if (!string.IsNullOrEmpty((string)CustomerCode))
            {
                // The pattern is built in SQL by wrapping the bound parameter in % on both sides,
                // so 'AB' matches any code containing AB; the value itself never enters the SQL
                // text.
                Where.Append(Concat).Append("CustomerCode LIKE '%' + @CustomerCode + '%'");
                Concat = " AND ";
                App.DB.AddParameter(cmd, "CustomerCode", CustomerCode);
            }

            if (!string.IsNullOrEmpty((string)CustomerName))
            {
                Where.Append(Concat).Append("CustomerName LIKE '%' + @CustomerName + '%'");
                Concat = " AND ";
                App.DB.AddParameter(cmd, "CustomerName", CustomerName);
            }

            // The range applies only when chkDate is true; both ends are bound, and BETWEEN
            // includes them.
            if (chkDate != null && (bool)chkDate)
            {
                Where.Append(Concat).Append("BillDueDate Between @DateStart And @DateEnd ");
                Concat = " AND ";
                App.DB.AddParameter(cmd, "DateStart", DateStart);
                App.DB.AddParameter(cmd, "DateEnd", DateEnd);
            }

            // Independent of the range above: any non-null BillDueDate keeps only bills due on or
            // before it, and both tests can apply together.
            if (BillDueDate != null)
            {
                Where.Append(Concat).Append("BillDueDate <= @BillDueDate");
                Concat = " AND ";
                App.DB.AddParameter(cmd, "BillDueDate", BillDueDate);
            }

            // CustomerInvoiceMasters.* brings every invoice column; code, name and mobile number
            // come from the joined Customers row, and rows are ordered by bill date, then customer
            // code.
            cmd.CommandText = "SELECT CustomerInvoiceMasters.*, CustomerCode, CustomerName, MobileNo FROM Customers INNER JOIN CustomerInvoiceMasters ON Customers.CustomerID = CustomerInvoiceMasters.CustomerID" + Where.ToString() + " ORDER BY BillDate, CustomerCode";

            return Execute(cmd);
        }

        /// <summary>
        /// Lists receipts with their invoice's customer, a VAT-type label and the VAT split of the
        /// discounted total; the RIGHT JOINs keep every receipt even when its invoice or customer
        /// row is missing.
        /// </summary>
        internal DataTable ListTax(object IsCheckDate, object DateStart, object DateEnd, object StatusID)
        {
            // IsCheckDate is cast directly to bool, so it must not be null.
            if ((bool)IsCheckDate)
            {
                Where.Append(Concat).Append(" BillDate between @DateStart And @DateEnd");
                Concat = " and ";
                App.DB.AddParameter(cmd, "DateStart", DateStart);
                App.DB.AddParameter(cmd, "DateEnd", DateEnd);
            }

            // StatusID 0 means any status; any other value is written into the SQL as digits
            // rather than bound. Concat is not updated after this condition, so a filter added
            // below it would get the joiner that was in force before it.
            if ((int)StatusID != 0)
                Where.Append(Concat).Append(" BillStatusID=" + StatusID.ToString());

            // Text label only; the SQL Server form compares IsIncludeVat with '1'.
            string IfVatType = " IIF(IsIncludeVat,'Included Vat','Excluded Vat')";
            if (Config.DatabaseType == Config.eDBType.mssql)
            {
                IfVatType = " (CASE WHEN IsIncludeVat = '1' THEN 'Included Vat' ELSE 'Excluded Vat' END)";
            }
            
            // NetPrice is the discounted total minus its VAT share, and the formula treats VAT as
            // already included whatever IsIncludeVat holds. Example: TotalPrice 1070,
            // DiscountPrice 0, Vat 7 gives VatPrice round(1070*7/107,2) = 70 and NetPrice 1070-70
            // = 1000.
            cmd.CommandText = "Select CustomerName," +
                              "Receipts.ReceiptID," +
                              "BillDate," +
                              "BillDueDate," +
                              "ReceiptCode," + IfVatType + @" AS VatType, (TotalPrice-DiscountPrice) - " +
                              @" Round(((TotalPrice - DiscountPrice) * Vat) / (100 + Vat),2) AS NetPrice," +
                              @"Round(((TotalPrice - DiscountPrice) * Vat) / (100 + Vat),2) VatPrice," +
                              "TotalPrice FROM (Customers RIGHT JOIN " +
                              "CustomerInvoiceMasters ON Customers.CustomerID = CustomerInvoiceMasters.CustomerID) RIGHT JOIN " +
                              "Receipts ON CustomerInvoiceMasters.BillID = Receipts.BillID" + Where.ToString() + " ORDER BY BillDate,BillCode";
            return Execute(cmd);
        }
        /// <summary>
        /// Profit report over invoice lines: service lines (fOrder 0), product lines on bills that
        /// carry a service (fOrder 1) and product lines on bills without one (fOrder 2). Product
        /// cost comes from the average unit cost of the stock moved out for that bill and product.
        /// Returns per-bill sums followed by the line detail, or, with IsGraph, one table of
        /// monthly profit.
        /// </summary>
        internal DataSet ProfitAndLost(object CustomerName = null, object chkDate = null,
            object DateStart = null, object DateEnd = null, object IncomeType = null,
            bool IsGraph = false)
        {
            // Cancelled bills are left out by writing the status number into the text; this opens
            // with its own ' WHERE ' rather than Concat, so Where has to be empty on entry for the
            // SQL to be valid.
            Where.Append(" WHERE BillStatusID" + "<>" + ((int)Drarivan.C.Global.AppSetting.eBillStatus.Cancel).ToString());
            Concat = " AND ";

            if (!string.IsNullOrEmpty((string)CustomerName))
            {
                // On SQL Server the name test uses CHARINDEX under the binary THAI_BIN collation
                // instead of LIKE; both forms match the name anywhere in the column.
                if (Config.DatabaseType == Config.eDBType.mssql)
                    Where.Append(Concat).Append("CHARINDEX(@CustomerName,[CustomerName] COLLATE THAI_BIN) > 0");
                else
                    Where.Append(Concat).Append("CustomerName Like  '%' + @CustomerName + '%'");

                App.DB.AddParameter(cmd, "CustomerName", CustomerName);
            }

            if (chkDate != null)
            {
                if ((bool)chkDate)
                {
                    Where.Append(Concat).Append("BillDate Between @DateStart And @DateEnd ");
                    Concat = " AND ";
                    App.DB.AddParameter(cmd, "DateStart", DateStart);
                    App.DB.AddParameter(cmd, "DateEnd", DateEnd);
                }
            }


            // Graph mode limits the data to one period. A four-digit DateEnd is treated as a year
            // and reduced by 543 before it becomes the calendar year in a BETWEEN literal; any
            // other non-null DateEnd selects a rolling range ending today. Both bounds are written
            // as literals, not parameters.
            if (IsGraph)
            {
                if (DateEnd != null)
                {
                    if (DateEnd.ToString().Length == 4)
                    {
                        DateEnd = Convert.ToInt32(DateEnd) - 543;
                        // SQL Server reads the 'Y/1/1' text form; the Access branch wraps the
                        // dates in # delimiters and ends at 11:59:59 PM on the last day.
                        if (Config.DatabaseType == Config.eDBType.mssql)
                            Where.Append(Concat).Append("BillDate BETWEEN '" + DateEnd + "/1/1' AND '" + DateEnd + "/12/31 23:59:59:000'");
                        else
                            Where.Append(Concat).Append("BillDate BETWEEN #1/1/" + DateEnd + "# AND #31/12/" + DateEnd + " 11:59:59 PM#");
                        Concat = " AND ";
                    }
                    else
                    {
                        // AddYears(-1).AddMonths(+1) lands on the same day of the month eleven
                        // months back; the upper bound is today at its last second.
                        DateTime dtStart = DateTime.Now.AddYears(-1).AddMonths(+1);
                        if (Config.DatabaseType == Config.eDBType.mssql)
                            Where.Append(Concat).Append("BillDate BETWEEN '" + dtStart.Year + "/" + dtStart.Month + "/" + dtStart.Day + "' AND '" + DateTime.Now.Year + "/" + DateTime.Now.Month + "/" + DateTime.Now.Day + " 23:59:59:00'");
                        else
                            Where.Append(Concat).Append("BillDate BETWEEN #" + dtStart.Month + "/" + dtStart.Day + "/" + dtStart.Year + "# AND #" + DateTime.Now.Month + "/" + DateTime.Now.Day + "/" + DateTime.Now.Year + " 11:59:59 PM#");

                        Concat = " AND ";
                    }

                }
            }

            // A null line discount counts as zero, so the subtraction in sDisplay does not turn
            // the whole sale amount null.
            string IfNullDiscount = "IIF(IsNull(Service.DiscountPrice),0,Service.DiscountPrice)";
            // Average unit cost per bill and product from its stock move-outs, returning 0 when
            // the quantities sum to zero. Example: move-outs of 2 at 10 and 3 at 20 give
            // (2*10+3*20)/(2+3) = 16.
            string IfDivide0InAsset = "iif(Sum(MoveOutQuantity)=0,0, Sum(MoveOutProductUnitCost*MoveOutQuantity)/Sum(MoveOutQuantity))";

            if (Config.DatabaseType == Config.eDBType.mssql)
            {
                IfNullDiscount = "CASE WHEN Service.DiscountPrice IS NULL THEN 0 ELSE Service.DiscountPrice END";
                IfDivide0InAsset = " CASE WHEN Sum(MoveOutQuantity)=0 THEN '0' ELSE Sum(MoveOutProductUnitCost*MoveOutQuantity)/Sum(MoveOutQuantity) END";
            }


            // Line sale amount: price minus the per-unit discount, times quantity; price 100,
            // discount 10 and quantity 3 give 270.
            string sDisplay = "((Price-" + IfNullDiscount + ")*Quantity)";
            // Grouping Stock_MoveOuts by reference type, document number and product gives one
            // averaged cost row for each invoice line to join.
            string sBill = @" SELECT MoveOutReferenceDocType, MoveOutReferenceDocNo, ProductUnitID, Sum(Stock_MoveOuts.MoveOutQuantity) AS SUMQTY, " +
                               IfDivide0InAsset + @" AS SumAsset From Stock_MoveOuts GROUP BY MoveOutReferenceDocType, MoveOutReferenceDocNo, ProductUnitID";

            // The inner join to the cost subquery drops any product line with no stock move-out
            // for its bill; the LEFT JOIN to ServiceMasters keeps bills with and without a
            // service, so the two sale queries can separate them with a null test.
            string sSaleValue = @" FROM Customers INNER JOIN ((CustomerInvoiceMasters LEFT JOIN ServiceMasters ON CustomerInvoiceMasters.BillID = ServiceMasters.CustomerInvoiceMasterID) INNER JOIN (CustomerInvoiceDetails INNER JOIN (" + sBill + @")"
                             + @"  AS AssetPrice ON (CustomerInvoiceDetails.ProductID = AssetPrice.ProductUnitID) AND (CustomerInvoiceDetails.BillID = AssetPrice.MoveOutReferenceDocNo)) ON CustomerInvoiceMasters.BillID = CustomerInvoiceDetails.BillID) ON Customers.CustomerID = CustomerInvoiceMasters.CustomerID";
            // Line cost: averaged unit cost times the invoiced quantity.
            string sAsset = "AssetPrice.SumAsset*Quantity";

            // Access resolves the SalePrice and TotalAsset aliases within the same SELECT, so
            // Profit is written as their difference.
            string sDetails = @" BillCode, BillDate, CustomerName," + sDisplay + @" AS SalePrice," + sAsset + @" AS TotalAsset,(SalePrice-TotalAsset) as Profit,ProductCode, ProductName,Quantity,CustomerInvoiceMasters.DiscountPrice";

            if (Config.DatabaseType == Config.eDBType.mssql)
            {
                // SQL Server cannot refer to aliases in the same SELECT, so Profit repeats both
                // full expressions.
                sDetails = @" BillCode, BillDate, CustomerName," + sDisplay + @" as SalePrice," + sAsset + @"  AS TotalAsset," + sDisplay + @" - " + sAsset + @" as Profit,ProductCode, ProductName,Quantity,CustomerInvoiceMasters.DiscountPrice";
            }

            // Service lines carry no stock cost, so TotalAsset is 0 and Profit equals SalePrice;
            // the DiscountPrice column is taken from the invoice master by rewriting the table
            // prefix in IfNullDiscount.
            string sService = @"SELECT 0 AS fOrder, BillCode, BillDate, CustomerName," + sDisplay + @" AS SalePrice,0 AS TotalAsset," + sDisplay +
                               @" as Profit, Service.ServiceCode AS ProductCode, Service.ServiceName AS ProductName, Service.Quantity," + IfNullDiscount.Replace("Service", "CustomerInvoiceMasters") +
                               @" AS DiscountPrice FROM Customers INNER JOIN(CustomerInvoiceMasters INNER JOIN(SELECT ServiceDetails.*,CustomerInvoiceMasterID FROM ServiceMasters INNER JOIN ServiceDetails ON ServiceMasters.ServiceMasterID = ServiceDetails.ServiceMasterID) AS Service"
                               + @" ON CustomerInvoiceMasters.BillID = Service.CustomerInvoiceMasterID) ON Customers.CustomerID = CustomerInvoiceMasters.CustomerID " + Where?.ToString();

            // Added after sService has copied Where, so only the two sale queries get this
            // open-ended test; each one completes it with ' not Null' or ' Null' to separate bills
            // with a service master from bills without one.
            Where.Append(" and ServiceMasters.ServiceMasterID Is");
            // Product-line queries take the discount from the invoice detail row instead of the
            // Service alias used in sDisplay.
            sDetails = sDetails.Replace("Service.DiscountPrice", "CustomerInvoiceDetails.DiscountPrice");
            
            string sSaleWithService = "SELECT 1 AS fOrder," + sDetails + sSaleValue + Where?.ToString() + " not Null";
            string sSaleWithoutService = "SELECT 2 AS fOrder," + sDetails + sSaleValue + Where?.ToString() + " Null";
            
            // IncomeType selects the parts: 1 gives product lines on bills without a service; 2
            // gives service lines plus product lines on service bills; any other value, including
            // null (which Convert.ToInt32 turns into 0), gives all three.
            switch (Convert.ToInt32(IncomeType))
            {
                case 1: // with no service
                    cmd.CommandText = sSaleWithoutService;
                    break;
                case 2: // with service
                    cmd.CommandText = sService + " UNION ALL " + sSaleWithService;
                    break;
                default: // all tab
                    cmd.CommandText = sService + " Union all " + sSaleWithService + " UNION ALL " + sSaleWithoutService;
                    break;
            }

            // The bare union text is kept before it is wrapped, because graph mode rebuilds the
            // command from it.
            string qryDisplay = cmd.CommandText;

            // First statement: per-bill totals of sale, cost and profit over the union. Second:
            // the same rows ordered so that, within a bill, service lines (fOrder 0) come before
            // product lines. Both run as one batch.
            string sTable = @"Select BillCode, BillDate, CustomerName, SUM(SalePrice) AS SumSalePrice,SUM(TotalAsset) AS SumTotalAsset,SUM(Profit) AS SumProfit FROM(" + cmd.CommandText + ") AS qryDisplay GROUP BY BillCode, BillDate, CustomerName Order By BillDate, BillCode";

            string sTableDetails = "Select * from(" + cmd.CommandText + ") as qry ORDER BY BillDate, BillCode, fOrder";
            cmd.CommandText = sTable + ";" + sTableDetails;


            // Graph mode replaces the two-statement batch with one query that sums Profit per
            // month of BillDate; the year column adds 543 to the calendar year, the same offset
            // taken off DateEnd above.
            if (IsGraph)
            {
                string sMonth = "DATEPART(MONTH, BillDate)";
                string sYear = "DATENAME(YYYY, BillDate) + 543";
                string sMonth_Year = "CAST(" + sMonth + " AS NVARCHAR) + '/' + CAST(" + sYear + " AS NVARCHAR)";
                string sOrderByMonth = "Year, Month";
                
                // The ODBC text uses Access DATEPART with quoted interval names and CSTR, and
                // orders by the expressions instead of the Year and Month aliases.
                if (Config.DatabaseType == Config.eDBType.odbc) {
                    sMonth = "DATEPART('m', BillDate)";
                    sYear = "CSTR(DATEPART('yyyy', BillDate)) + 543";
                    sMonth_Year = "CSTR(" + sMonth + ") + '/' + CSTR(" + sYear + ")";
                    sOrderByMonth = sMonth + ", " + sYear;
                }
                string sGroupByMonth = sMonth + ", " + sYear;
                cmd.CommandText = "SELECT " + sMonth + " AS [Month], " + sYear + " AS [Year], " + sMonth_Year + " AS Month_Year, SUM(Profit) AS Profit FROM (" + qryDisplay + @") AS qryDetail GROUP BY " + sGroupByMonth + " ORDER BY " + sOrderByMonth;
            }


            DataSet ds = base.Load(cmd);
            // The first table is renamed 'Table' whichever query ran.
            ds.Tables[0].TableName = "Table";
            return ds;
        }
        /// <summary>
        /// Profit per serviced bill. The first statement lists each non-cancelled service bill with
        /// car registration and kilometers. The second joins those bills to their part lines
        /// (GroupName '1', with stock cost) and service lines (GroupName '2', zero cost). With
        /// IsGraph, one query of monthly bill counts and sums of NetPrice-DiscountPrice replaces
        /// both.
        /// </summary>
        internal DataSet ProfitPerCar(object chkDate = null,
            object DateStart = null, object DateEnd = null, object CarRegistration = null,
            object CustomerName = null, bool IsGraph = false)
        {
            // Filters here are joined with literal ' AND ' text instead of Concat, and the clause
            // opens with its own WHERE.
            Where.Append(" WHERE BillStatusID <> " + ((int)Drarivan.C.Global.AppSetting.eBillStatus.Cancel).ToString());

            if (chkDate != null && (bool)chkDate)
            {
                if (Config.DatabaseType == Config.eDBType.odbc) 
                    Where.Append(" AND BillDate Between @DateStart AND @DateEnd ");
                else
                    Where.Append(" AND BillDate Between @DateStart And @DateEnd ");
                
                App.DB.AddParameter(cmd, "DateStart", DateStart);
                App.DB.AddParameter(cmd, "DateEnd", DateEnd);
            }

            if (!string.IsNullOrEmpty((string)CustomerName))
            {
                Where.Append(" AND CustomerName Like '%' + @CustomerName + '%'");
                App.DB.AddParameter(cmd, "CustomerName", CustomerName);
            }

            if (!string.IsNullOrEmpty((string)CarRegistration))
            {
                Where.Append(" AND CarRegistration Like '%' + @CarRegistration + '%'");
                App.DB.AddParameter(cmd, "CarRegistration", CarRegistration);
            }

            string sOrderBy = " ORDER BY BillDate DESC, BillCode";

            // Master rows: one per service master, with the invoice columns, plate, customer and
            // kilometers; the inner joins require a car, a customer and an invoice.
            string sMaster = "SELECT CustomerInvoiceMasters.*,CarRegistration,CustomerName,ServiceMasterID,Kilometers" +
                         " FROM Customers INNER JOIN (CustomerInvoiceMasters INNER JOIN (Cars INNER JOIN ServiceMasters ON Cars.CarID = ServiceMasters.CarID) ON CustomerInvoiceMasters.BillID = ServiceMasters.CustomerInvoiceMasterID) ON Customers.CustomerID = Cars.CustomerID";

            // AssetPrice holds the discounted sale amount, not a cost. Discount is text: a number
            // is an amount off the price, and a value ending in % is a percentage. Example: Price
            // 200 with Discount '10%' gives 200*(1-10/100) = 180 per unit; Discount '50' gives
            // 150.
            string AssetPrice = "";
            // Stock cost of a part line: quantity moved out times its recorded unit cost.
            string IfNullAssetPrice = "MoveOutQuantity*MoveOutProductUnitCost";
            string qryPartDetail = @" SELECT '1' AS GroupName," + IfNullAssetPrice + " AS AssetPrice,ProductCode as Code,ProductName AS Name,MoveOutQuantity as Quantitys,ServiceMasterID,";
            string qryServiceDetail = " SELECT '2' AS GroupName,0 AS AssetPrice,ServiceCode AS Code,ServiceName AS Name,Quantity as Quantitys,ServiceMasterID,";

            if (Config.DatabaseType == Config.eDBType.mssql)
            {
                AssetPrice = "ISNULL("
                        + " CASE WHEN IsNumeric(Discount)=1 THEN Price-Discount ELSE CASE WHEN Right(Discount,1)='%'"
                        + " THEN Price*(1 - CAST(Left(Discount, Len(Discount) - 1) AS DECIMAL) / 100)"
                        + " ELSE Price END END,0)*Quantity";

                // For parts the quantity is MoveOutQuantity, so Quantity in the shared expression
                // is replaced; Profit is sale minus stock cost, written out because SQL Server
                // cannot reuse aliases.
                qryPartDetail += AssetPrice.Replace("Quantity", "MoveOutQuantity")
                        + @" as SalePrice," + AssetPrice.Replace("Quantity", "MoveOutQuantity") + " - " + IfNullAssetPrice + " as Profit";
                qryServiceDetail += AssetPrice + " as SalePrice," + AssetPrice + " as Profit";
            }
            else
            {
                // Access form: a null Discount makes the amount 0, a numeric Discount above Price
                // yields 0 instead of a negative amount, and the result is multiplied by the
                // Quantitys alias, which Access resolves within the same SELECT.
                AssetPrice = "IIf(IsNull(Discount),0,IIf(IsNumeric(Discount),IIf(Price-Discount<0,0,Price-Discount),IIf(Right(Discount,1)='%',Price*(1-Left(Discount,Len(Discount)-1)/100),Price)))*Quantitys ";

                qryPartDetail += AssetPrice.Replace("Quantitys", "MoveOutQuantity")
                        + @" as SalePrice,(SalePrice - AssetPrice) as Profit";
                // In service rows Quantitys is the alias defined earlier in the same SELECT, so
                // the expression is used unchanged and Profit is the whole sale amount.
                qryServiceDetail += AssetPrice + @" as SalePrice,SalePrice as Profit";
            }

            // Part lines come from stock move-outs matched on bill number and product, limited to
            // bills that have a service master; an invoice line with several move-outs yields one
            // row per move-out.
            qryPartDetail += @" From (CustomerInvoiceMasters INNER JOIN ServiceMasters ON CustomerInvoiceMasters.BillID = ServiceMasters.CustomerInvoiceMasterID)"
                            + @" INNER JOIN (CustomerInvoiceDetails INNER JOIN Stock_MoveOuts"
                            + @" ON (CustomerInvoiceDetails.BillID = Stock_MoveOuts.MoveOutReferenceDocNo) AND (CustomerInvoiceDetails.ProductID = Stock_MoveOuts.ProductUnitID)) ON"
                            + @" CustomerInvoiceMasters.BillID = CustomerInvoiceDetails.BillID";

            // Reads every ServiceDetails row; the inner join to the master list in qryDislpay
            // keeps only the lines of the selected bills.
            qryServiceDetail += @" From ServiceDetails";
            string qryAsset = qryPartDetail + " Union All" + qryServiceDetail;

            // Joining on ServiceMasterID attaches both part and service rows to each master; the
            // Where added after it then filters on master columns.
            string qryDislpay = @"Select Master.*,GroupName,AssetPrice,Code,Name,Quantitys AS Quantity,SalePrice,Profit From (" + sMaster + ") as Master"
                                            + " INNER JOIN (" + qryAsset + @") as qryAsset ON Master.ServiceMasterID = qryAsset.ServiceMasterID";

            // Both statements take the Where text as it stands here, so the graph date range added
            // below reaches only the graph query.
            cmd.CommandText = sMaster + Where?.ToString() + sOrderBy
                + ";" + qryDislpay + Where?.ToString() + sOrderBy;

            // Same year-or-rolling-range logic as in ProfitAndLost: a four-digit DateEnd has 543
            // subtracted before it becomes the year in the literal.
            if (IsGraph)
            {
                if (DateEnd != null)
                {
                    Concat = " AND ";
                    if (DateEnd.ToString().Length == 4)
                    {
                        DateEnd = Convert.ToInt32(DateEnd) - 543;
                        if (Config.DatabaseType == Config.eDBType.mssql)
                            Where.Append(Concat).Append("BillDate BETWEEN '" + DateEnd + "/1/1' AND '" + DateEnd + "/12/31 23:59:59:000'");
                        else
                            Where.Append(Concat).Append("BillDate BETWEEN #1/1/" + DateEnd + "# AND #31/12/" + DateEnd + " 11:59:59 PM#");
                        Concat = " AND ";
                    }
                    else
                    {
                        DateTime dtStart = DateTime.Now.AddYears(-1).AddMonths(+1);
                        if (Config.DatabaseType == Config.eDBType.mssql)
                            Where.Append(Concat).Append("BillDate BETWEEN '" + dtStart.Year + "/" + dtStart.Month + "/" + dtStart.Day + "' AND '" + DateTime.Now.Year + "/" + DateTime.Now.Month + "/" + DateTime.Now.Day + " 23:59:59:00'");
                        else
                            Where.Append(Concat).Append("BillDate BETWEEN #" + dtStart.Month + "/" + dtStart.Day + "/" + dtStart.Year + "# AND #" + DateTime.Now.Month + "/" + DateTime.Now.Day + "/" + DateTime.Now.Year + " 11:59:59 PM#");
                        Concat = " AND ";
                    }

                }

                string sMonth = "DATEPART(MONTH, BillDate)";
                string sYear = "DATENAME(YYYY, BillDate) + 543";
                string sMonth_Year = "CAST(" + sMonth + " AS NVARCHAR) + '/' + CAST(" + sYear + " AS NVARCHAR)";
                string sOrderByMonth = "Year, Month";

                if (Config.DatabaseType == Config.eDBType.odbc)
                {
                    sMonth = "DATEPART('m', BillDate)";
                    sYear = "CSTR(DATEPART('yyyy', BillDate)) + 543";
                    sMonth_Year = "CSTR(" + sMonth + ") + '/' + CSTR(" + sYear + ")";
                    sOrderByMonth = sMonth + ", " + sYear;
                }
                string sGroupByMonth = sMonth + ", " + sYear;

                // Counts bills and sums NetPrice-DiscountPrice per month from master rows alone,
                // so part and service lines do not multiply the totals.
                cmd.CommandText = "SELECT " + sMonth + " AS [Month], " + sYear + " AS [Year], " + sMonth_Year
                    + @" AS Month_Year, COUNT(BillID) AS SumQuantity, SUM(NetPrice-DiscountPrice) AS SumPrice FROM (" + sMaster + Where.ToString()
                    + ") AS qryDetail GROUP BY " + sGroupByMonth + " ORDER BY " + sOrderByMonth;
            }

            DataSet ds = base.Load(cmd);
            ds.Tables[0].TableName = "Table";
            return ds;
        }

        /// <summary>
        /// Stock card report. The first statement totals move-ins and move-outs per product within
        /// DateStart..DateEnd. The second lists for each product an opening-balance row (OrderType
        /// 0), purchase (1), sale (2) and adjustment (9) rows, and a closing row (3). DateStart and
        /// DateEnd are cast to DateTime and CategoryID and FloorsID to int, so none may be null.
        /// </summary>
        internal DataSet StockMovement(object ProductCode, object DateStart, object DateEnd, object ProductName, object CategoryID, object FloorsID)
        {
            //Where By Product 
            if (!string.IsNullOrEmpty((string)ProductCode))
            {
                // The joiner ' and' has no trailing space, so each condition text starts with one.
                Where.Append(Concat).Append(" ProductCode Like  '%' + @ProductCode + '%' ");
                Concat = " and";
                App.DB.AddParameter(cmd, "ProductCode", ProductCode);
            }
            if (!string.IsNullOrEmpty((string)ProductName))
            {
                Where.Append(Concat).Append(" ProductName Like  '%' + @ProductName + '%' ");
                Concat = " and";
                App.DB.AddParameter(cmd, "ProductName", ProductName);
            }

            //Where By Date
            StringBuilder builderwhereBillDate = new StringBuilder(Where.ToString());
            // The date test is added to a copy of Where; Where itself keeps only the product
            // filters.
            string sWhereBillDate = " BillDate Between @DateStart And @DateEnd";
            builderwhereBillDate.Append(Concat).Append(sWhereBillDate);
            App.DB.AddParameter(cmd, "DateStart", DateStart);
            App.DB.AddParameter(cmd, "DateEnd", DateEnd);

            // Bills with an empty code are skipped; builderQryMasterOut also leaves out cancelled
            // bills and is used only for customer invoices.
            StringBuilder builderQryMasterIn = new StringBuilder(builderwhereBillDate.ToString()).Append(" and BillCode<>''");
            StringBuilder builderQryMasterOut = new StringBuilder(builderQryMasterIn.ToString()).Append(" And CustomerInvoiceMasters.BillStatusID<>" + ((int)Drarivan.C.Global.AppSetting.eBillStatus.Cancel).ToString());

            //Select Stock Movement Daily
            string sGroup = "ProductID,ProductCode,ProductName,UnitName";
            string sMasterColumn = "BillID,BillDate,BillCode";

            string SupplierInTable = " SupplierInvoiceMasters INNER JOIN SupplierInvoiceDetails ON SupplierInvoiceMasters.BillID = SupplierInvoiceDetails.BillID";
            // The RIGHT JOINs keep every invoice detail row even when its master or receipt is
            // missing, so the receipts table does not filter the rows.
            string CustomerTable = " (Receipts RIGHT JOIN CustomerInvoiceMasters ON Receipts.BillID = CustomerInvoiceMasters.BillID) RIGHT JOIN CustomerInvoiceDetails ON CustomerInvoiceMasters.BillID = CustomerInvoiceDetails.BillID";
            string ADS = " Adjust_Stocks INNER JOIN Adjust_StockDetails ON Adjust_Stocks.BillID = Adjust_StockDetails.BillID";

            // Every row source yields the same column layout (order type, localized comment,
            // counterpart name, BuyQty, SaleQty, bill columns, product columns), so purchases,
            // sales and adjustments can be unioned.
            string qryBuy = @"SELECT 1 as OrderType,'" + App.Language.Report.GetString("ซื้อสินค้า") + @"' AS Comment,CompanyName as SupplierOrCustomerName,Quantity AS BuyQty,0 AS SaleQty,SupplierInvoiceMasters." + sMasterColumn +
                                                @"," + sGroup + " From " +
                                                @"Suppliers INNER JOIN (" + SupplierInTable + @") ON Suppliers.SupplierID = SupplierInvoiceMasters.SupplierID" + builderQryMasterIn.ToString();

            string qrySale = @"Select 2 as OrderType,'" + App.Language.Report.GetString("ขายสินค้า") + "' AS Comment,CustomerName as SupplierOrCustomerName,0 AS BuyQty, Quantity AS SaleQty,CustomerInvoiceMasters." + sMasterColumn +
                                                "," + sGroup +
                                                " From Customers RIGHT JOIN(" + CustomerTable + @") ON Customers.CustomerID = CustomerInvoiceMasters.CustomerID" + builderQryMasterOut.ToString();

            // Adjustments are signed: a positive quantity counts as bought, and a negative one as
            // sold with its sign flipped, so -4 gives BuyQty 0 and SaleQty 4.
            string IfMoveINOurByAdjust = "IIF(Quantity > 0,Quantity,0) AS BuyQty, IIF(Quantity < 0,-Quantity,0) AS SaleQty";
            if (Config.DatabaseType == Config.eDBType.mssql)
                IfMoveINOurByAdjust = "CASE WHEN Quantity > 0 THEN Quantity ELSE 0 END AS BuyQty, CASE WHEN Quantity < 0 THEN -Quantity ELSE 0 END AS SaleQty";

            // Adjustment rows have no counterpart name and use builderQryMasterIn, so no
            // bill-status test applies to them.
            string qryAdjust = "SELECT 9 AS OrderType, '" + App.Language.Report.GetString("ปรับปรุงสต๊อก") + @"' AS Comment, '' AS SupplierOrCustomerName," + IfMoveINOurByAdjust + ", Adjust_Stocks." + sMasterColumn + "," + sGroup + " FROM " + ADS + builderQryMasterIn.ToString();



            string sGroupStockMovement = " Group by " + sGroup;
            // BillID is added to each branch's GROUP BY; for ODBC a constant 0 is added as well,
            // giving 'GROUP BY ...,BillID,0'.
            string idInsert = ",BillID";
            if (Config.DatabaseType == Config.eDBType.odbc)
                idInsert += ",0";

            // Totals the stock actually moved. Each branch joins its bills to Stock_MoveIns or
            // Stock_MoveOuts on bill and product and sums per product and bill; the outer query
            // then sums per product, and HAVING drops products whose in and out totals are both
            // zero.
            string qrySaleForMoveIn = @"SELECT " + sGroup + ",Sum(MoveIn) AS SumMoveIn,SUM(MoveOut) AS SumMoveOut FROM (SELECT " + sGroup + ",BillID,"
                                        + @"Sum(MoveInQuantity) AS MoveIn,0 AS MoveOut FROM (" + qryBuy + @") as qryBuy INNER JOIN Stock_MoveIns ON (qryBuy.BillID = Stock_MoveIns.MoveInReferenceDocID) AND (qryBuy.ProductID"
                                        + @" = Stock_MoveIns.ProductUnitID)" + sGroupStockMovement + idInsert
                                        + @" Union SELECT " + sGroup + ",BillID,0 AS MoveIn, Sum(MoveOutQuantity) AS MoveOut FROM (" + qrySale + @")  AS qrySale INNER JOIN Stock_MoveOuts ON"
                                        + @" qrySale.ProductID = Stock_MoveOuts.ProductUnitID and qrySale.BillID = Stock_MoveOuts.MoveOutReferenceDocNo" + sGroupStockMovement + idInsert
                                        + @" Union SELECT " + sGroup + ",BillID,Sum(MoveInQuantity) AS MoveIn, 0 AS MoveOut FROM (" + qryAdjust + @") AS qryAdjustMoveIn INNER JOIN Stock_MoveIns"
                                        + @" ON(qryAdjustMoveIn.BillID = Stock_MoveIns.MoveInReferenceDocID) AND (qryAdjustMoveIn.ProductID = Stock_MoveIns.ProductUnitID)" + sGroupStockMovement + idInsert
                                        + @" Union SELECT " + sGroup + ",BillID,0 AS MoveIn, Sum(MoveOutQuantity) AS MoveOut FROM (" + qryAdjust + @") AS qryAdjustMoveIn INNER JOIN Stock_MoveOuts"
                                        + @" ON(qryAdjustMoveIn.BillID = Stock_MoveOuts.MoveOutReferenceDocNo) AND (qryAdjustMoveIn.ProductID = Stock_MoveOuts.ProductUnitID)" + sGroupStockMovement + idInsert + ") AS StockMovement"
                                        + sGroupStockMovement + " Having Sum(MoveIn) <> 0 OR Sum(MoveOut) <> 0";

            //Select Brought in Balance
            string IfCoalescingDateAsternix = "";
            string sBeforeDateStart_Sale;

            // The opening row is dated one day before DateStart, using the text
            // App.SQL.WhereDateAndTime returns; on SQL Server that text is wrapped in CAST AS
            // DATETIME.
            if (Config.DatabaseType == Config.eDBType.odbc)
                IfCoalescingDateAsternix = App.SQL.WhereDateAndTime(((DateTime)DateStart).AddDays(-1), new DateTime(), true) + " AS BillDate"; // ODBC , MS ACCESS
            else
                IfCoalescingDateAsternix = "CAST(" + App.SQL.WhereDateAndTime(((DateTime)DateStart).AddDays(-1), new DateTime(), true) + " AS DATETIME) AS BillDate"; // แบบนี้เฉพาะ MS SQL

            // Opening balance: BuyQty minus SaleQty summed over earlier purchases, non-cancelled
            // sales and adjustments; 10 bought and 4 sold before DateStart give one row with
            // BuyQty 6. StringBuilder.Replace changes builderQryMasterIn in place to 'BillDate <
            // @DateStart', but qryBuy and qryAdjust already hold their strings and keep the range
            // test.
            sBeforeDateStart_Sale = " SELECT 0 as OrderType,'" + App.Language.Report.GetString("ยอดยกมา")
                                   + @"' AS Comment,'' as SupplierOrCustomerName,Sum(qryPrevious.BuyQty-qryPrevious.SaleQty) AS BuyQty, 0 AS SaleQty,'' as BillID, " + IfCoalescingDateAsternix + @",'' AS BillCode,"
                                  + sGroup + @" From" + @"( SELECT " + sGroup + ",CustomerInvoiceMasters." + sMasterColumn + @", 0 AS BuyQty, CustomerInvoiceDetails.Quantity AS SaleQty From " + CustomerTable
                                  + @" Where BillStatusID" + "<>" + ((int)Drarivan.C.Global.AppSetting.eBillStatus.Cancel).ToString()
                                  + @" Union "
                                  + @" SELECT " + sGroup + ",SupplierInvoiceMasters." + sMasterColumn + @",SupplierInvoiceDetails.Quantity AS BuyQty, 0 AS SaleQty"
                                  + @"  From " + SupplierInTable
                                  + @" Union "
                                  + @" SELECT " + sGroup + ", Adjust_Stocks." + sMasterColumn + ", " + IfMoveINOurByAdjust + " FROM " + ADS
                                  + @")as qryPrevious" //ขาเข้า ขาออก ของเก่า
                                  + builderQryMasterIn.Replace(sWhereBillDate, " BillDate < @DateStart")?.ToString() + " GROUP BY ";

            if (Config.DatabaseType == Config.eDBType.odbc)
                IfCoalescingDateAsternix = App.SQL.WhereDateAndTime(((DateTime)DateEnd).AddDays(+1), new DateTime(), true) + " AS BillDate"; // ODBC , MS ACCESS
            else
                IfCoalescingDateAsternix = "CAST(" + App.SQL.WhereDateAndTime(((DateTime)DateEnd).AddDays(+1), new DateTime(), true) + " AS DATETIME) AS BillDate"; // แบบนี้เฉพาะ MS SQL

            // Closing row, dated DateEnd plus one day, summing BuyQty minus SaleQty over documents
            // after DateEnd. builderQryMasterIn is edited in place again, from '< @DateStart' to
            // '> @DateEnd', so these replacements only work in this order.
            string sEndDateTime_Sale = "Select 3 as OrderType,'" + App.Language.Report.GetString("ยอดยกไป")
                                   + @"' AS Comment,''as SupplierOrCustomerName,Sum(qryNext.BuyQty-qryNext.SaleQty) AS BuyQty,0 AS SaleQty,'' as BillID, " + IfCoalescingDateAsternix + @",'' AS BillCode,"
                                  + sGroup + @" From" + @"( SELECT " + sGroup + ",CustomerInvoiceMasters." + sMasterColumn + @", 0 AS BuyQty,CustomerInvoiceDetails.Quantity AS SaleQty From " + CustomerTable
                                  + @" Where BillStatusID" + " <>" + ((int)Drarivan.C.Global.AppSetting.eBillStatus.Cancel).ToString()
                                  + @" Union "
                                  + @" SELECT " + sGroup + ",SupplierInvoiceMasters." + sMasterColumn + @",SupplierInvoiceDetails.Quantity AS BuyQty, 0 AS SaleQty"
                                  + @" From " + SupplierInTable
                                  + @" Union "
                                  + @" SELECT " + sGroup + ", Adjust_Stocks." + sMasterColumn + ", " + IfMoveINOurByAdjust + " FROM " + ADS
                                  + @") as qryNext" + builderQryMasterIn.Replace(" < @DateStart", " > @DateEnd")?.ToString() + " GROUP BY ";

            // For ODBC the GROUP BY also lists the balance rows' constant output columns, in
            // SELECT order, before the product columns.
            if (Config.DatabaseType == Config.eDBType.odbc)
            {
                sBeforeDateStart_Sale += " 0,'" + App.Language.Report.GetString("ยอดยกมา") + "','',0,'','','',";
                sEndDateTime_Sale += "3,'" + App.Language.Report.GetString("ยอดยกไป") + "','',0,'','','',";
            }

            sBeforeDateStart_Sale += sGroup;
            sEndDateTime_Sale += sGroup;

            //Where By Category Floors
            StringBuilder sCategoryFloorsQry = new StringBuilder("");
            // Category and floor filters get their own WHERE/AND chain; resetting Concat here
            // drops the joiner left over from the product filters.
            Concat = " WHERE";
            if ((int)CategoryID != 0)
            {
                sCategoryFloorsQry.Append(Concat).Append(" Products.CategoryID = @CategoryID");
                Concat = " AND";
                App.DB.AddParameter(cmd, "CategoryID", CategoryID);
            }
            if ((int)FloorsID != 0)
            {
                sCategoryFloorsQry.Append(Concat).Append(" Products.FloorsID = @FloorsID");
                Concat = " AND";
                App.DB.AddParameter(cmd, "FloorsID", FloorsID);
            }

            //Display
            string sQryDisplay = @"SELECT qryDisplay.*, FloorsName, CategoryName FROM (((" + qrySaleForMoveIn
                + @") AS qryDisplay INNER JOIN Products ON qryDisplay.ProductID = Products.ProductID) INNER JOIN Floors ON Products.FloorsID = Floors.FloorsID)"
                + @" INNER JOIN Categories ON Products.CategoryID = Categories.CategoryID" + sCategoryFloorsQry?.ToString()
                + " ORDER BY qryDisplay.ProductCode,qryDisplay.ProductName,qryDisplay.ProductID,UnitName";

            //Display Detail
            builderQryMasterIn.Replace(" BillDate > @DateEnd", " BillDate Between @DateStart AND @DateEnd");
            // builderQryMasterIn was first set back to a BillDate range test, because the earlier
            // edits left '> @DateEnd'. This query unions the opening row, the three document
            // sources and the closing row, adds product, floor and category names, and keeps
            // products with at least one document in the range; WHERE in sCategoryFloorsQry
            // becomes AND because this query already has a WHERE.
            string sQry = "Select MoveStock." + sGroup.Replace(",", ",MoveStock.") + ","
                                           + sMasterColumn + @",SupplierOrCustomerName,Comment,BuyQty,SaleQty,0 AS StockRemain "
                                           + @",Products.CategoryID, CategoryName, Products.FloorsID, FloorsName FROM ((("
                                           + sBeforeDateStart_Sale + @" Union " + qryBuy + @" Union " + qrySale + @" Union " + qryAdjust + @" Union " + sEndDateTime_Sale
                                           + @" ) AS MoveStock INNER JOIN Products ON MoveStock.ProductID = Products.ProductID) INNER JOIN Floors ON Products.FloorsID = Floors.FloorsID) INNER JOIN"
                                            +@" Categories ON Products.CategoryID = Categories.CategoryID Where MoveStock.ProductID IN  ( SELECT ProductID From ( SELECT ProductID,Quantity From "
                                            + SupplierInTable + builderQryMasterIn?.ToString() + @" Union " + @" SELECT ProductID,Quantity From " + CustomerTable + builderQryMasterOut?.ToString()
                                            + @" Union " + @" SELECT ProductID,Quantity From " + ADS + builderQryMasterIn?.ToString()
                                            + @" ) as StockMovement "
                                            + @" GROUP BY ProductID ) " + sCategoryFloorsQry.Replace("WHERE", "AND")?.ToString()
                                            + @" ORDER BY MoveStock.ProductCode,MoveStock.ProductName,MoveStock.ProductID,MoveStock.UnitName,BillDate,OrderType";

            // One batch: per-product totals first, then the dated detail rows, each product
            // ordered by date and order type.
            cmd.CommandText = sQryDisplay + ";" + sQry;
            DataSet ds = base.Load(cmd);
            return ds;
        }
        /// <summary>
        /// Products with no customer invoice line in the chosen period, with their remaining
        /// move-in quantity summed. chkDate is cast to bool directly; CategoryID and FloorsID are
        /// skipped when null or 0.
        /// </summary>
        internal DataTable StockNotMovement(object chkDate, object DateStart, object DateEnd, object CategoryID, object FloorsID, object ProductCode = null, object ProductName = null)
        {
            
            // The date test goes into a separate clause for the inner sales query, and Concat is
            // not changed there, so the first outer filter still gets the opening prefix.
            StringBuilder sWhereMoveIn = new StringBuilder("");

            if ((bool)chkDate)
            {
                sWhereMoveIn.Append(Concat).Append("BillDate BETWEEN @DateStart AND @DateEnd");
                App.DB.AddParameter(cmd, "DateStart", DateStart);
                App.DB.AddParameter(cmd, "DateEnd", DateEnd);
            }

            if (!string.IsNullOrEmpty((string)ProductCode))
            {
                // App.SQL.LikeCriteria supplies the match condition for the column, and the value
                // is bound under the same name.
                Where.Append(Concat).Append(App.SQL.LikeCriteria("ProductCode", ProductCode));
                Concat = " AND ";
                App.DB.AddParameter(cmd, "ProductCode", ProductCode);
            }

            if (!string.IsNullOrEmpty((string)ProductName))
            {
                Where.Append(Concat).Append(App.SQL.LikeCriteria("ProductName", ProductName));
                Concat = " AND ";
                App.DB.AddParameter(cmd, "ProductName", ProductName);
            }

            if (CategoryID != null)
            {
                if ((int)CategoryID != 0)
                {
                    Where.Append(Concat).Append("CategoryID = @CategoryID");
                    Concat = " AND ";
                    App.DB.AddParameter(cmd, "CategoryID", CategoryID);
                }
            }

            if (FloorsID != null)
            {
                if ((int)FloorsID != 0)
                {
                    Where.Append(Concat).Append("FloorsID = @FloorsID");
                    Concat = " and";
                    App.DB.AddParameter(cmd, "FloorsID", FloorsID);
                }
            }


            string Group = "ProductID, ProductCode, ProductName, UnitPrice, UnitName, CategoryID, CategoryName, FloorsID, FloorsName";

            // Products without move-ins come through the LEFT JOIN with a null MoveInRemain, which
            // counts as 0.
            string IfNullMoveInRemain = "IIF(ISNULL(SUM(MoveInRemain)),0,SUM(MoveInRemain))";
            // Stock value per move-in row: remaining quantity times unit cost, with null parts
            // counted as 0.
            string IfNullMoveInUnitCost = "IIF(ISNULL(MoveInRemain), 0,MoveInRemain) * IIF(ISNULL(MoveInProductUnitCost), 0,MoveInProductUnitCost)";
            if (Config.DatabaseType == Config.eDBType.mssql)
            {
                IfNullMoveInRemain = "ISNULL(SUM(MoveInRemain),0)";
                IfNullMoveInUnitCost = "ISNULL(MoveInRemain,0) * ISNULL(MoveInProductUnitCost,0)";
            }

            string MoveInRemain = "SELECT Products.*, MoveInRemain, UnitName, CategoryName, FloorsName, " + IfNullMoveInUnitCost
                                         + @" AS MoveInUnitCost, MoveInProductUnitCost FROM Units INNER JOIN (((Categories INNER JOIN Products ON Categories.CategoryID = Products.CategoryID) INNER JOIN Floors"
                                         + @" ON Products.FloorsID = Floors.FloorsID) LEFT JOIN Stock_MoveIns ON Products.ProductID = Stock_MoveIns.ProductUnitID) ON Units.UnitID = Products.UnitID";

            // DISTINCT keeps one row per product sold in the period, so the LEFT JOIN below cannot
            // multiply stock rows.
            string MoveInNotMovement = "SELECT DISTINCT Products.ProductID FROM CustomerInvoiceMasters"
                                                    + " INNER JOIN (CustomerInvoiceDetails INNER JOIN Products ON CustomerInvoiceDetails.ProductID = Products.ProductID) ON CustomerInvoiceMasters.BillID = CustomerInvoiceDetails.BillID" + sWhereMoveIn.ToString();

            // The LEFT JOIN with 'qryMovement.ProductID IS NULL' keeps only products missing from
            // the sales list; the outer Where and GROUP BY then filter them and sum per product.
            cmd.CommandText = "SELECT " + Group + ", " + IfNullMoveInRemain + " AS SumOfMoveInRemain FROM"
                                            + " (SELECT StockProducts.* FROM (" + MoveInRemain + ") AS StockProducts LEFT JOIN (" + MoveInNotMovement
                                            + ") AS qryMovement ON StockProducts.ProductID = qryMovement.ProductID"
                                            + " WHERE qryMovement.ProductID IS NULL) AS qryNotMovement" + Where.ToString() + " GROUP BY " + Group;
            return Execute(cmd);
        }

        /// <summary>
        /// Customer invoices with receipt code, customer and car registration. Type 1 keeps bills
        /// with no service master, 2 keeps bills that have one, and any other value (null converts
        /// to 0) keeps both. chkDate is cast to bool directly.
        /// </summary>
        internal DataTable SummaryIncome(object chkDate, object DateStart, object DateEnd, object Billstatus = null, object BillCode = null, object BillCodeReceipt = null,
                                        object ReceiptCode = null, object Type = null, object CustomerName = null, object CarRegistration = null)
        {
            //Where
            if ((bool)chkDate)
            {
                Where.Append(Concat).Append(" BillDate Between @DateStart And @DateEnd ");
                Concat = " and";
                App.DB.AddParameter(cmd, "DateStart", DateStart);
                App.DB.AddParameter(cmd, "DateEnd", DateEnd);
            }
            // A Billstatus of null or 0 means any status.
            if (Billstatus != null)
            {
                if ((int)Billstatus != 0)
                {
                    Where.Append(Concat).Append(" BillStatusID=@Billstatus");
                    Concat = " and";
                    App.DB.AddParameter(cmd, "Billstatus", Billstatus);
                }
            }
            if (!string.IsNullOrEmpty((string)BillCode))
            {
                Where.Append(Concat).Append(" BillCode Like '%' + @BillCode + '%'");
                Concat = " and";
                App.DB.AddParameter(cmd, "BillCode", BillCode);
            }

            if (!string.IsNullOrEmpty((string)BillCodeReceipt))
            {
                Where.Append(Concat).Append(" BillCodeReceipt Like '%' + @BillCodeReceipt + '%'");
                Concat = " and";
                App.DB.AddParameter(cmd, "BillCodeReceipt", BillCodeReceipt);
            }

            if (!string.IsNullOrEmpty((string)ReceiptCode))
            {
                Where.Append(Concat).Append(" Receipts.ReceiptCode Like '%' + @ReceiptCode + '%'");
                Concat = " and";
                App.DB.AddParameter(cmd, "ReceiptCode", ReceiptCode);
            }
            if (!string.IsNullOrEmpty((string)CustomerName))
            {
                Where.Append(Concat).Append(" Customers.CustomerName Like  '%' + @CustomerName + '%'");
                Concat = " And";
                App.DB.AddParameter(cmd, "CustomerName", CustomerName);
            }
            if (!string.IsNullOrEmpty((string)CarRegistration))
            {
                Where.Append(Concat).Append(" Cars.CarRegistration Like '%' + @CarRegistration + '%'");
                Concat = " And";
                App.DB.AddParameter(cmd, "CarRegistration", CarRegistration);
            }

            // For Type 2, ' not ' goes before this text, giving 'not
            // ServiceMasters.ServiceMasterID Is Null'.
            string IsNull = " ServiceMasters.ServiceMasterID Is Null";
            switch (Convert.ToInt32(Type))
            {
                case 1:
                    Where.Append(Concat).Append(IsNull);
                    break;
                case 2:
                    Where.Append(Concat).Append(" not ").Append(IsNull);
                    break;
            }


            // The RIGHT JOIN keeps bills without a receipt, with a null ReceiptCode; the LEFT JOIN
            // keeps bills with no service master or car, which the Type 1 test depends on.
            cmd.CommandText = "Select CustomerInvoiceMasters.*,ReceiptCode,CustomerName,CarRegistration FROM Customers INNER JOIN ((Receipts RIGHT JOIN CustomerInvoiceMasters ON Receipts.BillID = CustomerInvoiceMasters.BillID) LEFT JOIN (Cars RIGHT JOIN ServiceMasters ON Cars.CarID = ServiceMasters.CarID) ON CustomerInvoiceMasters.BillID = ServiceMasters.CustomerInvoiceMasterID) ON Customers.CustomerID = CustomerInvoiceMasters.CustomerID" + Where.ToString() + " ORDER BY CustomerInvoiceMasters.BillDate, CustomerInvoiceMasters.BillCode";

            return Execute(cmd);
        }
        /// <summary>
        /// Supplier invoices with company, contact and total, newest first. A bill is hidden when
        /// DBCleanHistory holds a BillType 0 row referring to it: the LEFT JOIN brings in that row,
        /// and the first condition keeps only bills with no match.
        /// </summary>
        internal DataTable SummaryOutCome(object chkDate, object DateStart, object DateEnd, object CompanyName, object BillCode)
        {
            //Where
            Where.Append(Concat).Append(" DBCleanHistory.DBCleanHistoryID Is Null");
            Concat = " and";

            if ((bool)chkDate)
            {
                Where.Append(Concat).Append(" BillDate Between @DateStart And @DateEnd ");
                Concat = " and";
                App.DB.AddParameter(cmd, "DateStart", DateStart);
                App.DB.AddParameter(cmd, "DateEnd", DateEnd);
            }
            // CompanyName and BillCode are compared only with the empty string, so an empty text
            // skips the filter.
            if ((string)CompanyName != "")
            {
                Where.Append(Concat).Append(" CompanyName Like '%' + @CompanyName + '%'");
                Concat = " and";
                App.DB.AddParameter(cmd, "CompanyName", CompanyName);
            }
            if ((string)BillCode != "")
            {
                Where.Append(Concat).Append(" BillCode Like '%' + @BillCode + '%'");
                Concat = " and";
                App.DB.AddParameter(cmd, "BillCode", BillCode);
            }

            cmd.CommandText = "SELECT SupplierInvoiceMasters.BillID, BillCode, BillDate, CompanyName, ContactName, TotalPrice FROM (Suppliers INNER JOIN SupplierInvoiceMasters ON Suppliers.SupplierID = SupplierInvoiceMasters.SupplierID) LEFT JOIN (SELECT * FROM DBCleanHistory "
                                    + " WHERE (((DBCleanHistory.BillType)=0))) AS DBCleanHistory ON SupplierInvoiceMasters.BillID = DBCleanHistory.DBCleanHistoryRefID" + Where.ToString()
                                    + " ORDER BY SupplierInvoiceMasters.BillDate DESC";
            return Execute(cmd);
        }
        /// <summary>
        /// Best-selling products: quantities and discounted sale amounts per product from customer
        /// invoice lines, with category names, sorted descending by quantity when IsSortQaulity is
        /// true and by amount otherwise. A TopNumber other than null or 0 limits the rows. chkDate
        /// and IsSortQaulity are cast to bool directly.
        /// </summary>
        internal DataTable GoodSale(object chkDate, object DateStart, object DateEnd, object CategoryID = null, object IsSortQaulity = null, object TopNumber = null)
        {
            //Where
            StringBuilder sWHERE = new StringBuilder("");
            // The date filter goes into the inner grouped query, where BillDate exists; the
            // category filter below goes into Where for the outer query, which has the Categories
            // join.
            if ((bool)chkDate)
            {
                sWHERE.Append(" WHERE BillDate Between @DateStart And @DateEnd ");
                App.DB.AddParameter(cmd, "DateStart", DateStart);
                App.DB.AddParameter(cmd, "DateEnd", DateEnd);
            }
            if (CategoryID != null)
            {
                if ((int)CategoryID != 0)
                {
                    Where.Append(Concat).Append(" Categories.CategoryID=@CategoryID");
                    Concat = " and";
                    App.DB.AddParameter(cmd, "CategoryID", CategoryID);
                }
            }

            //Order By
            string sOrderBy = " Order By";
            if ((bool)IsSortQaulity)
            {
                sOrderBy += " SumQuantity ";
            }
            else
                sOrderBy += " SumPrice ";

            //qry
            string Quantity = "SUM(CustomerInvoiceDetails.Quantity)";
            // Sums quantity times price less the per-unit discount, with a null discount counted
            // as 0; 2 units at 50 with discount 5 add 90.
            string IfNullDiscount = "SUM(CustomerInvoiceDetails.Quantity*(Price-IIF(IsNull(CustomerInvoiceDetails.Discountprice),0,CustomerInvoiceDetails.Discountprice)))";
            if (Config.DatabaseType == Config.eDBType.mssql)
            {
                IfNullDiscount = "SUM(CustomerInvoiceDetails.Quantity*(Price - CASE WHEN CustomerInvoiceDetails.Discountprice IS NULL THEN 0 ELSE CustomerInvoiceDetails.Discountprice END))";
            }

            string sGroupResult = "SELECT ProductID, ProductCode, ProductName, '' AS ProductType, CustomerInvoiceDetails.UnitName,"
                                  + Quantity + " AS SumQuantity, " + IfNullDiscount + " AS SumPrice FROM CustomerInvoiceMasters INNER JOIN CustomerInvoiceDetails ON CustomerInvoiceMasters.BillID"
                                  + @" = CustomerInvoiceDetails.BillID" + sWHERE?.ToString() + @" GROUP BY CustomerInvoiceDetails.ProductID, CustomerInvoiceDetails.ProductCode, CustomerInvoiceDetails.ProductName, CustomerInvoiceDetails.UnitName";


            //end Qry
            cmd.CommandText = "SELECT QrySumBill.*, Categories.CategoryName FROM Categories INNER JOIN(Products INNER JOIN (" + sGroupResult + ") as qrySumBill ON Products.ProductID = QrySumBill.ProductID)"
                              + @" ON Categories.CategoryID = Products.CategoryID" + Where?.ToString();

            //Limit
            if (TopNumber != null)
                if ((int)TopNumber != 0)
                    cmd.CommandText = "SELECT TOP " + ((int)TopNumber).ToString() + " * FROM (" + cmd.CommandText + ") AS GoodSale";

            // The ORDER BY is added last, after any TOP wrapper; with TopNumber 10 the text
            // becomes 'SELECT TOP 10 * FROM (...) AS GoodSale Order By SumPrice DESC'.
            cmd.CommandText += sOrderBy + "DESC";
            DataTable dt = Execute(cmd);
            return dt;
        }
        /// <summary>
        /// Customers ranked by their number of non-cancelled bills or by the sum of their
        /// TotalPrice, in descending order. chkDate and IsSortQaulity default to null but are cast
        /// to bool directly, so callers have to pass both.
        /// </summary>
        internal DataTable GoodCustomer(object chkDate = null, object DateStart = null, object DateEnd = null, object IsSortQaulity = null)
        {
            //Where
            Where.Append(Concat).Append(" CustomerInvoiceMasters.BillStatusID <> @BillStatusID");
            Concat = " and";
            // The cancelled status is bound as a parameter here, not written into the text.
            App.DB.AddParameter(cmd, "BillStatusID", (int)Drarivan.C.Global.AppSetting.eBillStatus.Cancel);

            if ((bool)chkDate)
            {
                Where.Append(Concat).Append(" BillDate Between @DateStart And @DateEnd ");
                Concat = " and";
                App.DB.AddParameter(cmd, "DateStart", DateStart);
                App.DB.AddParameter(cmd, "DateEnd", DateEnd);
            }

            //Order By
            string sOrderBy = " Order By";
            if ((bool)IsSortQaulity)
            {
                // Sorts on the aggregate expressions rather than the TimesService or SumTotal
                // aliases.
                sOrderBy += " Count(CustomerInvoiceMasters.BillID) ";
            }
            else
                sOrderBy += " Sum(CustomerInvoiceMasters.TotalPrice) ";

            //end Qry
            cmd.CommandText = " SELECT Customers.CustomerID, Customers.CustomerName, Count(CustomerInvoiceMasters.BillID) AS TimesService, Sum("
                            + @"CustomerInvoiceMasters.TotalPrice) AS SumTotal FROM Customers INNER JOIN CustomerInvoiceMasters ON Customers.CustomerID"
                            + @" = CustomerInvoiceMasters.CustomerID" + Where.ToString()
                            + @" GROUP BY Customers.CustomerID, Customers.CustomerName" + sOrderBy + "DESC";
            return Execute(cmd);
        }
        /// <summary>
        /// Product stock list: remaining quantity, average cost and stock value per product, with
        /// floor, category and unit, optionally limited to products whose remaining quantity is
        /// below Remain.
        /// </summary>
        internal DataTable Product(object ProductCode = null, object ProductName = null, object CategoryName = null,object Remain = null)
        {
            //Where
            if (!string.IsNullOrEmpty((string)ProductCode))
            {
                if (Config.DatabaseType == Config.eDBType.mssql)
                    Where.Append(Concat).Append(" CHARINDEX(@ProductCode,[ProductCode] COLLATE THAI_BIN) > 0");
                else
                    Where.Append(Concat).Append(" ProductCode Like '%' + @ProductCode + '%'");

                Concat = " and";
                App.DB.AddParameter(cmd, "ProductCode", ProductCode);
            }
            if (!string.IsNullOrEmpty((string)ProductName))
            {
                if (Config.DatabaseType == Config.eDBType.mssql)
                    Where.Append(Concat).Append(" CHARINDEX(@ProductName,[ProductName] COLLATE THAI_BIN) > 0");
                else
                    Where.Append(Concat).Append(" ProductName Like '%' + @ProductName + '%'");

                Concat = " and";
                App.DB.AddParameter(cmd, "ProductName", ProductName);
            }
            // A CategoryName equal to the localized text for this key is cleared, so no category
            // filter is added.
            if ((string)CategoryName == Language.GetString("ทั้งหมด"))
                CategoryName = "";
            if (! string.IsNullOrEmpty((string)CategoryName))
            {
                Where.Append(Concat).Append(" CategoryName = @CategoryName");
                Concat = " and";
                App.DB.AddParameter(cmd, "CategoryName", CategoryName);
            }
            // A null or empty Remain becomes 0, which turns the below-Remain filter off.
            if (string.IsNullOrEmpty((string)Remain))
                Remain = 0;

            string Having = "";
            if (Convert.ToSingle(Remain) > 0)
            {
                // Written as an outer WHERE on the grouped result, so it tests the summed Remain;
                // Remain 5 keeps products with fewer than 5 units left.
                Having += " Where Remain < @Remain";
                Concat = " and";
                App.DB.AddParameter(cmd, "Remain", Remain);
            }
            string IfNullMoveInRemain = "IIF(ISNULL(MoveInRemain),0,MoveInRemain)";
            string IfNullInProductUnitCost = "IIF(ISNULL(MoveInProductUnitCost),0,MoveInProductUnitCost)";
            // Average cost is total cost over total quantity, dividing by 1 when the quantity sums
            // to 0. Example: 5 units costing 80 in total give AvgPrice 16 and SumPrice 5*80/5 =
            // 80; with 0 units SumPrice is 0.
            string SumAvgPrice = "SUM(MoveInUnitCost) / IIF(SUM(Remain)=0,1,SUM(Remain))";
            string SumSumPrice = "(SUM(Remain) * SUM(MoveInUnitCost)) / IIF(SUM(Remain)=0,1,SUM(Remain)) ";
            if (Config.DatabaseType == Config.eDBType.mssql)
            {
                IfNullMoveInRemain = "ISNULL(MoveInRemain,0)";
                IfNullInProductUnitCost = "ISNULL(MoveInProductUnitCost,0)";
                SumAvgPrice = "SUM(MoveInUnitCost) / CASE WHEN SUM(Remain) = 0 THEN 1 ELSE SUM(Remain) END";
                SumSumPrice = "(SUM(Remain) * SUM(MoveInUnitCost)) / CASE WHEN SUM(Remain) = 0 THEN 1 ELSE SUM(Remain) END"; 
            }

            // Move-in rows add their remaining quantity and its cost, with nulls counted as 0.
            string MoveIn = "SELECT ProductUnitID, " + IfNullMoveInRemain + " AS Remain, " + IfNullMoveInRemain + "*" + IfNullInProductUnitCost + " AS MoveInUnitCost,"
                            + IfNullInProductUnitCost + " AS MoveInProductUnitCost FROM Stock_MoveIns";
            // Move-outs become negative rows by rewriting the move-in expressions: a move-out of 2
            // contributes Remain -2 and a cost of -2 times its unit cost. Only move-outs whose
            // reference type is BuyService are read.
            string IfNullRemainMoveOut = IfNullMoveInRemain.Replace("MoveInRemain", "-MoveOutQuantity");
            string IfNullMOveOutCost = IfNullInProductUnitCost.Replace("MoveInProductUnitCost", "MoveOutProductUnitCost");
            string MoveOut = "SELECT ProductUnitID, " + IfNullRemainMoveOut + " AS Remain, " + IfNullRemainMoveOut + "*" + IfNullMOveOutCost + "AS MoveInUnitCost, " + IfNullMOveOutCost
                             + string.Format(" AS MoveInProductUnitCost FROM Stock_MoveOuts WHERE MoveOutReferenceDocType = '{0}'", (int)Drarivan.C.Global.AppSetting.eStockMovesOutRefDocType.BuyService);

            // The UNION ALL result is aliased MoveIn and its quantity column is Remain; a product
            // with no stock rows gets null from the LEFT JOIN, which counts as 0.
            string sProduct = "SELECT Products.*," + IfNullMoveInRemain.Replace("MoveInRemain", "Remain") + " AS Remain," //เมื่อเอาค่า MoveInRemain ตอน Join มาเอาเป็น Remain จะมี Error
                              + @"FloorsName, CategoryName,UnitName, MoveInUnitCost, MoveInProductUnitCost FROM Floors INNER JOIN (Units INNER"
                              + @" JOIN ((Categories INNER JOIN Products ON Categories.CategoryID = Products.CategoryID) LEFT JOIN (" + MoveIn + " UNION ALL "
                              + MoveOut + @") AS MoveIn ON Products.ProductID = MoveIn.ProductUnitID) ON Units.UnitID = Products.UnitID) ON Floors.FloorsID ="
                              + @" Products.FloorsID";

            string group = "ProductID, ProductCode, ProductName, FloorsName, CategoryName, UnitPrice, UnitDiscount, UnitName";

            // Groups the joined rows per product, then wraps the grouped result so that Having can
            // test the summed Remain.
            cmd.CommandText = "SELECT * FROM ( SELECT " + group + ", SUM(Remain) AS Remain,"
                              + SumAvgPrice + " AS AvgPrice,"
                              + SumSumPrice + " AS SumPrice FROM (" + sProduct + Where?.ToString() + ") AS StockProducts GROUP BY " + group + ") AS StockProducts " + Having + @" ORDER BY ProductCode";
            return Execute(cmd);
        }
        /// <summary>
        /// Cash drawer entries between two dates, with the bill code of any linked invoice.
        /// DateStart and DateEnd are cast to string and written into the SQL as given, so callers
        /// must pass date literals already formatted for the active database.
        /// </summary>
        internal DataTable CashDrawer(object DateStart,object DateEnd,
                                        object PosName = null, object staff = null ,object Status=null)
        {
            //Where
            Where.Append(Concat).Append(" CashDrawers.CashDate Between ")
                                .Append((string)DateStart).Append(" And ").Append((string)DateEnd);
            Concat = " and";

            if (!string.IsNullOrEmpty((string)PosName))
            {
                Where.Append(Concat).Append(" PosName Like '%' + @PosName + '%'");
                Concat = " and";
                App.DB.AddParameter(cmd, "PosName", PosName);
            }
            if (!string.IsNullOrEmpty((string)staff))
            {
                Where.Append(Concat).Append(" staff Like  '%' + @staff + '%'");
                Concat = " And";
                App.DB.AddParameter(cmd, "staff", staff);
            }
            // A Status of 0 or null means all. Otherwise the number is converted to the enum, and
            // the display name from AppSetting is compared with the Status column.
            if (Convert.ToInt32(Status) != 0)
            {
                Where.Append(Concat).Append(" Status=@Status");
                Concat = " and";
                App.DB.AddParameter(cmd, "Status", AppSetting.GetCashDrawerEditTypeName((Drarivan.C.Global.AppSetting.eCashDrawerEditType)Convert.ToInt32(Status)));
            }

            //qry
            string sWhereBillCode = " CustomerInvoiceMasters LEFT JOIN ServiceMasters ON CustomerInvoiceMasters.BillID = ServiceMasters.CustomerInvoiceMasterID  Where ServiceMasters.ServiceMasterID is";
            string sgetBillType = " Select billID,billCode,";
            // Bill codes are tagged with a document type: invoices without a service master as
            // AR_Invoice and with one as AR_Service, so a drawer entry joins the bill of its own
            // type; entries with a null RefDocTypeID match on billID alone.
            string sGetBillCode = sgetBillType + Convert.ToInt32(App.Setting.eDocument.AR_Invoice).ToString() + " as TypeID from " + sWhereBillCode + " null union "
                                              + sgetBillType + Convert.ToInt32(App.Setting.eDocument.AR_Service).ToString() + " as TypeID from " + sWhereBillCode + " not null";

            // The filters apply to CashDrawers before the join, so the LEFT JOIN only adds
            // BillCode and never removes an entry.
            string sqryWherestatement = " Select * from CashDrawers " + Where.ToString();

            cmd.CommandText = "Select qryCash.*,BillCode FROM (" + sqryWherestatement + ") as qryCash"
                              + @" LEFT JOIN (" + sGetBillCode + @") as qryBill ON qryCash.billID = qryBill.billID and (qryCash.RefDocTypeID = qryBill.TypeID or RefDocTypeID is null)"
                              + @" Order by CashDate";

            return Execute(cmd);
        }
        /// <summary>
        /// One row per car with its owner's details, leaving out the system account and the default
        /// customer; each optional filter is a substring match, binary-collated on SQL Server.
        /// </summary>
        internal DataTable CustomerAndCar(object CustomerName = null, object Province = null,
                                object CarRegistration = null, object CarProvince = null)
        {
            //Where
            Where.Append(Concat).Append(" CustomerName <> @System_Name and CustomerName <> @DefaultCustomerName");
            Concat = " and";

            // The default customer's name is read from App.Setting.drDefaultCustomer and bound, so
            // this exclusion follows whatever that record holds.
            App.DB.AddParameter(cmd, "DefaultCustomerName", App.Setting.drDefaultCustomer["CustomerName"]);
            App.DB.AddParameter(cmd, "System_Name", App.Setting.System_Name);
            if (!string.IsNullOrEmpty((string)CustomerName))
            {
                if (Config.DatabaseType == Config.eDBType.mssql)
                    Where.Append(Concat).Append(" CHARINDEX(@CustomerName,[CustomerName] COLLATE THAI_BIN) > 0");
                else
                    Where.Append(Concat).Append(" CustomerName like '%' + @CustomerName + '%'");

                Concat = " and";
                App.DB.AddParameter(cmd, "CustomerName", CustomerName);
            }
            if (!string.IsNullOrEmpty((string)Province))
            {
                // Province is qualified because Customers and Cars both have one; the car filter
                // below uses Cars.Province.
                if (Config.DatabaseType == Config.eDBType.mssql)
                    Where.Append(Concat).Append(" CHARINDEX(@Province,Customers.Province COLLATE THAI_BIN) > 0");
                else
                    Where.Append(Concat).Append(" Customers.Province like '%' + @Province + '%'");

                Concat = " and";
                App.DB.AddParameter(cmd, "Province", Province);
            }
            if (!string.IsNullOrEmpty((string)CarRegistration))
            {
                if (Config.DatabaseType == Config.eDBType.mssql)
                    Where.Append(Concat).Append(" CHARINDEX(@CarRegistration,[CarRegistration] COLLATE THAI_BIN) > 0");
                else
                    Where.Append(Concat).Append(" CarRegistration like '%' + @CarRegistration + '%'");

                Concat = " and";
                App.DB.AddParameter(cmd, "CarRegistration", CarRegistration);
            }
            if (!string.IsNullOrEmpty((string)CarProvince))
            {
                if (Config.DatabaseType == Config.eDBType.mssql)
                    Where.Append(Concat).Append(" CHARINDEX(@CarProvince,Cars.Province COLLATE THAI_BIN) > 0");
                else
                    Where.Append(Concat).Append(" Cars.Province like '%' + @CarProvince + '%'");

                Concat = " and";
                App.DB.AddParameter(cmd, "CarProvince", CarProvince);
            }

            cmd.CommandText = " SELECT Customers.*,CarRegistration,Brand,Model,EngineNo,ChassisNo,Cars.Province AS CarProvince"
                              + @" FROM Customers INNER JOIN Cars ON Customers.CustomerID = Cars.CustomerID" + Where.ToString()
                              + " Order By Customers.CustomerName";

            return Execute(cmd);
        }
        /// <summary>
        /// Suppliers other than the system account, filtered by substrings of company, contact or
        /// province and ordered by company name.
        /// </summary>
        internal DataTable Supplier(object CompanyName = null, object ContactName = null,object Province = null)
        {
            //Where
            Where.Append(Concat).Append(" CompanyName <> @System_Name");
            App.DB.AddParameter(cmd, "System_Name", App.Setting.System_Name);
            Concat = " and";

            if (!string.IsNullOrEmpty((string)CompanyName))
            {
                if (Config.DatabaseType == Config.eDBType.mssql)
                    Where.Append(Concat).Append(" CHARINDEX(@CompanyName,[CompanyName] COLLATE THAI_BIN) > 0");
                else
                    Where.Append(Concat).Append(" CompanyName like '%' + @CompanyName + '%'");

                Concat = " and";
                App.DB.AddParameter(cmd, "CompanyName", CompanyName);
            }
            if (!string.IsNullOrEmpty((string)ContactName))
            {
                if (Config.DatabaseType == Config.eDBType.mssql)
                    Where.Append(Concat).Append(" CHARINDEX(@ContactName,[ContactName] COLLATE THAI_BIN) > 0");
                else
                    Where.Append(Concat).Append(" ContactName like '%' + @ContactName + '%'");

                Concat = " and";
                App.DB.AddParameter(cmd, "ContactName", ContactName);
            }
            if (!string.IsNullOrEmpty((string)Province))
            {
                if (Config.DatabaseType == Config.eDBType.mssql)
                    Where.Append(Concat).Append(" CHARINDEX(@Province,[Province] COLLATE THAI_BIN) > 0");
                else
                    Where.Append(Concat).Append(" Province like '%' + @Province + '%'");

                Concat = " and";
                App.DB.AddParameter(cmd, "Province", Province);
            }

            cmd.CommandText = " SELECT Suppliers.* FROM Suppliers" + Where.ToString()
                              + " Order By CompanyName";
            return Execute(cmd);
        }
        /// <summary>
        /// Sale lines of non-cancelled customer bills with customer and bill data, filtered by
        /// customer, product and date; a CustomerID of null or 0 means all customers, and chkDate
        /// is cast to bool directly.
        /// </summary>
        internal DataTable HistorySale(object CustomerID = null, object ProductCode = null,object ProductName = null, object chkDate = null,
                                        object DateStart = null, object DateEnd = null)
        {
            //Where
            Where.Append(Concat).Append(" CustomerInvoiceMasters.BillStatusID <> @BillStutasID");
            Concat = " and";
            App.DB.AddParameter(cmd, "BillStutasID", (int)Drarivan.C.Global.AppSetting.eBillStatus.Cancel);
            if (CustomerID != null && (int)CustomerID != 0)
            {
                Where.Append(Concat).Append(" Customers.CustomerID = @CustomerID ");
                Concat = " and";
                App.DB.AddParameter(cmd, "CustomerID", CustomerID);
            }
            if (!string.IsNullOrEmpty((string)ProductCode))
            {
                Where.Append(Concat).Append(" ProductCode like '%' + @ProductCode + '%' ");
                Concat = " and";
                App.DB.AddParameter(cmd, "ProductCode", ProductCode);
            }
            if (!string.IsNullOrEmpty((string)ProductName))
            {
                Where.Append(Concat).Append(" ProductName like '%' + @ProductName + '%'");
                Concat = " and";
                App.DB.AddParameter(cmd, "ProductName", ProductName);
            }
            if ((bool)chkDate)
            {
                Where.Append(Concat).Append(" BillDate Between @DateStart And @DateEnd ");
                Concat = " and";
                App.DB.AddParameter(cmd, "DateStart", DateStart);
                App.DB.AddParameter(cmd, "DateEnd", DateEnd);
            }

            // Access form: a numeric Discount is subtracted from Price, any other value counts as
            // 0, and the result takes the Price alias.
            string IfNullDiscount = "(Price-IIF(isnumeric(Discount),Discount,0)) AS Price";
            if (Config.DatabaseType == Config.eDBType.mssql)
            {
                // SQL Server form reads Discount as text: a value ending in % is a percentage,
                // anything else an amount. Price 200 with '10%' gives Price 180 plus an unnamed
                // column of 0.9; with '15' it gives 185 and 15.
                IfNullDiscount = "(Price-( Case When Right(Discount, 1) = '%' "
                                 + " Then Price*((cast(Left(Discount, Len(Discount) - 1) as decimal) / 100))"
                                 + " Else cast(Discount as money) End))AS Price,"
                                 + " Case When Right(Discount,1)= '%'"
                                 + " Then 1 - (cast(Left(Discount, Len(Discount) - 1) as decimal) / 100) Else cast(Discount as money)  End";
            }
            // Total is Price times Quantity from the detail row, before any discount.
            cmd.CommandText = " SELECT CustomerInvoiceDetails.*,Customers.CustomerID, CustomerCode, CustomerName, BillCode,CustomerInvoiceMasters.BillID, BillDate,  "
                              + IfNullDiscount + ",Price*Quantity as Total"
                              + @" FROM Customers INNER JOIN (CustomerInvoiceMasters INNER JOIN CustomerInvoiceDetails ON CustomerInvoiceMasters.BillID"
                              + @" = CustomerInvoiceDetails.BillID) ON Customers.CustomerID = CustomerInvoiceMasters.CustomerID" + Where.ToString()
                              + @" Order By CustomerName, BillDate, BillCode DESC";
            return Execute(cmd);
        }
        /// <summary>
        /// Purchase lines of supplier bills with supplier data, filtered by supplier, product and
        /// date, leaving out the system supplier account; a SupplierID of null or 0 means all
        /// suppliers.
        /// </summary>
        internal DataTable HistoryBuy(object SupplierID = null, object ProductCode = null ,object ProductName=null, object chkDate = null,
                                      object DateStart = null, object DateEnd = null)
        {
            //Where
            Where.Append(Concat).Append(" Suppliers.CompanyName <> @System_Name");
            App.DB.AddParameter(cmd, "System_Name", App.Setting.System_Name);
            Concat = " and";

            if (SupplierID != null && (int)SupplierID != 0)
            {
                Where.Append(Concat).Append(" Suppliers.SupplierID = @SupplierID ");
                Concat = " and";
                App.DB.AddParameter(cmd, "SupplierID", SupplierID);
            }
            if (!string.IsNullOrEmpty((string)ProductCode))
            {
                Where.Append(Concat).Append(" ProductCode like '%' + @ProductCode + '%'");
                Concat = " and";
                App.DB.AddParameter(cmd, "ProductCode", ProductCode);
            }
            if (!string.IsNullOrEmpty((string)ProductName))
            {
                Where.Append(Concat).Append(" ProductName like '%' + @ProductName + '%'");
                Concat = " and";
                App.DB.AddParameter(cmd, "ProductName", ProductName);
            }
            if ((bool)chkDate)
            {
                Where.Append(Concat).Append(" BillDate Between @DateStart And @DateEnd ");
                Concat = " and";
                App.DB.AddParameter(cmd, "DateStart", DateStart);
                App.DB.AddParameter(cmd, "DateEnd", DateEnd);
            }
            
            string IfNullDiscount = "IIF(ISNULL(SupplierInvoiceDetails.DiscountPrice),0, SupplierInvoiceDetails.DiscountPrice)";
            if (Config.DatabaseType == Config.eDBType.mssql)
            {
                IfNullDiscount = "ISNULL(SupplierInvoiceDetails.DiscountPrice,0)";
            }
            // UnitPrice is the price less the line discount, with null counted as 0; Total still
            // uses the undiscounted Price.
            cmd.CommandText = " SELECT SupplierInvoiceDetails.*,Suppliers.SupplierID, CompanyName, ContactName, BillCode, BillDate,"
                              + @" (Price-" + IfNullDiscount + " ) AS UnitPrice, Price*Quantity as Total "
                              + @" FROM Suppliers INNER JOIN (SupplierInvoiceMasters INNER JOIN SupplierInvoiceDetails ON SupplierInvoiceMasters.BillID"
                              + @" = SupplierInvoiceDetails.BillID) ON Suppliers.SupplierID = SupplierInvoiceMasters.SupplierID " + Where.ToString()
                              + @" ORDER BY Suppliers.CompanyName , SupplierInvoiceMasters.BillDate  , SupplierInvoiceMasters.BillCode DESC";
            return Execute(cmd);
        }
        /// <summary>
        /// Addresses of customers who own at least one car, except the system account and the
        /// default customer; DISTINCT returns each customer once even when several cars match.
        /// </summary>
        internal DataTable MailingList(object CustomerName = null, object Province = null,
                                       object Brand = null)
        {
            //Where
            Where.Append(Concat).Append(" CustomerName <> @System_Name and CustomerName <>@drCustomer");
            Concat = " and";
            App.DB.AddParameter(cmd, "System_Name", App.Setting.System_Name);
            App.DB.AddParameter(cmd, "drCustomer", App.Setting.drDefaultCustomer["CustomerName"]);

            if (!string.IsNullOrEmpty((string)CustomerName))
            {
                if (Config.DatabaseType == Config.eDBType.mssql)
                    Where.Append(Concat).Append(" CHARINDEX(@CustomerName,[CustomerName] COLLATE THAI_BIN) > 0");
                else
                    Where.Append(Concat).Append(" CustomerName like '%' + @CustomerName + '%'");

                Concat = " and";
                App.DB.AddParameter(cmd, "CustomerName", CustomerName);
            }
            if (!string.IsNullOrEmpty((string)Province))
            {
                if (Config.DatabaseType == Config.eDBType.mssql)
                    Where.Append(Concat).Append(" CHARINDEX(@Province,Customers.Province COLLATE THAI_BIN) > 0");
                else
                    Where.Append(Concat).Append(" Customers.Province like '%' + @Province + '%'");

                Concat = " and";
                App.DB.AddParameter(cmd, "Province", Province);
            }
            if (!string.IsNullOrEmpty((string)Brand))
            {
                // On SQL Server the brand test uses the unqualified Brand column; the LIKE form
                // names Cars.Brand.
                if (Config.DatabaseType == Config.eDBType.mssql)
                    Where.Append(Concat).Append(" CHARINDEX(@Brand,[Brand] COLLATE THAI_BIN) > 0");
                else
                    Where.Append(Concat).Append(" Cars.Brand like '%' + @Brand + '%'");

                Concat = " and";
                App.DB.AddParameter(cmd, "Brand", Brand);
            }
            cmd.CommandText = " SELECT Distinct Customers.CustomerID, Customers.CustomerName, Customers.Address, Customers.District, Customers.Province, Customers.PostCode"
                              + @" FROM Customers INNER JOIN Cars ON Customers.CustomerID = Cars.CustomerID" + Where.ToString()
                              + " Order By Customers.CustomerName";
            return Execute(cmd);
        }
        /// <summary>
        /// Printable service summary built from the command and filter that ServiceSummary stored.
        /// Read it after ServiceSummary, so that cmd already holds the CustomerName,
        /// CarRegistration, Kilometer and date parameters named in _WhereServiceSummaryWithValue.
        /// </summary>
        internal DataTable PrintServiceSummary
        {
            get
            {
                string sFieldsMaster = "CustomerInvoiceMasters.BillCode, CustomerInvoiceMasters.BillDate, ServiceMasters.Kilometers,ServiceMasters.ServiceMasterID";
                string sFields = " ServiceMasters.ServiceMasterID,Quantity";
                // Detail rows: service lines as GroupType 1 with unit '-', and part lines from the
                // invoice as GroupType 2; UNION drops identical rows.
                string sFieldsDetail = "Select " + sFields + ",ServiceName AS Name, '-' AS UnitName , 1 as GroupType" +
                "" +
                " FROM ServiceMasters INNER JOIN ServiceDetails ON ServiceMasters.ServiceMasterID = ServiceDetails.ServiceMasterID Union " +
                "" +
                " Select " + sFields + ",ProductName AS Name, UnitName , 2 as GroupType" +
                "" +
                " FROM (CustomerInvoiceMasters" +
                " INNER JOIN ServiceMasters ON CustomerInvoiceMasters.BillID = ServiceMasters.CustomerInvoiceMasterID) INNER JOIN" +
                " CustomerInvoiceDetails ON CustomerInvoiceMasters.BillID = CustomerInvoiceDetails.BillID";

                // The master subquery groups by the summary columns plus bill code, date,
                // kilometers and service master, giving one row per service bill; joining on
                // ServiceMasterID attaches its lines.
                cmd.CommandText = "Select * FROM (" + _SelectServiceSummary + "," + sFieldsMaster + _JoinServiceSummary + _WhereServiceSummaryWithValue + _GroupServiceSummary + "," + sFieldsMaster + ") as Master" +
                                    " INNER JOIN " +
                                    " (" + sFieldsDetail + ") as qry " +
                                    " ON Master.ServiceMasterID = qry.ServiceMasterID";
                return Execute(cmd);
            }
        }

        /// <summary>
        /// Latest service per customer and car, plus the service and part lines of each matching
        /// bill. Two copies of the filter are built: qryWhereReport on table columns for the raw
        /// queries, and qryWhereDisplay on the computed columns of the SQL Server CTE. Returns
        /// tables named Detail and Print.
        /// </summary>
        internal DataSet ServiceSummary(string CustomerName, string CarRegistration, int Kilometer, bool IsDated,
                                        DateTime DateStart, DateTime DateEnd)
        {

            // A fresh command from newDB holds this report's parameters; below it is also stored
            // in this.cmd, so PrintServiceSummary can reuse them.
            DbCommand cmd = Drarivan.C.Global.newDB.GetCommand();

            StringBuilder qryWhereReport = new StringBuilder(" WHERE BillStatusID<>").Append(((int)Drarivan.C.Global.AppSetting.eBillStatus.Cancel));
            StringBuilder qryWhereDisplay = new StringBuilder(" WHERE BillStatusID<>").Append(((int)Drarivan.C.Global.AppSetting.eBillStatus.Cancel));
            Concat = " AND ";
            // Empty strings skip a filter; each accepted filter goes into both copies, with
            // table-qualified names in the report copy and bare column names in the display copy.
            if (CustomerName != "")
            {
                qryWhereReport.Append(Concat).Append("Customers.CustomerName Like  '%' + @CustomerName + '%'");
                qryWhereDisplay.Append(Concat).Append("CustomerName Like  '%' + @CustomerName + '%'");
                Concat = " AND ";
                App.DB.AddParameter(cmd, "CustomerName", CustomerName);
            }

            if (CarRegistration != "")
            {
                qryWhereReport.Append(Concat).Append("Cars.CarRegistration Like  '%' + @CarRegistration + '%'");
                qryWhereDisplay.Append(Concat).Append("CarRegistration Like  '%' + @CarRegistration + '%'");
                Concat = " AND ";
                App.DB.AddParameter(cmd, "CarRegistration", CarRegistration);
            }

            // The report copy compares Val of the kilometer text using >=, and the display copy
            // compares CalcKilometers using >; a Kilometer of 0 turns both off.
            if (Kilometer != 0)
            {
                qryWhereReport.Append(Concat).Append("Val(ServiceMasters.Kilometers) >= @Kilometer");
                qryWhereDisplay.Append(Concat).Append("CalcKilometers > @Kilometer");
                Concat = " AND ";
                App.DB.AddParameter(cmd, "Kilometer", Kilometer);
            }

            // The display copy tests LastOfBillDate, so on SQL Server the range is checked against
            // each car's newest bill only.
            if (IsDated)
            {
                qryWhereReport.Append(Concat).Append(" CustomerInvoiceMasters.BillDate Between @DateStart And @DateEnd");
                qryWhereDisplay.Append(Concat).Append(" LastOfBillDate Between @DateStart And @DateEnd");
                Concat = " AND ";
                App.DB.AddParameter(cmd, "DateStart", DateStart);
                App.DB.AddParameter(cmd, "DateEnd", DateEnd);
            }

            // Access path: Last() takes the bill date and kilometers from the last row of each
            // customer-and-car group.
            string qryLast = ",Last(CustomerInvoiceMasters.BillDate) AS LastOfBillDate";
            string qryMaxKM = ",Last(ServiceMasters.Kilometers) AS LastKilometer";

            // Access form of the latest-service query: filters bills first, then groups them by
            // customer and car.
            string qryMaster = _SelectServiceSummary + qryLast + qryMaxKM + _JoinServiceSummary + qryWhereReport.ToString() + _GroupServiceSummary + " ORDER BY Cars.CarRegistration, Customers.CustomerName";

            string KM = "ServiceMasters.Kilometers";

            if (Config.DatabaseType == Config.eDBType.mssql)
            {
                // Kilometer text that is not numeric becomes 0 before the cast to FLOAT, so 'N/A'
                // gives 0.
                KM = "CAST(CASE WHEN IsNumeric(ServiceMasters.Kilometers) = 0 THEN '0' ELSE ServiceMasters.Kilometers END AS FLOAT)";
                // The CTE numbers each customer and car's bills newest first, breaking ties on
                // BillID, and TopForLast = 1 keeps only the newest; the filters run outside the
                // CTE on its output columns.
                qryMaster = " WITH cte AS (" +
                            _SelectServiceSummary + ",CustomerInvoiceMasters.BillDate AS LastOfBillDate, ServiceMasters.Kilometers AS LastKilometer, " + KM + " AS CalcKilometers, BillStatusID" +
                            ",ROW_NUMBER() OVER (Partition by CustomerName,CarRegistration ORDER BY BillDate DESC,BillID DESC)" +
                            " AS TopForLast " + _JoinServiceSummary + @")SELECT * FROM cte"
                            + qryWhereDisplay.ToString() + " AND TopForLast = 1" + " ORDER BY CarRegistration, CustomerName";

                // StringBuilder.Replace edits qryWhereDisplay in place after qryMaster has copied
                // its text, changing CTE column names to table expressions; qryWhereReport then
                // points at this same builder, so the detail query and PrintServiceSummary use
                // this filter.
                qryWhereDisplay = qryWhereDisplay.Replace("LastOfBillDate", "BillDate");
                qryWhereDisplay = qryWhereDisplay.Replace("CalcKilometers", KM);
                qryWhereReport = qryWhereDisplay;
            }
            // Saved with the command for PrintServiceSummary.
            _WhereServiceSummaryWithValue = qryWhereReport.ToString();
            this.cmd = cmd;


            // Service lines (GroupType 1) and part lines (GroupType 2) with localized group
            // labels, keyed by ServiceMasterID.
            string qryDetails = @"SELECT  ServiceMasters.ServiceMasterID, (ServiceDetails.ServiceName) AS Name, ServiceDetails.Quantity, ('-') AS UnitName , 1 as GroupType,'" +
                App.Language.Common.GetString("ค่าบริการ") + "' as GroupName" +
                " FROM ServiceMasters INNER JOIN ServiceDetails" +
                " ON ServiceMasters.ServiceMasterID = ServiceDetails.ServiceMasterID" +
                "" +
                " UNION " +
                "" +
                @"SELECT ServiceMasters.ServiceMasterID, (CustomerInvoiceDetails.ProductName)AS Name, CustomerInvoiceDetails.Quantity," +
                " CustomerInvoiceDetails.UnitName, 2 as GroupType,'" + App.Language.Common.GetString("ค่าอะไหล่") + "' as GroupName FROM (CustomerInvoiceMasters INNER JOIN ServiceMasters ON" +
                " CustomerInvoiceMasters.BillID = ServiceMasters.CustomerInvoiceMasterID)" +
                " INNER JOIN CustomerInvoiceDetails ON CustomerInvoiceMasters.BillID = CustomerInvoiceDetails.BillID";


            // Master rows come from the raw tables, filtered by qryWhereReport and grouped to one
            // row per service bill, then joined to their lines.
            string qryDisplayDetails = @"SELECT Master.*,Name,Quantity,UnitName,GroupType,GroupName" +
                " FROM( " + _SelectServiceSummary + ",CustomerInvoiceMasters.BillCode, CustomerInvoiceMasters.BillDate,ServiceMasters.Kilometers, " + KM + " AS CalcKilometers,ServiceMasters.ServiceMasterID" + _JoinServiceSummary + qryWhereReport.ToString() + _GroupServiceSummary +
                ", Cars.Model,CustomerInvoiceMasters.BillCode, CustomerInvoiceMasters.BillDate, ServiceMasters.Kilometers,ServiceMasters.ServiceMasterID) as Master" +
                " INNER JOIN" +
                 " (" + qryDetails + ") as qryServiceDetail" +
                 "  ON Master.ServiceMasterID = qryServiceDetail.ServiceMasterID" +
                 " ORDER BY CarRegistration, CustomerName";

            // The latest-service query and the detail query run as one batch.
            cmd.CommandText = qryMaster + ";" + qryDisplayDetails;

            // Passes App.DB's active transaction to Load together with the command.
            DataSet ds = base.Load(cmd, App.DB.GetActiveTransaction());

            // Removing 'qry' names the tables 'Detail' and 'Print': the first holds the
            // latest-service rows, the second the line detail.
            ds.Tables[0].TableName = "qryDetail".Replace("qry", "");
            ds.Tables[1].TableName = "qryPrint".Replace("qry", "");

            return ds;
        }

        /// <summary>
        /// Mechanic and brand performance from serviced bills: product and service amounts per
        /// mechanic, car, brand and bill date, then counted per brand and totalled per mechanic.
        /// chkDate is cast to bool directly; Brand and MechanicName are substring filters.
        /// </summary>
        internal DataSet Performance(object chkDate, object DateStart, object DateEnd, object Brand, object MechanicName)
        {
            // Rows with MechanicID 0 are left out; the condition names the qryIncome alias because
            // Where is applied to the unioned income rows.
            Where.Append(" WHERE qryIncome.MechanicID<>0 ");

            //WHERE
            Concat = " AND ";
            if ((bool)chkDate)
            {
                Where.Append(Concat).Append(" BillDate Between @DateStart And @DateEnd ");
                Concat = " AND ";
                App.DB.AddParameter(cmd, "DateStart", DateStart);
                App.DB.AddParameter(cmd, "DateEnd", DateEnd);
            }
            if (!string.IsNullOrEmpty((string)Brand))
            {
                Where.Append(Concat).Append(App.SQL.LikeCriteria("Brand", Brand));
                App.DB.AddParameter(cmd, "Brand", Brand);
            }
            if (!string.IsNullOrEmpty((string)MechanicName))
            {
                Where.Append(Concat).Append(App.SQL.LikeCriteria("MechanicName", MechanicName));
                Concat = " AND ";
                App.DB.AddParameter(cmd, "MechanicName", MechanicName);
            }

            string sGroup = "ServiceMasters.MechanicID ,MechanicName,ServiceMasters.CarID,Brand,BillDate";

            string sIncome = " CustomerInvoiceMasters INNER JOIN (Mechanics RIGHT JOIN"
                + @" (Cars RIGHT JOIN ServiceMasters ON Cars.CarID = ServiceMasters.CarID) ON Mechanics.MechanicID = ServiceMasters.MechanicID)"
                + @" ON CustomerInvoiceMasters.BillID = ServiceMasters.CustomerInvoiceMasterID";

            // Product amount per group: quantity times price less the line discount, summed, with
            // ServicePrice 0 in these rows; 2 parts at 150 with 10 off each give 280. Service rows
            // below mirror this, with ProductPrice 0.
            string IncomeProductMasters = @"Select " + sGroup + @",sum(Quantity*(Price-CustomerInvoiceDetails.DiscountPrice)) as ProductPrice,0 as ServicePrice"
                                     + @" From CustomerInvoiceDetails Inner Join(" + sIncome + ") ON CustomerInvoiceMasters.BillID = CustomerInvoiceDetails.BillID Group by " + sGroup;

            string IncomeServiceMasters = @"Select " + sGroup + @",0 as ProductPrice,sum(Quantity*(Price-ServiceDetails.DiscountPrice)) as ServicePrice From ServiceDetails"
                                      + @" Inner Join(" + sIncome + @") ON ServiceMasters.ServiceMasterID = ServiceDetails.ServiceMasterID Group by " + sGroup;

            string sGroupWhere = ",Sum(iif(isnull(ProductPrice),0,ProductPrice)) AS sumProduct";
            string sGroupWhere2 = ", Sum(iif(isnull(ServicePrice),0,ServicePrice)) AS sumService";
            if (Config.DatabaseType == Config.eDBType.mssql)
            {
                sGroupWhere = ",Sum(IsNull(ProductPrice, 0)) as sumProduct";
                sGroupWhere2 = ",Sum(IsNull(ServicePrice, 0)) as sumService";
            }

            // The outer query reads from qryIncome, whose columns have no ServiceMasters prefix,
            // so the prefix is stripped for its SELECT and GROUP BY.
            string _GroupBelowHaving = sGroup.Replace("ServiceMasters.", "");

            string IncomeMasters = "SELECT " + _GroupBelowHaving + sGroupWhere + sGroupWhere2 +
                                                  @" From (" + IncomeProductMasters + @" union " + IncomeServiceMasters + ") as qryIncome" +
                                                  Where.ToString() + " GROUP BY " + _GroupBelowHaving;

            // Brand table counts distinct cars: the inner GROUP BY Brand, CarID leaves one row per
            // car.
            string IncomeGroup = @"SELECT Brand, Count(CarID) AS CountOfCarID FROM (SELECT Brand, CarID FROM (" + IncomeMasters + ") as qryIncome GROUP BY Brand, CarID) as qry GROUP BY Brand";
            // The mechanic table counts grouped income rows, so a car serviced on two bill dates
            // counts twice; TotalPrice adds the product and service sums.
            string MecGroup = @"SELECT MechanicName, Count(CarID) AS CountOfCar,sum(sumProduct) as TotalProduct,sum(sumService) as TotalService, (sum(sumProduct)+sum(sumService) ) AS TotalPrice FROM (" + IncomeMasters + @") as qryIncome GROUP BY MechanicName";

            cmd.CommandText = IncomeGroup + ";" + MecGroup;
            DataSet ds = base.Load(cmd, App.DB.GetActiveTransaction());

            ds.Tables[0].TableName = "qryBrand".Replace("qry", "");
            ds.Tables[1].TableName = "qryMechanic".Replace("qry", "");

            return ds;
        }

        /// <summary>
        /// Products whose remaining quantity is below MinLevel1, optionally filtered by name and
        /// category, using StockManager's product query with an added Warning column.
        /// </summary>
        internal DataTable BelowBuy(object ProductName = null, object CategoryID = null)
        {

            Where.Append(Concat).Append(" MinLevel1 > Remain");
            Concat = " AND ";

            if (!String.IsNullOrEmpty((string)ProductName))
            {
                Where.Append(Concat).Append(App.SQL.LikeCriteria("ProductName", ProductName));
                Concat = " AND ";
                App.DB.AddParameter(cmd, "ProductName", ProductName);
            }
            if (Convert.ToInt32(CategoryID) != 0)
            {
                Where.Append(Concat).Append(" Products.CategoryID = @CategoryID");
                Concat = " AND ";
                App.DB.AddParameter(cmd, "CategoryID", CategoryID);
            }

            // StockManager is created only to read its _SelectProduct text.
            StockManager sM = new StockManager();

            string sIsWarning = "IIF(MinLevel1 > Remain, 'Yellow' , '') AS Warning";
            if (Config.DatabaseType == Config.eDBType.mssql)
                sIsWarning = "CASE WHEN MinLevel1 > Remain THEN 'Yellow' ELSE '' END AS Warning";

            // The Warning column is inserted by replacing 'SELECT Products.*' in _SelectProduct;
            // if that text does not contain exactly this phrase, Replace leaves it unchanged and
            // no Warning column is added.
            cmd.CommandText = sM._SelectProduct.Replace("SELECT Products.*", "SELECT Products.*, " + sIsWarning) + Where.ToString();
            sM = null;

            return Execute(cmd);
        }

    }
}
