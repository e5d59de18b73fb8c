/*
 * Reads customer types and discount-promotion tiers through OLE DB-style commands and returns the
 * results as DataTables. Each query method follows the same pattern: build a command, add its
 * parameters, run it through mdMain.mDBManager.Execute and cast the result. If Execute throws, the
 * error goes to Drarivan.mdUtility.WriteError and the method returns null instead of a table, so
 * callers must check for null. DeleteDiscountPromotion adds nothing of its own and passes straight
 * through to the base class.
 */
using System.Data;
using Stubs.OleDb;
using Drarivan.BizObject;
using CarService.o;

namespace CarService.BizObject
{
    public class Customer:CustomerBase
    {
        public Customer() { }
        /// <summary>
        /// Passes oDelete and Trans unchanged to the base implementation and returns its result.
        /// </summary>
        internal bool DeleteDiscountPromotion(DiscountPromotion oDelete, object Trans = null)
        {
            return (base.DeleteDiscountPromotion(oDelete, Trans));
        }
        /// <summary>
        /// Both filters are optional: a CustomerTypeID of 0 and a null or empty CustomerTypeName
        /// add no clause. The S_SYSTEM_CODE row is excluded in every case. For example, ID 3 with
        /// name "van" appends both clauses and returns only type 3, and only if its name contains
        /// "van".
        /// </summary>
        internal DataTable CustomerTypeList(int CustomerTypeID = 0, string CustomerTypeName = null)
        {
            DataTable dtCustomer = null;
            OleDbCommand cmd = new OleDbCommand();

            cmd.CommandText = "SELECT * FROM CustomerTypes  WHERE  CustomerTypeName <> 'S_SYSTEM_CODE'";
            if (CustomerTypeID != 0)
            {
                cmd.CommandText += " and  CustomerTypeID = @CustomerTypeID";
                (cmd.Parameters.Add(new OleDbParameter("@CustomerTypeID", OleDbType.Integer))).Value
                    = CustomerTypeID;
            }

            if (!string.IsNullOrEmpty(CustomerTypeName)) {
                // Wrapping the parameter in '%' makes this a substring match. Parameters are added
                // in the same order as their placeholders appear in the text, which keeps them
                // aligned if the provider binds by position.
                cmd.CommandText += " and  CustomerTypeName LIKE '%' + @CustomerTypeName + '%'";
                (cmd.Parameters.Add(new OleDbParameter("@CustomerTypeName", OleDbType.VarWChar, 50))).Value
                    = CustomerTypeName;
            }
            try
            {
                // On an exception dtCustomer stays null, and that null is what the caller
                // receives.
                dtCustomer =(DataTable)mdMain.mDBManager.Execute(cmd);
            }
            catch (System.Exception ex)
            {
                Drarivan.mdUtility.WriteError(ex);
            }
            finally
            {
                cmd = null;
            }

            return dtCustomer;
        }

