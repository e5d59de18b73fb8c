/*
 * Builds and runs filtered customer, car, customer-type and discount-promotion queries. Each
 * method appends predicates to the inherited Where builder, joined by the inherited Concat
 * separator, and adds matching parameters to the inherited cmd. It then sets cmd.CommandText to a
 * fixed SELECT head followed by Where and executes it. The two AdvanceSearch methods only turn a
 * key/value dictionary into named arguments and pass them on to List or ListCar. Most filters
 * branch on Config.DatabaseType: OLEDB takes its match text from App.SQL.LikeCriteria, and other
 * types use a LIKE '%' + @param + '%' pattern.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Drarivan.C.Global;
using Drarivan.C;
using System.Data.Common;

namespace CarService.C.Biz
{
    /// <summary>
    /// Customer, car and discount-promotion searches. Each builds on the inherited Where, Concat
    /// and cmd state, and appends to it.
    /// </summary>
    public class Customer : Drarivan.C.Biz.PersonBase
    {
        /// <summary>
        /// Fixed SELECT heads, set once in the constructor. None of them ends in WHERE, so the
        /// keyword that opens the filter has to come from the first Concat value supplied by the
        /// base class.
        /// </summary>
        string _SelectMaster, _SelectCarMaster, _SelectCustomerType;
        public Customer()
            : base()
        {
            // The INNER JOIN drops customers whose CustomerTypeID has no CustomerTypes row.
            // Discount is exposed as DiscountSign, PostCode is repeated as ZipCode, and
            // CustomerContact is always NULL.
            _SelectMaster = "SELECT Customers.*, CustomerTypes.CustomerTypeName,CustomerTypes.Discount AS DiscountSign,NULL AS CustomerContact,PostCode AS ZipCode FROM CustomerTypes INNER JOIN Customers ON CustomerTypes.CustomerTypeID = Customers.CustomerTypeID";
            // Customers.Province is renamed CustomerProvince because Cars.* also brings a Province
            // column. The inner joins leave out cars without a customer and customers without a
            // type.
            _SelectCarMaster = "SELECT Cars.*,Customers.CustomerCode, Customers.CustomerName,Customers.Address,Customers.District,Customers.Province as CustomerProvince,Customers.PostCode,Customers.PhoneNo,Customers.BranchNo,Customers.BranchName,Customers.CardID,CustomerTypes.CustomerTypeID,CustomerTypes.CustomerTypeName FROM CustomerTypes Inner Join (Customers INNER JOIN Cars ON Cars.CustomerID = Customers.CustomerID) ON CustomerTypes.CustomerTypeID = Customers.CustomerTypeID ";
            _SelectCustomerType = "Select CustomerTypes.* From CustomerTypes";
        }

        /// <summary>
        /// Keys are matched by Contains, not by equality, and the first matching branch wins. A key
        /// holding both "CustomerCode" and "CustomerName" goes to CustomerCode. Values must be
        /// strings, or the cast throws.
        /// </summary>
        internal System.Data.DataTable AdvanceSearchCustomer(Dictionary<string, Object> dic)
        {
            // Empty defaults leave a field unfiltered, because List skips null or empty values.
            string CustomerCode = "", CustomerName = "", CardID = "", PhoneNo = "", Address = "";
            // When two keys contain the same field name, the one enumerated later overwrites the
            // earlier value.
            foreach (KeyValuePair<string, Object> dicDetail in dic)
            {
                if (dicDetail.Key.Contains("CustomerCode"))
                    CustomerCode = (string)dicDetail.Value;
                else if (dicDetail.Key.Contains("CustomerName"))
                    CustomerName = (string)dicDetail.Value;
                else if (dicDetail.Key.Contains("CardID"))
                    CardID = (string)dicDetail.Value;
                else if (dicDetail.Key.Contains("PhoneNo"))
                    PhoneNo = (string)dicDetail.Value;
                else if (dicDetail.Key.Contains("Address"))
                    Address = (string)dicDetail.Value;
            }
            // Arguments are passed by position. CustomerID and IsExactlyCode keep their defaults,
            // so this search always does partial matching on code and name.
            return List(CustomerCode, CustomerName, CardID, PhoneNo, Address);
        }

        /// <summary>
        /// Placeholder system customers are always excluded. The arguments are cast to string, so a
        /// non-string value throws.
        /// </summary>
        public DataTable List(object CustomerCode = null, object CustomerName = null, object CardID = null, object PhoneNo = null, object Address = null, object CustomerID=null, bool IsExactlyCode = false)
        {
            // This clause is appended unconditionally, so Where always holds at least one
            // predicate, and from here on Concat is AND.
            Where.Append(Concat).Append(" Customers.CustomerName <> 'SYSTEM_NAME'");
            Concat = " AND";

            // The cash customer "เงินสด" is hidden only when a linked DB is in use.
            if (App.IsUsedLinkDB)
            {
                Where.Append(Concat).Append(" Customers.CustomerName <> 'เงินสด'");
                Concat = " AND";
            }
            // Casting a null object to string gives null, so both null and "" skip this filter.
            // The same holds for every string filter below.
            if (!string.IsNullOrEmpty((string)CustomerCode))
            {
                // IsExactlyCode also switches CustomerName to equality, in the block below.
                if (IsExactlyCode)
                    Where.Append(Concat).Append(" CustomerCode = @CustomerCode");
                else
                {
                    // For input "A01" on a non-OLEDB database, the text becomes CustomerCode LIKE
                    // '%' + @CustomerCode + '%', which matches any code containing A01.
                    if (Config.DatabaseType == Config.eDBType.OLEDB)
                        Where.Append(Concat).Append(App.SQL.LikeCriteria("CustomerCode", CustomerCode));
                    else Where.Append(Concat).Append(" CustomerCode LIKE '%' + @CustomerCode + '%'");
                }
                // A lower-case " and" works the same as " AND", since SQL keywords ignore case.
                Concat = " and";
                // The parameter is added on both branches. Each AddParameter follows its own
                // clause, so parameters are added in clause order (code, name, phone, address,
                // card, ID). This matters where parameters bind by position, as with OLE DB.
                App.DB.AddParameter(cmd, "CustomerCode", CustomerCode);
            }
            if (!string.IsNullOrEmpty((string)CustomerName))
            {
                if (IsExactlyCode)
                    Where.Append(Concat).Append(" CustomerName = @CustomerName");
                else
                {
                    if (Config.DatabaseType == Config.eDBType.OLEDB)
                        Where.Append(Concat).Append(App.SQL.LikeCriteria("CustomerName", CustomerName));
                    else Where.Append(Concat).Append(" CustomerName LIKE '%' + @CustomerName + '%'");
                }
                Concat = " and";
                App.DB.AddParameter(cmd, "CustomerName", CustomerName);
            }
            
            // PhoneNo, Address and CardID always use partial matching; IsExactlyCode has no effect
            // on them.
            if (!string.IsNullOrEmpty((string)PhoneNo))
            {
                if (Config.DatabaseType == Config.eDBType.OLEDB)
                    Where.Append(Concat).Append(App.SQL.LikeCriteria("PhoneNo", PhoneNo));
                else Where.Append(Concat).Append(" PhoneNo LIKE '%' + @PhoneNo + '%'");
                Concat = " and";
                App.DB.AddParameter(cmd, "PhoneNo", PhoneNo);
            }
            if (!string.IsNullOrEmpty((string)Address))
            {
                if (Config.DatabaseType == Config.eDBType.OLEDB)
                    Where.Append(Concat).Append(App.SQL.LikeCriteria("Address", Address));
                else Where.Append(Concat).Append(" Address LIKE '%' + @Address + '%'");
                Concat = " and";
                App.DB.AddParameter(cmd, "Address", Address);
            }
            if (!string.IsNullOrEmpty((string)CardID))
            {
                if (Config.DatabaseType == Config.eDBType.OLEDB)
                    Where.Append(Concat).Append(App.SQL.LikeCriteria("CardID", CardID));
                else Where.Append(Concat).Append(" CardID Like '%' + @CardID + '%'");
                Concat = " and";
                App.DB.AddParameter(cmd, "CardID", CardID);
            }
            // CustomerID is unboxed as int, so the caller must pass an int or null.
            if (CustomerID != null && (int)CustomerID != 0)
            {
                // CustomerID is the only filter here that is always an exact match.
                Where.Append(Concat).Append(" CustomerID = @CustomerID");
                Concat = " and";
                App.DB.AddParameter(cmd, "CustomerID", CustomerID);
            }

            // The final text is the customer SELECT head, then the whole Where builder, then the
            // ORDER BY.
            cmd.CommandText = _SelectMaster + Where + " Order By CustomerCode,CustomerName";

            // The query runs on whatever transaction App.DB.GetActiveTransaction returns for
            // MSSQL.
            return Execute(cmd, App.DB.GetActiveTransaction(Config.eDBType.MSSQL));
        }

        /// <summary>
        /// Returns true when at least one promotion row matches a customer type with
        /// UsedDiscountPromotion set. A 0 for either ID drops that filter.
        /// </summary>
        internal bool IsUsedPromotion(object CustomerTypeID, object ProductID)
        {
            // The promotion flag is always required, and it is appended before any ID filter.
            Where.Append(Concat).Append(" UsedDiscountPromotion=true");
            // MSSQL gets the boolean as 1 instead of true, by rewriting text already in Where.
            if (Config.DatabaseType == Config.eDBType.MSSQL)
                Where.Replace(" UsedDiscountPromotion=true", " UsedDiscountPromotion=1");
            // From here Concat joins the optional ID filters with AND.
            Concat = " and";
            // Both IDs are unboxed as int, so null or another numeric type throws.
            if ((int)CustomerTypeID != 0)
            {
                // Concat is not changed after this clause. It is already " and" from above, so the
                // ProductID clause still joins with AND.
                Where.Append(Concat).Append(" CustomerTypes.CustomerTypeID=@CustomerTypeID");
                App.DB.AddParameter(cmd, "CustomerTypeID", CustomerTypeID);
            }
            if ((int)ProductID != 0)
            {
                Where.Append(Concat).Append(" ProductID=@ProductID");
                App.DB.AddParameter(cmd, "ProductID", ProductID);
            }
            // Where follows the FROM directly, so it has to begin with the keyword supplied by the
            // initial Concat.
            cmd.CommandText = "Select count(*) FROM DiscountPromotion INNER JOIN CustomerTypes ON DiscountPromotion.CustomerTypeID = CustomerTypes.CustomerTypeID" + Where;
            // Runs through Execute(cmd) with no transaction argument, unlike List and ListCar.
            DataTable dt = Execute(cmd);
            // A missing table or an empty result counts as "no promotion".
            if (dt == null || dt.Rows.Count <= 0)
                return false;
            // count(*) is read as int; a provider that returns a wider type would fail this cast.
            if ((int)dt.Rows[0][0] <= 0)
                return false;

            // For example, two matching promotion tiers give a count of 2, so the method returns
            // true.
            return true;
        }

        /// <summary>
        /// Uses the same Contains key matching as AdvanceSearchCustomer. "CustomerName" is tested
        /// before "Province", so the order of the branches decides ambiguous keys.
        /// </summary>
        internal DataTable AdvanceSearchCar(Dictionary<string, Object> dic)
        {
            // Empty defaults mean that any field with no matching key stays unfiltered in ListCar.
            string CarRegistration = "", Brand = "", CustomerName = "", Province = "",
                Model = "", Color = "", EngineNo = "", ChassisNo = "";
            foreach (KeyValuePair<string, Object> dicDetail in dic)
            {
                if (dicDetail.Key.Contains("CarRegistration"))
                    CarRegistration = (string)dicDetail.Value;
                else if (dicDetail.Key.Contains("Brand"))
                    Brand = (string)dicDetail.Value;
                else if (dicDetail.Key.Contains("CustomerName"))
                    CustomerName = (string)dicDetail.Value;
                else if (dicDetail.Key.Contains("Province"))
                    Province = (string)dicDetail.Value;
                else if (dicDetail.Key.Contains("Model"))
                    Model = (string)dicDetail.Value;
                else if (dicDetail.Key.Contains("Color"))
                    Color = (string)dicDetail.Value;
                else if (dicDetail.Key.Contains("EngineNo"))
                    EngineNo = (string)dicDetail.Value;
                else if (dicDetail.Key.Contains("ChassisNo"))
                    ChassisNo = (string)dicDetail.Value;
            }

            // CarID and IsExactly keep their defaults, so registration matching here is always
            // partial.
            return ListCar(CarRegistration,Brand,CustomerName,Province,Model,Color,EngineNo,ChassisNo);

        }

        /// <summary>
        /// Filters cars joined to their customer and customer type. String arguments are cast to
        /// string and CarID is unboxed as int. Each non-empty value adds one AND clause and one
        /// parameter, in the order of the checks below.
        /// </summary>
        internal DataTable ListCar(object CarRegistration = null, object Brand = null, object CustomerName = null, object Province = null, object Model =null, object Color = null, object EngineNo = null, object ChassisNo = null, object CarID = null,bool IsExactly = false)
        {
            // Cars registered as "-" are always left out of results.
            Where.Append(Concat).Append(" CarRegistration <> '-'");
            // The trailing space in " AND " is harmless, because each clause also starts with a
            // space.
            Concat = " AND ";

            // IsExactly affects only CarRegistration; every other car field uses partial matching.
            if (!string.IsNullOrEmpty((string)CarRegistration))
            {
                if (IsExactly)
                    Where.Append(Concat).Append(" CarRegistration = @CarRegistration");
                else
                {
                    if (Config.DatabaseType == Config.eDBType.OLEDB)
                        Where.Append(Concat).Append(App.SQL.LikeCriteria("CarRegistration", CarRegistration));
                    else Where.Append(Concat).Append(" CarRegistration LIKE '%' + @CarRegistration + '%'");
                }
                Concat = " and";
                App.DB.AddParameter(cmd, "CarRegistration", CarRegistration);
            }
            if (!string.IsNullOrEmpty((string)Brand))
            {
                if (Config.DatabaseType == Config.eDBType.OLEDB)
                    Where.Append(Concat).Append(App.SQL.LikeCriteria("Brand", Brand));
                else Where.Append(Concat).Append(" Brand LIKE '%' + @Brand + '%'");
                Concat = " and";
                App.DB.AddParameter(cmd, "Brand", Brand);
            }
            // CustomerName matches on the joined Customers row, so a car is found by its owner's
            // name.
            if (!string.IsNullOrEmpty((string)CustomerName)) 
            {
                if (Config.DatabaseType == Config.eDBType.OLEDB)
                    Where.Append(Concat).Append(App.SQL.LikeCriteria("CustomerName", CustomerName));
                else Where.Append(Concat).Append(" CustomerName Like '%' + @CustomerName + '%'");
                Concat = " and";
                App.DB.AddParameter(cmd, "CustomerName", CustomerName);
            }
            // Province is qualified with Cars because the join also brings in Customers.Province,
            // and an unqualified name would be ambiguous.
            if (!string.IsNullOrEmpty((string)Province)) 
            {
                if (Config.DatabaseType == Config.eDBType.OLEDB)
                    Where.Append(Concat).Append(App.SQL.LikeCriteria("[Cars].[Province]", Province));
                else Where.Append(Concat).Append(" Cars.Province Like '%' + @Province + '%'");
                Concat = " and";
                App.DB.AddParameter(cmd, "Province", Province);

            }
            if (!string.IsNullOrEmpty((string)Model))
            {
                if (Config.DatabaseType == Config.eDBType.OLEDB)
                    Where.Append(Concat).Append(App.SQL.LikeCriteria("Model", Model));
                else Where.Append(Concat).Append(" Model Like '%' + @Model + '%'");
                Concat = " and";
                App.DB.AddParameter(cmd, "Model", Model);

            }
            if (!string.IsNullOrEmpty((string)Color))
            {
                if (Config.DatabaseType == Config.eDBType.OLEDB)
                    Where.Append(Concat).Append(App.SQL.LikeCriteria("Color", Color));
                else Where.Append(Concat).Append(" Color Like '%' + @Color + '%'");
                Concat = " and";
                App.DB.AddParameter(cmd, "Color", Color);

            }
            if (!string.IsNullOrEmpty((string)EngineNo))
            {
                if (Config.DatabaseType == Config.eDBType.OLEDB)
                    Where.Append(Concat).Append(App.SQL.LikeCriteria("EngineNo", EngineNo));
                else Where.Append(Concat).Append(" EngineNo Like '%' + @EngineNo + '%'");
                Concat = " and";
                App.DB.AddParameter(cmd, "EngineNo", EngineNo);

            }
            if (!string.IsNullOrEmpty((string)ChassisNo))
            {
                if (Config.DatabaseType == Config.eDBType.OLEDB)
                    Where.Append(Concat).Append(App.SQL.LikeCriteria("ChassisNo", ChassisNo));
                else Where.Append(Concat).Append(" ChassisNo Like '%' + @ChassisNo + '%'");
                Concat = " and";
                App.DB.AddParameter(cmd, "ChassisNo", ChassisNo);

            }
            // CarID must be a boxed int or null, and 0 means no ID filter.
            if (CarID != null && (int)CarID != 0)
            {
                Where.Append(Concat).Append(" Cars.CarID = @CarID");
                Concat = " and";

                App.DB.AddParameter(cmd, "CarID", CarID);
            }

           
            
            // Results sort by registration first, then by the car's province.
            cmd.CommandText = _SelectCarMaster + Where + " Order By CarRegistration,Cars.Province";

            return Execute(cmd, App.DB.GetActiveTransaction(Config.eDBType.MSSQL));
        }

        /// <summary>
        /// The system customer type is always hidden.
        /// </summary>
        internal System.Data.DataTable ListCustomerType(object CustomerTypeName = null, bool IsExactly = false)
        {
            Where.Append(Concat).Append(" CustomerTypeName <> 'S_SYSTEM_CODE'");
            // From here any name filter joins the hidden-type clause with AND.
            Concat = " and";
            
            // A null or empty name lists every type except the hidden system one.
            if (!string.IsNullOrEmpty((string)CustomerTypeName))
            {
                // On OLEDB a binary-collated CHARINDEX is used for matching.
                if (Config.DatabaseType == Config.eDBType.OLEDB)
                    Where.Append(Concat).Append(" CHARINDEX(@CustomerTypeName,[CustomerTypeName] COLLATE THAI_BIN) > 0");
                else Where.Append(Concat).Append(" CustomerTypeName like '%' + @CustomerTypeName + '%'");
                Concat = " and";
                App.DB.AddParameter(cmd, "CustomerTypeName", CustomerTypeName);
            }
            // There is no ORDER BY, so rows come back in whatever order the database returns them.
            cmd.CommandText = _SelectCustomerType + Where;

            // Goes through App.DB.Execute with an explicit MSSQL type, instead of the inherited
            // Execute used elsewhere.
            return App.DB.Execute(cmd, App.DB.GetActiveTransaction(Config.eDBType.MSSQL), Config.eDBType.MSSQL);
            
        }

        /// <summary>
        /// Lists each product that has at least one promotion tier for the customer type. DISTINCT
        /// collapses a product with several tiers into one row.
        /// </summary>
        internal System.Data.DataTable ListDiscountProduct(object CustomerTypeID, System.Data.IDbTransaction Trans = null)
        {
            // Where.Append adds its own " Where", so it assumes the inherited Where is empty at
            // this point; earlier text would end up ahead of it.
            cmd.CommandText = 
                "SELECT distinct Products.* FROM CustomerTypes INNER JOIN (Products INNER JOIN DiscountPromotion ON Products.ProductID = DiscountPromotion.ProductID) ON CustomerTypes.CustomerTypeID = DiscountPromotion.CustomerTypeID" +
                Where.Append(" Where CustomerTypes.CustomerTypeID = @CustomerTypeID");

            // The parameter is added after the text is built, which is fine because the
            // placeholder is named in the text.
            App.DB.AddParameter(cmd, "CustomerTypeID", CustomerTypeID);

            return Execute(cmd, Trans);
        }

        /// <summary>
        /// Lists the promotion tiers for one customer type and product, ordered by OrderQuantity
        /// from low to high.
        /// </summary>
        internal System.Data.DataTable ListDiscountUnit(object CustomerTypeID, object ProductID, System.Data.IDbTransaction Trans = null)
        {
            // Order By is concatenated after the StringBuilder returned by Append, so it lands
            // after the WHERE text. For example, tiers with OrderQuantity 10, 5 and 20 come back
            // as 5, 10, 20.
            cmd.CommandText =
                "SELECT DiscountPromotion.*,Units.UnitName,Products.ProductCode, Products.ProductName, CustomerTypes.CustomerTypeName FROM Units INNER JOIN (Products INNER JOIN (CustomerTypes INNER JOIN DiscountPromotion ON CustomerTypes.CustomerTypeID = DiscountPromotion.CustomerTypeID) ON Products.ProductID = DiscountPromotion.ProductID) ON Units.UnitID = Products.UnitID" +
                Where.Append(" Where DiscountPromotion.CustomerTypeID =@CustomerTypeID and DiscountPromotion.ProductID=@ProductID") + " Order By DiscountPromotion.OrderQuantity";

            // The parameters are added in the same order as their placeholders appear in the WHERE
            // text.
            App.DB.AddParameter(cmd, "CustomerTypeID", CustomerTypeID);
            App.DB.AddParameter(cmd, "ProductID", ProductID);

            return Execute(cmd, Trans);
        }

        /// <summary>
        /// Removes every tier for the customer type and product pair. It returns false when no row
        /// was deleted.
        /// </summary>
        internal bool DeleteDiscountProduct(int CustomerTypeID, int ProductID, IDbTransaction Trans = null)
        {
            // The command text is set outright and ignores Where, so earlier filters do not affect
            // the delete.
            cmd.CommandText =
                "Delete From DiscountPromotion " +
                " Where CustomerTypeID=@CustomerTypeID and ProductID=@ProductID";

            App.DB.AddParameter(cmd, "CustomerTypeID", CustomerTypeID);
            App.DB.AddParameter(cmd, "ProductID", ProductID);

            // Binds the command to the connection and the optional transaction before running it
            // directly.
            App.DB.ConfigConnection(cmd, Trans, Drarivan.C.Global.Config.eDBType.MSSQL);
            // ExecuteNonQuery returns the number of affected rows. Deleting three tiers returns 3,
            // so the method returns true.
            if (cmd.ExecuteNonQuery() == 0)
                return false;
            return true;
        }
    }
}
