/*
 * Shows screens in the main window and shares small UI helpers. ShowControl swaps one UserControl
 * for another inside a host panel and builds the new screen by reflection, either from a passed
 * argument or from a constructor whose parameters all have defaults. It then keeps an MDI child
 * maximized while the other children are set back to normal size. ShowForm opens a form as a
 * maximized MDI child. ItemChecked makes toolbar buttons behave as a one-of-many choice.
 * SetComboList passes its work on to Global.UI.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Drarivan.C.Utility
{
    /// <summary>
    /// เปิดหน้าจอในหน้าต่างหลัก (App.UI)
    /// </summary>
    public class UI
    {
        /// <summary>
        /// Several names share one value, so All, ALL, eAll and WithAllItem are all 2 and compare
        /// equal; the same holds for the aliases in eHotKey.
        /// </summary>
        public enum eComboList
        {
            Data = 0, AddNew = 1, All = 2, ALL = 2, eAll = 2, WithAllItem = 2,
            IDandName = 3, None = 4, AddWhodNull = 5
        }

        public enum eHotKey
        {
            F10 = 0, Save = 0, SAVE = 0,
            Esc = 1, Escape = 1, ESCAPE = 1, Cancel = 1
        }

        /// <summary>
        /// แสดงหน้าจอชนิด controlType เต็ม host แทนหน้าจอเดิม (UserControl ที่ชื่อขึ้นต้นด้วย prefix);
        /// arg ส่งให้ constructor เมื่อไม่เป็น null
        /// </summary>
        public void ShowControl(Type controlType, Panel host, object arg, string prefix)
        {
            // ToList takes a snapshot first, because removing controls while enumerating
            // host.Controls would change the collection under the loop. Only UserControls whose
            // Name starts with prefix are replaced; other controls in the host stay.
            foreach (Control old in host.Controls.Cast<Control>().Where(c => c is UserControl && c.Name.StartsWith(prefix)).ToList())
            {
                host.Controls.Remove(old);
                old.Dispose();
            }
            // ไม่มีค่าส่ง: ใช้ constructor ที่พารามิเตอร์ทุกตัวมีค่าเริ่มต้น (เช่น int BillID = 0) หรือไม่มีพารามิเตอร์
            Control ctl;
            // Activator picks the constructor that matches the runtime type of arg; it throws if
            // controlType has no such constructor.
            if (arg != null) ctl = (Control)Activator.CreateInstance(controlType, arg);
            else
            {
                // All is true for an empty parameter list, so a parameterless constructor
                // qualifies and wins as the shortest. First throws InvalidOperationException when
                // no constructor has only optional parameters.
                System.Reflection.ConstructorInfo ci = controlType.GetConstructors().OrderBy(c => c.GetParameters().Length).First(c => c.GetParameters().All(p => p.IsOptional));
                // Each argument is the declared default, so a constructor (int BillID = 0) is
                // called with 0.
                ctl = (Control)ci.Invoke(ci.GetParameters().Select(p => p.DefaultValue).ToArray());
            }
            ctl.Dock = DockStyle.Fill;
            host.Controls.Add(ctl);
            ctl.BringToFront();
            Form f = host.FindForm();
            // Focus moves to the new screen only when its form is already shown.
            if (f != null && f.Visible) f.ActiveControl = ctl;
            // หน้าต่างลูก (MDI) ที่หน้าต่างหลักเรียกแสดงอีกครั้งกลับเต็มหน้าต่าง ดังที่ Windows คงไว้เมื่อหน้าต่างอื่นเต็มหน้าต่างอยู่:
            // Mono คืนขนาดปกติให้เมื่ออีกหน้าต่างเต็มหน้าต่าง และขยายเต็มได้เมื่อหน้าต่างนั้นคืนขนาดปกติแล้วเท่านั้น
            if (f == null || !f.IsMdiChild || f.WindowState == FormWindowState.Maximized) return;
            // Example: with children A (maximized) and B, showing a screen in B first sets A to
            // Normal and then maximizes B.
            foreach (Form other in f.MdiParent.MdiChildren) if (other != f) other.WindowState = FormWindowState.Normal;
            f.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// เปิดฟอร์มลูกเต็มหน้าต่างภายในฟอร์มหลัก (MDI) แล้วคืนฟอร์มนั้น
        /// </summary>
        public Form ShowForm(Form child, Form mdiParent)
        {
            child.MdiParent = mdiParent;
            child.WindowState = FormWindowState.Maximized;
            child.Show();
            return child;
        }

        /// <summary>
        /// ปุ่มที่คลิกบนแถบเครื่องมือถูกเลือก ปุ่มอื่นไม่ถูกเลือก
        /// </summary>
        public void ItemChecked(object sender, ToolStripItemClickedEventArgs e)
        {
            foreach (ToolStripItem item in ((ToolStrip)sender).Items)
                if (item is ToolStripButton) ((ToolStripButton)item).Checked = item == e.ClickedItem;
        }

        /// <summary>
        /// Only forwards to Global.UI.SetComboList with the same arguments.
        /// </summary>
        public void SetComboList(ComboBox cbo, DataTable dt, string ValueMember, string DisplayMember)
        {
            Drarivan.C.Global.UI.SetComboList(cbo, dt, ValueMember, DisplayMember);
        }
    }
}
