/*
 * Builds the program's user-facing prompts, confirmations and error sentences, each in Thai or in
 * a translated form depending on Config.Language. The nested classes of Message each start from a
 * Thai phrase. When the configured language is not Thai, they rebuild the phrase from resource
 * lookups through App.Language. That langauge object holds four resource-backed translators:
 * common, db, report and message. Most results pass through message.ToSentence, which leaves Thai
 * text alone and otherwise capitalises the first letter, lowercases the rest and adds a full stop.
 * Factories such as Load or Please.Select return an object, so a caller can print the base
 * sentence or read a longer variant from one of its properties.
 */
using System;
using System.Linq;
using System.Text;
using Drarivan.C.Global;

namespace CarService.C
{
    public static class Message
    {
        /// <summary>
        /// Each factory builds a fresh object, so the sentence reflects Config.Language at the
        /// moment of the call, not at startup.
        /// </summary>
        public static Message.load Load(String Value) { return new Message.load(Value); }
        public static Message.duplicate Duplicate(String Value) { return new Message.duplicate(Value); }

        public class load
        {
            public String DefaultString = "";
            /// <summary>
            /// In Thai mode the sentence is the Thai prefix joined directly to the raw value.
            /// Otherwise it is the prefix from the message resources, a space, and value translated
            /// through the whole langauge lookup chain.
            /// </summary>
            internal load(String value)
            {
                langauge l = App.Language;
                message m = l.Message;

                DefaultString = String.Format("โหลด{0}", value);
                if (Config.Language != Config.eLanguage.Thai)
                    DefaultString = String.Format("{0} {1}", m.GetString("โหลด"), l.GetString(value));
            }
            /// <summary>
            /// This overrides object.ToString, so the sentence form is produced whatever the static
            /// type is, including in string concatenation or String.Format on the object.
            /// </summary>
            public override String ToString()
            {
                message m = App.Language.Message;
                return m.ToSentence(DefaultString);
            }
        }

        public static class Question
        {
            /// <summary>
            /// In Thai mode the prompt is the message resource text for the key, a space, the raw
            /// Value and " ?". Otherwise Value is translated through App.Language and no question
            /// mark is added before ToSentence adjusts the case.
            /// </summary>
            public static String Delete(String Value)
            {
                message m = App.Language.Message;
                string question = String.Format(m.GetString("ต้องการลบ") + " {0} ?", Value);
                if (Config.Language != Config.eLanguage.Thai)
                    question = String.Format("{0} {1}", m.GetString("ต้องการลบ"), App.Language.GetString(Value));

                return m.ToSentence(question);
            }

            /// <summary>
            /// Same shape as Delete, except that the non-Thai form also ends in " ?", so ToSentence
            /// places its full stop after the question mark.
            /// </summary>
            public static String Cancel(String Value)
            {
                message m = App.Language.Message;
                String question = String.Format(m.GetString("ต้องการยกเลิก") + " {0} ?", Value);

                if (Config.Language != Config.eLanguage.Thai)
                    question = String.Format("{0} {1} ?", m.GetString("ต้องการยกเลิก"), App.Language.GetString(Value));
                return m.ToSentence(question);
            }
        }
        public static class Please
        {
            public static select Select(String Value)
            {
                return new select(Value);
            }
            public class select
            {
                public String DefaultString = "";
                /// <summary>
                /// The Thai form puts a space between the prefix and value. The non-Thai form takes
                /// the prefix from the message resources and translates value through the full
                /// lookup chain.
                /// </summary>
                public select(String value)
                {
                    langauge l = App.Language;
                    message m = l.Message;

                    DefaultString = String.Format("กรุณาระบุ {0}", value);
                    if (Config.Language != Config.eLanguage.Thai)
                        DefaultString = String.Format("{0} {1}", m.GetString("กรุณาระบุ"), l.GetString(value));
                }
                /// <summary>
                /// This hides object.ToString, so it only works when called through the select
                /// type.
                /// </summary>
                public String ToString()
                {
                    message m = App.Language.Message;
                    return m.ToSentence(DefaultString);
                }
                public String BeforeSave
                {
                    get
                    {
                        message m = App.Language.Message;
                        // DefaultString is used as the format string and the trailing phrase is
                        // its only argument, so a brace inside the caller's value would make
                        // String.Format throw a FormatException.
                        string please = String.Format(DefaultString + " {0}", m.GetString("ก่อนบันทึกข้อมูล"));
                        return m.ToSentence(please);
                    }
                }
            }
        }

