/*
 * Lists rows of the Fault table, narrowed by optional filters on fault name, fault code and the
 * IsRoutine flag. Each filter appends a condition to the inherited Where builder, using the
 * inherited Concat joiner, and adds its value as a parameter on the inherited cmd. The finished
 * text is appended to the base SELECT and run through Execute.
 */
namespace CarService.C.Biz.Person
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using Drarivan.C;
    using Drarivan.C.Biz;
    using Drarivan.C.Global;
    #endregion

    internal class FaultCar : PersonBase {

        #region Variable Declarations
        protected string _SelectFaultCar;
        #endregion

        #region Constructors

		internal FaultCar()
            : base() {
        _SelectFaultCar = "SELECT * FROM Fault";
		}
		#endregion

		/// <summary>
		/// FaultName is always a contains-match, even when IsExactly is set. IsExactly affects only
		/// FaultCode.
		/// </summary>
		internal DataTable List(object FaultName = null, object FaultCode = null,bool IsExactly = false,bool WithIsnotRoutine = false) {
            // The cast throws if a non-string is passed. A null or empty name adds no condition.
            if (!string.IsNullOrEmpty((string)FaultName)) {
                if (Config.DatabaseType == Config.eDBType.PgSQL) Where.Append(Concat).Append(App.SQL.LikeCriteria("FaultName", FaultName)); else Where.Append(Concat).Append(" FaultName LIKE '%' + @FaultName + '%'");
                // Once a condition is written, every later condition is joined with AND.
                Concat = " AND";
                App.DB.AddParameter(cmd, "FaultName", FaultName);
            }
            // A null or empty code adds no condition and no parameter.
            if (!string.IsNullOrEmpty((string)FaultCode)) {
                if (IsExactly) {
                    Where.Append(Concat).Append(" FaultCode = @FaultCode");
                    Concat = " AND";
                } else {
                    if (Config.DatabaseType == Config.eDBType.PgSQL) Where.Append(Concat).Append(App.SQL.LikeCriteria("FaultCode", FaultCode)); else Where.Append(Concat).Append(" FaultCode LIKE '%' + @FaultCode + '%'");
                    Concat = " AND";
                }
                App.DB.AddParameter(cmd, "FaultCode", FaultCode);
            }
            // Concat is not updated here because this is the last condition appended.
            if (WithIsnotRoutine) {
                // On PgSQL the false value is written as a quoted literal, and on the other engine
                // as the bit value 0.
                if (Config.DatabaseType == Config.eDBType.PgSQL) Where.Append(Concat).Append(" IsRoutine = 'false'"); else Where.Append(Concat).Append(" IsRoutine = 0");
            }
            cmd.CommandText = _SelectFaultCar + Where.ToString();
            return Execute(cmd, App.DB.GetActiveTransaction(Config.eDBType.SQLServer));
		}
	}
}
