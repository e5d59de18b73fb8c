/*
 * DataObject.Users exposes fields of the current Users row. Biz.Users adds login by name and
 * password, permission lookups through GroupPermission by the user's GroupID, logout that closes
 * child windows, and reading the user with key 1.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Drarivan.C.DataObject
{
    /// <summary>
    /// แถวผู้ใช้ในตาราง Users
    /// </summary>
    public class Users : Base
    {
        public Users()
        {
            drSearch = GetSchema("Users");
        }

        /// <summary>
        /// GetValue turns DBNull into null, and Convert.ToInt32(null) gives 0.
        /// </summary>
        public int UserID { get { return Convert.ToInt32(GetValue("UserID")); } }
        public string UserName { get { return GetValue("UserName") as string ?? ""; } }
        public string FirstName { get { return GetValue("FirstName") as string ?? ""; } }
        public string LineToken { get { return GetValue("LineToken") as string ?? ""; } }
        public string LineUserID { get { return GetValue("LineUserID") as string ?? ""; } }
        /// <summary>
        /// ผู้ใช้ที่ยังไม่เข้าระบบ (ไม่มีแถว) อยู่กลุ่ม 0 ซึ่งไม่มีสิทธิ์ใด
        /// </summary>
        public int GroupID { get { object v = GetValue("GroupID"); return v is DBNull ? 0 : Convert.ToInt32(v); } }
    }
}

namespace Drarivan.C.Biz
{
    /// <summary>
    /// ผู้ใช้ที่เข้าระบบ (Config.ActiveUser): สิทธิ์มาจากกลุ่มของผู้ใช้ (GroupPermission: GroupID, CodeID, Allow).
    /// รหัสสิทธิ์คือ App.Setting.ePermission ของโปรแกรม
    /// </summary>
    public class Users : DataObject.Users
    {
        /// <summary>
        /// ชื่อสิทธิ์ของรายการบิล: รายการ (List) หรือแก้ไขบิล
        /// </summary>
        public enum ePermission
        {
            SupplierInvoice = 6, SaleInvoice = 7, Quotation = 8, ServiceCar = 9,
            adjust_stock_edit = 31,
            Purchases = 41, Invoice = 42, Quotations = 43, Services = 44,
            adjust_stock_delete = 1205
        }

        public class Permission
        {
            /// <summary>
            /// กลุ่มของผู้ใช้มีแถวของสิทธิ์นี้
            /// </summary>
            public bool IsExist;
            public bool Allow;
        }

        /// <summary>
        /// ผู้ใช้ตามชื่อและรหัสผ่าน หรือ null เมื่อไม่ตรง
        /// </summary>
        public static Users Login(string userName, string password)
        {
            // Searches by user name only, then compares the stored password in code with an exact,
            // case-sensitive match; the first matching row becomes the current row.
            Users u = new Users();
            u.drSearch["UserName"] = userName;
            foreach (DataRow r in u.Load(u.drSearch).Rows)
                if ((r["Password"] as string ?? "") == password)
                {
                    u.CurrentDataRow = r;
                    return u;
                }
            return null;
        }

        public Permission CheckPermission(object PermissionID, object Trans = null)
        {
            // PermissionID is taken as object, so any enum value or number converts through
            // Convert.ToInt32.
            DataTable dt = BizDB.Table("SELECT Allow FROM GroupPermission WHERE GroupID = @p0 AND CodeID = @p1", (IDbTransaction)Trans, GroupID, Convert.ToInt32(PermissionID));
            Permission p = new Permission();
            p.IsExist = dt.Rows.Count > 0;
            // The short-circuit avoids reading row 0 of an empty result; a missing row means not
            // allowed.
            p.Allow = p.IsExist && Convert.ToBoolean(dt.Rows[0][0]);
            return p;
        }

        public bool HasPermission(object PermissionID)
        {
            // No transaction is passed, so BizDB falls back to the active one on the same
            // connection.
            return CheckPermission(PermissionID).Allow;
        }

        /// <summary>
        /// ปิดหน้าต่างลูกของฟอร์มหลัก หน้าใดไม่ยอมปิด การออกจากระบบล้มเลิก. ออกแล้ว ActiveUser เป็นผู้ใช้ว่างที่ไม่มีสิทธิ์
        /// </summary>
        public bool LogOut(Form form)
        {
            foreach (Form f in form.MdiChildren)
            {
                // A closing handler that cancels leaves the form undisposed, which stops the loop;
                // children closed before it stay closed.
                f.Close();
                if (!f.IsDisposed) return false;
            }
            // new Users() reads the schema, so ActiveUser holds an unsaved default row rather than
            // null.
            Global.Config.ActiveUser = new Users();
            return true;
        }

        /// <summary>
        /// ผู้ดูแลระบบหลักคือผู้ใช้รหัส 1 (ผู้ใช้แรกของฐานข้อมูล)
        /// </summary>
        public bool IsMainAdministrator { get { return UserID == 1; } }

        private static DataObject.Users Admin
        {
            get
            {
                // Loads a fresh object on each access, so each of the two properties below queries
                // the database.
                DataObject.Users a = new DataObject.Users();
                a.Load(1);
                return a;
            }
        }
        public string GetLineTokenAdmin { get { return Admin.LineToken; } }
        public string GetLineUserIDAdmin { get { return Admin.LineUserID; } }
    }
}
