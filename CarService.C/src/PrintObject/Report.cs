/*
 * Builds Crystal Reports print jobs for the car service application. Report turns a control's
 * table, data set or grid into a titled report, and Graph loads a chart report from the Graph
 * folder beside the executable. Bill fills a billing document with its data plus one formatted
 * company row, and for two invoice types it adds a payment QR code image. All three classes
 * translate the report text the same way when the configured language is not Thai. The report file
 * is loaded and bound to its data before the title formula and the translation are applied, and
 * each Print writes the data set's XML schema before handing off to the base class.
 */
using CarService.C.Resources.Langauge;
using System.Collections.Generic;
using System.Data;
using Drarivan.C.Global;


namespace CarService.C.PrintObject
{    
    /// <summary>
    /// General report bound to a UserControl: the layout comes from the control's report file and
    /// the title is built from the control's Tag.
    /// </summary>
    class Report : Drarivan.C.PrintObject.Report
    {
        public System.Drawing.Printing.PrintDocument PrintDocument { get; internal set; }
     
        internal Report(System.Windows.Forms.UserControl u, object ReportSource)
        {
            // A DataTable is copied into CurrentDataSet unless a table with the same name is
            // already there, so the caller's table is never attached to the report's set. Any
            // other object must be a DataSet, or the cast throws InvalidCastException.
            if (ReportSource is DataTable)
            {
                DataTable dtSource = (DataTable)ReportSource;
                if (!CurrentDataSet.Tables.Contains(dtSource.TableName))
                    CurrentDataSet.Tables.Add(dtSource.Copy());
            }
            else
                CurrentDataSet = (DataSet)ReportSource;                        
            // Config binds CurrentDataSet, so it must run after the data is in place.
            Config(u);
        }
        void Config(System.Windows.Forms.UserControl u)
        {            
            cReport.Load(App.ReportFileName(u));            
            cReport.SetDataSource(CurrentDataSet);           
            // In Thai the word comes before the Tag; in any other language the Tag comes first,
            // followed by a space and the translated word. A null Tag throws
            // NullReferenceException here.
            string _title = "รายงาน" + u.Tag.ToString(); //Header ของใบพิมพ์            
            if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.TH)
                _title = u.Tag.ToString() + " " + App.Language.GetString("รายงาน");
            SetFormular("Title", _title);            
            // Translation runs last so that it works on the loaded report and sees the title
            // already set.
            SetLangaugeTextObject();
        }
        /// <param name="grid">DataGridView ที่ต้องการพิมพ์</param>
        /// <param name="SpecificDataSourceName">ตั้งชื่อ DataSource ที่จะสร้าง อ้างอิงตอนทำ Report</param>
        internal Report(System.Windows.Forms.UserControl u, System.Windows.Forms.DataGridView grid, string SpecificDataSourceName = "") : base(grid, SpecificDataSourceName)
        {                      
            Config(u);
        }
        /// <summary>
        /// Each non-empty text object is looked up first in the database language resource and then
        /// in the general one. A lookup that returns its own input counts as no translation, and
        /// then the text is left unchanged.
        /// </summary>
        void Translate(CrystalDecisions.CrystalReports.Engine.ReportObjects rObjects)
        {
            foreach (CrystalDecisions.CrystalReports.Engine.ReportObject rptobject in rObjects)
            {
                if (rptobject.Kind == CrystalDecisions.Shared.ReportObjectKind.TextObject)
                {
                    var objText = (CrystalDecisions.CrystalReports.Engine.TextObject)rptobject;
                    if (objText.Text != "")
                    {
                        // A trailing colon is kept as " :". For example, "Total:" gives the suffix
                        // " :" and the key "Total". Colons elsewhere in the text are dropped from
                        // the key, so they are lost only when a translation is found.
                        string suffix = objText.Text.Substring(objText.Text.Length - 1);
                        if (suffix.Contains(":")) suffix = " :"; else suffix = "";
                        string orgText = objText.Text.Replace(":", "").Trim();
                        string langText = App.Language.DB.GetString(orgText);
                        // A database translation takes priority, and the general resource is tried
                        // only when the database returns the key unchanged.
                        if (orgText != langText)
                        {
                            objText.Text = langText + suffix;
                        }
                        else
                        {
                            langText = App.Language.GetString(orgText);
                            if (orgText != langText)
                                objText.Text = langText + suffix;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// ใช้แทนค่า Report ด้วยภาษาอังกฤษ
        /// </summary>
        internal void SetLangaugeTextObject()
        {
            // Thai is the language the report text is written in, so nothing is replaced.
            if (Drarivan.C.Global.Config.Language == Drarivan.C.Global.Config.eLanguage.TH)
                return;
            base.SetLangaugeTextObject();           
            Translate(cReport.ReportDefinition.ReportObjects);

            // Subreports hold their own ReportDefinition, so each one is walked separately.
            foreach (CrystalDecisions.CrystalReports.Engine.ReportDocument subreport in cReport.Subreports)
            {
                Translate(subreport.ReportDefinition.ReportObjects);
            }            
        }
        /// <summary>
        /// The dictionary is created on the first call. A repeated Thai key gets "##" plus the
        /// current count: with 3 entries, adding "A" again stores "A##3". If that key also exists,
        /// Add throws ArgumentException.
        /// </summary>
        public void SetText(string ThaiText, string EngText)
        {
            if (colText == null)
                colText = new Dictionary<string, string>();
            else
            {
                if (colText.ContainsKey(ThaiText))
                    ThaiText = ThaiText + "##" + colText.Count.ToString();
            }
            colText.Add(ThaiText, EngText);
        }
        internal void Print(bool IsPreview)
        {
            // The schema of the current data set is written to xsdFile before the base prints or
            // previews.
            CurrentDataSet.WriteXmlSchema(xsdFile);
            base.Print(IsPreview);
        }
    }
}



namespace CarService.C.PrintObject
{

    /// <summary>
    /// Billing document: the data set given to it gets a company table, the report receives a copy
    /// of that set, and the language is restored after printing.
    /// </summary>
    class Bill : Drarivan.C.PrintObject.Bill
    {
        /// <summary>
        /// The last data set passed to DataSource or SetDataSource, after the company table has
        /// been added.
        /// </summary>
        private DataSet _dsReportSource;
        /// <summary>
        /// Report file name that ConfigFile uses when DataSource is set, so it must be assigned
        /// before the setter runs.
        /// </summary>
        private string rptName;
        /// <summary>
        /// Holds the base data set at the end of the document constructor; ReportSource receives a
        /// copy of it.
        /// </summary>
        private DataSet _dsBackup;
        private DataTable dt_Company;
        private DataSet _ds;

        /// <summary>
        /// Set DataSource ใน Report Bill
        /// ไม่ต้อง Where เพราะ ReportSource จะเป็น data ที่ต้องพิมพ์ เฉพาะ Bill นี้เท่านั้น
        /// </summary>
        internal DataSet DataSource
        {

            get { return _dsReportSource; }

            set
            {


                _dsReportSource = value;
                CarService.C.DataObject.System_Setting Company = App.oSystem.Company;
                // The first table is the bill's main table, and its first row chooses the company.
                // An empty table throws IndexOutOfRangeException.
                DataTable dtReport = _dsReportSource.Tables[0];
                DataRow row = dtReport.Rows[0];
                //ตรวจสอบว่ามี SystemID หรือไม่ ถ้ามีจะใช้ค่าที่ส่งมาเป็นข้อมูลในการพิมพ์
                DataTable dtCompany
                    = Company.CurrentDataTable.Copy();
                // A non-null, non-zero SystemID selects that company; DBNull, 0 or a missing
                // column fall back to ID=1. The (int) cast needs an int column, and
                // CopyToDataTable throws InvalidOperationException when no row matches.
                if (dtReport.Columns.Contains("SystemID"))
                    if (row["SystemID"]!=System.DBNull.Value && (int)row["SystemID"]!=0)
                        dtCompany = Company.CurrentDataTable.Select("ID=" + dtReport.Rows[0]["SystemID"].ToString()).CopyToDataTable();
                    else
                        dtCompany = Company.CurrentDataTable.Select("ID=1").CopyToDataTable();

                else
                    dtCompany = Company.CurrentDataTable.Select("ID=1").CopyToDataTable();
                // The copy is renamed to the settings table's name so the Contains check below and
                // the report's table binding use the same name.
                dtCompany.TableName = Company.CurrentDataTable.TableName;
             
                // The company row is formatted only when the set does not already hold the table.
                // This keeps a repeated assignment of the same set from appending the phone and
                // tax lines twice.
                if (!_dsReportSource.Tables.Contains(dtCompany.TableName))
                {
                    DataRow r = dtCompany.Rows[0];
                    // A company BranchNo of "-1" passes an empty branch to PrintCompany.
                    if (Company.BranchNo == "-1")
                    {

                        r["CompanyName"] = PrintCompany(r["CompanyName"].ToString(), "");
                    }
                    else
                    {
                        r["CompanyName"] = PrintCompany(r["CompanyName"].ToString(), r["BranchNo"].ToString());
                    }
                    // The phone line is always appended, the fax only when it is not DBNull, and
                    // the tax line only when TaxID is non-empty. For example, a DBNull fax and an
                    // empty TaxID leave just the address and the phone line.
                    r["CompanyAddress"] += "\nโทร. " + r["Phone"]?.ToString();
                    if (r["Fax"] != System.DBNull.Value)
                        r["CompanyAddress"] += " แฟกซ์ " + r["Fax"]?.ToString();
                    if (r["TaxID"].ToString() != "")
                        r["CompanyAddress"] += "\nเลขประจำตัวผู้เสียภาษี: " + r["TaxID"]?.ToString();                    
                    // A copy is added, so the report set does not share dtCompany.
                    _dsReportSource.Tables.Add(dtCompany.Copy());
                }
                _ds = _dsReportSource;
                // The report works on a copy. Later changes to this set, such as removing the
                // QRCode columns, reach the report only when DataSource is assigned again.
                ReportSource = _ds.Copy();                
                // Paper size and related options are read from the settings of the Unknow document
                // type.
                CarService.C.Biz.SystemSetting.System_Document SystemDocument = App.oSystem.Document(App.Setting.eDocument.Unknow);

                #region Special report config

                // ConfigFile is called with the report name before cReport's formula field is
                // written below.
                ConfigFile(rptName, SystemDocument);
                System.Console.WriteLine(Drarivan.C.Global.AppSetting.A5_LandsPaperIndex);
                System.Console.WriteLine(cReport.PrintOptions.PrinterName);
                // Only the paper sizes labelled A5 set IsService: true when the main table has a
                // CarID column, otherwise false. Other sizes leave the formula as it is.
                switch (SystemDocument.PaperSize)
                {
                    case 2://A5 - Portrait
                    case 4://A5-Landscape
                    case 5://A5-Invoice
                    case 6://A5-Paper
                        if (dtReport.Columns.Contains("CarID"))
                            cReport.DataDefinition.FormulaFields["IsService"].Text = SetString(true.ToString());
                        else
                            cReport.DataDefinition.FormulaFields["IsService"].Text = SetString(false.ToString());
                        break;
                    default:
                        break;
                }
                #endregion
                SetLangaugeTextObject();
            }            
        }
        /// <summary>
        /// Puts the QR image bytes on the first row whose ID text matches SystemID, which changes
        /// dt_company in place. It then returns a renamed copy of the matching rows, and throws if
        /// none match.
        /// </summary>
        private DataTable SelectCompany(DataTable dt_company ,int SystemID, System.IO.MemoryStream ImageQRCode)
        {
            foreach (DataRow _row in dt_company.Rows)
            {
                if (_row["ID"].ToString() == SystemID.ToString())
                {
                    System.Console.WriteLine(_row["ID"].ToString());
                    _row["QRCode"] = ImageQRCode.ToArray();
                    break;
                }
            }
            var expression = string.Format("ID = {0}", SystemID);
            var oneCompanyRow = dt_company.Select(expression).CopyToDataTable();
            oneCompanyRow.TableName = dt_company.TableName;
            return oneCompanyRow.Copy();
        }
        private string _PromptPayNo = "";
        /// <summary>
        /// The global language is captured when the Bill is created; Print restores it after a
        /// temporary switch to English.
        /// </summary>
        internal Drarivan.C.Global.Config.eLanguage SystemLanguage = Drarivan.C.Global.Config.Language;
        internal bool IsPrintedCompleted = true;
        /// <param name="SystemID">Default 1.</param>
        internal Bill(string rptFile, App.Setting.eDocument e, DataSet dsSource, string PromptPayNo = "", int SystemID = 1) : base(dsSource)
        {   

            rptName = rptFile;
            System.Console.WriteLine(SystemID);
            // The Crystal engine assembly is loaded by its full name and its file version is
            // recorded once, only while LastestCrystalVersion is null. Assembly.Load throws
            // FileNotFoundException when the assembly cannot be found.
            if (LastestCrystalVersion == null)
            {
                string getFullyQualifiedCR = "CrystalDecisions.CrystalReports.Engine, Version = 13.0.2000.0, Culture = neutral, PublicKeyToken = 692fbea5521e1304, processorArchitecture = MSIL";
                System.Reflection.Assembly myCRAssembly = System.Reflection.Assembly.Load(getFullyQualifiedCR);
                System.Diagnostics.FileVersionInfo myCRAssemblyFileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(myCRAssembly.Location);
                LastestCrystalVersion = myCRAssemblyFileVersionInfo.FileVersion;
            }
                        
            var Company = App.Systems.Company;
            #region QRCode  string PromptPayNo  --> Bill QRCode
            
            // Only AR_Service and AR_Invoice get a QR code. The byte[] column is added to the
            // shared company settings table, so it persists for later bills.
            if (e == App.Setting.eDocument.AR_Service || e == App.Setting.eDocument.AR_Invoice)
            {
                //PromptPayNO   ValueFormat : เลขโทรศัพท์ / เลขบัตรประจำตัวประชาชน /  e_Wallet / e_WalletBiller
                if (!(Company.CurrentDataTable.Columns.Contains("QRCode")))
                    Company.CurrentDataTable.Columns.Add("QRCode", typeof(byte[]));
                PromptPayQrCode.PromptPayQrCode pp = new PromptPayQrCode.PromptPayQrCode(PromptPayNo, System.Convert.ToDouble(base.ReportSource.Tables[0].Rows[0]["TotalPrice"]));
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                // The code is drawn as a 200 by 200 bitmap and stored as PNG bytes.
                System.Drawing.Bitmap oQRCode = pp.GenerateQRCode(pp.PromptPayPayload, 200, 200, 0);
                oQRCode.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                // With several company rows, only the row whose ID text equals SystemID gets the
                // image, and no row gets it if none matches. With a single row, that row gets the
                // image whatever its ID.
                if (Company.CurrentDataTable.Rows.Count > 1)
                {
                    foreach (DataRow _row in Company.CurrentDataTable.Rows)
                    {
                        if (_row["ID"].ToString() == SystemID.ToString())
                        {
                            System.Console.WriteLine(_row["ID"].ToString());
                            _row["QRCode"] = ms.ToArray();
                            break;
                        }
                    }
                }
                else
                {
                    Company.CurrentDataTable.Rows[0]["QRCode"] = ms.ToArray();
                }
                pp = null;
                ms = null;
            }
            #endregion
            // The setter adds the formatted company table, including any QRCode column, to the
            // base data set.
            DataSource = base.ReportSource;
            #region  Remove QRCode and Company Name in Document System_Setting
            // This is the company copy that the setter added to the base set, not the shared
            // settings table.
            var dtCompany = base.ReportSource.Tables["System_Setting"];
            if (e == App.Setting.eDocument.AR_Service || e == App.Setting.eDocument.AR_Invoice)
            {
                // Reassigning finds the company table already present, so the row is not
                // reformatted; only the report copy and its configuration are refreshed.
                DataSource = base.ReportSource;
            }
            else
            {
                // For all other documents the QR columns are dropped from the set's company copy,
                // and DataSource is assigned again so that the report copy loses them too.
                if (dtCompany.Columns.Contains("QRCode"))
                {
                    // Remove this column  "QRCode"
                    dtCompany.Columns.Remove("QRCode");
                    dtCompany.Columns.Remove("PromptPayNO");
                    ReportSource.AcceptChanges();
                    DataSource = base.ReportSource;
                }
            }
            #endregion
            // The backup and the report keep separate sets: the report gets a copy of the backup.
            _dsBackup = base.ReportSource;
            ReportSource = _dsBackup.Copy();            
        }
        internal void SetDataSource(DataSet dsReportSource)
        {
            // Does the same job as the DataSource setter but does not call ConfigFile or translate
            // the text.
            CarService.C.DataObject.System_Setting Company = App.oSystem.Company;
            DataTable dtReport = dsReportSource.Tables[0];
            DataRow row = dtReport.Rows[0];
            DataTable dtCompany = Company.CurrentDataTable.Copy();
            // Unlike the DataSource setter, a missing SystemID column keeps a copy of the whole
            // company table, so the name, phone and tax edits below do not touch the shared
            // settings rows.
            if (dtReport.Columns.Contains("SystemID"))
                if (row["SystemID"] != System.DBNull.Value && (int)row["SystemID"] != 0)
                    dtCompany = Company.CurrentDataTable.Select("ID=" + dtReport.Rows[0]["SystemID"].ToString()).CopyToDataTable();
                else
                    dtCompany = Company.CurrentDataTable.Select("ID=1").CopyToDataTable();

            dtCompany.TableName = Company.CurrentDataTable.TableName;

            
            if (!dsReportSource.Tables.Contains(dtCompany.TableName))
            {
                DataRow r = dtCompany.Rows[0];

                // Unlike the setter, the row's BranchNo is always passed, even when the company
                // BranchNo is "-1".
                r["CompanyName"] = PrintCompany(r["CompanyName"].ToString(), r["BranchNo"].ToString());
                r["CompanyAddress"] += "\nโทร. " + r["Phone"]?.ToString();
                if (r["Fax"] != System.DBNull.Value)
                    r["CompanyAddress"] += " แฟกซ์ " + r["Fax"]?.ToString();
                if (r["TaxID"].ToString() != "")
                    r["CompanyAddress"] += "\nเลขประจำตัวผู้เสียภาษี: " + r["TaxID"]?.ToString();
                dsReportSource.Tables.Add(dtCompany.Copy());
            }
            _dsReportSource = dsReportSource;
            // The report receives a copy, so later changes to dsReportSource are not seen by it.
            ReportSource = _dsReportSource.Copy();
            CarService.C.Biz.SystemSetting.System_Document SystemDocument = App.oSystem.Document(App.Setting.eDocument.Unknow);
            #region Special report config                               
            switch (SystemDocument.PaperSize)
            {
                case 2://A5 - Portrait
                case 4://A5-Landscape
                case 5://A5-Invoice
                case 6://A5-Paper
                    if (dtReport.Columns.Contains("CarID"))
                        cReport.DataDefinition.FormulaFields["IsService"].Text = SetString(true.ToString());
                    else
                        cReport.DataDefinition.FormulaFields["IsService"].Text = SetString(false.ToString());
                    break;
                default:
                    break;
            }
            #endregion

        }
        /// <summary>
        /// The base gets no data; everything comes through the DataSource setter.
        /// </summary>
        internal Bill(string rptFile, DataSet dsReportSource) : base(null)
        {
            if (LastestCrystalVersion == null)
            {
                string getFullyQualifiedCR = "CrystalDecisions.CrystalReports.Engine, Version = 13.0.2000.0, Culture = neutral, PublicKeyToken = 692fbea5521e1304, processorArchitecture = MSIL";
                System.Reflection.Assembly myCRAssembly = System.Reflection.Assembly.Load(getFullyQualifiedCR);
                System.Diagnostics.FileVersionInfo myCRAssemblyFileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(myCRAssembly.Location);
                LastestCrystalVersion = myCRAssemblyFileVersionInfo.FileVersion;
            }

            rptName = rptFile;

            DataSource = dsReportSource;
            // Remove this column  "QRCode" only Service Print not really use
            var dtCompany = dsReportSource.Tables["System_Setting"];
            // The QRCode column is removed from this set's System_Setting table, and the set is
            // assigned again so the report's copy loses the column as well.
            if (dtCompany.Columns.Contains("QRCode"))
            {                
                dtCompany.Columns.Remove("QRCode");
                dsReportSource.AcceptChanges();
                DataSource = dsReportSource;
            }            
        }
        /// <summary>
        /// The switch to English is global. SystemLanguage was captured before this body runs, so
        /// Print puts the earlier language back.
        /// </summary>
        internal Bill(string rptFile,bool IsEnglishPrint=false) :this(rptFile)
        {
            if(IsEnglishPrint)
                Drarivan.C.Global.Config.Language=Drarivan.C.Global.Config.eLanguage.EN;
        }
        /// <summary>
        /// Stores only the report name; data must be supplied later through DataSource or
        /// SetDataSource.
        /// </summary>
        internal Bill(string rptFile) : base(null)
        {
            if (LastestCrystalVersion == null)
            {
                string getFullyQualifiedCR = "CrystalDecisions.CrystalReports.Engine, Version = 13.0.2000.0, Culture = neutral, PublicKeyToken = 692fbea5521e1304, processorArchitecture = MSIL";
                System.Reflection.Assembly myCRAssembly = System.Reflection.Assembly.Load(getFullyQualifiedCR);
                System.Diagnostics.FileVersionInfo myCRAssemblyFileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(myCRAssembly.Location);
                LastestCrystalVersion = myCRAssemblyFileVersionInfo.FileVersion;
            }

            rptName = rptFile;
        }
        /// <summary>
        /// ใช้แทนค่า Report ด้วยภาษาอังกฤษ
        /// </summary>
        void Translate(CrystalDecisions.CrystalReports.Engine.ReportObjects rObjects)
        {
            foreach (CrystalDecisions.CrystalReports.Engine.ReportObject rptobject in rObjects)
            {
                if (rptobject.Kind == CrystalDecisions.Shared.ReportObjectKind.TextObject)
                {
                    var objText = (CrystalDecisions.CrystalReports.Engine.TextObject)rptobject;
                    if (objText.Text != "")
                    {
                        // Same colon handling as Report: "Total:" gives the key "Total" and the
                        // suffix " :".
                        string suffix = objText.Text.Substring(objText.Text.Length - 1);
                        if (suffix.Contains(":")) suffix = " :"; else suffix = "";
                        string orgText = objText.Text.Replace(":", "").Trim();
                        // The database resource is tried first, then the general resource, and the
                        // text changes only when a lookup returns something different.
                        string langText = App.Language.DB.GetString(orgText);
                        if (orgText != langText)
                        {
                            objText.Text = langText + suffix;
                        }
                        else
                        {
                            langText = App.Language.GetString(orgText);
                            if (orgText != langText)
                                objText.Text = langText + suffix;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// ใช้แทนค่า Report ด้วยภาษาอังกฤษ
        /// </summary>
        internal void SetLangaugeTextObject()
        {
            // Thai is the language the text is written in, so nothing is replaced.
            if (Drarivan.C.Global.Config.Language == Drarivan.C.Global.Config.eLanguage.TH)
                return;
            base.SetLangaugeTextObject();                      
            Translate(cReport.ReportDefinition.ReportObjects);

            // Each subreport has its own ReportDefinition and is translated separately.
            foreach (CrystalDecisions.CrystalReports.Engine.ReportDocument subreport in cReport.Subreports)
            {
                Translate(subreport.ReportDefinition.ReportObjects);
            }            
        }
        /// <summary>
        /// A repeated Thai key is stored as key + "##" + the current count; if that key also
        /// exists, Add throws.
        /// </summary>
        public void SetText(string ThaiText, string EngText)
        {
            if (colText == null)
                colText = new Dictionary<string, string>();
            else
            {
                if (colText.ContainsKey(ThaiText))
                    ThaiText = ThaiText + "##" + colText.Count.ToString();
            }
            colText.Add(ThaiText, EngText);
        }
        internal void Print()
        {
            // The schema comes from ReportSource, the copy the report is bound to.
            ReportSource.WriteXmlSchema(xsdFile);
            // Whether to preview or print directly comes from the Unknow document settings.
            base.Print(App.oSystem.Document(App.Setting.eDocument.Unknow).PrintPreview);
            IsPrintedCompleted = true;
            // Restores the language captured at construction, which undoes the English switch in
            // the other constructor.
            Drarivan.C.Global.Config.Language = SystemLanguage;

        }
    }
}



namespace CarService.C.PrintObject
{
    /// <summary>
    /// Chart report whose file name is derived from the control's name.
    /// </summary>
    class Graph : Drarivan.C.PrintObject.Report
    {

        internal Graph(System.Windows.Forms.UserControl u ,object ReportSource) : base(ReportSource)
        {
            // The "uGraph" part of the control name is removed, so a control named "uGraphSales"
            // loads StartupPath + "/Graph/Sales.rpt".
            cReport.Load(rptFile(u.Name.Replace("uGraph", "")));
            cReport.SetDataSource(CurrentDataSet);            
            // The title is the translated word, a space and the Tag, in that order whatever the
            // language; this differs from Report.
            SetFormular("Title", new System.Text.StringBuilder(App.Language.Common.GetString("กราฟ")+" ").Append(u.Tag.ToString()).ToString());
            SetLangaugeTextObject();
        }
        internal void SetLangaugeTextObject()
        {
            // Thai is the language the text is written in, so nothing is replaced.
            if(Drarivan.C.Global.Config.Language == Drarivan.C.Global.Config.eLanguage.TH)
                return;
            base.SetLangaugeTextObject();

            Translate(cReport.ReportDefinition.ReportObjects);

            // Each subreport is translated through its own ReportDefinition.
            foreach (CrystalDecisions.CrystalReports.Engine.ReportDocument subreport in cReport.Subreports)
            {
                Translate(subreport.ReportDefinition.ReportObjects);
            }
        }
        /// <summary>
        /// ใช้แทนค่า Report ด้วยภาษาอังกฤษ
        /// </summary>
        void Translate(CrystalDecisions.CrystalReports.Engine.ReportObjects rObjects)
        {
            foreach (CrystalDecisions.CrystalReports.Engine.ReportObject rptobject in rObjects)
            {
                if (rptobject.Kind == CrystalDecisions.Shared.ReportObjectKind.TextObject)
                {
                    var objText = (CrystalDecisions.CrystalReports.Engine.TextObject)rptobject;
                    if (objText.Text != "")
                    {
                        // A trailing colon is kept as " :", and every colon is stripped from the
                        // lookup key.
                        string suffix = objText.Text.Substring(objText.Text.Length - 1);
                        if (suffix.Contains(":")) suffix = " :"; else suffix = "";
                        string orgText = objText.Text.Replace(":", "").Trim();
                        // The database resource comes first; the general resource is tried only
                        // when the database returns the key unchanged.
                        string langText = App.Language.DB.GetString(orgText);
                        if (orgText != langText)
                        {
                            objText.Text = langText + suffix;
                        }
                        else
                        {
                            langText = App.Language.GetString(orgText);
                            if (orgText != langText)
                                objText.Text = langText + suffix;
                        }
                    }
                }
            }
        }
        string rptFile(string rptName)
        {
            return System.Windows.Forms.Application.StartupPath.ToString() + "/Graph/" + rptName + ".rpt";
        }
        public void Print()
        {
            CurrentDataSet.WriteXmlSchema(xsdFile);
            // Graphs are always previewed rather than sent straight to the printer.
            base.Print(true);
        }
    }
}