        /// <summary>
        /// Returns at most one row: the tier with the largest OrderQuantity that does not exceed
        /// Quantity. For example, with tiers at 10, 50 and 100, a Quantity of 60 returns the 50
        /// tier. A Quantity of 5 matches no tier and returns an empty table.
        /// </summary>
        public DataTable GetDiscountPromotionPrice(int CustomerTypeID, int ProductID, float Quantity)
        {
            DataTable dt = null;
            OleDbCommand cmd = new OleDbCommand("SELECT top 1 DiscountPromotion.*,Products.ProductCode, Products.ProductName " +
                "FROM DiscountPromotion INNER JOIN Products ON DiscountPromotion.ProductID = Products.ProductID Where CustomerTypeID=@CustomerTypeID and Products.ProductID=@ProductID and OrderQuantity<=@Quantity Order By OrderQuantity desc");
            cmd.Parameters.Add(new OleDbParameter("@CustomerTypeID", OleDbType.Integer)).Value = CustomerTypeID;
            cmd.Parameters.Add(new OleDbParameter("@ProductID", OleDbType.Integer)).Value = ProductID;
            cmd.Parameters.Add(new OleDbParameter("@Quantity", OleDbType.Single)).Value = Quantity;
            try
            {
                dt =(DataTable)mdMain.mDBManager.Execute(cmd);
            }
            catch (System.Exception ex)
            {
                Drarivan.mdUtility.WriteError(ex);
            }
            finally
            {
                cmd = null;
            }
            return dt;
        }
        /// <summary>
        /// Returns a one-row table whose AmountPromotion column holds the number of tiers for this
        /// customer type and product. The ? placeholders are bound in the order the parameters are
        /// added, so CustomerTypeID must be added before ProductID.
        /// </summary>
        public DataTable GetAmountPromotion(int CustomerTypeID, int  ProductID, object Trans = null)
        {
            DataTable dt = null;
            OleDbCommand cmd = new OleDbCommand("SELECT count(*) as AmountPromotion from DiscountPromotion Where CustomerTypeID=? and ProductID=?");
            cmd.Parameters.Add(new OleDbParameter("@CustomerTypeID", OleDbType.Integer)).Value = CustomerTypeID;
            cmd.Parameters.Add(new OleDbParameter("@ProductID", OleDbType.Integer)).Value = ProductID;

            try
            {
                dt =(DataTable)mdMain.mDBManager.Execute(cmd);
            }
            catch (System.Exception ex)
            {
                Drarivan.mdUtility.WriteError(ex);
            }
            finally
            {
                cmd = null;
            }
            return dt;
        }
        /// <summary>
        /// Lists each product that has at least one promotion tier for the customer type. The inner
        /// joins drop products with no tier, and DISTINCT collapses several tiers of one product
        /// into a single row.
        /// </summary>
        public DataTable ProductDiscountPromotionList(int CustomerTypeID, object Trans = null)
        {
            DataTable dt = null;
            OleDbCommand cmd = new OleDbCommand("SELECT distinct Products.* FROM CustomerTypes INNER JOIN (Products INNER JOIN DiscountPromotion ON " +
                "Products.ProductID = DiscountPromotion.ProductID) ON CustomerTypes.CustomerTypeID = DiscountPromotion.CustomerTypeID WHERE " +
                "(CustomerTypes.CustomerTypeID = @CustomerTypeID)");
            cmd.Parameters.Add(new OleDbParameter("@CustomerTypeID", OleDbType.Integer)).Value = CustomerTypeID;

            try
            {
                dt =(DataTable)mdMain.mDBManager.Execute(cmd);
            }
            catch (System.Exception ex)
            {
                Drarivan.mdUtility.WriteError(ex);
            }
            finally
            {
                cmd = null;
            }
            return dt;
        }
        /// <summary>
        /// Returns every tier for the pair in ascending OrderQuantity, with unit, product and type
        /// names added. Because of the inner join to Units, a product whose UnitID has no matching
        /// Units row yields no rows.
        /// </summary>
        public DataTable DiscountPromotionList(int CustomerTypeID, int ProductID, object Trans = null)
        {
            DataTable dt = null;
            OleDbCommand cmd = new OleDbCommand("SELECT DiscountPromotion.*,Units.UnitName,Products.ProductCode, Products.ProductName, CustomerTypes.CustomerTypeName " +
           "FROM Units INNER JOIN (Products INNER JOIN (CustomerTypes INNER JOIN DiscountPromotion ON CustomerTypes.CustomerTypeID = DiscountPromotion.CustomerTypeID) " +
           "ON Products.ProductID = DiscountPromotion.ProductID) ON Units.UnitID = Products.UnitID " +
           "WHERE (DiscountPromotion.CustomerTypeID =  ? and DiscountPromotion.ProductID=?)  Order By DiscountPromotion.OrderQuantity ");
            cmd.Parameters.Add(new OleDbParameter("@CustomerTypeID", OleDbType.Integer)).Value = CustomerTypeID;
            cmd.Parameters.Add(new OleDbParameter("@ProductID", OleDbType.Integer)).Value = ProductID;

            try
            {
                dt =(DataTable)mdMain.mDBManager.Execute(cmd);
            }
            catch (System.Exception ex)
            {
                Drarivan.mdUtility.WriteError(ex);
            }
            finally
            {
                cmd = null;
            }
            return dt;
        }
    }

   

}
