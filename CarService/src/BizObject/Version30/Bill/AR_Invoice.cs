/*
 * Loads, lists and saves sales invoices, each made of one master row and its detail rows, on top
 * of BillBase. Load builds the master and detail queries for one BillID, runs them through
 * base.Load and wraps the resulting master row in a Master object held in oMaster. Save and
 * SelectDetail both read oMaster, so they depend on Load having been called first. Save works in a
 * fixed order on one transaction: master row, resolved BillID, foreign key copied into the
 * details, stock movement, then the detail rows. It stops with false at the first step that fails.
 */
using System;
using System.Data;
using Stubs.OleDb;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Drarivan.BizObject;
using Drarivan.Utility;
using CarService.C.DataObject;

namespace CarService.BizObject.Version30.Bill
{
    public class AR_Invoice : Drarivan.BizObject.BillBase
    {
        /// <summary>
        /// Set by Load. It wraps the loaded master row, so property writes land in that row and are
        /// then saved by Save.
        /// </summary>
        internal Master oMaster;
        private string _SelectMaster;
        private string _SelectDetail;
        public string SelectDetail
        {
            // Filters the detail query to the BillID of the currently loaded master.
            get { return _SelectDetail + " WHERE BillID=" + oMaster.BillID; }
        }

        /// <summary>
        /// Computes net amount plus VAT minus any earnest payment, with a null earnest treated as
        /// 0. For example, Amount 1000, Discount 100 and Vat 7 give 900 + 63 = 963, and an earnest
        /// of 200 leaves 763.
        /// </summary>
        private string _fSummary; 
        /// <summary>
        /// Maps Status '0' and '1' to two fixed labels, and any other value to a third.
        /// </summary>
        private string _fStatusText;

        public AR_Invoice()
        {
            _fSummary = " ((Amount-Discount)+((Amount-Discount)*Vat/100))- iif(isnull(AR_ReceiptEarnestDetails.SOEarnestPaidAmount),0,AR_ReceiptEarnestDetails.SOEarnestPaidAmount) AS Summary";
            _fStatusText = "iif(( AR_Invoices.Status = '0') , 'ยังไม่ชำระเงิน',iif(( AR_Invoices.Status = '1'), 'ชำระเงินแล้ว','ยกเลิก' ))  As StatusText";
            // Because both joins are inner joins, an invoice whose customer or customer type row
            // is missing is left out of every master query.
            _SelectMaster = "SELECT CustomerInvoiceMasters.*, Customers.CustomerCode, Customers.CustomerName,Customers.Address," +
                "Customers.District,Customers.Province,Customers.PostCode,Customers.PhoneNo,Customers.FaxNo,Customers.MobileNo," +
                "Customers.CardID,Customers.BranchNo,Customers.BranchName,CustomerTypes.CustomerTypeName " +

                        "FROM (Customers INNER JOIN CustomerInvoiceMasters ON Customers.CustomerID = CustomerInvoiceMasters.CustomerID) " +
                        "INNER JOIN CustomerTypes ON Customers.CustomerTypeID = CustomerTypes.CustomerTypeID";

            _SelectDetail = "SELECT CustomerInvoiceDetails.* FROM CustomerInvoiceDetails";
        }

        public DataSet Load(int BillID, [Optional, DefaultParameterValue(null)] ref object Trans, bool IsSchemaWithKey = false)
        {
            // The same WHERE text is appended to both the master and the detail query, and both
            // rely on the single @BillID parameter added to cmd.
            string qryWhere = " WHERE BillID= @BillID";
            OleDbCommand cmd = (OleDbCommand)mdMain.mDBManager.GetCommand();
        
            qryMaster = _SelectMaster + qryWhere;
            qryDetail = _SelectDetail + qryWhere;
            cmd.Parameters.Add(mdMain.mDBManager.AddParameter("@BillID", DbType.Int32)).Value =
                BillID;
            DataSet ds = (DataSet)base.Load(cmd, ref Trans, IsSchemaWithKey);
            oMaster = null;
            // drMaster is read after base.Load, so Master wraps the row and table of the newly
            // loaded DataSet.
            oMaster = new Master(drMaster);
            if (BillID == 0)
                oMaster.BillID = BillID;
            return ds;
        }

        /// <summary>
        /// strWhere starts as " Where " and becomes " and" after the first filter. With both
        /// filters given, the text reads "Where InvoiceNo Like … and CustomerName LIKE …".
        /// InvoiceNo is matched as a prefix, CustomerName as a substring, and the newest bills come
        /// first. There is no try/catch here, so exceptions from Execute reach the caller.
        /// </summary>
        internal DataTable List(string InvoiceNo = null, string CustomerName = null)
        {
            OleDbCommand cmd = new OleDbCommand();
            String strWhere = " Where ";
            cmd.CommandText = _SelectMaster;
            if (!string.IsNullOrEmpty(InvoiceNo))
            {
                cmd.CommandText += strWhere + " InvoiceNo Like @InvoiceNo + '%'";
                strWhere = " and";
                (cmd.Parameters.Add(new OleDbParameter("@InvoiceNo", OleDbType.VarWChar, 50))).Value
                    = InvoiceNo;
            }
            if (!string.IsNullOrEmpty(CustomerName))
            {
                cmd.CommandText += strWhere + " CustomerName LIKE '%' + @CustomerName + '%'";
                strWhere = " and";
                (cmd.Parameters.Add(new OleDbParameter("@CustomerName", OleDbType.VarWChar, 50))).Value
                    = CustomerName;
            }
            cmd.CommandText += " Order By BillDate Desc,BillCode Desc";
            return (DataTable)mdMain.mDBManager.Execute(cmd);
        }

