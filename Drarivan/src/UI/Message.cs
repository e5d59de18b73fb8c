/*
 * Builds user messages from Thai phrases. Each phrase is translated through T, and the finished
 * text is passed through ToSentence. The nested classes give calls such as
 * Message.Duplicate(x).NewDataAgain or Message.Please.Select(x).BeforeSave: the constructor fixes
 * the first half of the message, and the property adds the ending.
 */
using System;
using Drarivan.C.Global;

namespace Drarivan.C
{
    /// <summary>
    /// ข้อความแจ้งผู้ใช้ที่สร้างจากวลีไทย; ภาษาอื่นแปลทีละวลีแล้วขึ้นต้นตัวใหญ่ลงท้ายด้วยจุด
    /// </summary>
    public static partial class Message
    {
        static string T(string thai) { return Global.Language.GetString(thai); }

        static string ToSentence(string s)
        {
            // Thai text gets no capital letter or full stop. Null or empty text is returned
            // unchanged, so the Substring calls never see it.
            if (Config.Language == Config.eLanguage.Thai || string.IsNullOrEmpty(s)) return s;
            // For example, "abc" becomes "Abc.".
            return s.Substring(0, 1).ToUpper() + s.Substring(1) + ".";
        }

        public static duplicate Duplicate(string Value) { return new duplicate(Value); }

        public class duplicate
        {
            readonly string _value;
            public duplicate(string Value) { _value = T(Value) + " " + T("ซ้ำ"); }
            public string NewDataAgain { get { return ToSentence(_value + " " + T("กรุณาระบุใหม่")); } }
        }

        public static class Please
        {
            public static select Select(string Value) { return new select(Value); }

            public class select
            {
                readonly string _value;
                public select(string Value) { _value = T("กรุณาระบุ") + " " + T(Value); }
                public string BeforeSave { get { return ToSentence(_value + " " + T("ก่อนบันทึกข้อมูล")); } }
            }
        }

        public static class Save
        {
            public static string Complete { get { return ToSentence(T("บันทึกข้อมูลเรียบร้อยแล้ว")); } }
            /// <summary>
            /// Each access returns a new error object, which holds no state.
            /// </summary>
            public static error Error { get { return new error(); } }

            public class error
            {
                /// <summary>
                /// Unlike the phrases, Value is appended without translation.
                /// </summary>
                public string BecauseOf(string Value) { return ToSentence(T("บันทึกข้อมูลไม่สำเร็จ") + " " + T("เนื่องจาก") + " " + Value); }
            }
        }

        public static class Question
        {
            public static string Cancel(string Value) { return ToSentence(T("ต้องการยกเลิก") + " " + T(Value) + " ?"); }
        }
    }
}