        public static class Delete
        {
            /// <summary>
            /// Each read of Error constructs a new error object, which picks up the current
            /// Config.Language.
            /// </summary>
            public static error Error { get { return new error(); } }
            public class error
            {
                public String DefaultString = "";
                public error()
                {
                    langauge l = App.Language;
                    // The non-Thai form translates each of the three words separately through the
                    // full lookup chain and joins them with single spaces.
                    DefaultString = "ลบข้อมูลไม่่สำเร็จ";
                    if (Config.Language != Config.eLanguage.Thai)
                        DefaultString = String.Format("{0} {1} {2}", l.GetString("ลบ"), l.GetString("ข้อมูล"), l.GetString("ไม่สำเร็จ"));
                }
                public String ToString()
                {
                    message m = App.Language.Message;
                    return m.ToSentence(DefaultString);
                }
                /// <summary>
                /// Appends the reason after a linking word. The value itself is never translated,
                /// and in non-Thai mode ToSentence lowercases it along with everything else, so a
                /// reason of "Disk FULL" ends as "... disk full.".
                /// </summary>
                public String BecauseOf(String value)
                {
                    message m = App.Language.Message;

                    String errmsg = DefaultString + String.Format(" เนื่องจาก {0}", value);
                    if (Config.Language != Config.eLanguage.Thai)
                        errmsg = DefaultString + String.Format(" {0} {1}", m.GetString("เนื่องจาก"), value);
                    return m.ToSentence(errmsg);
                }
            }
        }

        public static class Save
        {
            public static String Complete
            {
                get
                {
                    // Rebuilt on every read. The non-Thai form takes its first two words from the
                    // common resources and its last from the message resources.
                    String success = "บันทึกข้อมูลเรียบร้อยแล้ว";
                    message m = App.Language.Message;
                    if (Config.Language != Config.eLanguage.Thai)
                    {
                        common c = App.Language.Common;
                        success = String.Format("{0} {1} {2}", c.GetString("บันทึก"), c.GetString("ข้อมูล"), m.GetString("เรียบร้อยแล้ว"));
                    }
                    return m.ToSentence(success);
                }
            }
            /// <summary>
            /// As with Delete.Error, each read returns a new object built for the current language.
            /// </summary>
            public static error Error { get { return new error(); } }
            public class error
            {
                public String DefaultString = "";

                public error()
                {
                    langauge l = App.Language;
                    DefaultString = "บันทึกข้อมูลไม่สำเร็จ";
                    if (Config.Language != Config.eLanguage.Thai)
                        DefaultString = String.Format("{0} {1} {2}", l.GetString("บันทึก"), l.GetString("ข้อมูล"), l.GetString("ไม่สำเร็จ"));
                }
                public String ToString()
                {
                    message m = App.Language.Message;
                    return m.ToSentence(DefaultString);
                }
                /// <summary>
                /// Works like Delete.Error.BecauseOf: the reason is appended untranslated after the
                /// linking word.
                /// </summary>
                public String BecauseOf(String value)
                {
                    message m = App.Language.Message;

                    String errmsg = DefaultString + String.Format(" เนื่องจาก {0}", value);
                    if (Config.Language != Config.eLanguage.Thai)
                        errmsg = DefaultString + String.Format(" {0} {1}", m.GetString("เนื่องจาก"), value);
                    return m.ToSentence(errmsg);
                }
            }
        }

