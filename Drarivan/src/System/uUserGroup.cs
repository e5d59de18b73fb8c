using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Drarivan.C
{
    /// <summary>
    /// กลุ่มผู้ใช้และสิทธิ์ของแต่ละกลุ่ม (รหัสสิทธิ์จาก PermissionCode = App.Setting.ePermission).
    /// หลังโหลดตารางสิทธิ์ของกลุ่ม ส่งตารางให้ผู้ใช้ control นี้ตัดรหัสที่ไม่ใช้ทิ้งก่อนแสดง (After_LoadPermission)
    /// </summary>
    public class uUserGroup : UserControl
    {
        /// <param name="dtPermission">คอลัมน์ CodeID, CodeName, Allow หนึ่งแถวต่อรหัสสิทธิ์</param>
        public delegate void After_LoadPermission(DataTable dtPermission);
        public event After_LoadPermission After_LoadPermissionEvent;

        protected ListBox lstGroup = new ListBox();
        protected TextBox txtGroupName = new TextBox();
        protected Button btnNew = new Button(), btnDelete = new Button(), btnSave = new Button();
        protected DataGridView gridPermission = new DataGridView();
        private DataTable dtPermission;
        /// <summary>
        /// Set while LoadGroup rebinds the list, so SelectedIndexChanged does not load permissions
        /// for a passing selection. LoadGroup calls LoadPermission once itself after the flag is
        /// cleared.
        /// </summary>
        private bool loading;

        public uUserGroup()
        {
            Name = "uUserGroup";
            Tag = "กลุ่มผู้ใช้และสิทธิ์";
            Size = new Size(640, 420);
            Panel left = new Panel { Dock = DockStyle.Left, Width = 220 };
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 70 };
            lstGroup.Dock = DockStyle.Fill;
            lstGroup.DisplayMember = "GroupName";
            lstGroup.ValueMember = "GroupID";
            lstGroup.SelectedIndexChanged += delegate { if (!loading) Run(LoadPermission); };
            left.Controls.Add(lstGroup);
            left.Controls.Add(bottom);
            txtGroupName.SetBounds(4, 4, 212, 24);
            btnNew.Text = "เพิ่มกลุ่ม";
            btnNew.SetBounds(4, 34, 104, 30);
            btnDelete.Text = "ลบกลุ่ม";
            btnDelete.SetBounds(112, 34, 104, 30);
            bottom.Controls.AddRange(new Control[] { txtGroupName, btnNew, btnDelete });
            btnSave.Text = "บันทึก (F10)";
            btnSave.Dock = DockStyle.Bottom;
            btnSave.Height = 32;
            gridPermission.Dock = DockStyle.Fill;
            gridPermission.AutoGenerateColumns = false;
            gridPermission.AllowUserToAddRows = false;
            gridPermission.AllowUserToDeleteRows = false;
            gridPermission.RowHeadersVisible = false;
            gridPermission.Columns.Add(new DataGridViewCheckBoxColumn { Name = "cAllow", DataPropertyName = "Allow", HeaderText = "ใช้ได้", Width = 60 });
            gridPermission.Columns.Add(new DataGridViewTextBoxColumn { Name = "cCodeName", DataPropertyName = "CodeName", HeaderText = "สิทธิ์การใช้งาน", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            Controls.Add(gridPermission);
            Controls.Add(btnSave);
            Controls.Add(left);
            btnNew.Click += delegate { Run(NewGroup); };
            btnDelete.Click += delegate { Run(DeleteGroup); };
            btnSave.Click += delegate { Run(Save); };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Run(delegate { LoadGroup(0); });
        }

        /// <summary>
        /// Every action runs here, so validation is done by throwing. The exception message is
        /// shown as a warning and the screen stays as it was.
        /// </summary>
        private void Run(Action action)
        {
            try { action(); }
            catch (Exception ex) { Global.UI.MessageBox.Warning.Show(ex.Message); }
        }

        /// <summary>
        /// Returns 0 when nothing is selected. Save and DeleteGroup do nothing on 0.
        /// </summary>
        private int GroupID { get { return lstGroup.SelectedValue == null ? 0 : Convert.ToInt32(lstGroup.SelectedValue); } }

        private void LoadGroup(int selectID)
        {
            loading = true;
            lstGroup.DataSource = Biz.BizDB.Table("SELECT GroupID, GroupName FROM UserGroups ORDER BY GroupID", null);
            // With selectID 0, or an id that no row has, the selection left by the binding is
            // kept.
            SelectID(lstGroup, selectID);
            loading = false;
            LoadPermission();
        }

        /// <summary>
        /// เลือกแถวที่คอลัมน์แรก (รหัส) ตรงกับ id; เทียบเป็น int เพราะรหัสจากฐานข้อมูลอาจเป็น Int64
        /// </summary>
        internal static void SelectID(ListControl c, object id)
        {
            DataTable t = (DataTable)c.DataSource;
            for (int i = 0; i < t.Rows.Count; i++)
                if (Convert.ToInt32(t.Rows[i][0]) == Convert.ToInt32(id)) { c.SelectedIndex = i; return; }
        }

        private void LoadPermission()
        {
            txtGroupName.Text = lstGroup.Text;
            DataTable dt = new DataTable();
            dt.Columns.Add("CodeID", typeof(int));
            dt.Columns.Add("CodeName", typeof(string));
            dt.Columns.Add("Allow", typeof(bool));
            DataTable allow = Biz.BizDB.Table("SELECT CodeID, Allow FROM GroupPermission WHERE GroupID = @p0", null, GroupID);
            foreach (DataRow r in Biz.BizDB.Table("SELECT CodeID, CodeName FROM PermissionCode ORDER BY CodeID", null).Rows)
            {
                // A code with no GroupPermission row for this group gets no match and is shown as
                // not allowed.
                DataRow[] a = allow.Select("CodeID = " + Convert.ToInt32(r["CodeID"]));
                dt.Rows.Add(Convert.ToInt32(r["CodeID"]), r["CodeName"], a.Length > 0 && Convert.ToBoolean(a[0]["Allow"]));
            }
            // The handler may remove codes before the grid sees the table. Only rows still in the
            // table are written by Save.
            if (After_LoadPermissionEvent != null) After_LoadPermissionEvent(dt);
            // Rows the handler marked Deleted are dropped from the table here. Save then never
            // reads a deleted row, which would throw.
            dt.AcceptChanges();
            dtPermission = dt;
            gridPermission.DataSource = dt;
        }

        private void NewGroup()
        {
            if (txtGroupName.Text.Trim() == "") throw new Exception("กรุณาระบุชื่อกลุ่ม");
            Biz.BizDB.Execute("INSERT INTO UserGroups (GroupName) VALUES (@p0)", null, txtGroupName.Text.Trim());
            // The group with the largest GroupID is taken as the one just inserted and is
            // selected.
            LoadGroup(Convert.ToInt32(Biz.BizDB.Table("SELECT MAX(GroupID) FROM UserGroups", null).Rows[0][0]));
        }

        private void DeleteGroup()
        {
            if (GroupID == 0) return;
            // A group that still has users is refused, and the message reaches the user through
            // Run.
            if (Convert.ToInt32(Biz.BizDB.Table("SELECT COUNT(*) FROM Users WHERE GroupID = @p0", null, GroupID).Rows[0][0]) > 0)
                throw new Exception("ไม่สามารถลบได้ เนื่องจากมีผู้ใช้อยู่ในกลุ่มนี้");
            if (MessageBox.Show("ต้องการลบกลุ่ม " + lstGroup.Text + " หรือไม่", Global.Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // The group's permission rows go first, so no GroupPermission rows are left behind for
            // a removed group.
            Biz.BizDB.Execute("DELETE FROM GroupPermission WHERE GroupID = @p0", null, GroupID);
            Biz.BizDB.Execute("DELETE FROM UserGroups WHERE GroupID = @p0", null, GroupID);
            LoadGroup(0);
        }

        /// <summary>
        /// บันทึกชื่อกลุ่มและสิทธิ์ที่เลือกของกลุ่มนี้
        /// </summary>
        internal void Save()
        {
            if (GroupID == 0) return;
            // Commits a checkbox still in edit, so its value is in dtPermission before the loop
            // reads it.
            gridPermission.EndEdit();
            int id = GroupID;
            // A blank name leaves the stored name unchanged, but the permissions are still saved.
            if (txtGroupName.Text.Trim() != "") Biz.BizDB.Execute("UPDATE UserGroups SET GroupName = @p0 WHERE GroupID = @p1", null, txtGroupName.Text.Trim(), id);
            foreach (DataRow r in dtPermission.Rows)
            {
                // Every shown code is rewritten, changed or not. Delete then insert keeps exactly
                // one row per GroupID and CodeID, including codes that had no row before.
                Biz.BizDB.Execute("DELETE FROM GroupPermission WHERE GroupID = @p0 AND CodeID = @p1", null, id, r["CodeID"]);
                Biz.BizDB.Execute("INSERT INTO GroupPermission (GroupID, CodeID, Allow) VALUES (@p0, @p1, @p2)", null, id, r["CodeID"], r["Allow"]);
            }
            // Rebinds the list, selects the same group again and shows the values as stored.
            LoadGroup(id);
            MessageBox.Show("บันทึกข้อมูลเรียบร้อยแล้ว", Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
