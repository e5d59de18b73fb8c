/*
 * Lists the installed printers in a two-column view, ticking the system default, with a label
 * naming that default. LoadPrinter runs once from the constructor and again on each refresh click,
 * and the close button cancels the host dialog.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Drarivan.C
{
    /// <summary>
    /// เครื่องพิมพ์ที่ติดตั้งในเครื่องนี้ และเครื่องพิมพ์หลัก (ค่าเริ่มต้น) ที่เอกสารและรายงานพิมพ์ออก
    /// </summary>
    public class uListPrinter : UserControl
    {
        protected ListView lvPrinter = new ListView();
        protected Label lblDefault = new Label();
        protected Button btnRefresh = new Button();
        protected Button btnClose = new Button();

        public uListPrinter()
        {
            Name = "uListPrinter";
            Tag = "เครื่องพิมพ์";
            Size = new Size(520, 320);
            lvPrinter.View = View.Details;
            lvPrinter.FullRowSelect = true;
            lvPrinter.Columns.Add("เครื่องพิมพ์", 360);
            lvPrinter.Columns.Add("ค่าเริ่มต้น", 120);
            lvPrinter.Dock = DockStyle.Fill;
            lblDefault.Dock = DockStyle.Top;
            lblDefault.Height = 30;
            lblDefault.TextAlign = ContentAlignment.MiddleLeft;
            Panel pnlButton = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            btnRefresh.Text = "ค้นหาใหม่";
            btnRefresh.SetBounds(8, 4, 100, 28);
            btnRefresh.Click += delegate { LoadPrinter(); };
            btnClose.Text = "ปิด";
            btnClose.SetBounds(412, 4, 100, 28);
            // Closes a modal host with Cancel; outside a form the click does nothing.
            btnClose.Click += delegate { Form f = FindForm(); if (f != null) f.DialogResult = DialogResult.Cancel; };
            pnlButton.Controls.AddRange(new Control[] { btnRefresh, btnClose });
            Controls.Add(lvPrinter);
            Controls.Add(lblDefault);
            Controls.Add(pnlButton);
            LoadPrinter();
        }

        private void LoadPrinter()
        {
            // Cleared first so a refresh never duplicates rows.
            lvPrinter.Items.Clear();
            string defaultPrinter = "";
            // Any error from the printing system is written to the console and ends the listing,
            // keeping the rows already added.
            try
            {
                // A new PrinterSettings points at the system default printer, so its name is the
                // one to tick.
                defaultPrinter = new PrinterSettings().PrinterName;
                foreach (string name in PrinterSettings.InstalledPrinters)
                    lvPrinter.Items.Add(new ListViewItem(new[] { name, name == defaultPrinter ? "✔" : "" }));
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }
            // Example: no printers gives the not-found text, and printers listed with no default
            // name show a dash.
            lblDefault.Text = lvPrinter.Items.Count == 0 ? "ไม่พบเครื่องพิมพ์ที่ติดตั้งในเครื่องนี้"
                : "เครื่องพิมพ์หลัก: " + (string.IsNullOrEmpty(defaultPrinter) ? "-" : defaultPrinter);
        }
    }
}
