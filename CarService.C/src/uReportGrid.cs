using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Drarivan.C;

namespace CarService.C
{
    /// <summary>
    /// Shared part of the reports that list one query in a grid: the filters are read on the UI thread
    /// (Filters) and given to the query (Query) through bw by the control names; the grid shows the result
    /// with its record count, and the print lists the filters given (Description), " | " between them.
    /// </summary>
    public abstract class uReportGrid : uReport
    {
        internal DataGridView grid;
        private string sRecords;

        protected uReportGrid(string Caption, string EnglishCaption)
        {
            Name = GetType().Name;
            Tag = Drarivan.C.Global.Config.Language == Drarivan.C.Global.Config.eLanguage.Thai ? Caption : EnglishCaption;
            grid = new DataGridView { Name = "grid", Dock = DockStyle.Fill, ReadOnly = true, TabStop = false, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, BackgroundColor = Color.FromArgb(246, 255, 171), SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            Controls.Add(grid);
            Controls.SetChildIndex(grid, 0);
            sRecords = lblRecords.Text;
            btnSearch.Click += btnSearch_Click;
            btnPrint.Click += btnPrint_Click;
            bw.DoWork += delegate (object sender, DoWorkEventArgs e) { e.Result = Query((Dictionary<string, object>)e.Argument); };
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            Load += uReportGrid_Load;
        }

        protected abstract Dictionary<string, object> Filters();

        protected abstract object Query(Dictionary<string, object> Filters);

        /// <summary>
        /// The filters for the print, null for one not given.
        /// </summary>
        protected abstract IEnumerable<string> Description();

        /// <summary>
        /// Sets the filters' defaults before the first search.
        /// </summary>
        protected virtual void SetDefault()
        {
        }

        public void Keydown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void uReportGrid_Load(object sender, EventArgs e)
        {
            try
            {
                SetDefault();
                if (App.oSystem.Company.AutoSearch)
                    btnSearch_Click(null, null);
                else
                    EnableControl(true);
                DisableControl();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (bw.IsBusy) return;
            Dictionary<string, object> filters = Filters();
            EnableControl(false);
            bw.RunWorkerAsync(filters);
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null) grid.DataSource = e.Result;
            else Console.WriteLine(e.Error.Message);
            EnableControl(true);
            lblRecords.Text = string.Format(sRecords, grid.Rows.Count);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintObject.Report r = new PrintObject.Report(this, grid, grid.DataMember);
            r.Description.Append(string.Join(" | ", Description().Where(s => s != null)));
            r.Print(chkPreview.Checked);
        }

        /// <summary>
        /// A filter for the print: the caption and the text, or null when the text is empty.
        /// </summary>
        protected static string Filter(string Caption, string Text)
        {
            return Text == "" ? null : Caption + Text;
        }

        /// <summary>
        /// The date range for the print, or null when the dates are not used.
        /// </summary>
        protected static string Filter(string Caption, uDateBetween uDate)
        {
            return uDate.Checked ? Caption + uDate.DateStart.Date.ToLongDateString() + App.Language.GetString(" ถึง ") + uDate.DateEnd.Date.ToLongDateString() : null;
        }

        /// <summary>
        /// The date range, used and from a year ago to today.
        /// </summary>
        protected static void SetDefault(uDateBetween uDate)
        {
            uDate.UsedCheckDate = true;
            uDate.Checked = true;
            uDate.DateStart = DateTime.Now.Date.AddYears(-1);
            uDate.DateEnd = DateTime.Now.Date;
        }

        /// <summary>
        /// The filters with the date range; the end bound is the last second of the end day.
        /// </summary>
        protected static Dictionary<string, object> Filters(uDateBetween uDate)
        {
            return new Dictionary<string, object> { { "Checked", uDate.Checked }, { "DateStart", uDate.DateStart.Date }, { "DateEnd", uDate.DateEnd.Date.AddDays(1).AddSeconds(-1) } };
        }

        /// <summary>
        /// A grid column named "c" and its data column; Width 0 fills the rest, an "N" format aligns right.
        /// </summary>
        protected static DataGridViewColumn Column(string DataPropertyName, string HeaderText, int Width = 100, string Format = null)
        {
            DataGridViewColumn c = new DataGridViewTextBoxColumn { Name = "c" + DataPropertyName, DataPropertyName = DataPropertyName, HeaderText = HeaderText };
            if (Width == 0) c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            else c.Width = Width;
            if (Format != null) c.DefaultCellStyle = new DataGridViewCellStyle { Format = Format, Alignment = Format.StartsWith("N") ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.NotSet };
            return c;
        }
    }
}
