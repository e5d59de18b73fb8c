using System;

namespace Drarivan.C.Global
{
    /// <summary>
    /// ค่าตั้งของโปรแกรม: ชนิดฐานข้อมูล รุ่น ภาษา ผู้ใช้ที่เข้าระบบ และชื่อผลิตภัณฑ์
    /// </summary>
    public static partial class Config
    {
        /// <summary>
        /// ชนิดฐานข้อมูล (ใช้เทียบกับ DatabaseType) และชื่อการเชื่อมต่อ (ใช้เลือก Transaction / Command).
        /// ชื่อที่สะกดหลายแบบของสิ่งเดียวกันใช้ค่าเดียวกัน
        /// </summary>
        public enum eDBType
        {
            Unknow = 0, Default = 0,
            // SQL2008 is the file database (its recent-database list and Save As); Access97 the server one
            // (clean and transfer are written for SQL Server), as frmMain's menus use them.
            Access = 1, AccessDB = 1, MsAccess = 1, MSAcccess = 1, SQL2008 = 1,
            OleDb = 2, OLEDB = 2,
            SqlDb = 3, SQL = 3, SQLServer = 3, MSSQL = 3, MsSql = 3, MSSql = 3, mssql = 3, Access97 = 3,
            odbc = 6, PgSQL = 7,
            Main = 10, MainDB = 10, Local = 11, Service = 12, POSC = 13, Online = 14, Drarivan = 15, AutoCar = 16, AutoReceipt = 17
        }

        /// <summary>
        /// รุ่นของโปรแกรม. รุ่นซ้อนกัน: Enterprising > Expert > Standard
        /// </summary>
        public enum eEdition
        {
            // The full edition: the screens give the service code, PromptPay and quotations to Professional / Pro,
            // and frmMain its whole menu and the overdue alert to Enterprising.
            Enterprising = 0, Enterprise = 0, ENTERPRISE = 0, DrarivanEnterprise = 0, Professional = 0, Pro = 0,
            Expert = 1, Standard = 2, Express = 3, EXPRESS2 = 3,
            Education = 5, EDUCATE = 5, SMP = 6, SmpPlus = 6,
            Trial = 7, Demo = 7, Evaluation = 7, DrarivanSmall = 8, DrarivanMedium = 9,
            AccCar, Garage, CarCare, CarZ, CarBodyShop, CarWorkshop, FClient, PClient, NewGeneration, SuperMarket,
            watsadu_pos, WarehouseManagement, MinimarketStandard, Shop, Premium, Gold, Silver, Single, Spirit,
            SmartSoft, Full, Basic, Lite, Free, PROMOTION
        }

        public enum eLanguage
        {
            Thai = 0, TH = 0, th = 0, Th = 0, THAI = 0, th_TH = 0,
            English = 1, EN = 1,
            LAOS = 2
        }

        /// <summary>
        /// แบบของหน้าจอ: Lookup / Select / Popup ดับเบิลคลิกแถวแล้วเลือก (เหมือนกด OK), แบบอื่นเปิดหน้าแก้ไข
        /// </summary>
        public enum eFormType
        {
            Normal = 0, GENERAL = 0,
            Lookup = 1, LookUp = 1, Look = 1, frmLookup = 1,
            Popup = 2, POPUP = 2,
            Select = 3, Selector = 3, SelectList = 3,
            ChildForm = 4, MdiForm = 4, Internal = 4,
            List, Search, Data, Report, Modal, Setting, ADD, View, Browse, Outcome, ใบแจ้งซ่อม
        }

        public static string ProductName = "CarService";
        public static string ProductVersion = "4.0";
        public static string ProductTitle = "Car Service";
        public static string CompanyName = "Car Service";
        public static string ApplicationThaiName = "โปรแกรมศูนย์บริการรถยนต์";
        public static string MessageBoxTitle = ApplicationThaiName;
        public static string ApplicationExecuteName
        {
            get { return System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetEntryAssembly()?.Location ?? ""); }
        }

        public static eEdition Edition = eEdition.Enterprising;
        public static eLanguage Language = eLanguage.Thai;
        public static eDBType DatabaseType = eDBType.Access;
        /// <summary>
        /// ผู้ใช้ที่เข้าระบบอยู่
        /// </summary>
        public static Drarivan.C.Biz.Users ActiveUser;
        /// <summary>
        /// จำนวนเอกสารสูงสุดของแต่ละชนิด เมื่อยังไม่ได้ลงทะเบียน
        /// </summary>
        public static int LimitRecord = 50;
        public static bool IsSupportHW = false;

        public static Drarivan.C.FileSetting.DB.LinkDB usedLinkDB;
        public static bool IsUsedLinkDB
        {
            get { return usedLinkDB != null; }
            set { if (!value) usedLinkDB = null; }
        }

        public static string GetCultureInfoName(eLanguage language)
        {
            switch (language)
            {
                case eLanguage.English: return "en-US";
                case eLanguage.LAOS: return "lo-LA";
                default: return "th-TH";
            }
        }

        /// <summary>
        /// ความสามารถที่เปิดใช้ในรุ่นนี้. ไม่มีความสามารถใดนอกจากที่รุ่นกำหนด
        /// </summary>
        public static bool IsSupportedFeature(string feature)
        {
            return Enum.IsDefined(typeof(eEdition), feature) && Edition.ToString() == feature;
        }
    }
}
