// Stand-in for CrystalDecisions.CrystalReports.Engine (Crystal Reports runtime): the report document with its
// data source, formula fields, text objects, subreports and print options. There is no layout (.rpt): the report
// is the plain text of its title, its formula values and the rows of each table of its data source.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        DataSet source;
        public string FileName { get; private set; } = "";
        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();
        public DataDefinition DataDefinition { get; } = new DataDefinition();
        public Subreports Subreports { get; } = new Subreports();
        public PrintOptions PrintOptions { get; } = new PrintOptions();

        /// <summary>จำชื่อไฟล์รายงาน; ไฟล์ .rpt ไม่ต้องมีอยู่</summary>
        public void Load(string filename)
        {
            // Crystal throws when the file can't be loaded; nothing is read here, so a wrong path
            // only shows up as the title that GetText writes.
            FileName = filename;
        }

        public void SetDataSource(DataSet dataSet)
        {
            source = dataSet;
        }

        /// <summary>ข้อความของรายงาน: ชื่อไฟล์รายงาน ค่าสูตร และแถวของแต่ละตาราง (ตารางแถวเดียวแสดงเป็น ชื่อ : ค่า)</summary>
        internal string GetText()
        {
            var sb = new StringBuilder(System.IO.Path.GetFileNameWithoutExtension(FileName)).Append('\n');
            foreach (FormulaFieldDefinition f in DataDefinition.FormulaFields)
                sb.Append(f.Name).Append(" : ").Append(f.Value).Append('\n');
            foreach (DataTable t in source == null ? new DataTable[0] : source.Tables.Cast<DataTable>().ToArray())
            {
                sb.Append("\n[").Append(t.TableName).Append("]\n");
                DataColumn[] cols = t.Columns.Cast<DataColumn>().Where(c => c.DataType != typeof(byte[])).ToArray();
                DataRow[] rows = t.Select();
                if (rows.Length == 1)
                {
                    foreach (DataColumn c in cols)
                        sb.Append(c.ColumnName).Append(" : ").Append(Convert.ToString(rows[0][c])).Append('\n');
                    continue;
                }
                string[][] cells = new[] { cols.Select(c => c.ColumnName).ToArray() }
                    .Concat(rows.Select(r => cols.Select(c => Convert.ToString(r[c]).Replace('\n', ' ')).ToArray())).ToArray();
                int[] width = cols.Select((c, i) => Math.Min(40, cells.Max(l => l[i].Length))).ToArray();
                foreach (string[] line in cells)
                    sb.Append(string.Join(" | ", line.Select((s, i) => s.PadRight(width[i])))).Append('\n');
            }
            return sb.ToString();
        }

        /// <summary>พิมพ์ข้อความของรายงานไปที่ PrintOptions.PrinterName (ว่าง = เครื่องพิมพ์หลัก); ทุกหน้า</summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            // startPageN and endPageN are ignored here, so a page range still prints every page,
            // whereas Crystal reads 0, 0 as all pages and other values as a range.
            string[] lines = GetText().Split('\n');
            int next = 0;
            var font = new Font(FontFamily.GenericMonospace, 9);
            var doc = new PrintDocument { DocumentName = FileName };
            if (PrintOptions.PrinterName != "") doc.PrinterSettings.PrinterName = PrintOptions.PrinterName;
            doc.PrinterSettings.Copies = (short)nCopies;
            doc.PrinterSettings.Collate = collated;
            doc.DefaultPageSettings.Landscape = PrintOptions.PaperOrientation == Shared.PaperOrientation.Landscape;
            foreach (System.Drawing.Printing.PaperSize p in doc.PrinterSettings.PaperSizes)
                if ((int)p.Kind == (int)PrintOptions.PaperSize) doc.DefaultPageSettings.PaperSize = p;
            doc.PrintPage += (s, e) =>
            {
                float y = e.MarginBounds.Top;
                while (next < lines.Length && y + font.GetHeight(e.Graphics) <= e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                    y += font.GetHeight(e.Graphics);
                }
                e.HasMorePages = next < lines.Length;
            };
            doc.Print();
        }
    }

    public class Subreports : List<ReportDocument> { }

    public class ReportDefinition
    {
        public ReportObjects ReportObjects { get; } = new ReportObjects();
    }

    /// <summary>
    /// Unlike the Crystal collections, which also take a name as in ReportObjects["Text1"], this
    /// list and Subreports index only by position, and with no .rpt layout nothing here adds an
    /// object to either, so both start empty.
    /// </summary>
    public class ReportObjects : List<ReportObject> { }

    public abstract class ReportObject
    {
        public string Name { get; set; }
        public abstract Shared.ReportObjectKind Kind { get; }
    }

    public class TextObject : ReportObject
    {
        public string Text { get; set; } = "";
        public override Shared.ReportObjectKind Kind { get { return Shared.ReportObjectKind.TextObject; } }
    }

    public class DataDefinition
    {
        public FormulaFieldDefinitions FormulaFields { get; } = new FormulaFieldDefinitions();
    }

    /// <summary>สูตรของรายงาน: ไม่มี .rpt ให้อ่านรายชื่อ จึงสร้างสูตรเมื่อเรียกชื่อครั้งแรก</summary>
    public class FormulaFieldDefinitions : IEnumerable<FormulaFieldDefinition>
    {
        readonly List<FormulaFieldDefinition> list = new List<FormulaFieldDefinition>();
        public FormulaFieldDefinition this[string name]
        {
            get
            {
                FormulaFieldDefinition f = list.Find(x => x.Name == name);
                if (f == null) list.Add(f = new FormulaFieldDefinition { Name = name });
                return f;
            }
        }
        public IEnumerator<FormulaFieldDefinition> GetEnumerator() { return list.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class FormulaFieldDefinition
    {
        public string Name { get; internal set; }
        /// <summary>ข้อความของสูตร เช่น 'ข้อความ' (สตริงในเครื่องหมายคำพูด)</summary>
        public string Text { get; set; } = "";

        /// <summary>ค่าของสูตร: สตริงในเครื่องหมายคำพูดให้ค่าข้อความข้างใน; สูตรอื่นแสดงตามที่เขียน</summary>
        internal string Value
        {
            get
            {
                string t = Text;
                if (t.Length > 1 && (t[0] == '\'' || t[0] == '"') && t[t.Length - 1] == t[0])
                    return t.Substring(1, t.Length - 2).Replace(new string(t[0], 2), t[0].ToString());
                return t;
            }
        }
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; } = "";
        public Shared.PaperSize PaperSize { get; set; }
        public Shared.PaperOrientation PaperOrientation { get; set; }
    }
}
