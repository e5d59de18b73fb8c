/*
 * Keeps the System_Document rows in one object and hands them to the editors on each tab. Load
 * must run first because Row searches document.CurrentDataTable. ShowDocument creates an editor
 * the first time its tab is selected. SaveDocument copies each opened editor back and then saves
 * the whole table. Document.GetMaxNo reads the existing codes to number a new document.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace Drarivan.C.Biz
{
    /// <summary>
    /// ค่าตั้งเอกสาร: หนึ่งแถวต่อเอกสาร (SettingID) ใน System_Document. แท็บของหน้าตั้งค่าเอกสารมี Tag เป็น SettingID
    /// </summary>
    public class SystemSetting
    {
        protected DataObject.System_Document document = new DataObject.System_Document();

        public void Load()
        {
            document.Load();
        }

        private DataRow Row(int settingID)
        {
            // Deleted rows are skipped; an id that is not found throws ArgumentException naming
            // it.
            foreach (DataRow r in document.CurrentDataTable.Rows)
                if (r.RowState != DataRowState.Deleted && Convert.ToInt32(r["SettingID"]) == settingID) return r;
            throw new ArgumentException("SettingID " + settingID);
        }

        /// <summary>
        /// ชี้ document ไปยังแถวของเอกสารนั้นแล้วคืน document
        /// </summary>
        public object SetDocument(Enum SettingID)
        {
            // Convert.ToInt32 on the enum gives its underlying value, which is the SettingID.
            document.CurrentDataRow = Row(Convert.ToInt32(SettingID));
            return document;
        }

        /// <summary>
        /// ใส่ตัวแก้ค่าเอกสารลงในแท็บที่เลือก เมื่อแท็บยังว่าง โดยผูกกับแถวของ SettingID ตาม Tag ของแท็บ
        /// </summary>
        public void ShowDocument(TabControl tc, uDocument ud)
        {
            TabPage page = tc.SelectedTab;
            // A tab that already holds a control is left as it is, so switching back keeps unsaved
            // edits.
            if (page.Controls.Count > 0) return;
            // A tab without a Tag falls back to its index as the SettingID.
            ud.Data = Row(Convert.ToInt32(page.Tag ?? tc.SelectedIndex));
            ud.Dock = DockStyle.Fill;
            page.Controls.Add(ud);
        }

        /// <summary>
        /// เก็บค่าจากตัวแก้ของทุกแท็บที่เปิดแล้ว แล้วบันทึกตารางเอกสาร
        /// </summary>
        public bool SaveDocument(TabControl tc)
        {
            // Tabs never opened have no editor, so their rows stay as loaded.
            foreach (TabPage page in tc.TabPages)
                if (page.Controls.Count > 0 && page.Controls[0] is uDocument)
                    ((uDocument)page.Controls[0]).UpdateData();
            return document.Save();
        }

        public class Document
        {
            /// <summary>
            /// เลขเอกสารถัดไป: prefix (มีส่วนวันที่ตาม autoFormat อยู่แล้ว) ต่อด้วยเลขลำดับ ซึ่งนับต่อจากเลขมากสุดของรหัสใน
            /// table.field ที่ขึ้นต้นด้วย prefix และที่เหลือเป็นตัวเลขล้วน; จำนวนหลักตามรหัสนั้น อย่างน้อย 4 หลัก
            /// เช่น INV6705-0012 ให้ INV6705-0013. อ่านใน Transaction (trans) หรือบนการเชื่อมต่อที่ให้ (conn)
            /// </summary>
            public string GetMaxNo(string field, string table, string prefix, int autoFormat, IDbTransaction trans = null, IDbConnection conn = null)
            {
                DbCommand cmd = Global.newDB.GetCommand();
                if (conn != null) cmd.Connection = (DbConnection)conn;
                // Matches with LIKE, then checks each code again with ordinal StartsWith, since
                // LIKE treats % and _ in the prefix as wildcards.
                cmd.CommandText = "SELECT " + field + " FROM " + table + " WHERE " + field + " LIKE @Prefix";
                Global.newDB.AddParameter(cmd, "@Prefix", prefix + "%");
                long max = 0;
                int digits = 4;
                foreach (DataRow r in BizDB.Fill(cmd, trans).Tables[0].Rows)
                {
                    string code = r[0].ToString();
                    if (!code.StartsWith(prefix, StringComparison.Ordinal)) continue;
                    string no = code.Substring(prefix.Length);
                    long n;
                    // Skips codes whose rest is empty, not a number or signed. Equal numbers still
                    // update the digit count. e.g. a P-0009 code gives P-0010, and no match gives
                    // P-0001.
                    if (no == "" || !long.TryParse(no, out n) || no[0] == '-' || n < max) continue;
                    max = n;
                    digits = Math.Max(4, no.Length);
                }
                return prefix + (max + 1).ToString().PadLeft(digits, '0');
            }
        }
    }
}
