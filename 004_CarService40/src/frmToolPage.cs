using System;
using System.Drawing;
using System.Windows.Forms;
using CarService.C;

namespace CarService40
{
    /// <summary>
    /// A work window of frmMain: a red toolbar whose buttons show their screen in pnl, as frmListSale
    /// and frmReport do. The form passes its keys on to the screen shown.
    /// </summary>
    public class frmToolPage : Form
    {
        internal Panel pnl;
        internal ToolStrip ts;

        public frmToolPage(string text)
        {
            pnl = new Panel { Dock = DockStyle.Fill, Name = "pnl" };
            ts = new ToolStrip { BackColor = Color.Red, ImageScalingSize = new Size(20, 20), Name = "ts" };
            ts.ItemClicked += (s, e) => App.UI.ItemChecked(s, e);
            pnl.Controls.Add(ts);
            Controls.Add(pnl);
            ClientSize = new Size(800, 450);
            ControlBox = false;
            KeyPreview = true;
            Text = text;
            KeyDown += (s, e) => ActiveControl?.GetType().GetMethod("Keydown")?.Invoke(ActiveControl, new object[] { e });
        }

        /// <summary>
        /// Adds a toolbar button that shows the screen of type page in pnl.
        /// </summary>
        protected ToolStripButton AddButton(string text, Type page)
        {
            if (ts.Items.Count > 0) ts.Items.Add(new ToolStripSeparator());
            var tb = new ToolStripButton(text) { Font = new Font("Tahoma", 11.25f), ImageTransparentColor = Color.Magenta };
            tb.Click += (s, e) => App.UI.ShowControl(page, pnl, null, "u");
            ts.Items.Add(tb);
            return tb;
        }
    }
}
