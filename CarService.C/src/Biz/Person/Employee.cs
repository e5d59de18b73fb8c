/*
 * Looks up mechanics by building a SELECT over the Mechanics table with one condition per
 * non-empty argument, then running it through App.DB. AdvanceSearchMechanic turns a search
 * dictionary into arguments for ListMechanic. ListMechanic appends each condition to the command
 * text and adds a matching named parameter. The Concat string carries the joining word from one
 * filter to the next, so the first condition gets "Where" and each later one gets "and".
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

    internal class Employee : PersonBase {
        #region Variable Declarations
        /// <summary>
        /// Base query text, set in the constructor; ListMechanic starts every command from it
        /// before adding conditions.
        /// </summary>
        string _SelectMechanic;
        #endregion

        #region Constructors

        internal Employee()
            : base() {
            _SelectMechanic = "SELECT Mechanics.* FROM Mechanics";
        }
        #endregion

        /// <summary>
        /// Keys are matched by substring and tested in the order shown, so a key containing two of
        /// the names, such as "MechanicNameAddress", fills only MechanicName. Keys that match none
        /// of the names are ignored. Matched values must be strings or null, since each is cast to
        /// string. A missing key leaves "", which ListMechanic treats as no filter. The search is
        /// always a partial match, with no ID, position or receipt-car filter.
        /// </summary>
        internal DataTable AdvanceSearchMechanic(Dictionary<string, object> dic) {
            string MechanicName = "";
            string CardID = "";
            string PhoneNo = "";
            string Address = "";
            string Province = "";
            foreach (KeyValuePair<string, object> pair in dic) {
                string key = pair.Key;
                if (key.Contains("MechanicName"))
                    MechanicName = (string)pair.Value;
                else if (key.Contains("CardID"))
                    CardID = (string)pair.Value;
                else if (key.Contains("PhoneNo"))
                    PhoneNo = (string)pair.Value;
                else if (key.Contains("Address"))
                    Address = (string)pair.Value;
                else if (key.Contains("Province"))
                    Province = (string)pair.Value;
            }
            return ListMechanic(MechanicName, CardID, PhoneNo, Address, Province, null,null,false);
        }
        internal DataTable ListMechanic(object MechanicName = null, object CardID = null, object PhoneNo = null, object Address = null, object Province = null,object MechanicID = null,object PositionID=null,bool IsExactly = false,bool ReceiptCar = false) {
            DbCommand cmd = Drarivan.C.Global.newDB.GetCommand();
            string Concat = " Where";
            cmd.CommandText = _SelectMechanic;
            if (!string.IsNullOrEmpty((string)MechanicName)) {
                if (IsExactly) cmd.CommandText += Concat + " MechanicName = @MechanicName"; else {
                    // PgSQL takes its LIKE condition from App.SQL.LikeCriteria. Other databases
                    // build the pattern in SQL by concatenating '%' around the parameter, so the
                    // value itself stays in a parameter.
                    if (Config.DatabaseType == Config.eDBType.PgSQL) cmd.CommandText += Concat + App.SQL.LikeCriteria("MechanicName", MechanicName); else cmd.CommandText += Concat + " MechanicName LIKE '%' + @MechanicName + '%'";
                }
                Concat = " and";
                App.DB.AddParameter(cmd, "MechanicName", MechanicName);
            }
            if (!string.IsNullOrEmpty((string)CardID)) {
                if (IsExactly) cmd.CommandText += Concat + " CardID = @CardID"; else {
                    if (Config.DatabaseType == Config.eDBType.PgSQL) cmd.CommandText += Concat + App.SQL.LikeCriteria("CardID", CardID); else cmd.CommandText += Concat + " CardID LIKE '%' + @CardID + '%'";
                }
                Concat = " and";
                App.DB.AddParameter(cmd, "CardID", CardID);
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
            if (!string.IsNullOrEmpty((string)MechanicID)) {
                cmd.CommandText += Concat + " MechanicID=@MechanicID";
                Concat = " and";
                App.DB.AddParameter(cmd, "MechanicID", MechanicID);
            }
            // A PositionID of 0 counts as no position filter. ReceiptCar adds its fixed PositionID
            // = 2 condition, which has no parameter, only when no position is given.
            if (PositionID!=null && (int)PositionID !=0){
                cmd.CommandText += Concat + " PositionID = @PositionID";
                Concat = " AND ";
                App.DB.AddParameter(cmd, "PositionID", PositionID);
            } else if (ReceiptCar) {
                cmd.CommandText += Concat + " PositionID = 2";
            } 
            
            return App.DB.Execute(cmd, App.DB.GetActiveTransaction(), Config.eDBType.SQLServer);

        }
    }
}
