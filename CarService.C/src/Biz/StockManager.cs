/*
 * Builds and runs SQL for stock work: product and service lookups with optional filters,
 * per-product stock balances, low-stock warnings and quantity-based prices. The constructor
 * composes the balance subqueries once, choosing null-handling syntax by database type, and each
 * query method reuses those strings. A balance is the remaining move-in quantity plus the negated
 * quantities of move-outs whose reference type is '6'. ListProduct joins that total onto every
 * product, while ProductRemain rebuilds it for one product unit with optional date and code
 * limits. GetBelowProductWarning calls ProductRemain once per detail row.
 */
using System;
using System.Linq;
using System.Text;

namespace CarService.C.Biz
{
    /// <summary>
    /// Extends the base stock manager with SQL-backed lookups; its query fields are filled only in
    /// the constructor.
    /// </summary>
    public class StockManager : Drarivan.C.Biz.StockManager
    {
        /// <summary>
        /// SQL fragments composed by the constructor; ProductRemain and ListProduct splice them, so
        /// their exact " GROUP BY" and WHERE layout matters.
        /// </summary>
        internal string
            _SelectProduct,
            _fRemain,
            _SelectMoveInRemain,
            _SelectMoveOutAdjust,
            _SelectRemain;
        private string _SelectService;


        /// <summary>
        /// Backing field for bill, created lazily.
        /// </summary>
        Drarivan.C.Biz.StockManager.Bill _bill;
        /// <summary>
        /// Creates the bill object on first access with a null argument and returns that same
        /// instance afterwards.
        /// </summary>
        internal new Drarivan.C.Biz.StockManager.Bill bill
        {
            get
            {
                if (_bill == null)
                    _bill = new C.Biz.StockManager.Bill(null);
                return _bill;
            }
        }
        
        public StockManager()
            : base()
        { 
            // The defaults use IIF(ISNULL(x),0,x), whose ISNULL takes one argument; on MSSQL they
            // are swapped for the two-argument ISNULL(x, 0) form.
            string
                fRemain = "IIF(ISNULL(MoveIn.Remain),0,MoveIn.Remain)",
                fMoveInRemain = "IIF(ISNULL(MoveInRemain),0,MoveInRemain)";
            if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.MSSQL)
            {
                fRemain = "ISNULL(Remain, 0)";
                fMoveInRemain = "ISNULL(MoveInRemain, 0)";
            }

            _SelectMoveInRemain = "SELECT ProductUnitID, SUM(" + fMoveInRemain + ") AS Quantity FROM Stock_MoveIns GROUP BY ProductUnitID";
            // Reuses the move-in null guard by renaming its column to the negated move-out
            // quantity, so each type-'6' move-out subtracts from the balance. This select already
            // has a WHERE, which is why ProductRemain appends its date limit with AND.
            _SelectMoveOutAdjust = "SELECT ProductUnitID, SUM(" + fMoveInRemain.Replace("MoveInRemain", "-MoveOutQuantity") + ") AS Quantity FROM Stock_MoveOuts WHERE MoveOutReferenceDocType = '6' GROUP BY ProductUnitID";
            // Adds both parts per product unit, e.g. move-ins with 10 left and an adjustment of -3
            // give a Remain of 7.
            _SelectRemain = "SELECT ProductUnitID, SUM(Quantity) AS Remain FROM (" + _SelectMoveInRemain + " UNION ALL " + _SelectMoveOutAdjust + ") AS qry GROUP BY ProductUnitID";
            // The LEFT JOIN keeps products with no stock rows; their missing Remain is turned into
            // 0 by the guard expression.
            _SelectProduct = "SELECT Products.*,Products.UnitPrice as Price," + fRemain + " AS Remain, Units.UnitName, Categories.CategoryName,Floors.FloorsName FROM (Units INNER JOIN (Categories INNER JOIN (Products LEFT JOIN (" + _SelectRemain + ") AS MoveIn ON Products.ProductID = MoveIn.ProductUnitID) ON Categories.CategoryID = Products.CategoryID) ON Units.UnitID = Products.UnitID) INNER JOIN Floors ON Products.FloorsID = Floors.FloorsID";
            _SelectService = "SELECT Services.*,ServiceName as Name,ServicePrice as Price,ServiceDiscount as Discount, ServiceCategories.ServiceCategoryName FROM ServiceCategories INNER JOIN Services ON ServiceCategories.ServiceCategoryID = Services.ServiceCategoryID"; 
            
        }