        public class duplicate
        {
            public String DefaultString = "";
            /// <summary>
            /// There is no language check here. The value is always looked up in the DB resources
            /// and followed by the message resource text for the trailing key, in both modes.
            /// </summary>
            public duplicate(String value)
            {
                message m = App.Language.Message;
                DefaultString = String.Format("{0} {1}", App.Language.DB.GetString(value), m.GetString("ซ้ำ"));
            }
            public String ToString()
            {
                message m = App.Language.Message;
                return m.ToSentence(DefaultString);
            }

            public String NewDataAgain
            {
                get
                {
                    message m = App.Language.Message;
                    // Appends the message resource phrase to the base sentence and formats the
                    // whole as one sentence.
                    String duplicate = String.Format(DefaultString + " {0}", m.GetString("กรุณาระบุใหม่"));
                    return m.ToSentence(duplicate);
                }
            }
        }


        public static class Can
        {
            public static class Not
            {
                /// <summary>
                /// Factories that return objects, so callers can pick the base sentence or one of
                /// the reason variants.
                /// </summary>
                public static save Save(String Value) { return new save(Value); }
                public static delete Delete(String Value) { return new delete(Value); }

                public class save
                {
                    public String DefaultString = "";
                    /// <summary>
                    /// In Thai mode Value sits between a fixed prefix and suffix. In other modes
                    /// Value is translated through the full lookup chain after the prefix.
                    /// </summary>
                    public save(String Value)
                    {
                        langauge l = App.Language;
                        message m = l.Message;

                        DefaultString = String.Format("ไม่สามารถบันทึก {0} ได้", Value);
                        if (Config.Language != Config.eLanguage.Thai)
                        {
                            DefaultString = String.Format("{0} {1}", m.GetString("ไม่สามารถบันทึก"), l.GetString(Value));
                        }
                    }
                    public String ToString()
                    {
                        message m = App.Language.Message;
                        return m.ToSentence(DefaultString);
                    }
                }
                public class delete
                {
                    public String DefaultString = "";
                    public delete(String Value)
                    {
                        message m = App.Language.Message;
                        // In non-Thai mode Value is used exactly as given, whereas Can.Not.save
                        // translates it.
                        DefaultString = String.Format("ไม่สามารถลบข้อมูล {0} ได้", Value);
                        if (Config.Language != Config.eLanguage.Thai)
                        {
                            DefaultString = String.Format("{0} {1}", m.GetString("ไม่สามารถลบข้อมูล"), Value);
                        }
                    }
                    public String ToString()
                    {
                        message m = App.Language.Message;
                        return m.ToSentence(DefaultString);
                    }

                    /// <summary>
                    /// Each With... property appends a reason phrase, looked up in the message
                    /// resources, to DefaultString and then applies ToSentence. The properties
                    /// differ only in the resource key.
                    /// </summary>
                    public String WithRelatedBill
                    {
                        get
                        {
                            message m = App.Language.Message;
                            String deletemsg = String.Format(DefaultString + " {0}", m.GetString("เนื่องจากมีบิลที่เกี่ยวข้องอยู่"));

                            return m.ToSentence(deletemsg);
                        }
                    }
                    public String WithRelatedServiceBill
                    {
                        get
                        {
                            message m = App.Language.Message;
                            String deletemsg = String.Format(DefaultString + " {0}", m.GetString("เนื่องจากมีใบแจ้งซ่อมที่เกี่ยวข้องอยู่"));

                            return m.ToSentence(deletemsg);
                        }
                    }
                    public String WithRelatedQuotationBill
                    {
                        get
                        {
                            message m = App.Language.Message;
                            String deletemsg = String.Format(DefaultString + " {0}", m.GetString("เนื่องจากมีใบเสนอราคาที่เกี่ยวข้องอยู่"));

                            return m.ToSentence(deletemsg);
                        }
                    }

                    public String WithRelatedCarBill
                    {
                        get
                        {
                            message m = App.Language.Message;
                            String deletemsg = String.Format(DefaultString + " {0}", m.GetString("เนื่องจากมีรถยนต์ที่เกี่ยวข้องอยู่"));

                            return m.ToSentence(deletemsg);
                        }
                    }