        /// <summary>
        /// Saves the master first so that a new bill has an ID before its details are linked. Any
        /// exception is caught and turned into a false result.
        /// </summary>
        internal bool Save(ref object Trans)
        {
            bool functionReturnValue = false;
            try
            {
                if (!oMaster.Save(oMaster.CurrentDataTable, ref Trans))
                {
                    return functionReturnValue;
                }
                int BillID;


                // A BillID of 0 marks a new master, so the ID is taken from GetLastID on the same
                // transaction after the insert.
                if (oMaster.BillID == 0)
                {
                    BillID = oMaster.GetLastID(ref Trans);
                }
                else
                {
                    BillID = oMaster.BillID;
                }
                //Update Foreign Key ทุกตาราง
                mdMain.mDBManager.UpdateForeignKeyColumn(oMaster.CurrentDataTable.Columns["BillID"], BillID, dtDetail);


                StockManager objStockManager = new StockManager();
                Format oFrm = new Format();

                // The stock document gets the bill ID as text and a status name resolved from
                // BillStatusID. It receives a copy of dtDetail, so the stock update works on
                // separate rows from the ones saved below.
                StockManager.Bill oStockBill = new StockManager.Bill
                {
                    Billno = BillID.ToString(),
                    BillDate = oMaster.BillDate,
                    Type = StockManager.eMovingDocument.SaleInvoice,
                    Status = oFrm.GetBillStatusName((Drarivan.mdConfig.eBillStatus)oMaster.BillStatusID),
                    dtDetail = dtDetail.Copy()
                };

                if ((objStockManager.UpdateStockMovement(oStockBill, Trans)) == false)
                {
                    return functionReturnValue;
                }
                // The detail rows are saved last, after they have received the BillID through the
                // foreign key update.
                CustomerInvoiceDetails objDetail = new CustomerInvoiceDetails();

                if (objDetail.Save(dtDetail, ref Trans) == false)
                {
                    return functionReturnValue;
                }
                functionReturnValue = true;
            }
            catch (Exception)
            {

            }
            return functionReturnValue;
        }

        #region "Master"
        /// <summary>
        /// Gives typed access to the master row, including the customer columns that the joined
        /// master query adds.
        /// </summary>
        protected internal class Master : CustomerInvoiceMasters
        {
            protected internal Master(DataRow drMaster = null) : base("CustomerInvoiceMasters") 
            {
                // With a null row, CurrentDataTable and CurrentDataRow keep whatever the base
                // constructor set.
                if (drMaster != null)
                {
                    CurrentDataTable = drMaster.Table;
                    CurrentDataRow = drMaster;
                }
            }

            internal string CustomerCode
            {
                get { return Conversions.ToString(CurrentDataRow["CustomerCode"]); }
                set { this.CurrentDataRow["CustomerCode"] = value; }
            }

            internal string CustomerTypeName
            {
                get { return Conversions.ToString(CurrentDataRow["CustomerTypeName"]); }
                set { this.CurrentDataRow["CustomerTypeName"] = value; }
            }

            internal string CustomerName
            {
                get { return Conversions.ToString(CurrentDataRow["CustomerName"]); }
                set { this.CurrentDataRow["CustomerName"] = value; }
            }
            internal string CardID
            {
                get { return Conversions.ToString(CurrentDataRow["CardID"]); }
                set { this.CurrentDataRow["CardID"] = value; }
            }

            internal string BranchNo
            {
                get { return Conversions.ToString(CurrentDataRow["BranchNo"]); }
                set { this.CurrentDataRow["BranchNo"] = value; }
            }

            internal string BranchName
            {
                get { return Conversions.ToString(CurrentDataRow["BranchName"]); }
                set { this.CurrentDataRow["BranchName"] = value; }
            }

            internal string Address
            {
                // DBNull becomes an empty string. Interaction.IIf evaluates both branches, so the
                // column is read either way.
                get { return System.Convert.ToString(Interaction.IIf(Information.IsDBNull(CurrentDataRow["Address"]), "", CurrentDataRow["Address"])); }
                set { this.CurrentDataRow["Address"] = value; }
            }

            internal string PhoneNo
            {
                get { return System.Convert.ToString(Interaction.IIf(Information.IsDBNull(CurrentDataRow["PhoneNo"]), "", CurrentDataRow["PhoneNo"])); }
                set { this.CurrentDataRow["PhoneNo"] = value; }
            }

            internal string District
            {
                get { return System.Convert.ToString(Interaction.IIf(Information.IsDBNull(CurrentDataRow["District"]), "", CurrentDataRow["District"])); }
                set { this.CurrentDataRow["District"] = value; }
            }

            internal string Province
            {
                get { return System.Convert.ToString(Interaction.IIf(Information.IsDBNull(CurrentDataRow["Province"]), "", CurrentDataRow["Province"])); }
                set { this.CurrentDataRow["Province"] = value; }
            }

            internal string PostCode
            {
                get { return System.Convert.ToString(Interaction.IIf(Information.IsDBNull(CurrentDataRow["PostCode"]), "", CurrentDataRow["PostCode"])); }
                set { this.CurrentDataRow["PostCode"] = value; }
            }

            internal string FaxNo
            {
                get { return System.Convert.ToString(Interaction.IIf(Information.IsDBNull(CurrentDataRow["FaxNo"]), "", CurrentDataRow["FaxNo"])); }
                set { this.CurrentDataRow["FaxNo"] = value; }
            }

            internal string MobileNo
            {
                get { return System.Convert.ToString(Interaction.IIf(Information.IsDBNull(CurrentDataRow["MobileNo"]), "", CurrentDataRow["MobileNo"])); }
                set { this.CurrentDataRow["MobileNo"] = value; }
            }
        }
        #endregion
    }
}
