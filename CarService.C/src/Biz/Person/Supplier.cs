/*
 * Looks up suppliers by appending one condition per non-empty argument to a SELECT over the
 * Suppliers table, then running it through App.DB. AdvanceSearchSupplier maps a search dictionary
 * onto ListSupplier. ListSupplier joins the conditions with a Concat word that starts as "Where"
 * and becomes "and" after the first. When no supplier ID is given and the match is not exact, rows
 * whose CompanyName equals the configured system name are left out of the result.
 */
namespace CarService.C.Biz.Person
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using Drarivan.C;
    using Drarivan.C.Biz;
    using Drarivan.C.Global;
    #endregion
    
    internal class Supplier : PersonBase {

        #region Variable Declarations
        /// <summary>
        /// Base query text, set in the constructor and used as the start of every ListSupplier
        /// command.
        /// </summary>
        string _SelectSupplier;
        #endregion

        internal Supplier() : base() {
            _SelectSupplier = "SELECT Suppliers.* FROM Suppliers";
        }

        /// <summary>
        /// Keys are matched by substring in the order shown, so the first name a key contains wins
        /// and unrelated keys are ignored. Values must be strings or null, since each is cast to
        /// string. The call is always a partial match with no supplier ID, so the system-name
        /// supplier never appears in these results.
        /// </summary>
        internal DataTable AdvanceSearchSupplier(Dictionary<string, object> dic) {
            string CompanyName = "";
            string ContactName = "";
            string PhoneNo = "";
            string Address = "";
            string Province = "";
            foreach (KeyValuePair<string, object> pair in dic) {
                string key = pair.Key;
                if (key.Contains("CompanyName"))
                    CompanyName = (string)pair.Value;
                else if (key.Contains("ContactName"))
                    ContactName = (string)pair.Value;
                else if (key.Contains("PhoneNo"))
                    PhoneNo = (string)pair.Value;
                else if (key.Contains("Address"))
                    Address = (string)pair.Value;
                else if (key.Contains("Province"))
                    Province = (string)pair.Value;


            }
            return ListSupplier(CompanyName, ContactName, PhoneNo, Address, Province,null,false);
        }
        /// <summary>
        /// Null or empty text arguments add no condition; non-empty ones must be strings because
        /// they are cast. IsExactly switches every text filter from a contains-match to equality.
        /// SupplierID must be null or a boxed int, and 0 means no ID filter.
        /// </summary>
        internal DataTable ListSupplier(object CompanyName = null, object ContactName = null, object PhoneNo = null, object Address = null, object Province = null,object SupplierID =null,bool IsExactly = false) {
            DbCommand cmd = Drarivan.C.Global.newDB.GetCommand();
            string Concat = " Where";
            cmd.CommandText = _SelectSupplier;
            if (!string.IsNullOrEmpty((string)CompanyName)) {
                if (IsExactly) cmd.CommandText += Concat + " CompanyName = @CompanyName"; else {
                    // PgSQL takes its LIKE text from App.SQL.LikeCriteria; other databases wrap
                    // the parameter in '%' by SQL string concatenation.
                    if (Config.DatabaseType == Config.eDBType.PgSQL) cmd.CommandText += Concat + App.SQL.LikeCriteria("CompanyName", CompanyName); else cmd.CommandText += Concat + " CompanyName LIKE '%' + @CompanyName + '%'";
                }
                Concat = " and";
                App.DB.AddParameter(cmd, "CompanyName", CompanyName);
            }
            if (!string.IsNullOrEmpty((string)ContactName)) {
                if (IsExactly) cmd.CommandText += Concat + " ContactName = @ContactName"; else {
                    if (Config.DatabaseType == Config.eDBType.PgSQL) cmd.CommandText += Concat + App.SQL.LikeCriteria("ContactName", ContactName); else cmd.CommandText += Concat + " ContactName LIKE '%' + @ContactName + '%'";
                }
                Concat = " and";
                App.DB.AddParameter(cmd, "ContactName", ContactName);
            }
            if (!string.IsNullOrEmpty((string)PhoneNo)) {
                if (IsExactly) cmd.CommandText += Concat + " PhoneNo = @PhoneNo"; else {
                    if (Config.DatabaseType == Config.eDBType.PgSQL) cmd.CommandText += Concat + App.SQL.LikeCriteria("PhoneNo", PhoneNo);
                    else cmd.CommandText += Concat + " PhoneNo LIKE '%' + @PhoneNo + '%'";
                }
                Concat = " and";
                App.DB.AddParameter(cmd, "PhoneNo", PhoneNo);
            }
            if (!string.IsNullOrEmpty((string)Address)) {
                if (IsExactly) cmd.CommandText += Concat + " Address = @Address"; else {
                    if (Config.DatabaseType == Config.eDBType.PgSQL) cmd.CommandText += Concat + App.SQL.LikeCriteria("Address", Address);
                    else cmd.CommandText += Concat + " Address LIKE '%' + @Address + '%'";
                }
                Concat = " and";
                App.DB.AddParameter(cmd, "Address", Address);
            }
            if (!string.IsNullOrEmpty((string)Province)) {
                if (IsExactly) cmd.CommandText += Concat + " Province = @Province"; else {
                    if (Config.DatabaseType == Config.eDBType.PgSQL) cmd.CommandText += Concat + App.SQL.LikeCriteria("Province", Province);
                    else cmd.CommandText += Concat + " Province LIKE '%' + @Province + '%'";
                }
                Concat = " and";
                App.DB.AddParameter(cmd, "Province", Province);
            }
            // Neither an ID lookup nor an exact search hides the system-name supplier. Example:
            // ListSupplier("abc") on a non-PgSQL database, with no ID and IsExactly false, ends
            // with "Where CompanyName LIKE '%' + @CompanyName + '%' and CompanyName <>
            // @System_Name".
            if (SupplierID != null && (int)SupplierID != 0 ) {
                cmd.CommandText += Concat + " SupplierID=@SupplierID";
                Concat = " and";
                App.DB.AddParameter(cmd, "SupplierID", SupplierID);
            } else {
                if (!IsExactly) {
                    cmd.CommandText += Concat + " CompanyName <> @System_Name";
                    App.DB.AddParameter(cmd, "System_Name", App.Setting.System_Name);
                    Concat = " and";
                }
            }
            return App.DB.Execute(cmd, App.DB.GetActiveTransaction(), Config.eDBType.SQLServer);

        }
    }
}
