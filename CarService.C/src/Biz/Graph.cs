/*
 * Builds monthly sales, purchase and per-product totals for charts, plus a list of invoice years.
 * IncomeOutCome and ProductSale append date, status and product filters to the inherited Where,
 * joined by Concat. They then paste the Where text into several UNION ALL subqueries and group the
 * combined rows by month and year. The month and year expressions switch between SQL Server and
 * Access syntax according to Config.DatabaseType. CreateDataByMonth works on such a monthly result
 * in memory, padding it to twelve rows sorted by Year.
 */
using System;
using System.Linq;

namespace CarService.C.Biz
{
    public class Graph : Drarivan.C.Biz.ReportBase
    {
        /// <summary>
        /// Fills a 12-month table. Months with no data get a zero row copied from the last source
        /// row, so at least one source row is needed or this throws. Years are in the Buddhist era
        /// (+543).
        /// </summary>
        internal System.Data.DataTable CreateDataByMonth(System.Data.DataTable dtSource, App.Setting.eGraphMonthType e)
        {
            // Copy then Clear keeps the source columns but none of its rows.
            System.Data.DataTable dt = dtSource.Copy();
            dt.Clear();
            // The last source row serves as the template for every new row.
            System.Data.DataRow drSource = dtSource.Rows[dtSource.Rows.Count - 1];
            for (int i = 1; i <= 12; i++)
            {
                var dr = dt.NewRow();
                dr.ItemArray = drSource.ItemArray;
                // The filter compares Month with the text of i. Only the first match is used
                // below, so any further rows for the same month are dropped.
                var drFind = dtSource.Select("Month='" + i + "'");
                if (drFind.Length == 0)
                {
                    // In month mode, months later than the current month are dated to the previous
                    // year, giving a rolling 12 months. For example, in May 2024, month 8 gets
                    // 2566.
                    if (i > DateTime.Now.Month && e == App.Setting.eGraphMonthType.Month) dr["Year"] = (DateTime.Now.Year + 543 - 1).ToString();
                    else if (e == App.Setting.eGraphMonthType.Year) dr["Year"] = drSource["Year"];
                    else dr["Year"] = DateTime.Now.Year + 543;
                    dr["Month"] = i;
                    // For example, month 8 with Year 2566 gives Month_Year "8/2566".
                    dr["Month_Year"] = i + "/" + dr["Year"];
                    // For a missing month, every column except Year, Month and Month_Year is set
                    // to 0.
                    foreach (System.Data.DataColumn col in dtSource.Columns)
                    {
                        if (col.ColumnName == "Year" || col.ColumnName == "Month" || col.ColumnName == "Month_Year")
                            Console.WriteLine();
                        else dr[col.ColumnName] = 0;
                    }
                }
                else
                {
                    // A found month is copied whole from the source row, keeping its own Year and
                    // totals.
                    dr.ItemArray = drFind[0].ItemArray;
                }
                // Each of the 12 iterations adds exactly one row, so the result always has 12
                // rows.
                dt.Rows.Add(dr);
            }
            // Sorting by Year puts the previous-year months first. Within a year the insert order,
            // 1 to 12, is kept.
            dt.DefaultView.Sort = "Year";
            // ToTable copies the sorted view into a new table, so the caller gets rows in Year
            // order.
            return dt.DefaultView.ToTable();

        }
        /// <summary>
        /// Lists each distinct billing year from CustomerInvoiceMasters as text, numbered in
        /// ascending order. For example, bills in 2023 and 2024 give (1, "2023") and (2, "2024").
        /// These are calendar years, with no +543.
        /// </summary>
        public System.Data.DataTable ListYear()
        {
            cmd.CommandText = "SELECT DISTINCT ROW_NUMBER() OVER(ORDER BY Year) AS ID, CAST(Year AS VARCHAR(4)) AS InvoiceYear " +
                                                        "FROM (SELECT DISTINCT YEAR(BillDate) AS Year " +
                                                                   "FROM CustomerInvoiceMasters) YEAR";
            return App.DB.Execute(cmd);
        }