                    public String WithRelatedInvoiceBill
                    {
                        get
                        {
                            message m = App.Language.Message;
                            String deletemsg = String.Format(DefaultString + " {0}", m.GetString("เนื่องจากมีใบแจ้งหนี้ที่เกี่ยวข้องอยู่"));

                            return m.ToSentence(deletemsg);
                        }
                    }



                    public String WithNotRegister
                    {
                        get
                        {
                            message m = App.Language.Message;
                            String deletemsg = String.Format(DefaultString + " {0}", m.GetString("เนื่องจากยังไม่ได้ทำการลงทะเบียน"));

                            return m.ToSentence(deletemsg);
                        }
                    }
                }
            }
        }
    }

    public class langauge
    {
        /// <summary>
        /// Creates the four resource-backed translators, each wrapping a ResourceManager from the
        /// program's resources. The public setters allow them to be replaced afterwards.
        /// </summary>
        public langauge()
        {
            this.Common = new common();
            this.Message = new message();
            this.DB = new db();
            this.Report = new report();
        }

        public common Common { get; set; }
        public db DB { get; set; }
        public report Report { get; set; }
        public message Message { get; set; }
    

        /// <summary>
        /// Tries the lookups in order: common, report, message, the shared Drarivan language, then
        /// db. It keeps the first result that differs from ThaiValue, and if none differs,
        /// ThaiValue comes back unchanged. The translators used are those on App.Language, not this
        /// instance's own properties.
        /// </summary>
        public String GetString(String ThaiValue)
        {
            String En = ThaiValue;
            langauge l = App.Language;
            if (En == ThaiValue)
                En = l.Common.GetString(ThaiValue);
            if (En == ThaiValue)
                En = l.Report.GetString(ThaiValue);
            if (En == ThaiValue)
                En = l.Message.GetString(ThaiValue);
            if (En == ThaiValue)
             En = Drarivan.C.Global.Language.GetString(ThaiValue);
            if (En == ThaiValue)
                En = l.DB.GetString(ThaiValue);

            return En;
        }
    }

    public class common : Drarivan.C.Language.Base
    {
        public common()
            : base(CarService.C.Resources.Langauge.CommonText.ResourceManager)
        {
        }
        /// <summary>
        /// Thai mode joins the two Thai words with no space. Otherwise each word is translated, the
        /// two are joined with a space, then lowercased and title-cased with en-US rules, so "SHOW
        /// menu" becomes "Show Menu".
        /// </summary>
        public String Text_Menu_Show
        {
            get
            {
                String s = "แสดง" + "เมนู";
                if (Config.Language != Config.eLanguage.Thai)
                {
                    s = this.GetString("แสดง") + " " + this.GetString("เมนู");

                    if (!String.IsNullOrEmpty(s))
                        s = new System.Globalization.CultureInfo("en-US").TextInfo.ToTitleCase(s.ToLower());
                }
                return s;
            }
        }
        /// <summary>
        /// Built the same way as Text_Menu_Show, from its own pair of words.
        /// </summary>
        public String Text_Menu_Hide
        {
            get
            {
                String s = "ซ่อน" + "เมนู";
                if (Config.Language != Config.eLanguage.Thai)
                {
                    s = this.GetString("ซ่อน") + " " + this.GetString("เมนู");
                    if (!String.IsNullOrEmpty(s))
                        s = new System.Globalization.CultureInfo("en-US").TextInfo.ToTitleCase(s.ToLower());
                }
                return s;
            }
        }

      
        /// <summary>
        /// Applies the same transformation as message.ToSentence: in non-Thai mode, first letter
        /// upper, rest lower, full stop appended.
        /// </summary>
        private String FirstCapitalUpper(String value)
        {
            if (Config.Language != Config.eLanguage.Thai)
            {
                if (!String.IsNullOrEmpty(value))
                    value = value[0].ToString().ToUpper() + value.Substring(1).ToLower() + ".";
            }
            return value;
        }
        /// <summary>
        /// With Count = 5, Thai mode places 5 between two Thai words. Other modes give "5 "
        /// followed by the translation of the item word, with no leading word.
        /// </summary>
        public String RecordCount(Int32 Count)
        {
            String ret = "จำนวน " + Count.ToString() + " รายการ";
            if (Config.Language != Config.eLanguage.Thai)
            {
                ret = Count.ToString() + " " + GetString("รายการ");
            }
            return ret;
        }


