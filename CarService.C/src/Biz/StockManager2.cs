/*
 * Extends StockManager with product, supplier and service queries that report stock on hand, and
 * with a stock update for adjustment documents. The constructor builds all SQL text once, choosing
 * Access-style or PgSQL null handling from Config.DatabaseType. The list methods then reuse the
 * shared cmd and append filters to that text. UpdateStock sends adjustment bills to
 * UpdateStock_AdjustStock, which splits their detail rows by quantity sign into two temporary
 * bills and passes them to the inherited AP and AR invoice updates, using DataRow states to mark
 * added, changed and removed lines. ResolveNotify is attached to NotifyEvent at construction.
 */
namespace CarService.C.Biz {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using System.Windows.Forms;
    using Drarivan.C;
    using Drarivan.C.Biz;
    using Drarivan.C.FileSetting.DB;
    using Drarivan.C.Global;
    public class StockManager2 : StockManager {
        #region Variable Declarations
        /// <summary>
        /// The constructor fills these query strings. _SelectProduct embeds _SelectRemain, which
        /// embeds the move-in and adjustment queries, so they must be built in that order because
        /// each concatenation copies the text as it is at that moment.
        /// </summary>
        internal string _SelectProduct;
        internal string _SelectMoveInRemain;
        internal string _SelectMoveOutAdjust;
        internal string _SelectRemain;
        internal string _SelectSuppliers;
        private string _SelectService;
        private Bill _bill;
        #endregion

        /// <summary>
        /// Created on first read with a null argument, then kept for the life of this manager.
        /// </summary>
        internal Bill bill {
            get { return _bill = _bill ?? new Bill(null); }
        }

