using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Drarivan.C.Utility;

namespace Drarivan.C.Utility
{
    public class Format
    {
        /// <summary>
        /// ชนิดข้อมูลที่ให้พิมพ์ได้ใน ValidateValue
        /// </summary>
        public enum eValidate
        {
            /// <summary>
            /// Digit, UInt, IntegerOnly and Long share the default branch, which takes digits only,
            /// with no sign or point.
            /// </summary>
            Digit, Numeric, UInt, IntegerOnly, Long, UFloat, decimal_number, Alphabet, ALPHABET_DIGIT
        }

        /// <summary>
        /// "0" = สำนักงานใหญ่; สาขาอื่นคืนเลขสาขาตามที่ให้
        /// </summary>
        public string GetBranchName(string BranchNo)
        {
            // Only the exact text "0" is matched, so "00" or " 0" are returned as given.
            return BranchNo == "0" ? "สำนักงานใหญ่" : BranchNo;
        }
    }
}

namespace Drarivan.C.Global
{
    public static partial class utFormat
    {
        /// <summary>
        /// ลบแถวที่ไม่มีค่าในคอลัมน์ KeyColumn ออกจากตาราง (แถวว่างท้ายตาราง) เพื่อไม่ให้ถึงฐานข้อมูล;
        /// IsEmptyAsNull ให้ข้อความว่างและศูนย์นับเป็นไม่มีค่าด้วย
        /// </summary>
        public static void RemoveNullRow(DataTable dt, string KeyColumn, bool IsEmptyAsNull = false)
        {
            // The list is copied first, so removing rows does not break the loop. Deleted rows are
            // skipped because reading their values throws.
            foreach (DataRow dr in dt.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToList())
            {
                object v = dr[KeyColumn];
                // With IsEmptyAsNull, only the exact text "0" counts as zero. A decimal 0.00,
                // whose text is "0.00", is kept.
                if (v == DBNull.Value || v == null || (IsEmptyAsNull && (v.ToString().Trim() == "" || v.ToString() == "0")))
                    dt.Rows.Remove(dr);
            }
        }

        /// <summary>
        /// กรองปุ่มที่กด (KeyPress): ปุ่มควบคุมเช่น Backspace ผ่านเสมอ, ตัวอื่นต้องตรงกับชนิด Type.
        /// Decimals = จำนวนตำแหน่งทศนิยมสูงสุด (0 = ห้ามจุด, -1 = ไม่จำกัด)
        /// </summary>
        public static void ValidateValue(Format.eValidate Type, object sender, ref KeyPressEventArgs e, int Decimals = -1)
        {
            char c = e.KeyChar;
            if (char.IsControl(c)) return;
            TextBoxBase txt = sender as TextBoxBase;
            // The text is taken as it will be once the typed character replaces the selection, so
            // a selected "-" or "." can be typed over.
            string text = txt == null ? "" : txt.Text.Remove(txt.SelectionStart, txt.SelectionLength);
            int pos = txt == null ? 0 : txt.SelectionStart;
            bool ok;
            switch (Type)
            {
                case Format.eValidate.Numeric:
                case Format.eValidate.UFloat:
                case Format.eValidate.decimal_number:
                    // A minus is allowed only as the first character, only once, and never for
                    // UFloat.
                    if (c == '-') ok = Type != Format.eValidate.UFloat && pos == 0 && !text.Contains("-");
                    else if (c == '.') ok = Decimals != 0 && !text.Contains(".");
                    else
                    {
                        int dot = text.IndexOf('.');
                        // Digits before the point are always allowed. With Decimals 2 and text
                        // "1.23", dot is 1 and 4-1-1 = 2 is not below 2, so a third decimal is
                        // refused.
                        ok = char.IsDigit(c) && (Decimals < 0 || dot < 0 || pos <= dot || text.Length - dot - 1 < Decimals);
                    }
                    break;
                case Format.eValidate.Alphabet:   // any printed character, as a code is saved
                    ok = true;
                    break;
                case Format.eValidate.ALPHABET_DIGIT:
                    ok = IsLetter(c) || char.IsDigit(c) || c == ' ';
                    break;
                default:
                    ok = char.IsDigit(c);
                    break;
            }
            // Handled drops the character, so it never reaches the text box.
            if (!ok) e.Handled = true;
        }

