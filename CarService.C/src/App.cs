/*
 * Holds process-wide state and helpers for a Windows Forms car-service program, starting with
 * lazily created singletons: a database manager, a language object, a network helper and a loaded
 * system setting. Cached default customer, car, supplier and service rows are looked up on first
 * read and, when the lookup throws, searched again and created in the database if absent. Nested
 * static classes build SQL fragments whose syntax depends on the configured database type, fill
 * and save combo boxes bound to DataTables, show dialogs and drive the cash drawer. Report and
 * bill paths are derived from control names, document kinds and paper sizes. UpdateDB upgrades the
 * schema in dated steps after a backup, and RefreshSystem must run after switching databases so
 * the cached setting and default rows are rebuilt.
 */
using Drarivan.C.DataObject;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
namespace CarService.C
{
    /// <summary>
    /// Application Class
    /// </summary>
    public static class App
    {
        #region "Field"        
        /// <summary>
        /// Backing field for DB. It stays null until the first read of DB, and the DB setter can
        /// replace it with another manager.
        /// </summary>
        private static CarService.C.DB.Manager _DB;
        /// <summary>
        /// Backing field for Language. It is null until Language is first read, and the Language
        /// setter can assign a different instance.
        /// </summary>
        private static langauge _Langauge;
        /// <summary>
        /// Backing field for network. It is created on first access and is never reset, because
        /// network has no setter.
        /// </summary>
        private static CarService.C.Utility.Network _network;
        
        internal static object oNull = null;
        /// <summary>
        /// A shared UI helper created when the class is first used. Unlike DB, Language and
        /// network, it is not created lazily.
        /// </summary>
        public static Drarivan.C.Utility.UI UI = new Drarivan.C.Utility.UI();
        /// <summary>
        /// A shared formatting helper. PrintCustomerName uses it to turn a branch code into the
        /// text printed after a customer name.
        /// </summary>
        internal static Drarivan.C.Utility.Format utFormat = new Drarivan.C.Utility.Format();
        #endregion
        /// <summary>
        /// Creates the language object on first read. Assigning null makes the next read build a
        /// fresh one.
        /// </summary>
        public static langauge Language
        {
            get { if (_Langauge == null) _Langauge = new langauge(); return _Langauge; }
            set { _Langauge = value; }
        }
        #region "DataBase"

        /// <summary>
        /// Database link set by Used and cleared by assigning false to IsUsedLinkDB. Whether it is
        /// null is the only thing IsUsedLinkDB reports.
        /// </summary>
        private static Drarivan.C.FileSetting.DB.LinkDB _linkDB;
        
