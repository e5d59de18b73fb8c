/*
 * Runs single UPDATE statements that overwrite one column across a table, using the command and
 * connection helpers reached through App.DB. Each method builds its SQL text and ends the WHERE
 * clause with either "= @parameter" or "IS NULL", depending on whether an old value was passed. It
 * then opens the shared connection if it is closed and executes the statement with no transaction.
 * The affected-row count from ExecuteNonQuery stays in a local, so callers cannot tell how many
 * rows changed.
 */
using System;

namespace CarService.C.Biz
{
    /// <summary>
    /// Inherits DBManager, but every method below gets its command and connection from App.DB, not
    /// from this instance.
    /// </summary>
    class DB : Drarivan.C.DBManager
    {
        public DB()
        {

        }
        /// <summary>
        /// UpdateProducts
        /// </summary>
        /// <param name="newFloorID"></param>
        /// <param name="OldFloorID"></param>
        internal void UpdateProducts(int newFloorID, object OldFloorID = null)
        {
            var cmd = App.DB.GetCommand();
            // The new value is written into the SQL text as an integer literal, and only the old
            // value is sent as a parameter. The text stops at "Where FloorsID" so the next step
            // can append the comparison.
            cmd.CommandText = "Update Products Set FloorsID=" + newFloorID + " Where FloorsID";
            // SQL "= NULL" matches no rows, so a null old value needs "is Null". For example,
            // UpdateProducts(3) gives "Update Products Set FloorsID=3 Where FloorsID is Null".
            if (OldFloorID != null)
            {
                cmd.CommandText += " =@OldFloorID";
                App.DB.AddParameter(cmd, "OldFloorID", OldFloorID);
            }
            else cmd.CommandText += " is Null";
            cmd.Connection = App.DB.GetConnection();
            // App.DB may hand back a connection that is already open, so it is opened only when
            // Closed. This method never closes it.
            if (cmd.Connection.State == System.Data.ConnectionState.Closed) cmd.Connection.Open();
            cmd.CommandType = System.Data.CommandType.Text;
            int i = cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// UpdateCustomers
        /// </summary>
        /// <param name="newCustomerTypeID"></param>
        /// <param name="OldCustomerTypeID"></param>
        internal void UpdateCustomers(int newCustomerTypeID, object OldCustomerTypeID = null)
        {
            var cmd = App.DB.GetCommand();
            // Works the same way as UpdateProducts, on Customers.CustomerTypeID.
            cmd.CommandText = "Update Customers Set CustomerTypeID=" + newCustomerTypeID + " Where CustomerTypeID";
            if (OldCustomerTypeID != null)
            {
                cmd.CommandText += " =@OldCustomerTypeID";
                App.DB.AddParameter(cmd, "OldCustomerTypeID", OldCustomerTypeID);
            }
            else cmd.CommandText += " is Null";
            cmd.Connection = App.DB.GetConnection();
            if (cmd.Connection.State == System.Data.ConnectionState.Closed) cmd.Connection.Open();
            cmd.CommandType = System.Data.CommandType.Text;
            int i = cmd.ExecuteNonQuery();
        }

        internal void UpdateMinLevel(int newMinlevel1, object OldMinlevel1 = null)
        {
            var cmd = App.DB.GetCommand();
            // For example, UpdateMinLevel(5, 2) runs "Update Products Set MinLevel1 = 5 Where
            // MinLevel1 = @OldMinlevel1" with the parameter set to 2.
            cmd.CommandText = "Update Products Set MinLevel1 = " + newMinlevel1 + " Where MinLevel1";
            if (OldMinlevel1 != null)
            {
                cmd.CommandText += " = @OldMinlevel1";
                App.DB.AddParameter(cmd, "OldMinlevel1", OldMinlevel1);
            }
            else cmd.CommandText += " IS NULL";
            cmd.Connection = App.DB.GetConnection();
            if (cmd.Connection.State == System.Data.ConnectionState.Closed) cmd.Connection.Open();
            cmd.CommandType = System.Data.CommandType.Text;
            int i = cmd.ExecuteNonQuery();
        }

        internal void UpdateMechanicPosition(int newPosition, object OldPosition = null)
        {
            var cmd = App.DB.GetCommand();
            // Same pattern for Mechanics.PositionID. Without an old position, mechanics with a
            // NULL PositionID are moved to newPosition.
            cmd.CommandText = "UPDATE Mechanics SET PositionID = " + newPosition + " Where PositionID";
            if (OldPosition != null)
            {
                cmd.CommandText += " = @OldPosition";
                App.DB.AddParameter(cmd, "OldPosition", OldPosition);
            }
            else cmd.CommandText += " IS NULL";
            cmd.Connection = App.DB.GetConnection();
            if (cmd.Connection.State == System.Data.ConnectionState.Closed) cmd.Connection.Open();
            cmd.CommandType = System.Data.CommandType.Text;
            int i = cmd.ExecuteNonQuery();
        }

        internal void UpdateNotifyType(string Table, object OldType = null)
        {
            var cmd = App.DB.GetCommand();
            // The table name goes straight into the SQL text, so Table must name a table that has
            // a LineNotifyType column. The new value is always 1.
            cmd.CommandText = "UPDATE " + Table + " SET LineNotifyType = 1 WHERE LineNotifyType";
            if (OldType != null)
            {
                cmd.CommandText += " =@OldType";
                App.DB.AddParameter(cmd, "OldType", OldType);
            }
            else cmd.CommandText += " IS NULL";
            cmd.Connection = App.DB.GetConnection();
            if (cmd.Connection.State == System.Data.ConnectionState.Closed) cmd.Connection.Open();
            cmd.CommandType = System.Data.CommandType.Text;
            int i = cmd.ExecuteNonQuery();
            cmd = null;
        }
        internal void UpdatePromptPayType(string Table, object OldType = null)
        {
            var cmd = App.DB.GetCommand();
            // Same as UpdateNotifyType, but for the PromptPayType column. Matching rows are set to
            // 1.
            cmd.CommandText = "UPDATE " + Table + " SET PromptPayType = 1 WHERE PromptPayType";
            if (OldType != null)
            {
                cmd.CommandText += " =@OldType";
                App.DB.AddParameter(cmd, "OldType", OldType);
            }
            else cmd.CommandText += " IS NULL";
            cmd.Connection = App.DB.GetConnection();
            if (cmd.Connection.State == System.Data.ConnectionState.Closed) cmd.Connection.Open();
            cmd.CommandType = System.Data.CommandType.Text;
            int i = cmd.ExecuteNonQuery();
            cmd = null;
        }

        /// <summary>
        /// UpdateIsEnglishPrint
        /// </summary>
        /// <param name="Table"></param>
        /// <param name="OldType"></param>
        internal void UpdateIsEnglishPrint(string Table, object OldType = null)
        {
            var cmd = App.DB.GetCommand();
            // Matching rows get IsEnglishPrint set to 0, not 1 as in the two methods above.
            cmd.CommandText = "UPDATE " + Table + " SET IsEnglishPrint=0 WHERE IsEnglishPrint";
            if (OldType != null)
            {
                cmd.CommandText += " =@OldType";
                App.DB.AddParameter(cmd, "OldType", OldType);
            }
            else cmd.CommandText += " IS NULL";
            cmd.Connection = App.DB.GetConnection();
            if (cmd.Connection.State == System.Data.ConnectionState.Closed) cmd.Connection.Open();
            cmd.CommandType = System.Data.CommandType.Text;
            int i = cmd.ExecuteNonQuery();
            cmd = null;
        }

        internal void UpdateReceiptCarID()
        {
            var cmd = App.DB.GetCommand();
            // A fixed statement with no parameters: every NULL ReceiptCarID in
            // CustomerInvoiceMasters becomes 0.
            cmd.CommandText = "UPDATE CustomerInvoiceMasters SET ReceiptCarID = 0 WHERE ReceiptCarID IS NULL";
            cmd.Connection = App.DB.GetConnection();
            if (cmd.Connection.State == System.Data.ConnectionState.Closed) cmd.Connection.Open();
            cmd.CommandType = System.Data.CommandType.Text;
            int i = cmd.ExecuteNonQuery();
        }

        internal void UpdateVersion()
        {
            var cmd = App.DB.GetCommand();
            // There is no WHERE clause, so every row in Versions receives the text: company name,
            // a space, product title, then " 4.0".
            cmd.CommandText = "UPDATE Versions SET Version = '"+Drarivan.C.Global.Config.CompanyName+" "+Drarivan.C.Global.Config.ProductTitle+" 4.0'";
            cmd.Connection = App.DB.GetConnection();
            if (cmd.Connection.State == System.Data.ConnectionState.Closed) cmd.Connection.Open();
            cmd.CommandType = System.Data.CommandType.Text;
            int i = cmd.ExecuteNonQuery();
        }
    }
}