        static bool IsLetter(char c)
        {
            UnicodeCategory u = char.GetUnicodeCategory(c);
            // Thai vowel and tone marks are combining marks, not letters. Without this they would
            // be refused.
            return char.IsLetter(c) || u == UnicodeCategory.NonSpacingMark || u == UnicodeCategory.SpacingCombiningMark;
        }

        /// <summary>
        /// จำนวนเงินเป็นคำอ่านภาษาไทย เช่น 121.50 = "หนึ่งร้อยยี่สิบเอ็ดบาทห้าสิบสตางค์", ไม่มีสตางค์ลงท้าย "ถ้วน";
        /// Bracket ครอบผลด้วยวงเล็บ
        /// </summary>
        public static string ThaiBahtText(object Amount, bool Bracket)
        {
            // A blank string counts as 0. The amount is rounded to 2 places away from zero, so
            // 10.125 becomes 10.13.
            decimal d = Math.Round(Convert.ToDecimal(Amount is string && ((string)Amount).Trim() == "" ? "0" : Amount), 2, MidpointRounding.AwayFromZero);
            StringBuilder sb = new StringBuilder();
            if (d < 0) sb.Append("ลบ");
            d = Math.Abs(d);
            long baht = (long)Math.Truncate(d);
            // The satang come from the fraction: 121.50 gives baht 121 and satang 50.
            int satang = (int)((d - baht) * 100);
            sb.Append(baht == 0 ? "ศูนย์" : ReadNumber(baht)).Append("บาท");
            sb.Append(satang == 0 ? "ถ้วน" : ReadNumber(satang) + "สตางค์");
            return Bracket ? "(" + sb + ")" : sb.ToString();
        }

        static string ReadNumber(long n)
        {
            string[] digit = { "", "หนึ่ง", "สอง", "สาม", "สี่", "ห้า", "หก", "เจ็ด", "แปด", "เก้า" };
            string[] place = { "", "สิบ", "ร้อย", "พัน", "หมื่น", "แสน" };
            // Millions are read recursively. For 2,500,000 the head is "สองล้าน" and the rest,
            // 500000, reads "ห้าแสน".
            string head = n >= 1000000 ? ReadNumber(n / 1000000) + "ล้าน" : "";
            string s = (n % 1000000).ToString();
            StringBuilder sb = new StringBuilder(head);
            for (int i = 0; i < s.Length; i++)
            {
                int d = s[i] - '0', p = s.Length - 1 - i;
                if (d == 0) continue;
                // A tens digit of 1 reads "สิบ", not "หนึ่งสิบ", and a tens digit of 2 reads
                // "ยี่สิบ".
                if (p == 1 && d == 1) sb.Append("สิบ");
                else if (p == 1 && d == 2) sb.Append("ยี่สิบ");
                else if (p == 0 && d == 1 && n > 10 && (s.Length > 1 || head != "")) sb.Append("เอ็ด");
                else sb.Append(digit[d]).Append(place[p]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// รหัสต้องไม่มีอักษรที่ใช้ในชื่อไฟล์ไม่ได้; พบแล้วแจ้งเป็น Exception พร้อมรายการอักษรต้องห้าม
        /// </summary>
        public static void IsValidChars(string Code)
        {
            char[] invalid = Path.GetInvalidFileNameChars();
            if (Code.IndexOfAny(invalid) >= 0)
                throw new Exception("ไม่สามารถกำหนดอักษร" + string.Concat(invalid.Where(c => !char.IsControl(c)).Select(c => " " + c)));
        }
    }
}