        /// <summary>
        /// Trim runs before the language check, so a null ThaiValue throws in either mode. Thai
        /// mode returns ThaiValue untouched and untrimmed. Otherwise colons and outer spaces are
        /// stripped to form the lookup key. If the base class maps that key to something different,
        /// the translation replaces the key inside the original text, so surrounding colons and
        /// spaces survive: " X :" with X mapped to "Y" gives " Y :".
        /// </summary>
        public String GetString(String ThaiValue)
        {
            String str = ThaiValue.Trim();
            String En = "";
            int i = str.IndexOf(":");
            if (Config.Language != Config.eLanguage.Thai)
            {
                str = str.Replace(":", "");
                str = str.Trim();

                En = base.GetKeyName(str);
                if (En != str)
                {
                    ThaiValue = ThaiValue.Replace(str, En);
                }
            }

            return ThaiValue;
        }

    }
    /// <summary>
    /// Translator over the DB resources. Message.duplicate uses it, and langauge.GetString tries it
    /// last.
    /// </summary>
    public class db : Drarivan.C.Language.Base
    {
        public db()
            : base(CarService.C.Resources.Langauge.DB.ResourceManager)
        {
        }
    }
    public class report : Drarivan.C.Language.Base
    {
        public report()
            : base(CarService.C.Resources.Langauge.Report.ResourceManager)
        {
        }
    }

    public class message : Drarivan.C.Language.Base
    {
        public message()
            : base(CarService.C.Resources.Langauge.Message.ResourceManager)
        {
        }
        /// <summary>
        /// Thai mode returns the Thai word, Value and " ?" without calling ToSentence. Otherwise
        /// both parts are translated through the full chain and the result goes through ToSentence,
        /// which adds a full stop after the question mark.
        /// </summary>
        public String Exist(String Value)
        {
            String Question = "ออกจาก" +Value + " ?";

            if (Config.Language != Config.eLanguage.Thai)
                Question = ToSentence(App.Language.GetString("ออกจาก") + " " + App.Language.GetString(Value) + " ?");
            return Question;
        }
        /// <summary>
        /// Acts only on non-Thai, non-empty input. It upper-cases the first character, lower-cases
        /// the rest and appends a full stop, so "SAVE Data" becomes "Save data.". The full stop is
        /// added even when the text already ends in punctuation. Thai or empty input comes back
        /// unchanged.
        /// </summary>
        internal String ToSentence(String str)
        {
            if (Config.Language != Config.eLanguage.Thai)
                if (!String.IsNullOrEmpty(str))
                       str = str[0].ToString().ToUpper() + str.Substring(1).ToLower() + ".";
            
            return str;
        }

        /// <summary>
        /// The Thai form is three fixed pieces joined with a space. The non-Thai form translates
        /// three keys from the message resources and, unlike most builders here, is returned
        /// without ToSentence.
        /// </summary>
        public String ValidateCustomer()
        {
            String vmessage = String.Concat(new String[]
            {
			"กรุณาเลือกรถเข้าซ่อม",
			" ",
			"ก่อนบันทึกข้อมูล"
            });

            if (Config.Language != Config.eLanguage.Thai)
                vmessage = this.GetString("กรุณาระบุ") + " " + this.GetString("รถเข้าซ่อม") + " " + this.GetString("ก่อนบันทึกข้อมูล");
            return vmessage;
        }
    }
}