        /// <summary>
        /// Shows a Yes/No box with the given message and stores the answer in IsNotifyConfirm: true
        /// for Yes, false for any other result. It then returns that same value.
        /// </summary>
        private bool ResolveNotify(eMovingDocument e, string message) {
            if (MessageBox.Show(message, Config.MessageBoxTitle,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                IsNotifyConfirm = false;
            } else
                IsNotifyConfirm = true;
            return IsNotifyConfirm.Value;
        }

        public StockManager2() {
            NotifyEvent += ResolveNotify;
            var field = "IIF(ISNULL(MoveIn.Remain),0,MoveIn.Remain)";
            var moveinRemain = "IIF(ISNULL(MoveInRemain),0,MoveInRemain)";
            // Access has no two-argument ISNULL, so it uses IIF(ISNULL(x),0,x). PgSQL uses the
            // COALESCE instead. A product with no movement gets a Remain of 0 rather than
            // null.
            if (Config.DatabaseType == Config.eDBType.PgSQL) {
                field = "COALESCE(Remain, 0)";
                moveinRemain = "COALESCE(MoveInRemain, 0)";
            }

            _SelectMoveInRemain = "SELECT ProductUnitID, SUM(" + moveinRemain + ") AS Quantity FROM Stock_MoveIns GROUP BY ProductUnitID";
            // Reuses the null-handling wrapper with the column swapped for -MoveOutQuantity, so
            // adjustment move-outs are summed as negatives; on Access this gives
            // IIF(ISNULL(-MoveOutQuantity),0,-MoveOutQuantity). Only move-outs whose
            // MoveOutReferenceDocType equals the AdjustStock number, written as a quoted literal,
            // are counted, so no other move-out type is subtracted here.
            _SelectMoveOutAdjust = "SELECT ProductUnitID, SUM(" + moveinRemain.Replace("MoveInRemain", "-MoveOutQuantity") + ") AS Quantity" +
                " FROM Stock_MoveOuts WHERE MoveOutReferenceDocType = '" + ((int)Drarivan.C.Biz.StockManager.eMovingDocument.AdjustStock).ToString() + "' GROUP BY ProductUnitID";

            // Stock on hand per product is the sum of what is still left from goods received plus
            // the signed quantities of adjustment move-outs. UNION ALL keeps duplicate
            // rows, so a product with the same quantity in both halves is counted twice. For
            // example, 5 left and an adjustment of 5 sum to 10.
            _SelectRemain = "SELECT ProductUnitID, SUM(Quantity) AS Remain FROM (" + _SelectMoveInRemain + " UNION ALL " +
                          _SelectMoveOutAdjust + ") AS qry GROUP BY ProductUnitID"; // Remain - count Minus & Plus
            // Products is left-joined to the remain subquery and to Categories, so products with
            // no stock movement or no category still appear. The inner joins to Units and Floors
            // drop any product without a matching unit or floor. UnitPrice is also exposed as
            // Price.
            _SelectProduct = "SELECT Products.*,Products.UnitPrice as Price," + field + " AS Remain, Units.UnitName, Categories.CategoryName,Floors.FloorsName " +
                               "FROM (Units INNER JOIN ((Products LEFT JOIN (" + _SelectRemain + ") AS MoveIn ON Products.ProductID = MoveIn.ProductUnitID) " +
                               "LEFT OUTER JOIN Categories ON Categories.CategoryID = Products.CategoryID) ON Units.UnitID = Products.UnitID) INNER JOIN Floors ON Products.FloorsID = Floors.FloorsID";
            // Exposes each service's name, price and discount under the generic Name, Price and
            // Discount aliases, together with its category name.
            _SelectService = "SELECT Services.*,ServiceName as Name,ServicePrice as Price,ServiceDiscount as Discount, ServiceCategories.ServiceCategoryName " + 
                             "FROM ServiceCategories INNER JOIN Services ON ServiceCategories.ServiceCategoryID = Services.ServiceCategoryID";
            // Adds a SupplierCode column that is null on every supplier row.
            _SelectSuppliers = "SELECT Suppliers.*, NUll As SupplierCode  FROM Suppliers";
        }

        /// <summary>
        /// Only AdjustStock bills take the local path; every other document type goes to the
        /// StockManager implementation.
        /// </summary>
        internal bool UpdateStock(Bill bill, IDbTransaction Trans) {
            switch ((StockManager.eMovingDocument)bill.Type) {
                case StockManager.eMovingDocument.AdjustStock:
                    return UpdateStock_AdjustStock(bill, Trans);
                default:
                    return base.UpdateStock(bill, Trans);
            }
        }

        /// <summary>
        /// Copies product ID, type, code, name and unit price into a detail row of a split bill.
        /// The quantity is stored as an absolute value because the sign is carried by which bill
        /// the row lands in; for example, -4 becomes 4 in the bill handed to the AR update.
        /// </summary>
        private DataRow SetItem(DataRow dr, DataRow drNew) {
            drNew[Item.ID] = dr["ProductID"];
            drNew["ProductUnitType"] = dr["ProductType"];
            drNew["ProductCode"] = dr["ProductCode"];
            drNew["ProductName"] = dr["ProductName"];
            drNew[Item.Quantity] = Math.Abs(Convert.ToSingle(dr["Quantity"]));
            drNew[Item.Price] = dr["UnitPrice"];
            return drNew;
        }

        /// <summary>
        /// Splits one adjustment bill into bill_plus, holding rows with quantity above 0 and sent
        /// to UpdateStock_AP_Invoice, and bill_del_plus, holding rows of 0 or below and sent to
        /// UpdateStock_AR_Invoice. Each new row's DataRowState tells the callee what to do. Rows
        /// added with Rows.Add stay Added. Rows passed through AcceptChanges then Delete arrive as
        /// Deleted. Rows passed through AcceptChanges then SetModified arrive as Modified. Work is
        /// done on copies of the detail table, so the caller's detail rows keep their states.
        /// </summary>
        private bool UpdateStock_AdjustStock(Bill bill, IDbTransaction Trans) {
            var bill_del = new Bill(null);
            // bill_del shares the caller's master row; the two split bills take a copy of its
            // values and are typed as AdjustStock.
            bill_del.drMaster = bill.drMaster;
            var bill_plus = new Bill(null);
            var bill_del_plus = new Bill(null);

            bill_plus.drMaster.ItemArray = bill_del.drMaster.ItemArray;
            bill_plus.Type = (int)StockManager.eMovingDocument.AdjustStock;
            bill_del_plus.drMaster.ItemArray = bill_del.drMaster.ItemArray;
            bill_del_plus.Type = (int)StockManager.eMovingDocument.AdjustStock;

            // A cancelled document sends every detail line, whatever its row state, as a new row
            // in the bill matching its sign. Status is set to Cancel only on a bill that receives
            // at least one line.
            if (bill_del.Status == (int)StockManager.eDocStatus.Cancel) {
                foreach (DataRow dr in bill.dtDetail.Rows) {
                    if (Convert.ToDecimal(dr[Item.Quantity]) > 0) {
                        DataRow drNew = bill_plus.dtDetail.NewRow();
                        drNew = SetItem(dr, drNew);
                        bill_plus.dtDetail.Rows.Add(drNew);
                        bill_plus.Status = (int)StockManager.eDocStatus.Cancel;
                    } else {
                        DataRow drNew = bill_del_plus.dtDetail.NewRow();
                        drNew = SetItem(dr, drNew);
                        bill_del_plus.dtDetail.Rows.Add(drNew);
                        bill_del_plus.Status = (int)StockManager.eDocStatus.Cancel;
                    }
                }
                UpdateStock_AP_Invoice(bill_plus, Trans);
                UpdateStock_AR_Invoice(bill_del_plus, Trans);
                return true;
            }
            // Deleted lines: a copy holding only deleted rows is taken, and RejectChanges then
            // restores them to readable rows, because the current values of a deleted DataRow
            // cannot be read.
            bill_del.dtDetail = bill.dtDetail.Copy().GetChanges(DataRowState.Deleted);
            if (bill_del.dtDetail.Rows.Count > 0) {
                bill_del.dtDetail.RejectChanges();
                foreach (DataRow dr in bill_del.dtDetail.Rows) {
                    if (Convert.ToDecimal(dr[Item.Quantity]) > 0) {
                        DataRow drNew = bill_plus.dtDetail.NewRow();
                        drNew = SetItem(dr, drNew);
                        bill_plus.dtDetail.Rows.Add(drNew);
                        // Accepting first makes the new row Unchanged, so Delete marks it Deleted
                        // instead of removing it from the table, and the callee sees a removed
                        // line.
                        drNew.AcceptChanges();
                        drNew.Delete();
                    } else {
                        DataRow drNew = bill_del_plus.dtDetail.NewRow();
                        drNew = SetItem(dr, drNew);
                        bill_del_plus.dtDetail.Rows.Add(drNew);
                        drNew.AcceptChanges();
                        drNew.Delete();
                    }
                }
            }

            // Lines added since the last AcceptChanges go in as Added rows of the bill for their
            // sign.
            bill_del.dtDetail = bill.dtDetail.Copy().GetChanges(DataRowState.Added);
            foreach (DataRow dr in bill_del.dtDetail.Rows) {
                if (Convert.ToDecimal(dr[Item.Quantity]) > 0) {
                    DataRow drNew = bill_plus.dtDetail.NewRow();
                    drNew = SetItem(dr, drNew);
                    bill_plus.dtDetail.Rows.Add(drNew);
                } else {
                    DataRow drNew = bill_del_plus.dtDetail.NewRow();
                    drNew = SetItem(dr, drNew);
                    bill_del_plus.dtDetail.Rows.Add(drNew);
                }
            }

            // Changed lines with an unchanged sign go to their own bill as Modified. A line now
            // above 0 counts as a sign change if its original was below 0, and a line now 0 or
            // below counts as one if its original was above 0. A sign change produces an Added row
            // in the new bill and the old values as a Deleted row in the other. Example: a line
            // changed from -3 to 5 gives an Added row of 5 in bill_plus and a Deleted row of 3 in
            // bill_del_plus.
            bill_del.dtDetail = bill.dtDetail.Copy().GetChanges(DataRowState.Modified);
            foreach (DataRow dr in bill_del.dtDetail.Rows) {
                if (Convert.ToDecimal(dr[Item.Quantity]) > 0) {
                    DataRow drNew = bill_plus.dtDetail.NewRow();
                    drNew = SetItem(dr, drNew);
                    bill_plus.dtDetail.Rows.Add(drNew);
                    if (Convert.ToDecimal(dr[Item.Quantity, DataRowVersion.Original]) < 0) {
                        // Rolls the copied row back to its original values so that SetItem copies
                        // the old quantity into the removal row.
                        dr.RejectChanges();
                        DataRow drNewD = bill_del_plus.dtDetail.NewRow();
                        drNewD = SetItem(dr, drNewD);
                        bill_del_plus.dtDetail.Rows.Add(drNewD);
                        drNewD.AcceptChanges();
                        drNewD.Delete();
                    } else {
                        drNew.AcceptChanges();
                        drNew.SetModified();
                    }
                } else {
                    DataRow drNew = bill_del_plus.dtDetail.NewRow();
                    drNew = SetItem(dr, drNew);
                    bill_del_plus.dtDetail.Rows.Add(drNew);
                    if (Convert.ToDecimal(dr[Item.Quantity, DataRowVersion.Original]) > 0) {
                        dr.RejectChanges();
                        DataRow drNewD = bill_plus.dtDetail.NewRow();
                        drNewD = SetItem(dr, drNewD);
                        bill_plus.dtDetail.Rows.Add(drNewD);
                        drNewD.AcceptChanges();
                        drNewD.Delete();
                    } else {
                        drNew.AcceptChanges();
                        drNew.SetModified();
                    }
                }
            }
            // Both updates run even when a split bill has no rows, the positive bill first, and
            // the method returns true once they return.
            UpdateStock_AP_Invoice(bill_plus, Trans);
            UpdateStock_AR_Invoice(bill_del_plus, Trans);
            return true;
        }

        /// <summary>
        /// Keys are matched by substring in the order shown. Remain values must be ints and
        /// MinLevel values must be bools. Remain starts at 1, so unless the dictionary supplies 0,
        /// the result lists only products with at least one unit on hand.
        /// </summary>
        internal DataTable AdvanceSearchProduct(Dictionary<string, object> dic) {
            string ProductCode = "";
            string ProductName = "";
            string CategoryName = "";
            string FloorsName = "";
            int Remain = 1;
            bool MinLevel = false;
            foreach (KeyValuePair<string, object> pair in dic) {
                string key = pair.Key;
                if (key.Contains("ProductCode"))
                    ProductCode = (string)pair.Value;
                else if (key.Contains("ProductName"))
                    ProductName = (string)pair.Value;
                else if (key.Contains("CategoryName"))
                    CategoryName = (string)pair.Value;
                else if (key.Contains("FloorsName"))
                    FloorsName = (string)pair.Value;
                else if (key.Contains("Remain"))
                    Remain = (int)pair.Value;
                else if (key.Contains("MinLevel"))
                    MinLevel = (bool)pair.Value;
            }
            return ListProduct(ProductCode, ProductName, Remain, CategoryName, FloorsName,false,MinLevel);
        }

        /// <summary>
        /// Load File Suppliers.
        /// </summary>
        public DataTable ListSuppliers(LinkDB linkDB, object CompanyCode = null, object CompanyName = null) {
            {
                // The connection from linkDB is set on the shared cmd before the inner overload
                // fills in its text and runs it.
                cmd.Connection = App.DB.GetConnection(linkDB);
                if (string.IsNullOrEmpty((string)CompanyCode)) CompanyCode = "";
                if (string.IsNullOrEmpty((string)CompanyName)) CompanyName = "";
                return ListSuppliers(CompanyCode , CompanyName);
            }
        }

        /// <summary>
        /// Load File Suppliers.
        /// </summary>
        public DataTable ListSuppliers(object CompanyCode = null, object CompanyName = null) {
            {
                // Replaces whatever text was on cmd with _SelectSuppliers and returns every
                // supplier row, with no WHERE clause.
                cmd.CommandText = _SelectSuppliers;
                return Execute(cmd,App.DB.GetActiveTransaction(Config.eDBType.SQLServer));
            }
        }

        /// <summary>
        /// Load File Product.
        /// </summary>
        public DataTable ListProduct(LinkDB linkDB, object ProductCode = null, object ProductName = null) {
            // Sets linkDB's connection on the shared cmd, then delegates with no stock, category,
            // floor or minimum-level filter. Null codes and names become "" because the inner
            // overload skips a filter only for an empty string.
            cmd.Connection = App.DB.GetConnection(linkDB);
            if (string.IsNullOrEmpty((string)ProductCode)) ProductCode = "";
            if (string.IsNullOrEmpty((string)ProductName)) ProductName = "";
            return ListProduct((string)ProductCode, (string)ProductName,0,"","",false,false);
        }

        /// <summary>
        /// Load File Product.
        /// </summary>
        public DataTable ListProduct(string ProductCode = "", string ProductName = "",int Remain = 0,string CategoryName = "",string FloorsName = "" ,bool IsExactly = false,bool MinLevel=false) {
            // Each non-empty argument appends one condition and, except MinLevel, one parameter.
            // IsExactly applies only to ProductCode. ProductName and FloorsName always match
            // anywhere in the column, and CategoryName always matches by equality. A non-zero
            // Remain keeps products whose remain is at least that number.
            string Concat = " Where";
            cmd.CommandText = _SelectProduct;
            if (ProductCode != "") {
                if (IsExactly) {
                    cmd.CommandText += Concat + " ProductCode=@ProductCode";
                } else {
                    if (Config.DatabaseType == Config.eDBType.PgSQL)
                        cmd.CommandText += Concat + App.SQL.LikeCriteria("ProductCode", ProductCode);
                    else
                        cmd.CommandText += Concat + " ProductCode Like '%' + @ProductCode + '%'";
                }
                Concat = " and";
                App.DB.AddParameter(cmd, "ProductCode", ProductCode);
            }
            if (ProductName != "") {
                if (Config.DatabaseType == Config.eDBType.PgSQL) cmd.CommandText += Concat + App.SQL.LikeCriteria("ProductName", ProductName); else cmd.CommandText += Concat + " ProductName LIKE '%' + @ProductName + '%'";
                Concat = " and";
                App.DB.AddParameter(cmd, "ProductName", ProductName);
            }
            if (Remain != 0) {
                cmd.CommandText += Concat + " Remain >= @Remain";
                Concat = " and";
                App.DB.AddParameter(cmd, "Remain", Remain);
            }
            if (MinLevel) {
                // Keeps products at or below MinLevel1. The IS NULL branch covers products the
                // LEFT JOIN leaves without a remain value; they count as low when MinLevel1 is 0
                // or more.
                cmd.CommandText += Concat + " (Remain <= MinLevel1 OR (Remain IS NULL AND MinLevel1 >= 0))";
                Concat = " AND";
            }
            if (CategoryName != "") {
                cmd.CommandText += Concat + " CategoryName = @CategoryName";
                Concat = " and";
                App.DB.AddParameter(cmd, "CategoryName", CategoryName);
            }
            if (FloorsName != "") {
                if (Config.DatabaseType == Config.eDBType.PgSQL) cmd.CommandText += Concat + App.SQL.LikeCriteria("FloorsName", FloorsName); else cmd.CommandText += Concat + " FloorsName LIKE '%' + @FloorsName + '%'";
                Concat = " and";
                App.DB.AddParameter(cmd, "FloorsName", FloorsName);
            }

            // The sort is appended after every filter, so results come ordered by code, then by
            // name.
            cmd.CommandText = cmd.CommandText + " Order By ProductCode,ProductName";
            return Execute(cmd, App.DB.GetActiveTransaction(Config.eDBType.SQLServer));
        }

    }
}
