using System;
using System.Drawing;
using System.Linq;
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
        /// A window with no button the user may use (as while nobody is logged in) closes once shown.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!ts.Items.OfType<ToolStripButton>().Any(b => b.Enabled && b.Available)) Close();
        }

        /// <summary>
        /// Adds a toolbar button that shows the screen of type page in pnl.
        /// </summary>
        protected ToolStripButton AddButton(string text, Type page)
        {
            if (ts.Items.Count > 0) ts.Items.Add(new ToolStripSeparator());
            var tb = new ToolStripButton(text) { Font = new Font("Tahoma", 11.25f), ImageTransparentColor = Color.Magenta };
            // A disabled or hidden button shows nothing, as PerformClick on .NET does nothing; Mono's raises Click all the same.
            tb.Click += (s, e) => { if (tb.Enabled && tb.Available) App.UI.ShowControl(page, pnl, null, "u"); };
            ts.Items.Add(tb);
            return tb;
        }
    }
}
