using System;
using System.Drawing;
using System.Windows.Forms;

namespace CarService.C
{
    /// <summary>
    /// The graph window of frmMain: a toolbar that shows one of the four graphs in pnl.
    /// </summary>
    public class frmGraph : Form
    {
        internal Panel pnl = new Panel { Dock = DockStyle.Fill, Name = "pnl" };
        internal ToolStrip ts = new ToolStrip { BackColor = Color.Red, ImageScalingSize = new Size(20, 20), Name = "ts" };

        public frmGraph()
        {
            AddButton("รายรับ-รายจ่าย", typeof(uGraphIncomeOutcome));
            AddButton("กำไร-ขาดทุน", typeof(uGraphProfitAndLost));
            AddButton("กำไรงานบริการ", typeof(uGraphProfitService));
            AddButton("สินค้าขายดี", typeof(uGraphGoodSale));
            ts.ItemClicked += (s, e) => App.UI.ItemChecked(s, e);
            pnl.Controls.Add(ts);
            Controls.Add(pnl);
            ClientSize = new Size(800, 450);
            ControlBox = false;
            Text = App.Language.GetString("กราฟ");
            // Clicking the first button when the form opens shows the first graph. Items[0] is
            // always a button, because separators are only added in front of later buttons.
            Load += (s, e) => ((ToolStripButton)ts.Items[0]).PerformClick();
        }

        private void AddButton(string text, Type graph)
        {
            if (ts.Items.Count > 0) ts.Items.Add(new ToolStripSeparator());
            var tb = new ToolStripButton(App.Language.GetString(text)) { Font = new Font("Tahoma", 11.25f) };
            // Each click loads the graph's control into pnl.
            tb.Click += (s, e) => App.UI.ShowControl(graph, pnl, null, "u");
            ts.Items.Add(tb);
        }
    }
}
