/*
 * Prints one business document through a Crystal report: a subclass passes its DataSet to the
 * constructor, calls ConfigFile to load the .rpt, bind the data and set printer and paper, fills
 * formulas with SetFormular, then calls Print, which rebinds the data, swaps texts when the
 * language is not Thai, and previews or prints through the shared Printing helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Drarivan.C.PrintObject
{
    /// <summary>
    /// ใบพิมพ์เอกสาร (บิล ใบเสร็จ ใบกำกับภาษี ...): ข้อมูล ReportSource สูตร ข้อความ และค่าการพิมพ์ของเอกสาร
    /// </summary>
    public class Bill
    {
        /// <summary>
        /// runtime ของรายงานอยู่ใน assembly stubs: ชื่อเต็มของ CrystalDecisions.CrystalReports.Engine ที่ผู้เรียกโหลด
        /// (เพื่ออ่านรุ่นไฟล์) ตอบด้วย assembly นั้น
        /// </summary>
        static Bill()
        {
            // Runs once per AppDomain; a request for the report engine assembly by its simple
            // name, whatever version it asks for, gets the assembly that defines ReportDocument,
            // and any other name gets null.
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
                new AssemblyName(e.Name).Name == "CrystalDecisions.CrystalReports.Engine" ? typeof(ReportDocument).Assembly : null;
        }

        /// <summary>รุ่นไฟล์ของ runtime รายงาน อ่านครั้งเดียวต่อโปรแกรม</summary>
        public static string LastestCrystalVersion { get; set; }
        public ReportDocument cReport { get; } = new ReportDocument();
        public DataSet ReportSource { get; set; }
        /// <summary>ข้อความในรายงาน ไทย → ภาษาที่ใช้</summary>
        protected Dictionary<string, string> colText { get; set; }
        protected string xsdFile { get { return Printing.XsdFile(cReport); } }

        protected Bill(DataSet ReportSource)
        {
            this.ReportSource = ReportSource;
        }

        public void SetFormular(string Name, string Value)
        {
            // Formula text is a literal, so the value goes through Quote first.
            cReport.DataDefinition.FormulaFields[Name].Text = SetString(Value);
        }

        /// <summary>ค่าเป็นสตริงของสูตร (และของ DataTable.Select): 'ค่า' โดย ' ข้างในเขียนซ้ำ</summary>
        public string SetString(string Value)
        {
            return Printing.Quote(Value);
        }

        /// <summary>ชื่อบริษัทที่พิมพ์: สาขาว่าง = ชื่ออย่างเดียว, "0" = ชื่อ (สำนักงานใหญ่), อื่น ๆ = ชื่อ สาขาที่ เลขสาขา</summary>
        protected string PrintCompany(string CompanyName, string BranchNo)
        {
            // An empty BranchNo never reaches GetBranchName; "0" puts its result in brackets, and
            // any other value follows สาขาที่.
            if (BranchNo == "") return CompanyName;
            string branch = new Utility.Format().GetBranchName(BranchNo);
            return BranchNo == "0" ? CompanyName + " (" + branch + ")" : CompanyName + " สาขาที่ " + branch;
        }

        /// <summary>โหลดไฟล์รายงาน ผูก ReportSource และตั้งเครื่องพิมพ์ ขนาดและแนวกระดาษตามค่าของเอกสาร</summary>
        protected void ConfigFile(string rptFile, DataObject.System_Document Document)
        {
            // Load must come before SetDataSource, which binds the tables to the loaded file;
            // PrinterName is only overwritten when the document row has that column, otherwise the
            // printer saved in the .rpt stays.
            cReport.Load(rptFile);
            cReport.SetDataSource(ReportSource);
            DataRow r = Document.CurrentDataRow;
            if (r.Table.Columns.Contains("PrinterName")) cReport.PrintOptions.PrinterName = r["PrinterName"].ToString();
            // A5R maps to A5 with the report's own orientation, while A5L also forces landscape;
            // any other paper value leaves the report's saved size untouched.
            switch ((Global.AppSetting.ePaperSize)Document.PaperSize)
            {
                case Global.AppSetting.ePaperSize.A4:
                    cReport.PrintOptions.PaperSize = PaperSize.PaperA4;
                    break;
                case Global.AppSetting.ePaperSize.A5:
                case Global.AppSetting.ePaperSize.A5R:
                    cReport.PrintOptions.PaperSize = PaperSize.PaperA5;
                    break;
                case Global.AppSetting.ePaperSize.A5L:
                    cReport.PrintOptions.PaperSize = PaperSize.PaperA5;
                    cReport.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
                    break;
            }
        }

        /// <summary>แทนข้อความในรายงานตาม colText</summary>
        public void SetLangaugeTextObject()
        {
            Printing.SetText(cReport, colText);
        }

        /// <summary>ผูก ReportSource ล่าสุดแล้วแสดงตัวอย่าง (IsPreview) หรือพิมพ์</summary>
        public void Print(bool IsPreview)
        {
            // TH and Thai are the same enum value, so only English and Lao get texts swapped;
            // rebinding here picks up a ReportSource that was replaced after ConfigFile.
            if (Global.Config.Language != Global.Config.eLanguage.TH) SetLangaugeTextObject();
            cReport.SetDataSource(ReportSource);
            Printing.Show(cReport, IsPreview);
        }
    }
}
