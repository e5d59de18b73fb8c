// Stand-in for the enums of CrystalDecisions.Shared (Crystal Reports runtime), the ones the code uses.
namespace CrystalDecisions.Shared
{
    public enum ReportObjectKind { TextObject }

    /// <summary>ขนาดกระดาษ: ค่าเท่ากับ System.Drawing.Printing.PaperKind</summary>
    public enum PaperSize { DefaultPaperSize = 0, PaperA4 = 9, PaperA5 = 11 }

    public enum PaperOrientation { DefaultPaperOrientation = 0, Portrait = 1, Landscape = 2 }
}
