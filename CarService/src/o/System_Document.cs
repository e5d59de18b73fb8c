/*
 * Exposes one document's numbering and printing settings to COM clients. Every property reads
 * through to the inner o object, and AutoFormat is the only one that also writes to it; the nested
 * interface gives each property a fixed DispId from 1 to 7.
 */
using System.Runtime.InteropServices;

namespace CarService.o
{
    /// <summary>
    /// รูปแบบเอกสารหนึ่งชนิด (แถวของ System_Document ที่ SystemSetting.SetDocument เลือก)
    /// </summary>
    [Guid("F312FF71-ED5D-4781-B425-08047B48189B")]
    [ClassInterface(ClassInterfaceType.None)]
    [Microsoft.VisualBasic.ComClass("F312FF71-ED5D-4781-B425-08047B48189B", "67387CC8-676B-4801-A128-B6B31B259BC3", "F2847951-B3C2-4434-9BAF-BF9995A4F465")]
    public class System_Document : System_Document._System_Document
    {
        /// <summary>
        /// The three constants repeat the GUID strings in the attributes above and on
        /// _System_Document, and must stay equal to them.
        /// </summary>
        public const string ClassId = "F312FF71-ED5D-4781-B425-08047B48189B";
        public const string InterfaceId = "67387CC8-676B-4801-A128-B6B31B259BC3";
        public const string EventsId = "F2847951-B3C2-4434-9BAF-BF9995A4F465";

        /// <summary>
        /// SystemSetting ใส่เอกสารของตัวเองแทนเมื่อ RefreshSystem และ SetDocument
        /// </summary>
        public CarService.C.Biz.SystemSetting.System_Document o;
        public System_Document()
        {
            // A fresh inner document lets the properties be read before SystemSetting puts its own
            // in place.
            o = new CarService.C.Biz.SystemSetting.System_Document();
        }
        public int SettingID
        {
            get { return o.SettingID; }
        }
        /// <summary>
        /// อักษรนำหน้าเลขเอกสาร
        /// </summary>
        public string Prefix
        {
            get { return o.Prefix; }
        }
        public bool AutoCode
        {
            get { return o.AutoCode; }
        }
        public int AutoFormat
        {
            get { return o.AutoFormat; }
            // Writes through to the inner document only; nothing here saves it.
            set { o.AutoFormat = value; }
        }
        public int PaperSize
        {
            get { return o.PaperSize; }
        }
        public bool PrintDefault
        {
            get { return o.PrintDefault; }
        }
        public bool PrintPreview
        {
            get { return o.PrintPreview; }
        }

        [Guid("67387CC8-676B-4801-A128-B6B31B259BC3")]
        [ComVisible(true)]
        public interface _System_Document
        {
            /// <summary>
            /// Late-bound COM callers reach members by these numbers, so renumbering changes what
            /// existing callers get.
            /// </summary>
            [DispId(1)]
            int SettingID { [DispId(1)] get; }
            [DispId(2)]
            string Prefix { [DispId(2)] get; }
            [DispId(3)]
            bool AutoCode { [DispId(3)] get; }
            [DispId(4)]
            int AutoFormat { [DispId(4)] get; [DispId(4)] set; }
            [DispId(5)]
            int PaperSize { [DispId(5)] get; }
            [DispId(6)]
            bool PrintDefault { [DispId(6)] get; }
            [DispId(7)]
            bool PrintPreview { [DispId(7)] get; }
        }
    }
}
