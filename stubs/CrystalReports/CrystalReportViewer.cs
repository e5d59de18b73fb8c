// Stand-in for CrystalDecisions.Windows.Forms.CrystalReportViewer (Crystal Reports viewer): shows the report's
// text (title, formula values, table rows) read-only, with a print button that asks for the printer.
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        readonly TextBox txt = new TextBox { Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 10) };
        object source;

        public CrystalReportViewer()
        {
            var bar = new ToolStrip();
            bar.Items.Add("พิมพ์", null, (s, e) => PrintReport());
            txt.Enter += (s, e) => BeginInvoke((MethodInvoker)(() => txt.Select(0, 0)));
            Controls.Add(txt);
            Controls.Add(bar);
        }

        public object ReportSource
        {
            get { return source; }
            // Crystal's viewer also takes a report file path as ReportSource; in this stub any
            // value other than a ReportDocument throws an InvalidCastException.
            set { source = value; txt.Lines = ((ReportDocument)value).GetText().Split('\n'); }
        }

        public void PrintReport()
        {
            var doc = (ReportDocument)source;
            using (var dlg = new PrintDialog())
            {
                if (doc.PrintOptions.PrinterName != "") dlg.PrinterSettings.PrinterName = doc.PrintOptions.PrinterName;
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                doc.PrintOptions.PrinterName = dlg.PrinterSettings.PrinterName;
                doc.PrintToPrinter(dlg.PrinterSettings.Copies, dlg.PrinterSettings.Collate, 0, 0);
            }
        }
    }
}
