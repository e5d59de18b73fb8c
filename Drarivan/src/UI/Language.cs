using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

namespace Drarivan.C.Global
{
    /// <summary>
    /// คำแปลภาษาอังกฤษของข้อความไทยที่ตัวโปรแกรมหลักใช้เอง; ภาษาไทยคืนข้อความเดิม
    /// </summary>
    public static partial class Language
    {
        static readonly Dictionary<string, string> _english = new Dictionary<string, string>
        {
            {"ทั้งหมด", "All"}, {"ค้นหา", "Search"}, {"ค้นหาขั้นสูง", "Advanced Search"}, {"เพิ่ม", "Add"},
            {"แก้ไข", "Edit"}, {"ลบ", "Delete"}, {"ตกลง", "OK"}, {"ยกเลิก", "Cancel"}, {"ส่งออก", "Export"},
            {"บันทึก", "Save"}, {"พิมพ์", "Print"}, {"ปิด", "Close"}, {"แสดงก่อนพิมพ์", "Preview"},
            {"เลือกรูป", "Browse Image"}, {"ถึง", "To"}, {"เดือน", "Month"}, {"ปี", "Year"},
            {"จำนวน {0} รายการ", "{0} Records"}, {"เข้าสู่ระบบ", "Log In"}, {"ออกจากระบบ", "Log Out"},
            {"กำไร-ขาดทุน", "Profit and Loss"}, {"ยอดรายรับ-รายจ่าย", "Income and Outcome"},
            {"สินค้าขายดี", "Best Selling Products"}, {"ยอดรถเข้าซ่อม", "Cars Serviced"},
            {"กรุณาระบุ", "Please specify"}, {"ก่อนบันทึกข้อมูล", "before saving"}, {"กรุณาระบุใหม่", "please specify again"},
            {"บันทึกข้อมูลเรียบร้อยแล้ว", "Data saved"}, {"บันทึกข้อมูลไม่สำเร็จ", "Saving failed"},
            {"เนื่องจาก", "because"}, {"ต้องการยกเลิก", "Do you want to cancel"}, {"ซ้ำ", "is duplicated"},
            {"มกราคม", "January"}, {"กุมภาพันธ์", "February"}, {"มีนาคม", "March"}, {"เมษายน", "April"},
            {"พฤษภาคม", "May"}, {"มิถุนายน", "June"}, {"กรกฎาคม", "July"}, {"สิงหาคม", "August"},
            {"กันยายน", "September"}, {"ตุลาคม", "October"}, {"พฤศจิกายน", "November"}, {"ธันวาคม", "December"}
        };

        public static string GetString(string ThaiValue)
        {
            string en;
            // Thai, or a null argument, returns the input unchanged.
            if (Config.Language == Config.eLanguage.Thai || ThaiValue == null) return ThaiValue;
            // The lookup uses the trimmed text, but the untrimmed original is returned when there
            // is no translation.
            return _english.TryGetValue(ThaiValue.Trim(), out en) ? en : ThaiValue;
        }

        public static class Common
        {
            public static string GetString(string ThaiValue) { return Language.GetString(ThaiValue); }
        }
    }
}

namespace Drarivan.C.Language
{
    /// <summary>
    /// คำแปลจากชุด resource ของโปรแกรม: คีย์เป็นชื่ออังกฤษ ค่าเป็นข้อความไทย จึงค้นย้อนจากค่าไทยไปหาคีย์
    /// </summary>
    public class Base
    {
        readonly ResourceManager _rm;
        /// <summary>
        /// Built on first use and kept for the life of the object.
        /// </summary>
        Dictionary<string, string> _keys;

        public Base(ResourceManager rm)
        {
            _rm = rm;
        }

        /// <summary>
        /// ภาษาไทยคืนข้อความเดิม; ภาษาอื่นคืนชื่อคีย์ของข้อความนั้น หรือข้อความเดิมเมื่อไม่พบ
        /// </summary>
        public string GetString(string ThaiValue)
        {
            if (Global.Config.Language == Global.Config.eLanguage.Thai || ThaiValue == null) return ThaiValue;
            string key = GetKeyName(ThaiValue.Trim());
            // When no key is found, the original untrimmed text is returned.
            return key == ThaiValue.Trim() ? ThaiValue : key;
        }

        /// <summary>
        /// ชื่อคีย์ (ขีดล่างเป็นช่องว่าง) ของข้อความไทยในชุด resource; ไม่พบคืนข้อความเดิม
        /// </summary>
        protected string GetKeyName(string ThaiValue)
        {
            if (_keys == null)
            {
                _keys = new Dictionary<string, string>();
                try
                {
                    // The map runs from Thai value to key. For a value shared by several keys, the
                    // first key read wins. A key such as "Data_saved" gives "Data saved".
                    foreach (DictionaryEntry en in _rm.GetResourceSet(CultureInfo.InvariantCulture, true, true))
                        if (en.Value is string && !_keys.ContainsKey((string)en.Value))
                            _keys.Add((string)en.Value, ((string)en.Key).Replace('_', ' ').Trim());
                }
                catch (MissingManifestResourceException) { }
            }
            string key;
            return ThaiValue != null && _keys.TryGetValue(ThaiValue, out key) ? key : ThaiValue;
        }
    }
}

namespace Drarivan.C
{
    /// <summary>
    /// คำแปลของตัวโปรแกรมหลัก (คู่กับ langauge ของโปรแกรม)
    /// </summary>
    public class langauge
    {
        public string GetString(string ThaiValue) { return Global.Language.GetString(ThaiValue); }
    }
}
