/*
 * Shows a searchable purchase history in a grid. On load it sets a one-year date filter and resets
 * the lookup ids, then either starts a search at once or just enables the controls. A search packs
 * the filters into a dictionary, disables the controls and runs the query on the background
 * worker. The completion handler binds the result to the grid, re-enables the controls and updates
 * the record count. Printing turns the active filters into a report description, the lookup
 * buttons fill the filter boxes, and a right-click menu copies one cell.
 */
using Global = Drarivan.C.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Drarivan.C;

namespace CarService.C
{
    public partial class uReportHistoryBuy : uReport
    {
        //***************************************************************
        private string recordsFormat;
        //***************************************************************
        public uReportHistoryBuy()
        {
            InitializeComponent();
            SetCaption();
        }
        //---------------------------------------------------------------
        private void SetCaption()
        {
            // For Thai, the caption set in the designer stays in the Tag; any other language
            // replaces it with English.
            if (Global.Config.Language != Global.Config.eLanguage.TH)
                this.Tag = "Purchase history";
        }
        //***********************
        private void load()
        {
            // With AutoSearch, the search path disables the controls itself and re-enables them
            // when the worker finishes.
            if (App.oSystem.Company.AutoSearch)
                btnSearch_Click(null, null);
            else
                EnableControl(true);

            DisableControl();
        }
        //***************************************************************
        private void DisableControl()
        {
            base.DisableControl();
        }
        //---------------------------------------------------------------
        public void Keydown(KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }
        //---------------------------------------------------------------
        private void EnableControl(bool IsEnabled)
        {
            // Convert.ToBoolean of an int is true for any nonzero value, so Print is enabled only
            // when the grid has rows, whatever IsEnabled says.
            this.btnPrint.Enabled = Convert.ToBoolean(this.grid.RowCount);
            base.EnableControl(IsEnabled);
        }
        //***************************************************************
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws if the worker is already busy, so repeated clicks during a
            // search are ignored.
            if (this.bw.IsBusy) return;

            var Param = new Dictionary<string, object>();            
            
            // The supplier filter is the Tag, which holds the SupplierID from the lookup, or 0
            // when none is chosen. The product filters are the typed text.
            Param.Add("txtCompanyName", this.txtCompanyName.Tag);
            Param.Add("txtProductCode", this.txtProductCode.Text);
            Param.Add("txtProductName", this.txtProductName.Text);

