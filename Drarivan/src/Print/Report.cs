/*
 * Holds a Crystal Reports document with the data, search description and translation table it is
 * printed with. The constructors fill CurrentDataSet from a DataTable, a DataSet or the rows a
 * DataGridView shows. Print puts Description into the report's "Description" formula, swaps text
 * objects through colText when the language is not TH, and then hands the document to
 * Printing.Show.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace Drarivan.C.PrintObject
{
    /// <summary>
    /// รายงาน: ข้อมูล (CurrentDataSet) สูตร และข้อความของเอกสารรายงาน cReport; ผู้เรียกโหลดไฟล์รายงานและผูกข้อมูลเอง
    /// </summary>
    public class Report
    {
        public ReportDocument cReport { get; } = new ReportDocument();
        public DataSet CurrentDataSet { get; set; } = new DataSet();
        /// <summary>เงื่อนไขที่ใช้ค้นหา พิมพ์เป็นสูตร Description ที่หัวรายงาน</summary>
        public StringBuilder Description { get; } = new StringBuilder();
        /// <summary>ข้อความในรายงาน ไทย → ภาษาที่ใช้</summary>
        protected Dictionary<string, string> colText { get; set; }
        protected string xsdFile { get { return Printing.XsdFile(cReport); } }

        protected Report() { }

        /// <summary>DataSet ใช้เป็นข้อมูลรายงาน; DataTable ใส่สำเนาลงใน CurrentDataSet</summary>
        protected Report(object ReportSource)
        {
            // A DataTable can belong to only one DataSet, so a copy is added; a DataSet is used as
            // it is, without copying.
            if (ReportSource is DataTable)
                CurrentDataSet.Tables.Add(((DataTable)ReportSource).Copy());
            else
                CurrentDataSet = (DataSet)ReportSource;
        }

        /// <summary>
        /// ข้อมูลรายงานจาก grid: ตารางที่ grid แสดง (DataMember ของ DataSet หรือ DataTable) เฉพาะแถวที่แสดง
        /// ตามลำดับบนจอ ชื่อตาราง SpecificDataSourceName (ว่าง = ชื่อเดิม); ตารางอื่นใน DataSet ไปด้วย
        /// </summary>
        protected Report(DataGridView grid, string SpecificDataSourceName)
        {
            DataSet ds = grid.DataSource as DataSet;
            // grid.DataSource must be a DataSet, with DataMember naming one of its tables, or a
            // DataTable.
            DataTable member = ds != null ? ds.Tables[grid.DataMember] : grid.DataSource as DataTable;
            if (ds != null)
                foreach (DataTable t in ds.Tables)
                    if (t != member) CurrentDataSet.Tables.Add(t.Copy());
            // Clone copies only the schema, so the new table starts empty and receives just the
            // rows the grid shows, in screen order.
            DataTable dt = member.Clone();
            if (SpecificDataSourceName != "") dt.TableName = SpecificDataSourceName;
            // Rows without a DataRowView, such as the grid's new-row placeholder, are skipped.
            foreach (DataGridViewRow r in grid.Rows)
                if (r.DataBoundItem is DataRowView) dt.ImportRow(((DataRowView)r.DataBoundItem).Row);
            CurrentDataSet.Tables.Add(dt);
        }

        public void SetFormular(string Name, string Value)
        {
            cReport.DataDefinition.FormulaFields[Name].Text = Printing.Quote(Value);
        }

        /// <summary>แทนข้อความในรายงานตาม colText</summary>
        public void SetLangaugeTextObject()
        {
            Printing.SetText(cReport, colText);
        }

        /// <summary>ใส่ Description แล้วแสดงตัวอย่าง (IsPreview) หรือพิมพ์</summary>
        public void Print(bool IsPreview)
        {
            SetFormular("Description", Description.ToString());
            // The report text is written in Thai, so it only needs replacing for other languages.
            if (Global.Config.Language != Global.Config.eLanguage.TH) SetLangaugeTextObject();
            Printing.Show(cReport, IsPreview);
        }
    }
}
