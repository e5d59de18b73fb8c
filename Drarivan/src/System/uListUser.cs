/*
 * A two-tab panel for user accounts: the first tab binds a read-only grid of users joined to their
 * group names and edits the selected row in side fields, and the second hosts uUserGroup. userID
 * is the shared state: ShowUser sets it from the grid selection, with 0 meaning a new user, and
 * Save, Delete and the reloads act on it. Every database action goes through Run, which turns
 * exceptions, including Save's validation errors, into warning boxes, and F10 through Keydown
 * saves whichever tab is showing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Drarivan.C
{
    /// <summary>
    /// ผู้ใช้โปรแกรม (ชื่อผู้ใช้ รหัสผ่าน ชื่อ กลุ่ม) และหน้ากลุ่มผู้ใช้กับสิทธิ์ (uUserGroup)
    /// </summary>
    public class uListUser : UserControl
    {
        protected TabControl tabUser = new TabControl();
        protected DataGridView gridUser = new DataGridView();
        protected Label lblUserName = new Label(), lblPassword = new Label(), lblFirstName = new Label(), lblLastName = new Label(), lblGroup = new Label(), lblLineToken = new Label(), lblLineUserID = new Label();
        protected TextBox txtUserName = new TextBox(), txtPassword = new TextBox(), txtFirstName = new TextBox(), txtLastName = new TextBox(), txtLineToken = new TextBox(), txtLineUserID = new TextBox();
        protected ComboBox cboGroup = new ComboBox();
        protected Button btnNew = new Button(), btnSave = new Button(), btnDelete = new Button();
        protected uUserGroup userGroup = new uUserGroup();
        /// <summary>
        /// Holds 0 when no row is selected; Save then inserts instead of updating, and Delete does
        /// nothing.
        /// </summary>
        private int userID;

        /// <summary>
        /// ส่งต่อจากหน้ากลุ่มผู้ใช้: ตารางสิทธิ์ที่เพิ่งโหลด ให้ผู้ใช้ control ตัดรหัสที่ไม่ใช้ทิ้ง
        /// </summary>
        public event uUserGroup.After_LoadPermission After_LoadPermissionEvent
        {
            // Add and remove go straight to the inner uUserGroup, and this control keeps no
            // handler list of its own.
            add { userGroup.After_LoadPermissionEvent += value; }
            remove { userGroup.After_LoadPermissionEvent -= value; }
        }

        public uListUser()
        {
            Name = "uListUser";
            Tag = "ผู้ใช้และสิทธิ์การใช้งาน";
            Size = new Size(760, 480);
            TabPage tpUser = new TabPage("ผู้ใช้"), tpGroup = new TabPage("กลุ่มผู้ใช้และสิทธิ์");
            tabUser.Dock = DockStyle.Fill;
            tabUser.TabPages.Add(tpUser);
            tabUser.TabPages.Add(tpGroup);
            userGroup.Dock = DockStyle.Fill;
            tpGroup.Controls.Add(userGroup);
            Controls.Add(tabUser);

            Panel detail = new Panel { Dock = DockStyle.Right, Width = 300 };
            // Seven label and field rows sit 34 pixels apart starting at 10, so the buttons land
            // at 10 + 7 × 34 + 10 = 258.
            int y = 10;
            foreach (var p in new[] { Tuple.Create((Control)lblUserName, (Control)txtUserName, "ชื่อผู้ใช้"), Tuple.Create((Control)lblPassword, (Control)txtPassword, "รหัสผ่าน"),
                Tuple.Create((Control)lblFirstName, (Control)txtFirstName, "ชื่อ"), Tuple.Create((Control)lblLastName, (Control)txtLastName, "นามสกุล"), Tuple.Create((Control)lblGroup, (Control)cboGroup, "กลุ่มผู้ใช้"),
                Tuple.Create((Control)lblLineToken, (Control)txtLineToken, "LINE Token"), Tuple.Create((Control)lblLineUserID, (Control)txtLineUserID, "LINE User ID") })
            {
                p.Item1.Text = p.Item3;
                p.Item1.SetBounds(10, y + 3, 80, 24);
                p.Item2.SetBounds(95, y, 195, 24);
                detail.Controls.Add(p.Item1);
                detail.Controls.Add(p.Item2);
                y += 34;
            }
            txtPassword.UseSystemPasswordChar = true;
            cboGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            // These names must match the columns of the group query in LoadUser for SelectedValue
            // to hold GroupID.
            cboGroup.DisplayMember = "GroupName";
            cboGroup.ValueMember = "GroupID";
            btnNew.Text = "เพิ่ม";
            btnSave.Text = "บันทึก (F10)";
            btnDelete.Text = "ลบ";
            btnNew.SetBounds(10, y + 10, 85, 30);
            btnSave.SetBounds(100, y + 10, 100, 30);
            btnDelete.SetBounds(205, y + 10, 85, 30);
            detail.Controls.AddRange(new Control[] { btnNew, btnSave, btnDelete });
            gridUser.Dock = DockStyle.Fill;
            gridUser.ReadOnly = true;
            gridUser.AllowUserToAddRows = false;
            gridUser.RowHeadersVisible = false;
            gridUser.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridUser.MultiSelect = false;
            // Turned off, so only the three columns below show even though the bound table also
            // carries Password, the IDs and the LINE fields.
            gridUser.AutoGenerateColumns = false;
            gridUser.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "UserName", HeaderText = "ชื่อผู้ใช้", Width = 120 });
            gridUser.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "FullName", HeaderText = "ชื่อ - นามสกุล", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            gridUser.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "GroupName", HeaderText = "กลุ่มผู้ใช้", Width = 120 });
            // Every selection change, including ClearSelection, refills the fields and userID.
            gridUser.SelectionChanged += delegate { ShowUser(); };
            tpUser.Controls.Add(gridUser);
            tpUser.Controls.Add(detail);
            // Clearing the selection makes ShowUser blank the fields and set userID to 0, so the
            // next save inserts.
            btnNew.Click += delegate { gridUser.ClearSelection(); ShowUser(); txtUserName.Focus(); };
            btnSave.Click += delegate { Run(Save); };
            btnDelete.Click += delegate { Run(Delete); };
            // Groups may have been edited on the other tab, so returning to the users tab reloads
            // both lists and reselects the current user.
            tabUser.SelectedIndexChanged += delegate { if (tabUser.SelectedIndex == 0) Run(delegate { LoadUser(userID, true); }); };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The first load selects nothing, so the fields start empty.
            Run(delegate { LoadUser(0, true); });
        }

        private void Run(Action action)
        {
            try { action(); }
            catch (Exception ex) { Global.UI.MessageBox.Warning.Show(ex.Message); }
        }

        /// <summary>
        /// F10 บันทึกหน้าที่เปิดอยู่
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            if (e.KeyCode != Keys.F10) return;
            // Calls Save or userGroup.Save depending on the visible tab; Handled is set even when
            // the save failed, since Run catches the exception.
            Run(tabUser.SelectedIndex == 0 ? (Action)Save : userGroup.Save);
            e.Handled = true;
        }

        /// <param name="withGroup">โหลดรายชื่อกลุ่มใหม่ด้วย (กลุ่มแก้ได้ในหน้ากลุ่มผู้ใช้)</param>
        private void LoadUser(int selectID, bool withGroup = false)
        {
            // Only rebound when asked, since resetting DataSource replaces the combo's items.
            if (withGroup) cboGroup.DataSource = Biz.BizDB.Table("SELECT GroupID, GroupName FROM UserGroups ORDER BY GroupID", null);
            DataTable dt = Biz.BizDB.Table("SELECT u.UserID, u.UserName, u.Password, u.FirstName, u.LastName, u.GroupID, u.LineToken, u.LineUserID, g.GroupName"
                + " FROM Users u LEFT JOIN UserGroups g ON u.GroupID = g.GroupID ORDER BY u.UserID", null);
            // This is a DataColumn expression, so ISNULL turns missing names into empty text: a
            // first name with a null LastName gives that name plus a trailing space.
            dt.Columns.Add("FullName", typeof(string), "ISNULL(FirstName, '') + ' ' + ISNULL(LastName, '')");
            gridUser.DataSource = dt;
            // Binding can select the first row by itself; clearing first means only the row whose
            // UserID equals selectID ends up selected, and a selectID of 0 leaves none.
            gridUser.ClearSelection();
            foreach (DataGridViewRow r in gridUser.Rows)
                if (Convert.ToInt32(((DataRowView)r.DataBoundItem)["UserID"]) == selectID) { r.Selected = true; break; }
            // Called directly because the selection may not have changed, and the fields must
            // follow the new table.
            ShowUser();
        }

        private void ShowUser()
        {
            DataRow r = gridUser.SelectedRows.Count == 0 ? null : ((DataRowView)gridUser.SelectedRows[0].DataBoundItem).Row;
            userID = r == null ? 0 : Convert.ToInt32(r["UserID"]);
            txtUserName.Text = r == null ? "" : r["UserName"].ToString();
            txtPassword.Text = r == null ? "" : r["Password"].ToString();
            txtFirstName.Text = r == null ? "" : r["FirstName"].ToString();
            txtLastName.Text = r == null ? "" : r["LastName"].ToString();
            txtLineToken.Text = r == null ? "" : r["LineToken"].ToString();
            txtLineUserID.Text = r == null ? "" : r["LineUserID"].ToString();
            // A row without a GroupID, or no row at all, leaves the combo on its previous group.
            if (r != null && r["GroupID"] != DBNull.Value) uUserGroup.SelectID(cboGroup, r["GroupID"]);
            btnDelete.Enabled = userID > 0;
        }

        private void Save()
        {
            string name = txtUserName.Text.Trim();
            // Validation works by exception: Run turns this into a warning and nothing is written.
            if (name == "" || cboGroup.SelectedValue == null) throw new Exception("กรุณาระบุชื่อผู้ใช้และกลุ่มผู้ใช้ ก่อนบันทึกข้อมูล");
            // The same name on another user blocks the save; excluding userID lets a user keep
            // their own name, and for a new user (0) every row counts.
            if (Convert.ToInt32(Biz.BizDB.Table("SELECT COUNT(*) FROM Users WHERE UserName = @p0 AND UserID <> @p1", null, name, userID).Rows[0][0]) > 0)
                throw new Exception("ชื่อผู้ใช้ " + name + " มีอยู่แล้ว");
            // Positional values for @p0 to @p6; the password is kept exactly as typed, while the
            // other text fields are trimmed.
            object[] v = { name, txtPassword.Text, txtFirstName.Text.Trim(), txtLastName.Text.Trim(), Convert.ToInt32(cboGroup.SelectedValue), txtLineToken.Text.Trim(), txtLineUserID.Text.Trim() };
            if (userID > 0) Biz.BizDB.Execute("UPDATE Users SET UserName = @p0, Password = @p1, FirstName = @p2, LastName = @p3, GroupID = @p4, LineToken = @p5, LineUserID = @p6 WHERE UserID = @p7", null, v[0], v[1], v[2], v[3], v[4], v[5], v[6], userID);
            else
            {
                Biz.BizDB.Execute("INSERT INTO Users (UserName, Password, FirstName, LastName, GroupID, LineToken, LineUserID) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", null, v);
                // The new user's id is read back as the largest UserID so the reload can select
                // it.
                userID = Convert.ToInt32(Biz.BizDB.Table("SELECT MAX(UserID) FROM Users", null).Rows[0][0]);
            }
            // Reloads without the groups and reselects the saved row before the confirmation box.
            LoadUser(userID);
            MessageBox.Show("บันทึกข้อมูลเรียบร้อยแล้ว", Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Delete()
        {
            if (userID == 0) return;
            if (MessageBox.Show("ต้องการลบผู้ใช้ " + txtUserName.Text + " หรือไม่", Global.Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            Biz.BizDB.Execute("DELETE FROM Users WHERE UserID = @p0", null, userID);
            // After deletion nothing is selected, so the fields clear and userID returns to 0.
            LoadUser(0);
        }
    }
}
