/*
 * Shows one UserControl as a modal dialog and lets callers read back what it holds. The
 * constructor sizes the window from the content, and the content's string Tag becomes the title.
 * drSelected reads a drSelected property from the content by reflection, or falls back to uList's
 * current row. OnLoad gives the dialog an owner before the base load runs. OnKeyDown passes each
 * key to a public Keydown(KeyEventArgs) method on the content when one exists.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Drarivan.C
{
    /// <summary>
    /// หน้าต่างโต้ตอบที่แสดงหน้าจอ (UserControl) หนึ่งหน้า; ปุ่มของหน้าจอกำหนด DialogResult เอง
    /// </summary>
    public class frmLookup : Form
    {
        /// <summary>
        /// The content given at construction; it is null for the parameterless constructor, and
        /// then the form holds no screen.
        /// </summary>
        readonly Control _content;

        public frmLookup() : this(null) { }

        public frmLookup(UserControl content)
        {
            Name = "frmLookup";
            Text = Global.Config.MessageBoxTitle;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            KeyPreview = true;
            _content = content;
            if (content == null) return;
            if (content.Tag is string) Text = (string)content.Tag;
            // The window is at least 300 by 150; content of 250 by 100 gives a 300 by 150 window,
            // while 500 by 350 is kept as it is.
            ClientSize = new Size(Math.Max(content.Width, 300), Math.Max(content.Height, 150));
            content.Dock = DockStyle.Fill;
            Controls.Add(content);
        }

        /// <summary>
        /// หน้าจอที่แสดงอยู่ (ผู้เรียกแปลงกลับเป็นชนิดของหน้าจอนั้น)
        /// </summary>
        public new Control ActiveControl
        {
            get { return _content ?? base.ActiveControl; }
        }

        /// <summary>
        /// แถวที่เลือกในหน้ารายการ (drSelected ของหน้าจอ); null เมื่อไม่ได้เลือก
        /// </summary>
        public DataRow drSelected
        {
            get
            {
                if (_content == null) return null;
                // The lookup includes non-public instance properties, so a private drSelected on
                // the content is read too.
                PropertyInfo p = _content.GetType().GetProperty("drSelected", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (p != null) return p.GetValue(_content, null) as DataRow;
                // Content without such a property falls back to uList.GetDatarowSelected; any
                // other content yields null.
                return _content is uList ? ((uList)_content).GetDatarowSelected : null;
            }
        }

        /// <summary>
        /// ShowDialog() ที่ไม่มีเจ้าของ: .NET จัดกลางหน้าต่างที่ใช้งานอยู่; Mono ที่ไม่รู้หน้าต่างนั้นวางเลื่อนลงทีละ 22 px
        /// จึงให้หน้าต่างที่แสดงล่าสุดเป็นเจ้าของ (CenterParent จัดกลางหน้าต่างนั้นหลัง OnLoad)
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // LastOrDefault picks the most recently opened form that is visible, top-level and not
            // this one; when none exists, Owner stays null.
            if (Owner == null) Owner = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != this && f.Visible && f.TopLevel);
            base.OnLoad(e);
        }

        /// <summary>
        /// ส่งปุ่มที่กดให้ Keydown ของหน้าจอ; หน้าจอที่ไม่มี Keydown ปิดด้วย Esc (Cancel)
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // GetMethod with only a name and parameter types finds public methods, so a non-public
            // Keydown is not called.
            MethodInfo m = _content == null ? null : _content.GetType().GetMethod("Keydown", new[] { typeof(KeyEventArgs) });
            // When a Keydown exists, it alone decides what Esc does; the Cancel fallback applies
            // only to content without one.
            if (m != null) m.Invoke(_content, new object[] { e });
            else if (e.KeyCode == Keys.Escape) DialogResult = DialogResult.Cancel;
        }
    }
}