        public System.Data.DataTable IncomeOutCome(object DateEnd = null, object Status = null)
        {
            // A null DateEnd leaves out the date filter entirely.
            if (DateEnd != null)
            {
                // A 4-digit value is taken as a Buddhist-era year, so 2567 becomes 2023... more
                // precisely, 2567 - 543 = 2024, and the filter covers that whole calendar year.
                if (DateEnd.ToString().Length == 4)
                {
                    // The MSSql literal is year/month/day. The Access literal is written
                    // day/month.
                    DateEnd = Convert.ToInt32(DateEnd) - 543;
                    if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.MSSql)
                        Where.Append(Concat).Append(" BillDate BETWEEN '" + DateEnd + "/1/1' AND '" + DateEnd + "/12/31 23:59:59:000'");
                    else Where.Append(Concat).Append(" BillDate BETWEEN #1/1/" + DateEnd + "# AND #31/12/" + DateEnd + " 11:59:59 PM#");
                    // Any later filter joins this date range with AND.
                    Concat = " AND ";
                }
                else
                {
                    // Any other non-null value selects about the last 12 months, from next month's
                    // number a year ago up to today. For example, on 15 May 2024 the range starts
                    // at 2023/6/15.
                    DateTime startDate = DateTime.Now.AddYears(-1).AddMonths(1);
                    // The range ends at 23:59:59 today, so today's bills are included.
                    if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.MSSql)
                        Where.Append(Concat).Append(" BillDate BETWEEN '" + startDate.Year + "/" + startDate.Month + "/" + startDate.Day + "' AND '" + DateTime.Now.Year + "/" + DateTime.Now.Month + "/" + DateTime.Now.Day + " 23:59:59:00'");
                    else Where.Append(Concat).Append("BillDate BETWEEN #" + startDate.Month + "/" + startDate.Day + "/" + startDate.Year + "# AND #" + DateTime.Now.Month + "/" + DateTime.Now.Day + "/" + DateTime.Now.Year + " 11:59:59 PM#");
                    Concat = " AND ";
                }
            }
            // A status of 0 means all statuses. Status must be a boxed int, or the cast throws.
            if (Status != null && (int)Status != 0)
            {
                // The Status parameter is added only when the status clause is used.
                Where.Append(Concat).Append("BillStatusID = @Status");
                Concat = " AND ";
                App.DB.AddParameter(cmd, "Status", Status);
            }
            // w1 takes a copy of the Where text before the purchase query edits Where. It is used
            // only for the non-service invoice branch.
            string w1 = Where.ToString();
            // Covers invoices that have no linked service master. This query already has its own
            // WHERE, so each "Where " in the copy becomes " AND " and the filters join that WHERE.
            // The buy columns are constant 0, so all three union branches share the same seven
            // columns.
            string SaleInvoiceDetail = "SELECT BillDate, Quantity AS QuantitySale, Price AS PriceSale, CustomerInvoiceDetails.DiscountPrice AS DiscountPriceSale, 0 AS QuantityBuy, 0 AS PriceBuy, 0 AS DiscountPriceBuy " +
                                            "FROM (CustomerInvoiceMasters INNER JOIN CustomerInvoiceDetails ON CustomerInvoiceMasters.BillID = CustomerInvoiceDetails.BillID) " +
                                                "LEFT JOIN ServiceMasters ON CustomerInvoiceMasters.BillID = ServiceMasters.CustomerInvoiceMasterID " +
                                            "WHERE ServiceMasters.ServiceMasterID IS NULL" + w1.Replace("Where ", " AND ");
            // Gathers service invoices from two sources, their invoice detail lines and their
            // ServiceDetails lines, combined with UNION ALL. This string must be built before
            // PurchaseInvoiceDetail, because the StringBuilder.Replace there changes Where in
            // place and removes the status clause.
            string SaleServiceDetail = "SELECT BillDate, QuantitySale, PriceSale, DiscountPriceSale, QuantityBuy, PriceBuy, DiscountPriceBuy " +
                                            "FROM (SELECT BillDate, Quantity AS QuantitySale, Price AS PriceSale, CustomerInvoiceDetails.DiscountPrice AS DiscountPriceSale, 0 AS QuantityBuy, 0 AS PriceBuy, 0 AS DiscountPriceBuy " +
                                               "FROM (CustomerInvoiceMasters " +
                                                   "INNER JOIN CustomerInvoiceDetails ON CustomerInvoiceMasters.BillID = CustomerInvoiceDetails.BillID) " +
                                                   "INNER JOIN ServiceMasters ON CustomerInvoiceMasters.BillID = ServiceMasters.CustomerInvoiceMasterID" +
                                                   this.Where.ToString() +
                                            " UNION ALL SELECT BillDate, Quantity AS QuantitySale, Price AS PriceSale, ServiceDetails.DiscountPrice AS DiscountPriceSale, 0 AS QuantityBuy, 0 AS PriceBuy, 0 AS DiscountPriceBuy " +
                                                "FROM (CustomerInvoiceMasters INNER JOIN ServiceMasters ON CustomerInvoiceMasters.BillID = ServiceMasters.CustomerInvoiceMasterID) " +
                                                    "INNER JOIN ServiceDetails ON ServiceMasters.ServiceMasterID = ServiceDetails.ServiceMasterID" +
                                                this.Where.ToString() +
                                            ") AS qryService";
            // Purchases drop the status filter, because the parameter applies to sales only.
            string PurchaseInvoiceDetail = "SELECT BillDate, 0 AS QuantitySale, 0 AS PriceSale, 0 AS DiscountPriceSale, Quantity AS QuantityBuy, Price AS PriceBuy, SupplierInvoiceDetails.DiscountPrice AS DiscountPriceBuy " +
                                            "FROM SupplierInvoiceMasters INNER JOIN SupplierInvoiceDetails ON SupplierInvoiceMasters.BillID = SupplierInvoiceDetails.BillID" +
                                            this.Where.Replace(" AND BillStatusID = @Status", "").Replace("Where BillStatusID = @Status", "") + "";
            // The SQL Server forms are the defaults, and the Access branch below replaces them.
            string strMonth = "DATEPART(MONTH, BillDate)";
            // Years are shown in the Buddhist era by adding 543.
            string strYear = "DATENAME(YYYY, BillDate) + 543";
            // For example, a bill in March 2024 gives "3/2567".
            string strMonthYear = "CAST(" + strMonth + " AS NVARCHAR) + '/' + CAST(" + strYear + " AS NVARCHAR)";
            string strOrderBy = "Year, Month";
            if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.MSAcccess)
            {
                strMonth = "DATEPART('m', BillDate)";
                strYear = "CSTR(DATEPART('yyyy', BillDate)) + 543";
                strMonthYear = "CSTR(" + strMonth + ") + '/' + CSTR(" + strYear + ")";
                // Access orders by month first and then year, while SQL Server orders by Year and
                // then Month.
                strOrderBy = strMonth + ", " + strYear + "";
            }
            string strGroupBy = strMonth + ", " + strYear;
            // TotalSale sums (price minus discount) times quantity, so price 100, discount 10 and
            // quantity 2 give 180. TotalBuy is the same sum for purchases, negated, so purchases
            // come out as negative amounts.
            string cmdtxt = "SELECT " + strMonth + " AS [Month], " + strYear + " AS [Year], " + strMonthYear + " AS Month_Year, SUM(QuantitySale) AS AmountSale, SUM((PriceSale - DiscountPriceSale) * QuantitySale) AS TotalSale, SUM(QuantityBuy) AS AmountBuy, " +
                                "0 - (SUM((PriceBuy - DiscountPriceBuy) * QuantityBuy)) AS TotalBuy " +
                            "FROM (" + SaleInvoiceDetail + " UNION ALL " + SaleServiceDetail + " UNION ALL " + PurchaseInvoiceDetail +
                            ") AS qryDetail " +
                            "GROUP BY " + strGroupBy + " ORDER BY " + strOrderBy;

            cmd.CommandText = cmdtxt;
            // Runs through the inherited Execute with the parameters gathered above.
            return Execute(cmd);
        }

        public System.Data.DataTable ProductSale(object ProductID = null, object DateEnd = null)
        {
            // Concat starts as AND because the filter is added after a fixed WHERE clause.
            Concat = " AND ";
            // ProductID must be a boxed int; 0 or null means all products.
            if (ProductID != null && (int)ProductID != 0)
            {
                Where.Append(Concat).Append("ProductID = @ProductID");
                Concat = " AND ";
                App.DB.AddParameter(cmd, "ProductID", ProductID);
            }
            if (DateEnd != null)
            {
                if (DateEnd.ToString().Length == 4)
                {
                    // Convert.ToInt32 parses the value, so a four-character string that is not a
                    // number throws.
                    int year = Convert.ToInt32(DateEnd);
                    // Unlike IncomeOutCome, the year here is used as given, with no -543. The end
                    // date 12/31 runs to the end of that day.
                    if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.MSSql)
                        Where.Append(Concat).Append("BillDate Between '" + year + "/1/1' AND '" + year + "/12/31 23:59:59:000'");
                    else Where.Append(Concat).Append("BillDate Between #1/1/" + year + "# AND #12/31/" + year + " 11:59:59 PM#");
                    Concat = " AND ";
                }
                else
                {
                    // Any other non-null value gives a rolling range, from a year ago plus one
                    // month up to the end of today, as in IncomeOutCome.
                    DateTime startDate = DateTime.Now.AddYears(-1).AddMonths(1);
                    if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.MSSql)
                        Where.Append(Concat).Append("BillDate Between '" + startDate.Year + "/" + startDate.Month + "/" + startDate.Day + "' AND '" + DateTime.Now.Year + "/" + DateTime.Now.Month + "/" + DateTime.Now.Day + " 23:59:59:000'");
                    else Where.Append(Concat).Append("BillDate Between #" + startDate.Month + "/" + startDate.Day + "/" + startDate.Year + "# AND #" + DateTime.Now.Month + "/" + DateTime.Now.Day + "/" + DateTime.Now.Year + " 11:59:59 PM#");
                    Concat = " AND ";
                }
            }
            // Only bills with BillStatusID 1 count. Where is appended after this fixed WHERE,
            // which is why Concat was set to AND at the start.
            string InvoiceDetail = "SELECT BillDate, CustomerInvoiceDetails.* " +
                                   "FROM (CustomerInvoiceMasters INNER JOIN CustomerInvoiceDetails ON CustomerInvoiceMasters.BillID = CustomerInvoiceDetails.BillID) " +
                                       "LEFT JOIN ServiceMasters ON CustomerInvoiceMasters.BillID = ServiceMasters.CustomerInvoiceMasterID " +
                                   "WHERE ServiceMasters.ServiceMasterID IS NULL AND BillStatusID = 1" + this.Where.ToString();
            // Service invoices contribute only their CustomerInvoiceDetails lines here;
            // ServiceDetails rows are not read.
            string ServiceDetail = "SELECT BillDate, CustomerInvoiceDetails.* " +
                                   "FROM (CustomerInvoiceMasters INNER JOIN CustomerInvoiceDetails ON CustomerInvoiceMasters.BillID = CustomerInvoiceDetails.BillID) " +
                                       "INNER JOIN ServiceMasters ON CustomerInvoiceMasters.BillID = ServiceMasters.CustomerInvoiceMasterID " +
                                   "WHERE BillStatusID = 1" + this.Where.ToString();

            string strMonth = "DATEPART(month, BillDate)";
            string strYear = "DATENAME(YYYY, BillDate)";
            // These product columns are both selected and grouped, so each result row is one
            // product in one month.
            string strProduct = "ProductCode, ProductName, UnitName";
            string strOrderBy = strMonth + ", " + strYear + ", " + strProduct;
            // For example, March 2024 gives "3/2024", since this query adds no 543.
            string strMonthYear = "CAST(" + strMonth + " AS NVARCHAR) + '/' + CAST(" + strYear + " AS NVARCHAR)";
            string strSort = "Year, Month";
            if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.MSAcccess)
            {
                strMonth = "DATEPART('m', BillDate)";
                strYear = "CSTR(DATEPART('yyyy', BillDate))";
                strMonthYear = "CSTR(" + strMonth + ") + '/' + " + strYear;
                strOrderBy = strMonth + ", " + strYear + ", " + strProduct;
                strSort = strYear + ", " + strMonth;
            }
            // Total is (price minus discount) times quantity, summed; price 50, discount 5 and
            // quantity 4 give 180. The GROUP BY reuses strOrderBy, which lists month, year and the
            // product columns.
            string cmdtxt = "SELECT " + strMonth + " AS [Month], " + strYear + " AS [Year], " + strMonthYear + " AS Month_Year, " + strProduct + ", SUM(Quantity) AS Amount, " +
                                    "SUM((Price - DiscountPrice) * Quantity) AS Total " +
                                "FROM (" + InvoiceDetail + " UNION ALL " + ServiceDetail +
                                ") AS qryDetail " +
                                "GROUP BY " + strOrderBy + " ORDER BY " + strSort + " ";
            cmd.CommandText = cmdtxt;
            return Execute(cmd);
        }
    }
}
