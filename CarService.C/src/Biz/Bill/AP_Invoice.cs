/*
 * Reads, lists, saves and purges supplier invoices by building SQL text over
 * SupplierInvoiceMasters and SupplierInvoiceDetails, with SQL Server and non-SQL Server variants
 * chosen from Drarivan.C.Global.Config.DatabaseType. Load fills the base class's master row and
 * detail table and wraps that row in a Master, so oMaster and dtDetail are the state that Save,
 * CleanBill and AddCleanBill read and overwrite. Save writes the master first to get its BillID,
 * stamps that BillID on a copy of the details, posts the stock movement and then saves the
 * details. CleanBill folds all invoices up to a date into one summary invoice built by
 * AddCleanBill, repoints stock move-ins to that invoice and deletes the folded invoices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using CarService.C.DataObject;
using Drarivan.C.Biz;

namespace CarService.C.Biz.Bill
{
    public class AP_Invoice : BillBase
    {
        /// <summary>
        /// Wrapper over the current master row. Every Load call replaces it, so a Master reference
        /// taken earlier still points at the previous row.
        /// </summary>
        internal AP_Invoice.Master oMaster;
        protected string _SelectMaster;
        protected string _SelectDetail;

        internal AP_Invoice()
            : base()
        {
            // The master query aliases an empty CustomerName and copies BillDate as BillDueDate,
            // so the Master properties can read those column names. The query has no WHERE clause;
            // Load and List append their own.
            this._SelectMaster = "SELECT SupplierInvoiceMasters.*, Suppliers.CompanyName, Address, District, Province, PostCode, BranchNo, CardID, PhoneNo,'' as CustomerName, SupplierInvoiceMasters.BillDate as BillDueDate FROM Suppliers INNER JOIN SupplierInvoiceMasters ON Suppliers.SupplierID = SupplierInvoiceMasters.SupplierID";

            // Every detail row gets a zero Total column of decimal/currency type. Non-SQL Server
            // databases use ccur, and SQL Server uses CAST.
            string Total = "ccur(0) as Total";
            if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.SQLServer)
                Total = "Cast(0 as decimal) as Total";
            this._SelectDetail = "SELECT SupplierInvoiceDetails.*," + Total + " FROM SupplierInvoiceDetails";
        }
        public DataTable ListBillYear()
        {
            // This is the default year expression for non-SQL Server databases. FORMAT returns the
            // four-digit year as text.
            string SqlField = "FORMAT(SupplierInvoiceMasters.BillDate, 'yyyy')";
            if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.SQLServer)
                SqlField = "Convert(VarChar(4),SupplierInvoiceMasters.BillDate, 102)+543";
            SqlField += " as BillYear";

            // The year is computed in a derived table so that DISTINCT and ORDER BY can use the
            // BillYear alias. The newest year comes first. The query runs on the base class's
            // shared command, not on a new one.
            this.cmd.CommandText = "SELECT distinct BillYear from( select " + SqlField + " FROM SupplierInvoiceMasters) as qryYear ORDER BY BillYear DESC";
            DataTable dtTable = this.Execute(cmd);
            return dtTable;
        }
        /// <summary>
        /// Returns the number of master rows deleted, or 0 when no invoice up to BillDate has
        /// detail rows. Trans must be a DbTransaction, because it is cast both to IDbTransaction
        /// and to DbTransaction.
        /// </summary>
        internal int CleanBill(DateTime BillDate, Object Trans)
        {
            System.Data.Common.DbCommand cmd = Drarivan.C.Global.newDB.GetCommand();
            // Rows whose BillCode equals DeleteBillName are excluded. This keeps earlier summary
            // bills, and the one this call creates, out of both the totals and the delete, even
            // though the new bill's date equals the cutoff.
            System.Text.StringBuilder sbWhere = new System.Text.StringBuilder(" Where BillDate <=@BillDate and BillCode <> @DeleteBillName");
            App.DB.AddParameter(cmd, "BillDate", BillDate);
            App.DB.AddParameter(cmd, "DeleteBillName", App.Setting.DeleteBillName);

            string SqlField = "ProductID,ProductCode,ProductName,UnitName";
            string SqlJoin = " FROM SupplierInvoiceMasters INNER JOIN SupplierInvoiceDetails ON SupplierInvoiceMasters.BillID = SupplierInvoiceDetails.BillID";
            // Gives one row per product, with the total quantity and a quantity-weighted average
            // net price. Example: 2 units at 100 with discount 10, plus 3 units at 80 with no
            // discount, give SumQuantity 5 and UnitPrice (180 + 240) / 5 = 84.
            cmd.CommandText = "Select Sum(Quantity) AS SumQuantity, Sum((Price-(CASE WHEN SupplierInvoiceDetails.DiscountPrice IS NULL THEN 0 ELSE SupplierInvoiceDetails.DiscountPrice END))*Quantity)/Sum(Quantity) AS UnitPrice,"
                              + SqlField + SqlJoin + sbWhere.ToString() + " Group By " + SqlField;
            // Loading BillID 0 creates a fresh, empty oMaster for AddCleanBill to fill. dtDetail
            // is then replaced by the aggregated rows, which AddCleanBill reads.
            this.Load(0, (IDbTransaction)Trans);
            this.dtDetail = App.DB.Execute(cmd, (IDbTransaction)Trans);
            int RowAffected = 0;

            if (this.dtDetail.Rows.Count > 0)
            {
                // This must run before the UPDATE below, because the UPDATE needs the summary
                // bill's new BillID.
                AddCleanBill(BillDate, (IDbTransaction)Trans);

                // Direct ExecuteNonQuery calls need the transaction set on the command. The
                // subquery reuses the @BillDate and @DeleteBillName parameters that are already on
                // cmd.
                cmd.Transaction = (System.Data.Common.DbTransaction)Trans;
                cmd.CommandType = CommandType.Text;
                string SqlMaster = " SELECT SupplierInvoiceMasters.BillID " + SqlJoin + sbWhere.ToString();

                // Stock move-ins with reference type 0 are repointed from the folded invoices to
                // the summary bill before those invoices are deleted. Type 0 is the same type that
                // Save passes to the stock manager.
                cmd.CommandText = " UPDATE Stock_MoveIns SET MoveInReferenceDocID = " + this.oMaster.BillID.ToString() + " WHERE MoveInReferenceDocType = '" +
                                0.ToString() +
                                "' and MoveInReferenceDocID in (" + SqlMaster + ")";
                int RowAffected2 = cmd.ExecuteNonQuery();


                // Deletes the folded masters. The summary bill survives because the WHERE clause
                // excludes its BillCode.
                cmd.CommandText = " DELETE From SupplierInvoiceMasters Where BillID in (" + SqlMaster + ")";
                RowAffected = cmd.ExecuteNonQuery();
            }
            return RowAffected;
        }

        /// <summary>
        /// Builds the summary bill from the oMaster and dtDetail that CleanBill prepared, and saves
        /// it inside the caller's transaction.
        /// </summary>
        protected void AddCleanBill(DateTime CleanDate, IDbTransaction Trans)
        {
            //----<< จัดทำบิลลบ

            Suppliers oSup = new Suppliers();

            oSup.drSearch["CompanyName"] = App.Setting.System_Name;
            oSup.Load(oSup.drSearch);

            try
            {
                oMaster.BillCode = App.Setting.DeleteBillName;
                oMaster.BillDate = CleanDate;
                // drDefaultSupplier must hold an int SupplierID. Otherwise the cast throws, and
                // the catch below reports it as a failed create.
                oMaster.SupplierID = (int)App.Setting.drDefaultSupplier["SupplierID"];
                oMaster.SystemID = App.oSystem.Company.ID;
                oMaster.IsIncludeVat = false;
                // The master is saved once before the details are built, so that oMaster.BillID
                // can be copied into each detail row.
                oMaster.CurrentDataTable.Rows.Add(oMaster.CurrentDataRow);
                if (!oMaster.Save(Trans)) throw new Exception(Message.Can.Not.Save("บิล").ToString());

                SupplierInvoiceDetails oDetail = new SupplierInvoiceDetails();
                oDetail.Load(0);

                Decimal TotalPrice = 0;
                foreach (DataRow dr in this.dtDetail.Rows)
                {
                    oDetail.BillID = oMaster.BillID;
                    oDetail.ProductID = (int)dr["ProductID"];
                    oDetail.ProductCode = dr["ProductCode"].ToString();
                    oDetail.ProductName = dr["ProductName"].ToString();
                    oDetail.UnitName = dr["UnitName"].ToString();
                    oDetail.Quantity = Convert.ToSingle(dr["SumQuantity"]);
                    // A null UnitPrice is written back into dtDetail as 0, so that
                    // Convert.ToDecimal does not receive DBNull.
                    if (dr["UnitPrice"] is DBNull)
                        dr["UnitPrice"] = 0;

                    oDetail.Price = Convert.ToDecimal(dr["UnitPrice"]);
                    // Keeps a running total. With the example in CleanBill, 5 × 84 adds 420.
                    TotalPrice += Convert.ToDecimal(oDetail.Quantity) * oDetail.Price;

                    // Each filled row is added and a new row is started. The loop therefore
                    // appends one detail per aggregated product, and the single Save below writes
                    // them all.
                    oDetail.CurrentDataTable.Rows.Add(oDetail.CurrentDataRow);
                    oDetail.CurrentDataRow = oDetail.CurrentDataTable.NewRow();
                }
                if (!oDetail.Save(Trans)) throw new Exception(Message.Can.Not.Save("รายละเอียดบิล").ToString());
                // The total is known only after the loop, so the master is saved a second time
                // with it.
                oMaster.TotalPrice = TotalPrice;

                if (!oMaster.Save(Trans)) throw new Exception(Message.Can.Not.Save("บิล").ToString());
            }
            catch (Exception ex)
            {
                // Any failure, including a Save that returns false, is printed to the console. It
                // is then replaced by a generic exception naming DeleteBillName, so the original
                // message appears only on the console.
                Console.WriteLine(ex.Message);
                throw new Exception("ไม่สามารถสร้าง " + App.Setting.DeleteBillName + " ได้ ");
            }
            finally
            {
                oSup = null;
            }
        }
        /// <summary>
        /// Each filter appends to the base class's Where builder and adds its parameters to
        /// base.cmd. Every non-empty filter is joined with AND. IsCheckDate must be a bool, and the
        /// two text filters must be strings or null; otherwise the casts throw.
        /// </summary>
        internal DataTable List(object IsCheckDate, object DateStart, object DateEnd, object BillCode = null, object CompanyName = null)
        {
            if ((bool)IsCheckDate)
            {
                base.Where.Append(base.Concat + " BillDate between @DateStart And @DateEnd");
                base.Concat = " and ";
                App.DB.AddParameter(base.cmd, "DateStart", DateStart);
                App.DB.AddParameter(base.cmd, "DateEnd", DateEnd);
            }
            if (!string.IsNullOrEmpty((string)BillCode))
            {
                // SQL Server uses the shared LIKE helper. Other databases build the wildcard
                // pattern in SQL around @BillCode. The parameter is added in either case.
                if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.SQLServer)
                    base.Where.Append(base.Concat).Append(App.SQL.LikeCriteria("BillCode", BillCode));
                else
                    base.Where.Append(base.Concat + " BillCode LIKE '%' + @BillCode + '%'");
                base.Concat = " and";
                App.DB.AddParameter(base.cmd, "BillCode", BillCode);
            }
            if (!string.IsNullOrEmpty((string)CompanyName))
            {
                if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.SQLServer)
                    base.Where.Append(base.Concat).Append(App.SQL.LikeCriteria("CompanyName", CompanyName));
                else
                    base.Where.Append(base.Concat + " CompanyName LIKE '%' + @CompanyName + '%'");
                base.Concat = " and";
                App.DB.AddParameter(base.cmd, "CompanyName", CompanyName);
            }

            // Sorts newest invoices first, with ties broken by descending BillCode. The query runs
            // in the active transaction, if there is one.
            base.cmd.CommandText = this._SelectMaster + base.Where.ToString() + " ORDER BY BillDate DESC, BillCode DESC"; //เรียงจากวันที่ใหม่สุด
            return App.DB.Execute(base.cmd, App.DB.GetActiveTransaction());
        }

        /// <summary>
        /// Returns true or throws. It works on a copy of dtDetail, so a failure leaves the loaded
        /// details unchanged; dtDetail is replaced only after every write has succeeded.
        /// </summary>
        internal bool Save(IDbTransaction Trans)
        {
            DataTable dtTemp = this.dtDetail.Copy();

            // A new invoice (BillID 0) must have its row added to the table before Save can insert
            // it.
            if (this.oMaster.BillID == 0)
                this.oMaster.CurrentDataTable.Rows.Add(this.oMaster.CurrentDataRow);
            if (!this.oMaster.Save(Trans))
                throw new Exception(Message.Can.Not.Save("บิล").ToString());

            // Once the master is saved, its BillID is written into every detail row of the copy.
            App.DB.UpdateForeignKeyColumn(this.oMaster.CurrentDataTable.Columns["BillID"], this.oMaster.BillID, dtTemp);

            CarService.C.DataObject.SupplierInvoiceDetails oMasterDetails = new CarService.C.DataObject.SupplierInvoiceDetails();

            // Rows without a ProductID are dropped before both the stock update and the detail
            // save.
            Drarivan.C.Global.utFormat.RemoveNullRow(dtTemp, "ProductID", true);

            StockManager2 oSM = new StockManager2();
            Drarivan.C.Biz.StockManager.Bill oBill = oSM.bill;
            oBill.BillID = this.oMaster.BillID;
            oBill.BillDate = this.oMaster.BillDate;
            // Type 0 is the MoveInReferenceDocType that CleanBill rewrites. The stock manager
            // receives its own copy of the cleaned details.
            oBill.Type = 0;
            oBill.Status = 1;
            oBill.dtDetail = dtTemp.Copy();
            oSM.UpdateStock(oBill, Trans);

            oBill = null;
            oSM = null;

            // The details are saved after the stock update, and both run under Trans. A throw here
            // therefore leaves the rollback to whoever owns Trans.
            if (!oMasterDetails.Save(dtTemp, Trans))
                throw new Exception(Message.Can.Not.Save("รายละเอียดบิล").ToString());

            this.dtDetail = dtTemp;

            oMasterDetails = null;
            return true;
        }
        /// <summary>
        /// Fills the base master row and detail table for one bill, then rebuilds oMaster over that
        /// row. BillID 0 loads an empty bill for data entry.
        /// </summary>
        internal System.Data.DataSet Load(int BillID, IDbTransaction Trans = null)
        {
            string strWhere = " WHERE BillID= @BillID ";
            System.Data.Common.DbCommand cmd = Drarivan.C.Global.newDB.GetCommand();
            this.qryMaster = this._SelectMaster + strWhere;
            // qryDetail is set only when it is still null. Its text would be the same on every
            // call anyway, because the WHERE clause and the parameter name are fixed.
            if (this.qryDetail == null)
                this.qryDetail = this.qryDetail + this._SelectDetail + strWhere;
            Drarivan.C.Global.newDB.AddParameter(cmd, "@BillID", BillID);
            System.Data.DataSet ds = base.Load(cmd, Trans, false);
            this.oMaster = null;
            this.oMaster = new Master(this.drMaster);
            if (BillID == 0)
            {
                // BillID is set to 0 explicitly on the new row, so that Save sees the bill as new
                // and adds the row.
                this.oMaster.BillID = BillID;
            }
            return ds;
        }

        /// <summary>
        /// Typed view over a SupplierInvoiceMasters row that also reads the supplier columns joined
        /// in by _SelectMaster. When a row is passed in, that row and its table are adopted instead
        /// of fresh ones.
        /// </summary>
        internal class Master : CarService.C.DataObject.SupplierInvoiceMasters
        {
            public Master(DataRow drMaster = null)
                : base("SupplierInvoiceMasters")
            {
                if (drMaster != null)
                {
                    this.CurrentDataTable = drMaster.Table;
                    this.CurrentDataRow = drMaster;
                }
            }
            internal string PrintCompanyName
            {
                get
                {
                    string CompanyName = this.CompanyName;

                    // BranchNo "-1" always appends the branch name in parentheses. "0" appends it
                    // only when the company name differs from the default customer's name. Any
                    // other value appends a branch label followed by the branch name.
                    switch (this.BranchNo)
                    {
                        case "-1": CompanyName = this.CompanyName + " (" + App.utFormat.GetBranchName(this.BranchNo) + ")"; break;
                        case "0":
                            if (CompanyName != (string)App.Setting.drDefaultCustomer["CustomerName"])
                                CompanyName = this.CompanyName + " (" + App.utFormat.GetBranchName(this.BranchNo) + ")";
                            break;
                        default: CompanyName = this.CompanyName + " สาขาที่ " + App.utFormat.GetBranchName(this.BranchNo); break;
                    }
                    return CompanyName;
                }
            }
            internal string PrintAddress
            {
                get
                {
                    // Vat comes from the invoice's own columns; the other values come from the
                    // Suppliers join.
                    string print = App.PrintAddress(this.Address,
                                                        this.District,
                                                        this.Province,
                                                        this.PostCode,
                                                        this.CardID,
                                                        this.Vat,
                                                        this.PhoneNo
                                                        );
                    return print;
                }
            }
            internal string CustomerName
            {
                // Reads the empty-string alias that the master query produces.
                get { return (string)GetValue("CustomerName"); }
                set { CurrentDataRow["CustomerName"] = value; }
            }
            internal DateTime BillDueDate
            {
                // Reads the aliased copy of BillDate from the master query. The setter writes
                // through _dr rather than CurrentDataRow.
                get { return (DateTime)GetValue("BillDueDate"); }
                set { _dr["BillDueDate"] = value; }
            }

            internal string SupplierCode
            {
                get { return (string)GetValue("SupplierCode"); }
                set { CurrentDataRow["SupplierCode"] = value; }
            }
            internal string CompanyName
            {
                get { return (string)GetValue("CompanyName"); }
                set { CurrentDataRow["CompanyName"] = value; }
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
        }
    }
}