        /// <summary>
        /// ใช้ฐานข้อมูลของ บริษัทอื่น
        /// </summary>
        /// <param name="link"></param>
        public static void Used(Drarivan.C.FileSetting.DB.LinkDB link)
        {            
            // The link is stored both here and in the library's global config, so App and the
            // shared library read the same choice.
            _linkDB = link;
            Drarivan.C.Global.Config.usedLinkDB = link;
        }
        /// <summary>
        /// ใช้ฐานข้อมูลของ บริษัทอื่น
        /// </summary>
        public static bool IsUsedLinkDB
        {
            // Returns true whenever Used has stored a link. The config flag is not consulted.
            get
            {
                if (_linkDB == null) return false;
                else return true;
            }
            // Only false has an effect. It clears the stored link and turns off the config flag.
            // Assigning true changes nothing, because a link can only be supplied through Used.
            set
            {
                if (!value)
                {
                    _linkDB = null;
                    Drarivan.C.Global.Config.IsUsedLinkDB = value;
                }                
            }
        }
        /// <summary>
        /// สร้างฐานข้อมูล Default สำหรับ Demo ให้ บริษัท
        /// </summary>
        /// <param name="InstalledName">Key ในการเข้า Application</param>
        public static void CreateDefaultDBSetting(string InstalledName = "")
        {   try
            {
                // The demo database is configured only on the day of installation and only when no
                // database name is set yet. On later days this method does nothing.
                if (Drarivan.C.Global.Install.InstalledDate(InstalledName).Date == DateTime.Now.Date)
                if (((Drarivan.C.FileSetting.DB.CurrentDBConnection)Drarivan.C.Global.newDB.CurrentDB).DatabaseName == "")
                {
                    // Dots are stripped from the version, so product "X" version "3.1" gives
                    // "X31". SQL databases get the prefix "Demo_"; any other type becomes a file
                    // named "Demo of X31.mdb".
                    string dbName = Drarivan.C.Global.Config.ProductName + Drarivan.C.Global.Config.ProductVersion.Replace(".", "");
                    if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.SqlDb) dbName = "Demo_" + dbName;
                    else dbName = "Demo of " + dbName + ".mdb";
                    try
                    {
                        // When the executable name contains "4", every "3" in the name becomes
                        // "4". The finally block still creates the setting even if this check
                        // throws.
                        if (Drarivan.C.Global.Config.ApplicationExecuteName.Contains("4"))
                            dbName = dbName.Replace("3", "4");
                    }
                    catch (Exception ex) { Console.WriteLine(ex.Message); }
                    finally
                    {
                        // The library builds the default connection setting from the computed
                        // name. This runs in finally, so the executable-name check above cannot
                        // prevent it.
                        Drarivan.C.Global.Config.CreateDefaultDBSetting(dbName);
                        // The new setting is copied into the App database manager so later
                        // connections use it.
                        DB.DBSetting = Drarivan.C.Global.newDB.DBSetting;
                    }
                }
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); MessageBox.Show(ex.Message); }
        }
        #endregion

        /// <summary>
        /// การเชื่อมต่อ ฐานข้อมูล
        /// </summary>
        public static CarService.C.DB.Manager DB
        {
            // Created on first read. Assigning null through the setter makes the next read
            // construct a new manager with default settings.
            get { if (_DB == null) _DB = new CarService.C.DB.Manager();return _DB; }
            set { _DB = value; }
        }
        /// <summary>
        /// Constructs the system setting and calls Load on first read. An instance assigned through
        /// the setter is returned as it is, and Load is not called on it.
        /// </summary>
        public static CarService.C.Biz.SystemSetting oSystem
        {
            get
            {
                if (_System == null)
                {
                    _System = new CarService.C.Biz.SystemSetting();
                    // Load runs once, when the instance is created here. Changes made to the
                    // database later are not seen until RefreshSystem replaces the instance.
                    _System.Load();
                }
                return _System;
            }
            set
            {
                _System = value;
            }
        }
        /// <summary>
        /// Created on first access and kept for the life of the process. Combo.Load reads its line
        /// member to name notify types.
        /// </summary>
        public static CarService.C.Utility.Network network
        {
            get { if (_network == null) _network = new CarService.C.Utility.Network(); return _network; }
        }
        #region "DataRow"
        /// <summary>
        /// Returns a column value. When the cell holds DBNull, a typed default is first written
        /// into the row itself, so an Unchanged row becomes Modified. Columns of types not listed,
        /// such as long, Guid or byte arrays, keep DBNull and are returned as DBNull.
        /// </summary>
        internal static object GetDataRowValue(string ColumnName, DataRow dr)
        {
            // DBNull is replaced in the row itself with a typed default: "" for strings, 0 for
            // numbers, false for bool. DateTime and object columns stay DBNull or null, so callers
            // must still check those.
            if (dr[ColumnName] == DBNull.Value)
            {
                // Types are compared by their short CLR names. Int32, Decimal, Single, Double and
                // Int16 count as numeric, while Int64 and Byte fall through every branch.
                string TypeName = dr.Table.Columns[ColumnName].DataType.Name;
                if (TypeName == typeof(string).Name) dr[ColumnName] = "";
                else if (TypeName == typeof(int).Name || TypeName == typeof(decimal).Name || TypeName == typeof(float).Name
                      || TypeName == typeof(double).Name || TypeName == typeof(short).Name) dr[ColumnName] = 0;
                else if (TypeName == typeof(bool).Name) dr[ColumnName] = false;
                else if (TypeName == typeof(DateTime).Name) dr[ColumnName] = DBNull.Value;
                else if (TypeName == typeof(object).Name) dr[ColumnName] = null;
            }
            return dr[ColumnName];
        }
        /// <summary>
        /// Builds a multi-line description of a customer: type, address parts and phone number.
        /// Comparing against drDefaultCustomer may query the database, or even create the cash
        /// customer, the first time it is read.
        /// </summary>
        internal static string GetCustomerDescription(DataRow dr)
        {
            // The walk-in default customer, and a null row, return an empty description, so no
            // address appears for cash sales.
            if (dr == null || object.Equals(dr["CustomerName"], App.Setting.drDefaultCustomer["CustomerName"])) return "";
            else
            {
                // The row is bound as the data object's current row, so the address, district,
                // province, post code and phone properties below come from it.
                CarService.C.DataObject.Customers oCustomers = new CarService.C.DataObject.Customers();
                oCustomers.CurrentDataRow = dr;
                // The type label is always written. When the CustomerTypeName column is absent,
                // only the label appears before the address line.
                string s = "ประเภท: ";
                // The type name is added only when the row carries the joined CustomerTypeName
                // column.
                if (dr.Table.Columns.Contains("CustomerTypeName")) s += (string)GetDataRowValue("CustomerTypeName", dr);
                // The address parts are joined with single spaces whether or not they are empty. A
                // customer with only a province gives several spaces between the label and the
                // name.
                s = s + "\nที่อยู่: " + oCustomers.Address + " " + oCustomers.District + " " + oCustomers.Province + " " + oCustomers.PostCode + "\nเบอร์ติดต่อ: " + oCustomers.PhoneNo;
                oCustomers = null;
                return s;
            }
        }
        /// <summary>
        /// Builds a three-line description of a car row: engine number, chassis number and
        /// province, read through a Cars data object. A null row gives an empty string.
        /// </summary>
        internal static string GetCarDescription(DataRow dr)
        {
            if (dr == null) return "";
            else
            {
                CarService.C.DataObject.Cars oCars = new CarService.C.DataObject.Cars();
                oCars.CurrentDataRow = dr;
                string s = "";
                s = s + "เลขเครื่องยนต์: " + oCars.EngineNo + "\nเลขตัวถัง: " + oCars.ChassisNo + "\nจังหวัด: " + oCars.Province;
                oCars = null;
                return s;
            }
        }
        #endregion
        /// <summary>
        /// Builds SQL text fragments that depend on the configured database type. Access gets iif
        /// expressions and # dates. SQL Server gets CASE expressions, quoted ISO dates and
        /// CHARINDEX searches.
        /// </summary>
        internal static class SQL
        {
            #region "BillStatus Name"
            /// <summary>
            /// Holds the database type chosen by the most recent fBillStatusName call. It stays set
            /// between calls because the class is static.
            /// </summary>
            private static Drarivan.C.Global.Config.eDBType _eDBType;
            /// <summary>
            /// Produces a select-list expression that maps the numeric BillStatusID to a display
            /// name. With Paid = 1 and Unpaid = 2, the Access text starts "iif( BillStatusID = 2,
            /// '" and then the Unpaid name.
            /// </summary>
            private static string fBillStatusName1 
            {
                get
                {
                    // This is the Access form, using nested iif. Any status other than Unpaid or
                    // Paid maps to the Cancel name.
                    string s = "iif( BillStatusID = " + (int)CarService.C.App.Setting.eBillStatus.Unpaid + ", '" + Drarivan.C.Global.AppSetting.GetBillStatusName(Drarivan.C.Global.AppSetting.eBillStatus.Unpaid) + "'," +
                                "iif(BillStatusID = " + (int)CarService.C.App.Setting.eBillStatus.Paid + ", '" + Drarivan.C.Global.AppSetting.GetBillStatusName(Drarivan.C.Global.AppSetting.eBillStatus.Paid) + "','" + Drarivan.C.Global.AppSetting.GetBillStatusName(Drarivan.C.Global.AppSetting.eBillStatus.Cancel) + "' ))";
                    // SQL Server has no iif here, so the same mapping is written with nested CASE.
                    if (_eDBType == Drarivan.C.Global.Config.eDBType.SqlDb)
                        s = " Case When BillStatusID=" + (int)CarService.C.App.Setting.eBillStatus.Unpaid + " Then '" + Drarivan.C.Global.AppSetting.GetBillStatusName(Drarivan.C.Global.AppSetting.eBillStatus.Unpaid) + "' Else Case When BillStatusID=" + (int)CarService.C.App.Setting.eBillStatus.Paid + " Then '" + Drarivan.C.Global.AppSetting.GetBillStatusName(Drarivan.C.Global.AppSetting.eBillStatus.Paid) + "' Else '" + Drarivan.C.Global.AppSetting.GetBillStatusName(Drarivan.C.Global.AppSetting.eBillStatus.Cancel) + "' End  End ";
                    // The alias is appended to either form, so callers can place the whole string
                    // directly in a SELECT list.
                    s += " as BillStatusName";
                    return s;
                }

            }
            /// <summary>
            /// Entry point for the bill status expression. Passing an explicit type lets a caller
            /// build text for a database other than the configured one.
            /// </summary>
            internal static string fBillStatusName(Drarivan.C.Global.Config.eDBType eDBType = Drarivan.C.Global.Config.eDBType.Unknow)
            {
                // Unknow means "use the configured database type". The choice is kept in a static
                // field that fBillStatusName1 reads, so the two must be called together.
                if (eDBType == Drarivan.C.Global.Config.eDBType.Unknow)
                    _eDBType = Drarivan.C.Global.Config.DatabaseType;
                else
                    _eDBType = eDBType;
                return fBillStatusName1;
            }
            #endregion
            #region "BillStatus Name"
            /// <summary>
            /// Where Date And Time ,Default DateTime.Now.Date format is "dd/mm/yyyy or m/d/y"
            /// </summary>
            /// <param name="date"></param>
            /// <param name="time"></param>
            /// <param name="IsEnCulture">m/d/y</param>
            /// <returns></returns>
            public static string WhereDateAndTime(DateTime date, DateTime time = new DateTime(), bool IsEnCulture = false)
            {
                // Builds a date-time literal for a WHERE clause, including its delimiters, so the
                // result can be concatenated straight after a comparison operator.
                StringBuilder sb = new StringBuilder(""); //2020-11-15T09:16:11.041
                // Only Access uses #...# literals. Every other configured type falls to the quoted
                // ISO branch below.
                if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.Access)
                {// #{0}-{1}-{2} {3}#
                    // Example: 5 March 2024 with IsEnCulture gives #3/5/2024 followed by the time.
                    // Without it, the date part is #03/05/2024. The time part comes from
                    // ToLongTimeString, so its pattern follows the thread's current culture.
                    sb.Append("#");
                    // With IsEnCulture set, the date is written month/day/year with no zero
                    // padding. Otherwise it is written month/day/year, zero padded, in the
                    // invariant culture, with no time part.
                    if (IsEnCulture)// #mm/dd/y hh:mm:ss#
                    {
                        sb.Append(date.Month).Append("/").Append(date.Day).Append("/").Append(date.Year);
                    }
                    else
                        sb.Append(date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
                    // The default time is midnight, so a date with no time gives the start of the
                    // day.
                    sb.Append(" ").Append(time.ToLongTimeString()).Append("#");
                }
                else
                {// '{0}-{1}-{2}T{3}.000'
                    // The SQL form always carries a time, with milliseconds fixed at .000, so a
                    // date alone compares as midnight.
                    sb.Append("'");
                    if (IsEnCulture)// '{y}-{mm}-{dd}T{3}.000'
                    {
                        // SQL literals use zero-padded ISO form. For example, 15 Nov 2020 at
                        // 09:16:11 becomes '2020-11-15T09:16:11.000'.
                        sb.Append(date.Year).Append("-").Append(date.Month.ToString("00")).Append("-").Append(date.Day.ToString("00"));
                    }
                    else
                        sb.Append(date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                    // HH is a 24-hour clock, so 2 PM is written T14:00:00.000. The default time
                    // argument gives T00:00:00.000.
                    sb.Append("T").Append(time.ToString("HH:mm:ss")).Append(".000'");
                }
                return sb.ToString();
            }
            #endregion
            #region "Like"
            /// <summary>
            /// Like
            /// </summary>
            /// <param name="Name">Field Name </param>
            /// <param name="Value">Sql Parameter</param>
            /// <returns></returns>
            public static string LikeCriteria(string Name, object Value = null)
            {
                // Returns a WHERE fragment that is true when the column contains the value. For
                // databases other than SQL Server, the fragment refers to a parameter named @ plus
                // the column name, so the caller must add that parameter; Value is then not used.
                string Where = "";
                // On SQL Server the value is embedded in the text. CHARINDEX greater than zero is
                // a substring test, and the Thai_CI_AS collation makes it case-insensitive.
                if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.SqlDb)
                {
                    // Single quotes are doubled because the value is placed straight into the SQL
                    // text. A null value becomes an empty search string.
                    string SafeValue = ((string)Value ?? "").Replace("'", "''");
                    // A name that is already bracketed and qualified, like [T].[Col], is used as
                    // is. A bare name is bracketed here.
                    if (Name.Contains("].["))
                        Where = " CHARINDEX('" + SafeValue + "'," + Name + " COLLATE Thai_CI_AS) > 0";
                    else
                        Where = " CHARINDEX('" + SafeValue + "',[" + Name + "] COLLATE Thai_CI_AS) > 0";
                }
                else
                    Where = " " + Name + " Like '%' + @" + Name + " + '%'";
                return Where;
            }
            #endregion

        }
        #region "Combo"
        /// <summary>
        /// Fills combo boxes from enums, data objects or year queries, and maps a combo's bound
        /// table back to the data object used to save it.
        /// </summary>
        internal static class Combo
        {
            #region "Load"
            /// <summary>
            /// คำนวณเอง
            /// </summary>
            /// <param name="cbo"></param>
            /// <param name="t"></param>
            /// <param name="All"></param>
            internal static void Load(System.Windows.Forms.ComboBox cbo, System.Type t, bool All = false)
            {
                try
                {
                    // The shared library loader is tried first. If it throws, the list is built
                    // locally from the enum.
                    Drarivan.C.Global.AppSetting.Combo.Load(cbo, t, All);
                }
                catch (Exception ex)
                {
                    // The fallback below builds its own ID/Name table for the enum and binds it.
                    Console.WriteLine(ex.Message);
                    //------------------------------------------------------
                    DataTable dt = Drarivan.C.Global.UI.NewListDataTable;
                    short j = 0;
                    // Without All, IDs start at 1 and the "all" row is left out.
                    if (!All) j = 1;
                    // The loop runs up to the enum count inclusive, so the enum values are assumed
                    // to be 1..N in sequence. With 3 values it yields IDs 1, 2, 3, and 0 as well
                    // when All is set.
                    for (short i = j; i <= Enum.GetValues(t).Length; i++)
                    {
                        // A fresh row is made for each index. Its Name is set only when the enum's
                        // short type name matches a case below; otherwise Name is left unset.
                        DataRow dr = dt.NewRow();
                        dr["ID"] = i;                        
                        // Index 0 exists only when All is set, and gets a translated "all" label.
                        if (i == 0) dr["Name"] = App.Language.Common.GetString("ทั้งหมด");
                        else
                        {
                            // The switch matches the enum's short type name, so two enums with the
                            // same name in different namespaces would take the same case.
                            switch (t.Name)
                            {
                                case "eCashDrawerEditType": dr["Name"] = Drarivan.C.Global.AppSetting.GetCashDrawerEditTypeName((Drarivan.C.Global.AppSetting.eCashDrawerEditType)i);
                                    break;
                                case "eIncomeType": dr["Name"] = App.Setting.GetIncomeTypeName((App.Setting.eIncomeType)i);
                                    break;
                                case "eDeleteBill": dr["Name"] = uCleanSQLDB.DocumentName((uCleanSQLDB.eDeleteBill)i);
                                    break;
                                case "eVersion":
                                    // A transfer manager is created just to obtain a version name.
                                    CarService.C.DB.Transfer.Manager oTransfer = new CarService.C.DB.Transfer.Manager();
                                    // Every eVersion row gets the v3 name whatever its index.
                                    dr["Name"] = oTransfer.GetVersionName(CarService.C.DB.Transfer.eVersion.v3);
                                    break;
                                case "eGraphMonthType": dr["Name"] = App.Setting.GetGraphMonthTypeName((App.Setting.eGraphMonthType)i);
                                    break;
                                case "eNotifyType":
                                    // Notify type names come from the line helper on the shared
                                    // network object, which is created here if it does not exist
                                    // yet.
                                    dr["Name"] = App.network.line.GetNotifyTypeName((CarService.C.Utility.Network.Line.eNotifyType)i);
                                    break;
                                case "ePromptPayType": dr["Name"] = App.Setting.GetPromptPayType((App.Setting.ePromptPayType)i);
                                    break;

                            }
                        }
                        //---------------------------
                        dt.Rows.Add(dr);
                    }
                    // The finished table is passed with ID and Name as the value and display
                    // columns.
                    Drarivan.C.Global.UI.SetComboList(cbo, dt, "ID", "Name");
                }
            }
            /// <summary>
            /// Database
            /// </summary>
            /// <param name="cbo"></param>
            /// <param name="o"></param>
            /// <param name="eList"></param>
            public static void Load(System.Windows.Forms.ComboBox cbo, Drarivan.C.DataObject.Base o, Drarivan.C.Utility.UI.eComboList eList = Drarivan.C.Utility.UI.eComboList.AddNew)
            {
                // The shared library loader is tried first, with the data object and the list
                // mode.
                try
                {
                    Drarivan.C.Global.AppSetting.Combo.Load(cbo, o, eList);
                }
                catch (Exception ex)
                {  //ไม่สามารถเรียก ใน Dll 
                    // When the library loader throws, the key and display column names are chosen
                    // from the data object's class name.
                    string ID = "", Name = "";
                    // An unmatched class name leaves both column names empty before binding. The
                    // data object's own Load result is copied, so the combo gets a separate table
                    // from the one the object holds.
                    switch (o.GetType().Name)
                    {
                        case "Units": CarService.C.DataObject.Units oUnit = (CarService.C.DataObject.Units)o;
                            ID = "UnitID"; Name = "UnitName";
                            break;
                        case "Categories": CarService.C.DataObject.Categories oCategories = (CarService.C.DataObject.Categories)o;
                            ID = "CategoryID"; Name = "CategoryName";
                            break;                        
                        case "Floors": CarService.C.DataObject.Floors oFloors = (CarService.C.DataObject.Floors)o;
                            ID = "FloorsID"; Name = "FloorsName";
                            break;
                        case "CustomerTypes": CarService.C.DataObject.CustomerTypes oCustomerTypes = (CarService.C.DataObject.CustomerTypes)o;
                            ID = "CustomerTypeID"; Name = "CustomerTypeName";
                            break;
                        case "ServiceCategories": CarService.C.DataObject.ServiceCategories oServiceCategories = (CarService.C.DataObject.ServiceCategories)o;
                            ID = "ServiceCategoryID"; Name = "ServiceCategoryName";
                            break;
                        case "EmployeePosition": CarService.C.DataObject.EmployeePosition oMechanicPosition = (CarService.C.DataObject.EmployeePosition)o;
                            ID = "PositionID"; Name = "PositionName";
                            break;
                        }
                    //---------------------------
                    Drarivan.C.Global.UI.SetComboSource(cbo, o.Load().Copy(), ID, Name, eList);//Clone แยก copy
                }
            }
            #endregion
            #region "Save"
            /// <summary>
            /// Maps the combo's bound table to a new data object and its key and name columns, then
            /// hands saving to the shared library and returns the ID it gives back.
            /// </summary>
            internal static int Save(ComboBox cbo, int OriginalID, IDbTransaction Trans)
            {
                string ID = "", Name = "";
                Drarivan.C.DataObject.Base o = null;
                // The combo must be bound to a DataTable whose TableName selects the data object.
                // An unknown name leaves o null.
                DataTable dt = (DataTable)cbo.DataSource;

                switch (dt.TableName)
                {
                    case "Units":
                        CarService.C.DataObject.Units oUnit = new CarService.C.DataObject.Units();
                        ID = "UnitID"; Name = "UnitName"; o = oUnit;
                        break;
                    case "Categories":
                        CarService.C.DataObject.Categories oCategories = new CarService.C.DataObject.Categories();
                        ID = "CategoryID"; Name = "CategoryName"; o = oCategories;
                        break;
                    case "Floors":
                        CarService.C.DataObject.Floors oFloors = new CarService.C.DataObject.Floors();
                        ID = "FloorsID"; Name = "FloorsName"; o = oFloors;
                        break;
                    case "ServiceCategories":
                        CarService.C.DataObject.ServiceCategories oServiceCategories = new CarService.C.DataObject.ServiceCategories();
                        ID = "ServiceCategoryID"; Name = "ServiceCategoryName"; o = oServiceCategories;
                        break;
                    case "EmployeePosition":
                        CarService.C.DataObject.EmployeePosition oMechanicPosition = new CarService.C.DataObject.EmployeePosition();
                        ID = "PositionID"; Name = "PositionName"; o = oMechanicPosition;
                        break;                   
                }
                return Drarivan.C.Global.UI.SaveCombo(cbo, OriginalID, ID, Name, o, Trans);
            }
            #endregion
            #region "Bill Year"
            /// <summary>
            /// Fills a combo with the years that have bills. All selects the list mode that adds an
            /// "all" entry; otherwise only the data rows are listed.
            /// </summary>
            internal static void LoadBillInOutYear(System.Windows.Forms.ComboBox cbo, bool All = false)
            {
                // The invoice business object is used only to run the year query, and is dropped
                // right after.
                CarService.C.Biz.Bill.AR_Invoice oBill = new Biz.Bill.AR_Invoice();
                DataTable dt = oBill.ListBillInOutYear();
                oBill = null;
                 
                // The year list has no ID column. A copy is built with sequential IDs 0..n-1 so
                // the combo has a value member.
                if (!dt.Columns.Contains("ID"))
                {
                    // Clone copies only the schema, so rows are copied by hand below. Only
                    // BillYear is carried over; any other column in the query result stays empty.
                    DataTable dtD = dt.Clone();
                    dtD.Columns.Add("ID", typeof(int));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dtD.NewRow();
                        dr["ID"] = i;
                        dr["BillYear"] = dt.Rows[i]["BillYear"];
                        dtD.Rows.Add(dr);
                    }
                    dt = dtD;
                }

                if (All)  Drarivan.C.Global.UI.SetComboSource(cbo, dt, "ID", "BillYear", Drarivan.C.Utility.UI.eComboList.All);
                else      Drarivan.C.Global.UI.SetComboSource(cbo, dt, "ID", "BillYear", Drarivan.C.Utility.UI.eComboList.Data);                 
            }
            /// <summary>
            /// Same steps as LoadBillInOutYear, using the profit-and-loss year list.
            /// </summary>
            internal static void LoadBillProfitAndLostYear(System.Windows.Forms.ComboBox cbo, bool All = false)
            {
                CarService.C.Biz.Bill.AR_Invoice oBill = new Biz.Bill.AR_Invoice();
                DataTable dt = oBill.ListBillProfitAndLostYear();
                oBill = null;

                // An ID column is added when the query lacks one. For result years 2022 and 2023,
                // the rows get IDs 0 and 1, and those IDs become the combo values, not the years.
                if (!dt.Columns.Contains("ID"))
                {
                    DataTable dtD = dt.Clone();
                    dtD.Columns.Add("ID", typeof(int));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dtD.NewRow();
                        dr["ID"] = i;
                        dr["BillYear"] = dt.Rows[i]["BillYear"];
                        dtD.Rows.Add(dr);
                    }
                    dt = dtD;
                }

                if (All) Drarivan.C.Global.UI.SetComboSource(cbo, dt, "ID", "BillYear", Drarivan.C.Utility.UI.eComboList.All);
                else Drarivan.C.Global.UI.SetComboSource(cbo, dt, "ID", "BillYear", Drarivan.C.Utility.UI.eComboList.Data);
            }
            /// <summary>
            /// Same steps again, using the list of years with service profit.
            /// </summary>
            internal static void LoadBillProfitService(System.Windows.Forms.ComboBox cbo, bool All = false)
            {
                CarService.C.Biz.Bill.AR_Invoice oBill = new Biz.Bill.AR_Invoice();
                DataTable dt = oBill.ListBillProfitService();
                oBill = null;

                if (!dt.Columns.Contains("ID"))
                {
                    DataTable dtD = dt.Clone();
                    dtD.Columns.Add("ID", typeof(int));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dtD.NewRow();
                        dr["ID"] = i;
                        dr["BillYear"] = dt.Rows[i]["BillYear"];
                        dtD.Rows.Add(dr);
                    }
                    dt = dtD;
                }

                if (All) Drarivan.C.Global.UI.SetComboSource(cbo, dt, "ID", "BillYear", Drarivan.C.Utility.UI.eComboList.All);
                else Drarivan.C.Global.UI.SetComboSource(cbo, dt, "ID", "BillYear", Drarivan.C.Utility.UI.eComboList.Data);
            }
            #endregion
        }
        /// <summary>
        /// Fills a combo with invoice years from the graph business object. Unlike the bill-year
        /// loaders, it expects the query to supply the ID column itself, and All defaults to true.
        /// </summary>
        internal static void LoadYear(System.Windows.Forms.ComboBox cbo, bool All = true){
            CarService.C.Biz.Graph oGraph = new Biz.Graph();
            DataTable dt = oGraph.ListYear();

            if (All) Drarivan.C.Global.UI.SetComboSource(cbo, dt, "ID", "InvoiceYear", Drarivan.C.Utility.UI.eComboList.All);
            else Drarivan.C.Global.UI.SetComboSource(cbo, dt, "ID", "InvoiceYear", Drarivan.C.Utility.UI.eComboList.Data);
        }
        #endregion
        #region "Setting"
        /// <summary>
        /// Holds default names and the cached default rows, the application's enums with their
        /// display names, and small helpers for culture and tab drawing.
        /// </summary>
        public static class Setting
        {
            #region "DataRow"
            /// <summary>
            /// Company name used to look up or create the default supplier.
            /// </summary>
            internal static string System_Name = "SYSTEM_NAME";
            internal static string S_SYSTEM_CODE = "S_SYSTEM_CODE";
            internal static string DeleteBillName = "บิลที่ล้าง";
            /// <summary>
            /// Name of the default service. When that service is created, a service category with
            /// the same name is created too.
            /// </summary>
            internal static string DefaultServiceName = "ทั่วไป"; 
            /// <summary>
            /// Name of the cash customer. drDefaultCustomer searches for it and creates a customer
            /// with it when none exists.
            /// </summary>
            internal static string DefaultCustomerName = "เงินสด";
            /// <summary>
            /// Cached default rows. RefreshSystem sets all four to null so they are looked up again
            /// against the current database.
            /// </summary>
            internal static DataRow _DefaultCustomer;
            internal static DataRow _drDefaultSupplier;
            internal static DataRow _drDefaultService;
            internal static DataRow _drDefaultCar;

            /// <summary>
            /// Returns the cached cash customer row and looks it up by name on the first read. Each
            /// later read returns the same row object, without a query.
            /// </summary>
            internal static DataRow drDefaultCustomer
            {
                get
                {
                    try
                    {
                        if (_DefaultCustomer == null)
                        {
                            CarService.C.Biz.Customer oCustomer = new Biz.Customer();
                            // The default cash customer is fetched once and cached for the whole
                            // process. An empty result throws on Rows[0] and falls through to the
                            // catch below.
                            _DefaultCustomer = oCustomer.List(null, DefaultCustomerName, null, null, null, null, true).Rows[0];// 0 = รายการแรก       
                            oCustomer = null;
                        }
                    }
                    catch (Exception ex) {
                        //Default Customer
                        CarService.C.DataObject.Customers oCustomers= new CarService.C.DataObject.Customers();                    
                        // The catch searches again by name, and creates and saves the cash
                        // customer only when none exists. If one exists, the cached row stays
                        // null.
                        oCustomers.drSearch["CustomerName"] = DefaultCustomerName;
                        // The search row holds only the name, so Load looks for customers by that
                        // name alone.
                        oCustomers.Load(oCustomers.drSearch);

                        if (oCustomers.CurrentDataTable.Rows.Count == 0)
                        {
                            oCustomers.CustomerName = DefaultCustomerName;
                            // Branch "0" is the head-office branch code, which PrintCustomerName
                            // checks for.
                            oCustomers.BranchNo = "0";
                            CarService.C.DataObject.CustomerTypes oCustomerTypes = new CarService.C.DataObject.CustomerTypes();
                            oCustomerTypes.Load();
                            // The new customer takes whatever customer type loads first.
                            oCustomers.CustomerTypeID = oCustomerTypes.CustomerTypeID;

                            // The new row is added to the data object's table before Save, so it
                            // is written as an insert.
                            oCustomers.CurrentDataTable.Rows.Add(oCustomers.CurrentDataRow);
                            oCustomers.Save();
                            // The row just saved, not a fresh query, becomes the cached default.
                            _DefaultCustomer = oCustomers.CurrentDataRow;
                        }
                        // The exception that led here is only written to the console, whether or
                        // not a customer was created.
                        Console.WriteLine(ex.Message);
                    }
                    return _DefaultCustomer;
                }
            }
            /// <summary>
            /// Returns the cached default car row and looks it up through the customer business
            /// object on the first read.
            /// </summary>
            internal static DataRow drDefaultCar
            {
                get
                {
                    try
                    {                  
                        if (_drDefaultCar == null)
                        {
                            CarService.C.Biz.Customer oCustomer = new Biz.Customer();
                            // The default car has the registration "-" and belongs to the default
                            // customer. It is created the same way when missing.
                            _drDefaultCar = oCustomer.ListCar("-").Rows[0];// 0 = รายการแรก       
                            oCustomer = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        CarService.C.DataObject.Cars oCars = new CarService.C.DataObject.Cars();
                        oCars.drSearch["CarRegistration"] = "-";
                        oCars.Load(oCars.drSearch);
                        if (oCars.CurrentDataTable.Rows.Count == 0)
                        {
                            oCars.CarRegistration = "-";
                            // The owner ID comes from drDefaultCustomer, which may itself create
                            // the cash customer first.
                            oCars.CustomerID =(int) drDefaultCustomer["CustomerID"];
                            //---------------------------
                            oCars.CurrentDataTable.Rows.Add(oCars.CurrentDataRow);
                            oCars.Save();
                            _drDefaultCar = oCars.CurrentDataRow;
                        }
                        Console.WriteLine(ex.Message);
                    }
                    return _drDefaultCar;
                }
            }
            /// <summary>
            /// Returns the cached default supplier row. It is looked up once through the supplier
            /// business object; if that throws, the Suppliers data object searches again and
            /// creates the supplier when none is found.
            /// </summary>
            internal static DataRow drDefaultSupplier
            {            
                get { try
                    {
                        if (_drDefaultSupplier == null)
                        {
                            CarService.C.Biz.Person.Supplier oSuppliers = new Biz.Person.Supplier();
                            // The default supplier uses the system name constant as its company
                            // name.
                            _drDefaultSupplier = oSuppliers.ListSupplier(System_Name, null, null, null, null, null, true).Rows[0]; 
                            oSuppliers = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        CarService.C.DataObject.Suppliers oSuppliers = new CarService.C.DataObject.Suppliers();
                        oSuppliers.drSearch["CompanyName"] = System_Name;
                        oSuppliers.Load(oSuppliers.drSearch);

                        if (oSuppliers.CurrentDataTable.Rows.Count == 0)
                        {
                            oSuppliers.CompanyName = System_Name;
                            //---------------------------
                            oSuppliers.CurrentDataTable.Rows.Add(oSuppliers.CurrentDataRow);
                            // The supplier is saved with only its company name set. Every other
                            // field keeps the data object's defaults.
                            oSuppliers.Save();
                            _drDefaultSupplier = oSuppliers.CurrentDataRow;
                        }
                        Console.WriteLine(ex.Message);
                    }
                    return _drDefaultSupplier;
                }
            }

            /// <summary>
            /// Returns the cached default service row, found by DefaultServiceName through the
            /// stock manager on the first read.
            /// </summary>
            internal static DataRow drDefaultService
            {
                get
                {
                    try
                    {
                        if (_drDefaultService == null)
                        {
                            CarService.C.Biz.StockManager oStockManager = new CarService.C.Biz.StockManager();
                            _drDefaultService = oStockManager.ListService("", DefaultServiceName, "", 0, false, 0).Rows[0]; 
                            oStockManager = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        CarService.C.DataObject.Services oService = new CarService.C.DataObject.Services();
                        oService.drSearch["ServiceName"] = DefaultServiceName;
                        oService.Load(oService.drSearch);
                        if (oService.CurrentDataTable.Rows.Count == 0)
                        {
                            oService.ServiceName = DefaultServiceName;
                            //---------------------------
                            CarService.C.DataObject.ServiceCategories oServiceCategories = new CarService.C.DataObject.ServiceCategories();
                            oServiceCategories.ServiceCategoryName = oService.ServiceName;
                            oServiceCategories.CurrentDataTable.Rows.Add(oServiceCategories.CurrentDataRow);
                            oServiceCategories.Save();
                            // The category ID is read after the category's Save, and the service
                            // is then linked to that ID.
                            oService.ServiceCategoryID = oServiceCategories.ServiceCategoryID;
                            // The created default service gets code "01" and a price of zero.
                            oService.ServiceCode = "01";
                            oService.ServicePrice = 0;
                            oService.CurrentDataTable.Rows.Add(oService.CurrentDataRow);
                            oService.Save();
                            _drDefaultService = oService.CurrentDataRow;
                        }
                        Console.WriteLine(ex.Message);
                    }
                    return _drDefaultService;
                }
            }
            #endregion
            #region "Enum"

            #region "ePermission"
            /// <summary>
            /// Permission codes checked against user rights. The second group reuses earlier values
            /// under menu names, so several names share one number: Buy equals Bill_Buy, which is
            /// 2.
            /// </summary>
            public enum ePermission
            {
                #region "me"
                Bill = 1,
                Bill_Buy = 2,
                Bill_Sale = 3,
                Bill_Quotation = 4,
                Bill_Service = 5,

                Bill_AdjustStock = 30,
                Bill_ReceiptCar = 32,
                Bill_Edit = 110,
                Bill_Edit_Buy = 6,
                Bill_Edit_Sale = 7,
                Bill_Edit_Quotation = 8,
                Bill_Edit_Service = 9,
                Bill_Edit_AdjustStock = 31,
                Bill_Edit_ReceiptCar = 33,
                
                Bill_Delete = 120,
                /// <summary>
                /// Delete rights for each document kind are 120 followed by one digit, from 1201
                /// for buy bills to 1206 for car receipts.
                /// </summary>
                Bill_Delete_Buy = 1201,
                Bill_Delete_Sale = 1202,
                Bill_Delete_Quotation = 1203,
                Bill_Delete_Service = 1204,
                Bill_Delete_AdjustStock = 1205,
                Bill_Delete_ReceiptCar = 1206,

                Product_Edit = 130,

                Stock = 10,
                CustomerSupplier = 11,
                Report = 12,
                Report_General = 13,
                Report_Summary = 14,
                Report_Analyze = 15,
                Report_History = 16,
                Graph = 18,
                System = 19,
                System_Company = 21,
                System_Document = 22,
                System_Permission = 23,
                System_Bill = 24,
                DB = 20,
                /// <summary>
                /// Database sub-permissions extend DB (20) the same way: 201 to 204.
                /// </summary>
                DB_New = 201,
                DB_Backup = 202,
                DB_Clean = 203,
                DB_Connect = 204,
                PrintRequisition = 34,
                LineNotify = 140,
                /// <summary>
                /// Notify rights extend LineNotify (140): 1401 to 1403 for product, bill and cash
                /// drawer.
                /// </summary>
                NotifyProduct = 1401,
                NotifyBill = 1402,
                NotifyCashDrawer = 1403,

                Company_PromptPay = 821,
                #endregion
                #region "names of the main menu"
                CreateDatabase = DB_New, DBManager = DB, DBConnect = DB_Connect, BackupDatabase = DB_Backup, CleanDatabase = DB_Clean,
                Buy = Bill_Buy, Sale = Bill_Sale, Reserve = Bill_Quotation, Service = Bill_Service, AdjustStock = Bill_AdjustStock, ReceiptCar = Bill_ReceiptCar,
                BuyEdit = Bill_Edit_Buy, SaleEdit = Bill_Edit_Sale, ReserveEdit = Bill_Edit_Quotation, ServiceEdit = Bill_Edit_Service, AdjustStockEdit = Bill_Edit_AdjustStock, ReceiptCarEdit = Bill_Edit_ReceiptCar,
                /// <summary>
                /// The list permissions 41 to 46 have no counterpart in the first group. They are
                /// numbered here directly.
                /// </summary>
                ListBuy = 41, ListSale = 42, ListReserve = 43, ListService = 44, ListAdjustStock = 45, ListReceiptCar = 46,
                Product = Stock, CustomerAndSupplier = CustomerSupplier, ReportBasic = Report_General, ReportDaily = Report_Summary, ReportAnalyse = Report_Analyze, ReportHistory = Report_History,
                SystemInforamtion = System_Company, DocumentTemplate = System_Document, User = System_Permission,
                #endregion
            }
            #endregion

            #region "eBillStatus"
            /// <summary>
            /// Bill states. The numeric values are written into the status SQL expression, so they
            /// must match the stored BillStatusID values.
            /// </summary>
            public enum eBillStatus
            {
                Paid = 1,
                Unpaid = 2,
                Cancel = 3
            }
            #endregion

            #region "eDocument"
            /// <summary>
            /// Document kinds used by LimitRecord and BillFileName. Unknow is -1, and neither
            /// switch handles it.
            /// </summary>
            public enum eDocument
            {
                AP_Invoice = 0,
                AR_Invoice =1,
                AR_Receipt = 2,
                AR_Tax = 3,   //tax_base_no,VAT
                Quotation = 4,//quotation_no
                AR_Service = 5,
                AdjustStock = 6,
                Requisition = 7,
                ReceiptCar = 8,
                Unknow = -1
            }
            #endregion

            #region "eComboList"
            public enum eComboList
            {
                Data = 0,
                AddNew = 1,
                All = 2
            }
            #endregion

            #region "eGraphMonthType"
            public enum eGraphMonthType
            {  /// <summary>
               /// ย้อนหลัง 12 เดือน
               /// </summary>
                Month = 1,
                Year = 2
            }
            /// <summary>
            /// Returns the translated name for a graph month type. An unmatched value returns the
            /// untranslated default string.
            /// </summary>
            public static string GetGraphMonthTypeName(eGraphMonthType e) {
                string Name = "ทั้งหมด";
                switch (e) {
                    case eGraphMonthType.Month:
                        Name = Language.Common.GetString("ย้อนหลัง 12 เดือน");
                        break;
                    case eGraphMonthType.Year:
                        Name = Language.Common.GetString("รายปี");
                        break;
                }
                return Name;
            }
            #endregion
            #region "eIncomeType"
            public enum eIncomeType
            {
                Product = 1,
                Service = 2
            }
            /// <summary>
            /// Product income is translated through the main language table and service income
            /// through the common one. An unmatched value returns the untranslated default.
            /// </summary>
            internal static string GetIncomeTypeName(eIncomeType e){
                string Name = "ทั้งหมด";
                switch (e){
                    case eIncomeType.Product:
                        Name = Language.GetString("ขายสินค้า");
                        break;
                    case eIncomeType.Service:
                        Name = Language.Common.GetString("ซ่อมรถยนต์");
                        break;
                }
                return Name;
            }
            #endregion
            #region "ePromptPayType"
            public enum ePromptPayType
            {
                PhoneNo = 1,
                CardID = 2
            }         
            /// <summary>
            /// Returns fixed Thai labels with no translation. An unmatched value gives an empty
            /// string.
            /// </summary>
            public static string GetPromptPayType(ePromptPayType e){
                string Name = "";
                switch (e){
                    case ePromptPayType.PhoneNo:
                        Name = "เบอร์โทรศัพท์";
                        break;
                    case ePromptPayType.CardID:
                        Name = "เลขบัตรประชาชน";
                        break;
                }
                return Name;
            }
            #endregion
            #region "eNotifyType"
            /// <summary>
            /// Notify codes grouped by hundreds: 1 to 4 for the main switches, 201 and 202 for
            /// product events, and 301 to 303 for bill kinds.
            /// </summary>
            public enum eNotify
            {
                LineNotify = 1,
                ChangeProduct = 2,
                ChangeBill =3,
                ChangeCashDrawer =4,

                Product = 201,
                LowProduct =202,


                Sale = 301,
                Service = 302,
                AdjustStock = 303
            } 
            #endregion

            #endregion
            /// <summary>
            /// Only the UI culture of the calling thread changes. Number and date formatting follow
            /// CurrentCulture, which this leaves alone, and other threads are not affected.
            /// </summary>
            public static void SetCulture()
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(Drarivan.C.Global.Config.GetCultureInfoName(Drarivan.C.Global.Config.Language));
            }
            /// <summary>
            /// Meant as a DrawItem handler. sender must be a TabControl, or the cast throws.
            /// </summary>
            internal static void DrawTabPageItem(Object sender, DrawItemEventArgs e)
            {
                Color HighlightTab = System.Drawing.SystemColors.Control;
                Color HighlightFore = System.Drawing.Color.DarkGray;
                TabControl tabInvoice = (TabControl)sender;
                TabControl.TabPageCollection tabPagesColl = tabInvoice.TabPages;
                // The selected tab is drawn red with black text; the others use the control colour
                // with dark gray text.
                if (tabPagesColl[e.Index] == tabPagesColl[tabInvoice.SelectedIndex])
                {
                    HighlightTab = Color.Red;
                    HighlightFore = System.Drawing.Color.Black;
                }

                // The library paints the tab with the chosen back and fore colours, using the
                // event's drawing context.
                Drarivan.C.Global.UI.FillColor(tabPagesColl[e.Index], HighlightTab, HighlightFore, e);
            }
        }
        #endregion
        #region "Dialog"
        /// <summary>
        /// Modal dialogs wrapped in the shared lookup form. Each returns false only when the dialog
        /// ends with Cancel.
        /// </summary>
        public static class Dialog
        {
            /// <summary>
            /// Each read shows a new login dialog, so reading the property has a visible, blocking
            /// side effect.
            /// </summary>
            public static bool Login
            {
                get
                {
                    Drarivan.C.frmLookup clF = new Drarivan.C.frmLookup(new uLogin());
                    if (clF.ShowDialog() == DialogResult.Cancel) return false;
                    else return true;
                }
            }
            /// <summary>
            /// Shows the change calculator for the given total. Any result other than Cancel counts
            /// as success.
            /// </summary>
            public static bool ChangeMoney(decimal GrandTotal)
            {
                Drarivan.C.frmLookup f = new Drarivan.C.frmLookup(new Drarivan.C.uChangeMoney(GrandTotal));
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return false;
                else return true;
            }
        }
        #endregion
        #region "Device"
        /// <summary>
        /// Lazily created device helpers that live for the whole process.
        /// </summary>
        public static class Device
        {
            private static CarService.C.Utility.Device.CardID _cardID;
            private static clsCashDrawer _cashDrawer;

            /// <summary>
            /// The card reader helper is created on first access and reused afterwards.
            /// </summary>
            internal static CarService.C.Utility.Device.CardID CardID
            {
                get
                {
                    if (_cardID == null) _cardID = new CarService.C.Utility.Device.CardID();
                    return _cardID;
                }
            }

            /// <summary>
            /// The cash drawer wrapper is created on first access and reused afterwards.
            /// </summary>
            internal static clsCashDrawer CashDrawer
            {
                get
                {
                    if (_cashDrawer == null) _cashDrawer = new clsCashDrawer();
                    return _cashDrawer;
                }
            }

            /// <summary>
            /// Hidden from IntelliSense. It wraps the library cash drawer so callers need not pass
            /// the stored port settings.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            internal class clsCashDrawer : Drarivan.C.Utility.Device.CashDrawer
            {
                internal void OpenDrawer()
                {
                    // The drawer is opened with the port settings stored in the system setting's
                    // device section.
                    base.OpenDrawer(CarService.C.App.Systems.DeviceSetting.cashDrawer);
                }

                /// <summary>
                /// Read on each access from Systems, so it reflects the system setting currently
                /// loaded.
                /// </summary>
                internal bool IsUsed
                {
                    get
                    {
                        return (CarService.C.App.Systems.DeviceSetting.device).UsedCashDrawer;
                    }
                }
            }
        }

        #endregion
        #region Report
        #region "Report"
        /// <summary>
        /// ชื่อเอกสาร รายงาน 
        /// </summary>
        /// <param name="u"></param>
        /// <returns></returns>
        internal static string ReportFileName(System.Windows.Forms.UserControl u)
        {
            // Builds a report path from the user control's class name. A name not starting with
            // "uReport" still loses its first seven characters, and a name shorter than seven
            // throws.
            string s = u.GetType().Name;
            // The sale and buy tax reports share one report file, "Tax".
            if (s == "uReportTaxSale") s = s.Replace("Sale", "");
            else if (s == "uReportTaxBuy") s = s.Replace("Buy", "");
        
            // The "uReport" prefix is removed, so uReportTax40 maps to Reports/Tax40.rpt.
            string rptFileName = s.Substring("uReport".Length);//E.g.Tax40
            return Application.StartupPath.ToString() + "/Reports/" + rptFileName + ".rpt";
        }
        #endregion        
        #endregion

        #region "App"
        #region "Group"
        public static void CheckGroup(CheckBox chk, GroupBox gb)
        {
            // The checkbox is moved out of the group box, so disabling the group does not disable
            // the checkbox that controls it.
            if (chk.Parent == gb)
            {
                chk.Parent = gb.Parent;
            }
            // After the move, the checkbox and the group box are siblings. BringToFront keeps the
            // checkbox drawn above the group box.
            chk.BringToFront();
            // The group follows the checkbox's Enabled state, not its Checked state, so callers
            // that toggle Checked must set Enabled themselves.
            gb.Enabled = chk.Enabled; 
        }
        #endregion
        #endregion

        public static void RefreshSystem()
        {
            // oSystem and Systems share the same cached field, so this reload refreshes both.
            oSystem = null;           
            // The default rows cached from the previous database are dropped with it.
            Setting._DefaultCustomer = Setting._drDefaultSupplier = Setting._drDefaultService = Setting._drDefaultCar = null;
            // The new instance goes through the setter, which does not load, so Load is called
            // explicitly on the next line.
            oSystem = new Biz.SystemSetting();
            oSystem.Load();
        }
        #region "Register"
        public static bool IsRegisted_Old
        {
            set { _IsRegisted_Old = value; }
        }
        private static bool? _IsRegisted_Old;
        /// <summary>
        /// Evaluated on every read. If the process has no managed entry assembly, GetEntryAssembly
        /// returns null; the exception this causes is caught and the copy counts as unregistered.
        /// </summary>
        public static bool IsRegisted
        {
            get
            {
                try
                {
                    // Registration counts only when the entry assembly is CarService40. Any other
                    // host, or an error, is treated as unregistered.
                    if (System.Reflection.Assembly.GetEntryAssembly().GetName().Name.Contains("CarService40"))
                        return Drarivan.C.Global.Register.IsRegisted;
                    else
                        return false;
                }
                catch (Exception ex) { Console.WriteLine(ex.Message);return false; }
            }
        }
        /// <summary>
        /// Unregistered copies may only create new documents while the count of that type is below
        /// the configured limit. Types not listed here count as 0 and are always allowed.
        /// </summary>
        internal static bool LimitRecord(Setting.eDocument e){
            // Registered copies skip counting entirely, so no query runs.
            if (App.IsRegisted) return true;

            int Count = 0;
            switch (e)
            {
                // Supplier invoices are counted by loading every row of their table into memory.
                case Setting.eDocument.AP_Invoice:
                    CarService.C.DataObject.SupplierInvoiceMasters oSupplierInvoiceMasters = new CarService.C.DataObject.SupplierInvoiceMasters();
                    Count = oSupplierInvoiceMasters.Load().Rows.Count;
                    break;
                case Setting.eDocument.AR_Invoice:
                    CarService.C.DataObject.CustomerInvoiceMasters oCustomerInvoiceMasters = new CarService.C.DataObject.CustomerInvoiceMasters();
                    CarService.C.Biz.Bill.AR_Invoice oInvoice = new Biz.Bill.AR_Invoice();
                    // Customer invoices are counted through the business object's list, with both
                    // filters null.
                    Count = oInvoice.List(null, null).Rows.Count;
                    break;
                case Setting.eDocument.AR_Service:
                    // The service bill list is built with the Access database type passed
                    // explicitly, not the configured one.
                    CarService.C.Biz.Bill.AR_Service oService = new Biz.Bill.AR_Service(Drarivan.C.Global.Config.eDBType.Access);
                    Count = oService.List(null, null).Rows.Count;
                    break;
                case Setting.eDocument.Quotation:
                    CarService.C.DataObject.Quotations oQuotations = new CarService.C.DataObject.Quotations();
                    Count = (oQuotations.Load()).Rows.Count;
                    break;
                case Setting.eDocument.AdjustStock:
                    CarService.C.DataObject.Adjust_Stocks oAdjust_Stocks = new CarService.C.DataObject.Adjust_Stocks();
                    Count = (oAdjust_Stocks.Load()).Rows.Count;
                    break;
                case Setting.eDocument.ReceiptCar:
                    CarService.C.DataObject.ReceiptCar oReceiptCar = new CarService.C.DataObject.ReceiptCar();
                    Count = (oReceiptCar.Load()).Rows.Count;
                    break;
            }

            // A count equal to the limit already blocks, so the limit is the largest number of
            // records allowed.
            if (Count >= Drarivan.C.Global.Config.LimitRecord)
            {
                // The library's warning resource is formatted with the limit, so the message shows
                // the number allowed.
                MessageBox.Show(string.Format(Drarivan.C.Resources.Common.WarningLimitRecord, Drarivan.C.Global.Config.LimitRecord), Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else return true;
        }
        #endregion
        #region "Bill"
        /// <summary>
        /// Chooses the report file used to print a document. A base name is chosen by document
        /// kind, then replaced or suffixed according to the document's paper size in the system
        /// setting.
        /// </summary>
        internal static string BillFileName(Setting.eDocument bill, bool  IsService = false)
        {
            // Bill reports live in a "bill" folder under the program's startup path.
            string directory = Application.StartupPath + @"/bill/";
            string docName = "";
            switch (bill)
            {
                case Setting.eDocument.AP_Invoice:
                case Setting.eDocument.AR_Invoice:
                    docName = "bill";
                    break;
                case Setting.eDocument.AR_Service:
                    docName = "service";
                    break;
                case Setting.eDocument.AR_Receipt:
                case Setting.eDocument.AR_Tax:
                    // Receipts and tax invoices reuse the service layout or the sale layout,
                    // depending on IsService.
                    if (IsService) docName = "service";
                    else docName = "bill";
                    break;
                case Setting.eDocument.Quotation:
                    docName = "service"; 
                    break;
                case Setting.eDocument.AdjustStock:
                    docName = "BillAdjust";
                    break;
                case Setting.eDocument.ReceiptCar:
                    docName = "ReceiptCar";
                    break;
                case Setting.eDocument.Requisition:
                    docName = "Requisition";
                    break;
            }

            // PaperSize codes 2 and 4 select A5 layouts, and 5 and 6 select roll layouts; any
            // other value keeps the base name from the first switch. Codes 4, 5 and 6 replace the
            // name outright, so a quotation on a roll still prints "bill_roll80".
            switch (App.oSystem.Document(bill).PaperSize)
            {
                // Example: a service bill with paper size 2 gives "service_A5.rpt", while a stock
                // adjustment gives "BillAdjust_A5.rpt" instead of "BillAdjust_A5" plus another
                // suffix.
                case 2: 
                    docName = docName + "_A5";
                    if (bill == Setting.eDocument.AdjustStock) docName = "BillAdjust_A5";
                    break;
                case 4: 
                    docName = "bill_A5Land";
                    // In A5 landscape only service and stock adjustment bills get their own
                    // layout; every other document uses "bill_A5Land".
                    if (bill == Setting.eDocument.AR_Service)  docName = "Service_A5Land";
                    if (bill == Setting.eDocument.AdjustStock) docName = "BillAdjust_A5";
                    break;
                case 5: 
                    docName = "bill_roll80";
                    break;
                case 6: 
                    docName = "bill_roll58";
                    break;
            }            
            // A document kind missing from the first switch, with an unmatched paper size, yields
            // a file named just ".rpt" in the bill folder.
            return directory + docName + ".rpt";
        }
        
        #endregion
        /// <summary>
        /// The full sign text is kept in Tag, and Text shows only the unit. The text box overload
        /// below shows the number.
        /// </summary>
        public static void SetDiscount(ref ComboBox cbo, string DiscountSign)
        {
            cbo.Tag = DiscountSign;
            // A discount sign containing "%" shows a percent unit; anything else shows baht.
            if (DiscountSign.Contains("%")) cbo.Text = "%";
            else cbo.Text = "บาท";
        }
        /// <summary>
        /// Example: "10%" shows "10" and "250" shows "250". A sign of just "%" leaves the box
        /// empty.
        /// </summary>
        public static void SetDiscount(ref TextBox txt, string DiscountSign)
        {
            // The trailing "%" is removed, so "10%" is shown as "10".
            if (DiscountSign.Contains("%")) txt.Text = DiscountSign.Substring(0, DiscountSign.Length - 1).ToString();            
            else txt.Text = DiscountSign;
        }
        /// <summary>
        /// Formats a customer name with its branch for printing, based on the branch code.
        /// </summary>
        public static string PrintCustomerName(string CustomerName, string BranchNo)
        {
            string NameBranch = CustomerName;
            switch (BranchNo)
            {
                // Branch "-1" prints the name alone. Branch "0" appends the branch name, except
                // for the default cash customer. Any other branch prints "สาขาที่" and the number.
                case "-1":
                    break;
                // Comparing with the cash customer reads drDefaultCustomer, which may query or
                // create that customer on the first call.
                case "0": if(CustomerName != (string)Setting.drDefaultCustomer["CustomerName"])NameBranch = CustomerName + " (" + utFormat.GetBranchName(BranchNo) + ")";
                    break;
                default: NameBranch = CustomerName + " สาขาที่ " + utFormat.GetBranchName(BranchNo);
                    break;
            }
            return NameBranch;
        }
        /// <summary>
        /// Joins the address parts with spaces, then adds an optional phone number and an optional
        /// tax ID line. Both labels are passed through the language object.
        /// </summary>
        public static string PrintAddress(string Address, string District, string Province, string PostCode, string CardID, float Vat, string PhoneNo)
        {
            langauge clL = App.Language;
            StringBuilder sb = new StringBuilder(Address).Append(" ").Append(District).Append(" ").Append(Province).Append(" ").Append(PostCode);
            // The phone label is added only when PhoneNo differs from the empty string.
            if (PhoneNo != "") sb.Append(clL.GetString(" โทร ")).Append(PhoneNo);
            // The tax ID line is printed only when VAT is non-zero.
            if (Vat != 0) sb.Append("\n").Append(clL.GetString("เลขประจำตัวผู้เสียภาษี : ")).Append(CardID);
            return sb.ToString();
        }       
        /// <summary>
        /// Adds a column with the template's name and data type but a new default value. No other
        /// template property is copied.
        /// </summary>
        public static void AddColumn(DataTable dt, DataColumn dcTemplate, object DefaultValue = null)
        {
            DataColumn dc = new DataColumn();
            dc.ColumnName = dcTemplate.ColumnName;
            dc.DataType = dcTemplate.DataType;
            // Rows already in the table take this default when the column is added, so existing
            // data gets DefaultValue in every row.
            dc.DefaultValue = DefaultValue;
            DataColumnCollection dcs = dt.Columns;
            // Any existing column with the same name is dropped, so its values are lost and
            // replaced by the default.
            if (dcs.Contains(dcTemplate.ColumnName)) dcs.Remove(dcTemplate.ColumnName);
            dcs.Add(dc);
        }

        #region "Tax"
        /// <summary>
        /// Opens the tax invoice dialog prefilled from an invoice master and returns the tax number
        /// the user entered.
        /// </summary>
        public static string SaveTax(object Master, IDbTransaction Trans)
        {            
            // Master must be an AR_Invoice.Master, or the cast throws before any dialog appears.
            Biz.Bill.AR_Invoice.Master o = (Biz.Bill.AR_Invoice.Master)Master;
            uTax oTax = new uTax(Trans);            
            oTax.txtReferenceNo.Text = o.BillCode;
            oTax.BillID =o.BillID;
            oTax.txtCustomerName.Text = o.PrintCustomerName;
            oTax.txtAddress.Text = o.PrintAddress;
            // TotalPrice is formatted with the current culture's default number format.
            oTax.txtTotal.Text = o.TotalPrice.ToString();
            Drarivan.C.frmLookup frm = new Drarivan.C.frmLookup(oTax);
            string TaxNo = "";
            // A cancelled dialog returns an empty tax number.
            if (frm.ShowDialog() != DialogResult.Cancel) TaxNo =oTax.txtTaxNo.Text;
            oTax = null;
            frm = null;
            return TaxNo;
        }
        /// <summary>
        /// Backing field for both oSystem and Systems. It is public, so other code can also replace
        /// it directly.
        /// </summary>
        public static CarService.C.Biz.SystemSetting _System;
        /// <summary>
        /// Same lazy construction and Load as oSystem. The cash drawer wrapper reads its device
        /// settings through this property.
        /// </summary>
        public static CarService.C.Biz.SystemSetting Systems
        {
            get
            {
                if (_System == null)
                {
                    _System = new CarService.C.Biz.SystemSetting();
                    _System.Load();
                }
                return _System;
            }
            set
            {
                _System = value;
            }
        }
        /// <summary>
        /// Finds the receipt linked to the bill and, after a yes/no prompt, deletes it within the
        /// given transaction.
        /// </summary>
        public static void CancelTax(object Master, IDbTransaction Trans)
        {
            Biz.Bill.AR_Invoice.Master o = (Biz.Bill.AR_Invoice.Master)Master;          
            // The data object is built with the manager's active transaction for the configured
            // type, while Load and Save below use the Trans argument.
            CarService.C.DataObject.Receipts oRece = new CarService.C.DataObject.Receipts((IDbTransaction)DB.GetActiveTransaction(Drarivan.C.Global.Config.eDBType.Unknow));
            oRece.drSearch["BillID"] = o.BillID;
            oRece.Load(oRece.drSearch, Trans);
            // The receipt is deleted only when one exists for the bill and the user confirms.
            if (oRece.CurrentDataTable.Rows.Count != 0)
                if (MessageBox.Show(Message_Delete_Tax + oRece.ReceiptCode + " ?", Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Delete only marks the row. The Save that follows writes the deletion.
                    oRece.CurrentDataRow.Delete();
                    oRece.Save(Trans);
                }
            oRece = null;
        }
        /// <summary>
        /// Thai prompt text by default and English for any other language. The receipt code and the
        /// question mark are appended by CancelTax.
        /// </summary>
        static string Message_Delete_Tax
        {
            get
            {
                string s = "ต้องการลบใบกำกับภาษี เลขที่ ";
                if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.Thai) s = "Do you want to delete tax no. ";
                return s;
            }
        }
        /// <summary>
        /// Records a cash drawer entry for a saved bill. Returns false if any step throws, and true
        /// otherwise.
        /// </summary>
        public static bool SaveCashDrawer(Biz.Bill.AR_Invoice bill, TextBox txtGrandTotal, Object Trans)
        {
            Drarivan.C.Utility.Device.CashDrawer oCashDrawer = new Drarivan.C.Utility.Device.CashDrawer();

            int DrawType = 1;
            // Cash drawer entries use type 1 for sales and 5 for service bills.
            if(bill.GetType()  == typeof(CarService.C.Biz.Bill.AR_Service)) DrawType = 5;
            try { 
                CarService.C.DataObject.CashDrawers oDraw = new CarService.C.DataObject.CashDrawers();
                oDraw.Status = Drarivan.C.Global.AppSetting.eCashDrawerEditType.Opened.ToString();
                // The amount comes from the textbox text and the Tag. Both must convert to
                // decimal, or the method returns false.
                oCashDrawer.Save(bill.oMaster.BillID, DrawType, Convert.ToDecimal(txtGrandTotal.Text), Convert.ToDecimal(txtGrandTotal.Tag), App.oSystem.Device, (IDbTransaction)Trans);
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); return false; }
            finally { oCashDrawer = null; }
            return true;
        }
        /// <summary>
        /// Opens a drawer from the port row passed in, not from the stored device settings that
        /// clsCashDrawer uses.
        /// </summary>
        public static void OpenCaseDrawer(Drarivan.C.FileSetting.DeviceSetting.tbCashDrawer tbCash)
        {
            Drarivan.C.Utility.Device.CashDrawer oCashDrawer = new Drarivan.C.Utility.Device.CashDrawer();
            // "USB" opens by USB; any other port type opens the configured COM port.
            if (tbCash.ComPortType == "USB") oCashDrawer.OpenUSB(); else oCashDrawer.OpenComport(tbCash.PortNo); 
            oCashDrawer = null;
        }
        #endregion
        #region "ComBox"    
        /// <summary>
        /// Saves a new or renamed entry typed into an editable combo and returns the ID the caller
        /// should keep.
        /// </summary>
        public static int SaveCombo(ComboBox cbo, int OriginalID, IDbTransaction Trans)
        {
            string ID = "", Name = "";
            object o = null;
            // The DataSource must be a DataTable. Its TableName picks the key and name columns and
            // the data object, from the four cases below.
            DataTable dt = (DataTable)cbo.DataSource;
            DataRow dr;

            switch (dt.TableName)
            {
                case "Units":
                    ID = "UnitID"; Name = "UnitName"; o = new CarService.C.DataObject.Units();
                    break;
                case "Categories":
                    ID = "CategoryID"; Name = "CategoryName"; o = new CarService.C.DataObject.Categories();
                    break;
                case "Floors":
                    ID = "FloorsID"; Name = "FloorsName"; o = new CarService.C.DataObject.Floors();
                    break;
                case "ServiceCategories":
                    ID = "ServiceCategoryID"; Name = "ServiceCategoryName"; o = new CarService.C.DataObject.ServiceCategories();
                    break;
            }
            // An OriginalID of 0 means the caller did not pass one, so the combo's current
            // selection is used. The row with that ID must exist in the table, or Select(...)[0]
            // throws.
            if (OriginalID == 0) if (cbo.SelectedValue != null) OriginalID = (int)cbo.SelectedValue;
            dr = dt.Select(ID + "=" + OriginalID.ToString())[0];
            // Nothing is saved unless the typed text differs from the stored name of the original
            // row.
            if (cbo.Text != (string)dr[Name])
            {
                // Tag holds the ID that the typed text belongs to. Example: with original ID 5,
                // Tag 5 and changed text, row 5 is renamed and 5 is returned; with Tag 7, nothing
                // is saved and 7 is returned.
                int TagID = 0;
                if (cbo.Tag != null) TagID = (int)cbo.Tag;
                // A Tag of 0 or null marks a new entry. The text is written into the placeholder
                // row with ID 0 and saved as a new record, and the new ID is returned.
                if (TagID == 0)
                {
                    dr = dt.Select(ID + "=0")[0];
                    dr[Name] = cbo.Text;
                    OriginalID = SaveChangeDB(o, dr, Trans);
                }
                else if (TagID == OriginalID)
                {
                    dr[Name] = cbo.Text;
                    SaveChangeDB(o, dr, Trans);
                }
                else OriginalID = TagID;
            }
            return OriginalID;
        }
        /// <summary>
        /// Saves one row through a data object by marking it Added or Modified and passing only
        /// that change set. Returns the row's key, which is new for an insert.
        /// </summary>
        private static int SaveChangeDB(object o, DataRow dr, IDbTransaction Trans)
        {
            DataTable dtChange = null;
            // AcceptChanges clears earlier edits first, so GetChanges then returns only this one
            // row, marked Added or Modified below.
            dr.Table.AcceptChanges();
            // The first column of the table is taken to be the integer key. A key of 0 means the
            // row has not been stored yet.
            int ID = (int)dr[dr.Table.Columns[0].ColumnName];
            if (ID == 0)
            {
                // SetAdded and SetModified throw unless the row is Unchanged, and the
                // AcceptChanges above ensures that it is.
                dr.SetAdded();
                dtChange = dr.Table.GetChanges(DataRowState.Added);
            }
            else
            {
                dr.SetModified();
                dtChange = dr.Table.GetChanges(DataRowState.Modified);
            }
            Drarivan.C.DataObject.Base oBase = (Drarivan.C.DataObject.Base)o;
            // Save receives a table holding just the changed row, not the row itself.
            oBase.Save(dtChange, Trans);
            // A new row gets its ID back from the database after the insert, inside the same
            // transaction.
            if (ID == 0) ID = oBase.GetLastID(Trans);
            return ID;
        }
        #endregion
        #region "ckPublic"
        /// <summary>
        /// Checks a code against the characters that file names may not contain.
        /// </summary>
        public static bool IsValidChars(string Code)
        {
            // The invalid set comes from the running platform, so the list can differ between
            // operating systems.
            char[] invalidPathChars = Path.GetInvalidFileNameChars();
            StringBuilder sb = new StringBuilder();
            // The error message lists the invalid characters that can be printed, with control
            // characters left out.
            foreach (char c in invalidPathChars.Where(c => !Char.IsControl(c))) sb.Append(" ").Append(c);

            foreach (char k in invalidPathChars)
            {
                // Any invalid filename character throws, so the method either returns true or
                // throws.
                if (Code.Contains(k.ToString()))
                {
                    // The thrown message holds translated text followed by the printable invalid
                    // characters, each preceded by a space.
                    throw new Exception(Language.DB.GetString("ไม่สามารถถกำหนดอักษร") + " " + sb);
                }
            }

            //--------------------------------------------------------------
            return true;
        }
        #endregion
        #region "Create update database"
        /// <summary>
        /// Upgrades the database schema and data in dated steps. When the database is already
        /// current, it does nothing.
        /// </summary>
        public static void UpdateDB()
        {
            try
            {
                // Each block below runs only when the database predates the date in its label, so
                // steps are cumulative and must stay in ascending date order. The dates are
                // day-month-year in the Buddhist calendar.
                if (!DB.UpToDate())
                {
                    // The database is backed up before any schema change. If the backup fails, the
                    // throw skips every step and the app exits below.
                    if (!DB.BackupDB("", false)) throw new Exception("Backup ฐานข้อมูลไม่สำเร็จ");
                    // This is the oldest step. A database stamped before it runs every block
                    // below, in turn.
                    if (!DB.UpToDate("2-1-2559"))
                    {
                        DB.UpdateTable("Suppliers");
                        DB.CopyTable("Floors");
                        DB.UpdateTable("Products");

                        CarService.C.Biz.DB oDB = new Biz.DB();
                        oDB.UpdateProducts(1);
                        oDB = null;
                    }
                    //---------------------------------  
                    if (!DB.UpToDate("9-1-2562"))
                    {
                        DB.CopyTable("CustomerTypes");
                        DB.CopyTable("DiscountPromotion");
                        DB.UpdateTable("Customers");
                        // The customer data pass runs only after the Customers table has been
                        // updated in this block.
                        CarService.C.Biz.DB oDB = new Biz.DB();
                        oDB.UpdateCustomers(2);
                        oDB = null;

                        DB.UpdateTable("QuotationDetails");
                    }
                    //---------------------------------            
                    if (!DB.UpToDate("18-2-2563"))
                    {
                        DB.UpdateTable("System_Setting");
                        // After the System_Setting table is updated, its loaded row is flagged
                        // IsSelected and saved back.
                        CarService.C.DataObject.System_Setting  oSystem_Setting = new CarService.C.DataObject.System_Setting();
                        oSystem_Setting.Load();
                        oSystem_Setting.IsSelected = true;
                        oSystem_Setting.Save();

                        DB.CopyTable("PaymentDetail");
                        DB.UpdateTable("SupplierInvoiceMasters");
                        DB.UpdateTable("CustomerInvoiceMasters");
                        DB.UpdateTable("CustomerInvoiceDetails");
                        DB.UpdateTable("Quotations");
                        DB.UpdateTable("ServiceDetails");

                        DB.CopyTable("Banks");
                    }
                    //---------------------------------            
                    if (!DB.UpToDate("1-4-2563"))
                    {
                        DB.UpdateTable("SupplierInvoiceDetails");
                    }
                    //---------------------------------            
                    if (!DB.UpToDate("2-9-2563"))
                    {
                        DB.UpdateTable("CashDrawers");
                    } 
                    //---------------------------------            
                    if (!DB.UpToDate("18-10-2564"))
                    {
                        DB.UpdateTable("System_Setting");
                        DB.UpdateTable("Products");

                        CarService.C.Biz.DB oDB = new Biz.DB();
                        // The minimum stock level pass runs after Products is updated in this
                        // block, with 0 as its argument.
                        oDB.UpdateMinLevel(0);
                        oDB = null;
                    }
                    //---------------------------------            
                    if (!DB.UpToDate("11-1-2565"))
                    {
                        DB.CopyTable("Adjust_Stocks");
                        DB.CopyTable("Adjust_StockDetails"); 
                    }
                    //---------------------------------            
                    if (!DB.UpToDate("2-8-2565"))
                    {
                        DB.CopyTable("Fault");
                        DB.CopyTable("ReceiptCar");
                        DB.UpdateTable("CustomerInvoiceMasters");
                        DB.CopyTable("System_Document", true);
                        DB.CopyTable("System_Bill", true);
                    }
                    //---------------------------------            
                    if (!DB.UpToDate("31-8-2565"))
                    {
                        DB.UpdateTable("PaymentDetail");
                        DB.CopyTable("ReceiptCarDetail");
                        DB.CopyTable("EmployeePosition");
                        DB.UpdateTable("Mechanics");

                        // The position data pass runs after EmployeePosition is copied and
                        // Mechanics is updated in this block.
                        CarService.C.Biz.DB oDB = new Biz.DB();
                        oDB.UpdateMechanicPosition(1);
                        oDB = null;
                    }
                    //---------------------------------            
                    if (!DB.UpToDate("15-9-2566"))
                    {
                        // System_Bill is copied and updated again only when the delete succeeded,
                        // so it replaces the old table instead of duplicating it.
                        if (DB.DeleteTable("System_Bill"))
                        {//ทับที่เดิม   
                            DB.CopyTable("System_Bill", true);
                            DB.UpdateTable("System_Bill");
                        }

                        DB.UpdateTable("Users");
                        DB.CopyTable("LineNotify");

                        DB.UpdateTable("System_Setting");
                        // The notify type data pass runs after System_Setting is updated, and
                        // receives the table name.
                        CarService.C.Biz.DB oDB = new Biz.DB();
                        oDB.UpdateNotifyType("System_Setting");
                        oDB = null;
                    }
                    //---------------------------------            
                    if (!DB.UpToDate("25-4-2567"))
                    {
                        DB.CopyTable("Images");
                    }
                    //---------------------------------            
                    if (!DB.UpToDate("4-12-2567"))
                    {
                        DB.UpdateTable("PaymentDetail");
                        DB.UpdateTable("System_Setting");
                        CarService.C.Biz.DB oDB = new Biz.DB();
                        // The PromptPay type data pass runs after System_Setting is updated in
                        // this block.
                        oDB.UpdatePromptPayType("System_Setting");
                        oDB = null;
                    }
                    //---------------------------------            
                    if (!DB.UpToDate("21-8-2568"))
                    {
                        DB.UpdateTable("Users");

                        try
                        {
                            // Permission tables are rebuilt only for the CarService40 entry
                            // assembly. The one-second pauses let each delete finish before the
                            // copy, and a failure here is logged without stopping the upgrade.
                            if (System.Reflection.Assembly.GetEntryAssembly().GetName().Name.Contains("CarService40"))
                            {
                                if (DB.DeleteTable("GroupPermission"))
                                {
                                    System.Threading.Thread.Sleep(1000);
                                    DB.CopyTable("GroupPermission", true);                                
                                }

                                if (DB.DeleteTable("PermissionCode"))
                                {
                                    System.Threading.Thread.Sleep(1000);
                                    DB.CopyTable("PermissionCode", true);
                                }
                            }
                        }
                        catch (Exception ex) { Console.WriteLine(ex.Message); }
                    }
                    //---------------------------------            
                    DB.SaveUpdateDate();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                MessageBox.Show(" Update ฐานข้อมูลไม่สำเร็จ ยังไม่สามารถใช้งานโปรแกรม Update ล่าสุดได้", Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The process exits when the upgrade fails, so the program never runs against a
                // half-updated schema.
                Environment.Exit(0);
            }
        }
        #endregion

        #region "Private"
        /// <summary>
        /// Folder of the running executable. ReportFileName and BillFileName build their paths from
        /// the same base.
        /// </summary>
        public static string ApplicationPath
        {
            get
            {
                return Application.StartupPath;
            }
        }
        /// <summary>
        /// Get Adr
        /// </summary>
        /// <returns></returns>
        public static string GetProvinceName(int ProvinceID)
        {
            // Maps a province number from 1 to 77 to its Thai name. Any other number, including 0,
            // returns an empty string. The numbers are not in alphabetical order, so stored IDs
            // cannot be derived from names.
            string provinceOptions = "";
            switch (ProvinceID)
            {
                case 1: provinceOptions = "นครราชสีมา"; break;
                case 2: provinceOptions = "เชียงใหม่"; break;
                case 3: provinceOptions = "กาญจนบุรี"; break;
                case 4: provinceOptions = "ตาก"; break;
                case 5: provinceOptions = "อุบลราชธานี"; break;
                case 6: provinceOptions = "สุราษฎร์ธานี"; break;
                case 7: provinceOptions = "ชัยภูมิ"; break;
                case 8: provinceOptions = "แม่ฮ่องสอน"; break;
                case 9: provinceOptions = "เพชรบูรณ์"; break;
                case 10: provinceOptions = "ลำปาง"; break;
                case 11: provinceOptions = "อุดรธานี"; break;
                case 12: provinceOptions = "เชียงราย"; break;
                case 13: provinceOptions = "น่าน"; break;
                case 14: provinceOptions = "เลย"; break;
                case 15: provinceOptions = "ขอนแก่น"; break;
                case 16: provinceOptions = "พิษณุโลก"; break;
                case 17: provinceOptions = "บุรีรัมย์"; break;
                case 18: provinceOptions = "นครศรีธรรมราช"; break;
                case 19: provinceOptions = "สกลนคร"; break;
                case 20: provinceOptions = "นครสวรรค์"; break;
                case 21: provinceOptions = "ศรีสะเกษ"; break;
                case 22: provinceOptions = "กำแพงเพชร"; break;
                case 23: provinceOptions = "ร้อยเอ็ด"; break;
                case 24: provinceOptions = "สุรินทร์"; break;
                case 25: provinceOptions = "อุตรดิตถ์"; break;
                case 26: provinceOptions = "สงขลา"; break;
                case 27: provinceOptions = "สระแก้ว"; break;
                case 28: provinceOptions = "กาฬสินธุ์"; break;
                case 29: provinceOptions = "อุทัยธานี"; break;
                case 30: provinceOptions = "สุโขทัย"; break;
                case 31: provinceOptions = "แพร่"; break;
                case 32: provinceOptions = "ประจวบคีรีขันธ์"; break;
                case 33: provinceOptions = "จันทบุรี"; break;
                case 34: provinceOptions = "พะเยา"; break;
                case 35: provinceOptions = "เพชรบุรี"; break;
                case 36: provinceOptions = "ลพบุรี"; break;
                case 37: provinceOptions = "ชุมพร"; break;
                case 38: provinceOptions = "นครพนม"; break;
                case 39: provinceOptions = "สุพรรณบุรี"; break;
                case 40: provinceOptions = "ฉะเชิงเทรา"; break;
                case 41: provinceOptions = "มหาสารคาม"; break;
                case 42: provinceOptions = "ราชบุรี"; break;
                case 43: provinceOptions = "ตรัง"; break;
                case 44: provinceOptions = "ปราจีนบุรี"; break;
                case 45: provinceOptions = "กระบี่"; break;
                case 46: provinceOptions = "พิจิตร"; break;
                case 47: provinceOptions = "ยะลา"; break;
                case 48: provinceOptions = "ลำพูน"; break;
                case 49: provinceOptions = "นราธิวาส"; break;
                case 50: provinceOptions = "ชลบุรี"; break;
                case 51: provinceOptions = "มุกดาหาร"; break;
                case 52: provinceOptions = "บึงกาฬ"; break;
                case 53: provinceOptions = "พังงา"; break;
                case 54: provinceOptions = "ยโสธร"; break;
                case 55: provinceOptions = "หนองบัวลำภู"; break;
                case 56: provinceOptions = "สระบุรี"; break;
                case 57: provinceOptions = "ระยอง"; break;
                case 58: provinceOptions = "พัทลุง"; break;
                case 59: provinceOptions = "ระนอง"; break;
                case 60: provinceOptions = "อำนาจเจริญ"; break;
                case 61: provinceOptions = "หนองคาย"; break;
                case 62: provinceOptions = "ตราด"; break;
                case 63: provinceOptions = "พระนครศรีอยุธยา"; break;
                case 64: provinceOptions = "สตูล"; break;
                case 65: provinceOptions = "ชัยนาท"; break;
                case 66: provinceOptions = "นครปฐม"; break;
                case 67: provinceOptions = "นครนายก"; break;
                case 68: provinceOptions = "ปัตตานี"; break;
                case 69: provinceOptions = "กรุงเทพฯ"; break;
                case 70: provinceOptions = "ปทุมธานี"; break;
                case 71: provinceOptions = "สมุทรปราการ"; break;
                case 72: provinceOptions = "อ่างทอง"; break;
                case 73: provinceOptions = "สมุทรสาคร"; break;
                case 74: provinceOptions = "สิงห์บุรี"; break;
                case 75: provinceOptions = "นนทบุรี"; break;
                case 76: provinceOptions = "ภูเก็ต"; break;
                case 77: provinceOptions = "สมุทรสงคราม"; break;
            }
            return provinceOptions;
        }
        /// <summary>
        /// ชื่อไฟล์ที่ยังไม่ซ้ำ โดยต่อท้ายด้วย _1, _2, ...
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string GetCopyFileName(string filePath)
        {
            // Suffix counter. It starts at 0, so the first candidate name ends in "_1".
            int intCount = 0;

            // The extension starts at the last dot; a path with no dot throws. Replace removes
            // every occurrence of the extension text, not only the one at the end.
            string ext = filePath.Substring(filePath.LastIndexOf(".")).Trim();
            // Substring(0) takes the whole path before the extension text is removed from it.
            string name = filePath.Substring(0).Replace(ext, "");

            // The suffix grows until the name is free. For example, a.txt becomes a_1.txt, then
            // a_2.txt.
            while (System.IO.File.Exists(filePath))
            {
                intCount += 1;
                filePath = name + "_" + intCount + ext;
            }
            // A path that does not exist yet is returned unchanged.
            return filePath;
        }
        #endregion
        #region "Private Picture"
        /// <summary>
        /// Shows an image file in a picture box, warns when it cannot be read, and falls back to a
        /// blank image.
        /// </summary>
        public static void LoadImage(System.Windows.Forms.PictureBox img, string file)
        {
            // An empty path skips loading, so an image already in the box is kept.
            if (file != "")
            {
                // Image.FromFile keeps the file open while the image is in use.
                try { img.Image = System.Drawing.Image.FromFile(file); }
                catch (Exception ex) { System.Windows.Forms.MessageBox.Show("ไม่สามารถแสดงรูป " + ex.Message, Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            }
            // When the file is missing or cannot be read, a blank placeholder image is shown
            // instead of an empty box.
            if (img.Image == null) img.Image = new System.Drawing.Bitmap(Drarivan.C.Resources.Image.Blank);
        }
        #endregion
    }
}