        #region Select
        /// <summary>
        /// Each non-empty filter appends one condition; wh starts as " Where" and becomes " and"
        /// after the first, so any mix of filters yields valid SQL. IsExactly affects only
        /// ProductCode.
        /// </summary>
        internal System.Data.DataTable ListProduct(string ProductCode = "", string ProductName = "", int Remain = 0, string CategoryName = "", string FloorsName = "", bool IsExactly = false, bool MinLevel = false)
        {
            System.Data.Common.DbCommand cmd = App.DB.GetCommand(Drarivan.C.Global.Config.eDBType.MSSQL);

            string wh = " Where";

            cmd.CommandText = _SelectProduct;

            if (ProductCode != "")
            {
                if (IsExactly)
                    cmd.CommandText += wh + " ProductCode=@ProductCode";
                else
                {
                    // On OLEDB the condition text comes from LikeCriteria, yet the parameter is
                    // still added below.
                    if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.OLEDB)
                        cmd.CommandText += wh + App.SQL.LikeCriteria("ProductCode", ProductCode);
                    else cmd.CommandText += wh + " ProductCode Like '%' + @ProductCode + '%'";
                }
                wh = " and";
                App.DB.AddParameter(cmd, "ProductCode", ProductCode);
            }
            if (ProductName != "")
            {
                if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.OLEDB)
                    cmd.CommandText += wh + App.SQL.LikeCriteria("ProductName", ProductName);
                else cmd.CommandText += wh + " ProductName LIKE '%' + @ProductName + '%'";
                wh = " and";
                App.DB.AddParameter(cmd, "ProductName", ProductName);
            }
            // Zero means no stock filter, so a minimum of 0 cannot be asked for; a negative value
            // does filter.
            if (Remain != 0)
            {
                cmd.CommandText += wh + " Remain >= @Remain";
                wh = " and";
                App.DB.AddParameter(cmd, "Remain", Remain);
            }
            if (MinLevel)
            {
                // Compares against the product's own MinLevel1 column, so no parameter is needed.
                cmd.CommandText += wh + " Remain <= MinLevel1";
                wh = " AND";
              
            }
           
            if (CategoryName != "") 
            {
                cmd.CommandText += wh + " CategoryName = @CategoryName";
                wh = " and";
                App.DB.AddParameter(cmd, "CategoryName", CategoryName);
            }
            if (FloorsName != "")
            {
                cmd.CommandText += wh + " FloorsName LIKE '%' + @FloorsName + '%'";
                wh = " and";
                App.DB.AddParameter(cmd, "FloorsName", FloorsName);
            }
            cmd.CommandText += " Order By ProductCode,ProductName";
            // Runs inside the currently active transaction, if any, so uncommitted stock changes
            // are seen.
            return App.DB.Execute(cmd, App.DB.GetActiveTransaction(Drarivan.C.Global.Config.eDBType.MSSQL));
        }

        /// <summary>
        /// Builds its filter chain the same way as ListProduct; a zero ServiceCategoryID or
        /// ServiceID skips that filter.
        /// </summary>
        internal System.Data.DataTable ListService(string ServiceCode = "", string ServiceName = "", string ServiceCategoryName = "",int ServiceCategoryID =0 ,bool IsExactly = false, int ServiceID = 0)
        {
            // The command comes from newDB while parameters and execution go through App.DB.
            System.Data.Common.DbCommand cmd = Drarivan.C.Global.newDB.GetCommand(Drarivan.C.Global.Config.eDBType.MSSQL);

            string wh = " Where";

            cmd.CommandText = _SelectService;

            if (ServiceCode != "")
            {
                if (IsExactly)
                    cmd.CommandText += wh + " Services.ServiceCode=@ServiceCode";
                else
                {
                    if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.OLEDB)
                        cmd.CommandText += wh + App.SQL.LikeCriteria("ServiceCode", ServiceCode);
                    else cmd.CommandText += wh + " Services.ServiceCode Like '%' + @ServiceCode + '%'";
                }
                wh = " and";
                App.DB.AddParameter(cmd, "ServiceCode", ServiceCode);
            }
            if (ServiceName != "")
            {
                if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.OLEDB)
                    cmd.CommandText += wh + App.SQL.LikeCriteria("ServiceName", ServiceName);
                else cmd.CommandText += wh + " Services.ServiceName LIKE '%' + @ServiceName + '%'";
                wh = " and";
                App.DB.AddParameter(cmd, "ServiceName", ServiceName);
            }
            // The value "ทั้งหมด" is handled like an empty name and adds no category-name filter.
            if (ServiceCategoryName != "" && ServiceCategoryName != "ทั้งหมด")
            {
                cmd.CommandText += wh + " ServiceCategoryName LIKE '%' + @ServiceCategoryName + '%'";
                wh = " and";
                App.DB.AddParameter(cmd, "ServiceCategoryName", ServiceCategoryName);
            }
           
            // wh is advanced after the category filter, so ServiceID is joined with " and".
            if (ServiceCategoryID != 0)
            {
                cmd.CommandText += wh + " Services.ServiceCategoryID = @ServiceCategoryID ";
                wh = " and";

                App.DB.AddParameter(cmd, "ServiceCategoryID", ServiceCategoryID);
            }
            if (ServiceID != 0)
            {
                cmd.CommandText += wh + " Services.ServiceID = @ServiceID ";

                App.DB.AddParameter(cmd, "ServiceID", ServiceID);
            }
            
            
            cmd.CommandText += " Order By ServiceCode,ServiceName";
            return App.DB.Execute(cmd, App.DB.GetActiveTransaction(Drarivan.C.Global.Config.eDBType.MSSQL));
        }

         #endregion

        /// <summary>
        /// Returns one line per row whose product balance is below its MinLevel1, or an empty
        /// string when none are. Each row's ProductID must hold a boxed int, or the unboxing cast
        /// throws.
        /// </summary>
        internal string GetBelowProductWarning(System.Data.DataTable dtDetail, object Trans)
        {
            string belowWarning = "";
            foreach (System.Data.DataRow dr in dtDetail.Rows)
            {
                CarService.C.DataObject.Products POD = new CarService.C.DataObject.Products();
                POD.Load((int)dr["ProductID"], (System.Data.IDbTransaction)Trans);

                // A fresh instance is used so the balance query is built from freshly composed SQL
                // strings; it runs in the caller's transaction.
                StockManager bms = new StockManager();
                float pRemain = bms.ProductRemain(POD.ProductID, null, null, "",Trans);

                if (pRemain < POD.MinLevel1)
                {
                    int minLevel = POD.MinLevel1;
                    CarService.C.langauge l = CarService.C.App.Language;
                    // Lines end with "\n", so the result can be shown as one multi-line message.
                    belowWarning += POD.ProductCode + " " + POD.ProductName + l.GetString("  คงเหลือ") + l.GetString("ต่ำกว่า ") + minLevel + " " + "\n";

                }
            }

            return belowWarning;
        }

        /// <summary>
        /// Returns the balance of one product unit, with 0 when the query gives no table or no
        /// rows. With BillDate, both move-ins and move-outs count only up to that date; ProductCode
        /// narrows the move-in part only.
        /// </summary>
        internal float ProductRemain(int ProductUnitID, object ProductUnitType = null, object BillDate = null, string ProductCode = "", object Trans = null)
        {
            float Remain = 0; 
            string Where = " WHERE ", fWhere = " WHERE ";
            System.Text.StringBuilder fPW = new System.Text.StringBuilder(""), PW = new System.Text.StringBuilder(""), SFW = new System.Text.StringBuilder("");

            System.Data.IDbCommand cmd = App.DB.GetCommand(Drarivan.C.Global.Config.eDBType.MSSQL);
            // fPW filters the outer union, so only this product unit's row is summed.
            fPW.Append(Where).Append("ProductUnitID = @ProductUnitID");
            App.DB.AddParameter(cmd, "ProductUnitID", ProductUnitID);
            Where = " AND ";

            if (BillDate != null)
            {
                // _SelectMoveInRemain has no WHERE, so PW opens with " WHERE " and later
                // conditions switch to " AND ".
                PW.Append(fWhere).Append("MoveInUpdateDate <= @BillDate");
                // SFW is inserted before GROUP BY in the move-out select, after its WHERE.
                SFW.Append(" AND MoveOutUpDateDate <= @BillDate");
                App.DB.AddParameter(cmd, "BillDate", BillDate);
                fWhere = " AND ";
            }
            if (ProductCode != "")
            {
                PW.Append(fWhere).Append("ProductCode = @ProductCode");
                fWhere = " AND ";
                App.DB.AddParameter(cmd, "ProductCode", ProductCode);
                Where = " AND ";
            }

            // Each Replace injects its conditions just before that select's single " GROUP BY".
            // Example: move-ins with 12 and 5 remaining and an adjustment of -4 give Remain 13.
            cmd.CommandText = "SELECT ProductUnitID, SUM(Quantity) AS Remain FROM ("
                + _SelectMoveInRemain.Replace(" GROUP BY", PW + " GROUP BY")
                + " UNION ALL " + _SelectMoveOutAdjust.Replace(" GROUP BY", SFW + " GROUP BY")
                + ") AS qry" + fPW
                + " GROUP BY ProductUnitID";
            System.Data.DataTable dt = App.DB.Execute(cmd, (System.Data.IDbTransaction)Trans);
            if (dt == null) return 0;

            System.Data.DataRowCollection drc = dt.Rows;
            if (drc.Count != 0)
                Remain = Convert.ToSingle(drc[0]["Remain"]);
            return Remain;
        }

        /// <summary>
        /// Picks the unit price for a customer type and quantity. The list price appears as a row
        /// with OrderQuantity 0, and each promotion whose threshold is at most Quantity adds a row.
        /// </summary>
        internal decimal GetProductPrice(int CustomerTypeID, int ProductID, float Quantity)
        {
            System.Data.Common.DbCommand cmd = Drarivan.C.Global.newDB.GetCommand(Drarivan.C.Global.Config.eDBType.MSSQL);
            string fildSelect = "ProductID,ProductCode, ProductName, UnitPrice";
            string list = " Select " + fildSelect + ",0 as OrderQuantity, UnitPrice as OrderUnitPrice from Products ";
            string ProductPromotion = " Select Products." + fildSelect + ",OrderQuantity, OrderUnitPrice FROM DiscountPromotion LEFT JOIN Products ON DiscountPromotion.ProductID = Products.ProductID Where CustomerTypeID=@CustomerTypeID and OrderQuantity<=@Quantity";
            // Sorting by OrderQuantity descending puts the highest threshold reached first.
            // Example: promotions at 10 and 50 units with Quantity 30 select the 10-unit price;
            // Quantity 5 falls back to the list-price row.
            cmd.CommandText = "SELECT * From (" + list + " union " + ProductPromotion + ") as qry  Where ProductID=@ProductID  Order By OrderQuantity desc";
            App.DB.AddParameter(cmd, "CustomerTypeID", CustomerTypeID);
            App.DB.AddParameter(cmd, "Quantity", Quantity);
            App.DB.AddParameter(cmd, "ProductID", ProductID);
            System.Data.DataTable dt = App.DB.Execute(cmd, null, Drarivan.C.Global.Config.eDBType.MSSQL);
            cmd = null;
            // The product must exist; with no rows, Rows[0] throws.
            System.Data.DataRow dr = dt.Rows[0];
            CarService.C.DataObject.DiscountPromotion objDiscount = new CarService.C.DataObject.DiscountPromotion();
            decimal price = (decimal)dr["OrderUnitPrice"];
            objDiscount = null;
            // A zero promotional price falls back to the product's UnitPrice.
            if (price == 0)
                price = (decimal)dr["UnitPrice"];
            return price;
        }



    }
}