            Param.Add("Checked", this.uDate.Checked);
            Param.Add("DateStart", this.uDate.DateStart.Date);
            // Moves the end to the last second of the chosen day: an end day D becomes D at
            // 23:59:59, so bills dated on D are included.
            Param.Add("DateEnd", this.uDate.DateEnd.Date.AddDays(1).AddSeconds(-1));
            EnableControl(false);
            this.bw.RunWorkerAsync(Param);
            Param = null;
        }
        //---------------------------------------------------------------
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread, so it reads only the dictionary and not the controls;
            // e.Result is passed to bw_RunWorkerCompleted.
            var Param = (Dictionary<string, object>)e.Argument;
            var oReport = new Biz.Report();
            e.Result = oReport.HistoryBuy(Param["txtCompanyName"],
                                          Param["txtProductCode"],
                                          Param["txtProductName"], 
                                          Param["Checked"],
                                          Param["DateStart"],
                                          Param["DateEnd"]);
            //----
            oReport = null;
        }
        //***************************************************************
        private void uReportHistoryBuy_Load(object sender, System.EventArgs e)
        {
            // Defaults to a checked range from one year before today to today.
            this.uDate.UsedCheckDate = true;
            this.uDate.Checked = true;
            this.uDate.DateStart = DateTime.Now.Date.AddYears(-1);
            this.uDate.DateEnd = DateTime.Now.Date;
            // A Tag of 0 means no supplier or product has been picked; the lookup handlers keep
            // this rule on Cancel.
            txtCompanyName.Tag = 0;
            txtProductCode.Tag = 0;

            try
            {
                load();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //***************************************************************
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Without this, the grid would add a column for every field in the result, not just
            // the designer columns bound by DataPropertyName.
            this.grid.AutoGenerateColumns = false;
            // On error the grid keeps its previous data, and the message goes only to the console.
            if (e.Error == null)
                this.grid.DataSource = e.Result;
            else
                Console.WriteLine(e.Error.Message);
            // Re-enabled after binding, so the Print check sees the new row count.
            this.EnableControl(true);
            // The original lblRecords.Text is kept as the format string and then overwritten with
            // the result, so every search shows its own count.
            if (recordsFormat == null)
                recordsFormat = lblRecords.Text;
            this.lblRecords.Text = string.Format(recordsFormat, this.grid.Rows.Count);
        }
        //***************************************************************
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // The report prints the grid's current rows, with a description built from the filters
            // below.
            var Report = new CarService.C.PrintObject.Report(this, this.grid, grid.DataMember);
            // AMP is empty before the first part and " | " after it. With a supplier and a product
            // code filled in, the result is "label : supplier | label : code".
            var AMP = "";

            var langauge = App.Language;
            var db = langauge.DB;

            if (txtCompanyName.Text != "")
            {
                Report.Description.Append(AMP)
                                  .Append(db.GetString("ชื่อผู้ขาย"))
                                  .Append(" : ")
                                  .Append(txtCompanyName.Text);
                
                AMP = " | ";
            }
            //    
            if (txtProductCode.Text != "")
            {
                Report.Description.Append(AMP)
                                  .Append(db.GetString("รหัสสินค้า"))
                                  .Append(" : ")
                                  .Append(txtProductCode.Text);
                
                AMP = " | ";
            }
            //    
            if (txtProductName.Text != "")
            {
                Report.Description.Append(AMP)
                                  .Append(db.GetString("ชื่อสินค้า"))
                                  .Append(" : ")
                                  .Append(txtProductName.Text);
                
                AMP = " | ";
            }            
            //
            if (uDate.Checked)
                Report.Description.Append(AMP)
                                  .Append(langauge.GetString("ช่วงวันที่"))
                                  .Append(" : ")
                                  .Append(uDate.DateStart.Date.ToLongDateString())
                                  .Append(langauge.GetString(" ถึง "))
                                  .Append(uDate.DateEnd.Date.ToLongDateString());
            
            Report.Print(chkPreview.Checked);
            Report = null;
        }
        //***************************************************************
        private void BrowseSupplier_ButtonClick(object sender, EventArgs e)
        {
            // Cancel clears the supplier and resets its Tag to 0. OK with a selected row stores
            // SupplierID and CompanyName. OK without a row leaves the previous values.
            frmLookup fm = new frmLookup(new uListSupplier(Global.Config.eFormType.Internal));

            if (fm.ShowDialog() == DialogResult.Cancel)
            {
                txtCompanyName.Text = "";
                txtCompanyName.Tag = 0;
            }
            else
            {
                if (fm.drSelected != null)
                {
                    txtCompanyName.Tag = Convert.ToInt32(fm.drSelected["SupplierID"]);
                    txtCompanyName.Text = fm.drSelected["CompanyName"].ToString();
                    fm = null;
                }
            }
        }
        //---------------------------------------------------------------
        private void BrowseProduct_ButtonClick(object sender, EventArgs e)
        {
            // The ProductID goes into the Tag, but a search sends the code and name text shown in
            // the boxes.
            frmLookup fm = new frmLookup(new uListProduct(Global.Config.eFormType.Internal));

            if (fm.ShowDialog() == DialogResult.Cancel)
            {
                txtProductCode.Text = "";
                txtProductName.Text = "";
                txtProductCode.Tag = 0;
            }
            else
            {
                if (fm.drSelected != null)
                {
                    txtProductCode.Tag = Convert.ToInt32(fm.drSelected["ProductID"]);
                    txtProductCode.Text = fm.drSelected["ProductCode"].ToString();
                    txtProductName.Text = fm.drSelected["ProductName"].ToString();
                    fm = null;
                }
            }
        }
        #region Context event
        //---------------------------------------------------------------
        private void mnuCopy_Click(object sender, EventArgs e)
        {
            // Convert.ToString gives an empty string for null, and Clipboard.SetText rejects null
            // or empty text, so only a cell with content is copied.
            string text = Convert.ToString(this.grid.CurrentCell.Value);
            if (!string.IsNullOrEmpty(text)) Clipboard.SetText(text);
        }
        //---------------------------------------------------------------
        private void grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks report index -1, so only right-clicks on data cells open the menu.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // Making the clicked cell current lets mnuCopy_Click read it through CurrentCell.
                grid.CurrentCell = this.grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                mnuCopy.Text = this.grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() + " (copy)";

                // The point is relative to the grid (the sender), so the menu opens at the cell's
                // top-left corner.
                Rectangle r = grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                cx.Show((Control)sender, new Point(r.X, r.Y));
            }
        }
        #endregion
    }
}
