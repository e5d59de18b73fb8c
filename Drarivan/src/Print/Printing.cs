/*
 * Shared helpers used by Bill: quoting formula strings, swapping Thai report texts for
 * translations, naming a temp schema file, and previewing or printing a loaded report.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace Drarivan.C.PrintObject
{
    /// <summary>
    /// งานที่ Report และ Bill ใช้ร่วมกัน: ค่าสูตร ข้อความแปลภาษา ไฟล์ xsd และการพิมพ์/แสดงตัวอย่าง
    /// </summary>
    internal static class Printing
    {
        /// <summary>สตริงของสูตร: อยู่ใน ' ' และ ' ข้างในเขียนซ้ำ (ใช้ได้ทั้งสูตรรายงานและ DataTable.Select)</summary>
        internal static string Quote(string value)
        {
            // Example: O'Neil becomes 'O''Neil'; a null value throws on Replace.
            return "'" + value.Replace("'", "''") + "'";
        }

        /// <summary>
        /// แทนข้อความในรายงานและรายงานย่อยตาม colText (ไทย → ภาษาที่ใช้). คีย์ที่ซ้ำมี "##n" ต่อท้าย:
        /// คีย์แรกแทนข้อความแรกที่ตรง คีย์ถัดไปแทนข้อความถัดไป
        /// </summary>
        internal static void SetText(ReportDocument r, Dictionary<string, string> colText)
        {
            if (colText == null) return;
            // Text objects of the main report and of every subreport form one list, so each key
            // searches all of them.
            List<TextObject> texts = r.ReportDefinition.ReportObjects.Concat(r.Subreports.SelectMany(s => s.ReportDefinition.ReportObjects)).OfType<TextObject>().ToList();
            foreach (KeyValuePair<string, string> kv in colText)
            {
                // Drops any ##n suffix, so ยอดรวม##2 and ยอดรวม both look for ยอดรวม.
                string thai = kv.Key.Split(new[] { "##" }, StringSplitOptions.None)[0];
                TextObject t = texts.Find(o => o.Text.Trim() == thai);
                // Overwriting the matched object means a later key with the same Thai text no
                // longer finds it and moves on to the next object still showing that text; a key
                // with no match is ignored.
                if (t != null) t.Text = kv.Value;
            }
        }

        /// <summary>ไฟล์ schema ของข้อมูลรายงาน (ใช้ออกแบบรายงาน): ชื่อรายงาน.xsd ในโฟลเดอร์ชั่วคราว</summary>
        internal static string XsdFile(ReportDocument r)
        {
            // Example: a report loaded from Bill.rpt gives Bill.xsd in the user's temp folder.
            return Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(r.FileName) + ".xsd");
        }

        /// <summary>แสดงตัวอย่างก่อนพิมพ์ในหน้าต่าง viewer หรือส่งไปเครื่องพิมพ์ของรายงานทันที</summary>
        internal static void Show(ReportDocument r, bool IsPreview)
        {
            if (!IsPreview)
            {
                // One copy, uncollated; the 0, 0 page range prints every page.
                r.PrintToPrinter(1, false, 0, 0);
                return;
            }
            using (var frm = new Form { Text = "ตัวอย่างก่อนพิมพ์ - " + Path.GetFileNameWithoutExtension(r.FileName), Size = new Size(1000, 700), StartPosition = FormStartPosition.CenterScreen })
            {
                frm.Controls.Add(new CrystalDecisions.Windows.Forms.CrystalReportViewer { ReportSource = r, Dock = DockStyle.Fill });
                frm.ShowDialog();
            }
        }
    }
}
