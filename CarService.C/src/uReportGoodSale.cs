/*
 * Lists products with their summed sale quantities and totals, filtered by an optional date range
 * and a category, with a flag taken from the optByQaulity radio button. On load it sets the range
 * to the past year, fills the category combo and, if the company's AutoSearch setting is on,
 * starts a search at once. A search packs the filter values into a dictionary, calls
 * EnableControl(false) and hands the dictionary to a background worker. The worker's DoWork calls
 * Report.GoodSale, and its completion handler binds the result to the grid, re-enables the
 * controls and shows the row count. Printing builds a heading from the active filters and prints
 * the grid.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Collections.Generic;
using CarService.C.Biz;
using static Drarivan.C.Utility.UI;
using Drarivan.C.Global;
using Drarivan.C.Data;

namespace CarService.C
{
	/// <summary>UserControl for Users</summary>
	public class uReportGoodSale : Drarivan.C.uReport
	{
		private KeyEventArgs _e = null;
		private string _recordsFormat = null;
		private Label label2;
		private ComboBox cboCategory;
		private Label label1;
		private Drarivan.C.uDateBetween uDate;
		private RadioButton optByTotal;
		private RadioButton optByQaulity;
		internal DataGridView grid;
        private DataGridViewTextBoxColumn cProductID;
        private DataGridViewTextBoxColumn cProductCode;
        private DataGridViewTextBoxColumn cProductName;
        private DataGridViewTextBoxColumn cCategoryName;
        private DataGridViewTextBoxColumn cSumQuantity;
        private DataGridViewTextBoxColumn cSumTotal;
        private System.ComponentModel.IContainer components = null;

        public uReportGoodSale()
			: base()
		{
			InitializeComponent();
			// SetCaption runs after InitializeComponent, so its English Tag replaces the Thai Tag
			// the designer sets when the language is not TH.
			SetCaption();
		}

		#region InitialFrom

		private void SetCaption()
		{
            if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.TH)
            {
                this.Tag = "Best Seller";
            }

        }

		/// <summary>
		/// Called from the Load handler after the category combo is filled, so an automatic search
		/// reads a populated SelectedValue.
		/// </summary>
		private void load()
		{
			if (App.oSystem.Company.AutoSearch) btnSearch_Click(null, null);
			else EnableControl(true);
			// Runs after either branch, so the base class's disabled state is applied last.
			DisableControl();
		}
		

		private void DisableControl()
		{
			base.DisableControl();
		}

		/// <summary>
		/// Lets outside code pass a key event to this control's OnKeyDown, which raises its KeyDown
		/// event.
		/// </summary>
		public void Keydown(KeyEventArgs e)
		{
			this.OnKeyDown(e);
		}

		private void EnableControl(bool IsEnabled)
		{
			// Print is enabled only when the grid has rows: a count of zero converts to false.
			btnPrint.Enabled = Convert.ToBoolean(grid.RowCount);
			base.EnableControl(IsEnabled);
		}
		#endregion // InitialFrom

		#region BG PRocess

		private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Columns are the designer's, bound by DataPropertyName; auto-generation would add a
			// duplicate set.
			grid.AutoGenerateColumns = false;
			// On error the grid keeps its previous data source and the message only goes to the
			// console; the controls are re-enabled either way.
			if (e.Error == null) grid.DataSource = e.Result;
			else Console.WriteLine(e.Error.Message);
			EnableControl(true);
			// Formats the label's original text, kept from the first search with its {0}
			// placeholder, with the row count.
			if (_recordsFormat == null) _recordsFormat = lblRecords.Text;
			// For example, a format of "{0} rows" with 25 grid rows gives "25 rows".
			lblRecords.Text = string.Format(_recordsFormat, grid.Rows.Count);
		}
		#endregion // BG PRocess

		private void Txt_KeyDown(object sender, KeyEventArgs e)
		{
			_e = e;
		}

		private void Txt_KeyPress(object sender, KeyPressEventArgs e)
		{
		}


		#region BButton

		private void btnSearch_Click(object sender, EventArgs e)
		{
			// Ignores a new search while one is still running, since RunWorkerAsync on a busy
			// worker throws.
			if (bw.IsBusy) return;
            // bw_DoWork reads back the keys Checked, DateStart and DateEnd and the two control
            // names. Both sides take the names from each control's Name, so renaming a control
            // changes both keys together.
            Dictionary<string, object> Argument = new Dictionary<string, object>();
            Argument.Add("Checked", uDate.Checked);
            Argument.Add("DateStart", uDate.DateStart.Date);
            // Extends the end day to its last second so sales on that day are included: an end of
            // 11 June becomes 11 June 23:59:59.
            Argument.Add("DateEnd", uDate.DateEnd.Date.AddDays(1).AddSeconds(-1));
            Argument.Add(cboCategory.Name, cboCategory.SelectedValue);
            Argument.Add(optByQaulity.Name, optByQaulity.Checked);
			EnableControl(false);
			bw.RunWorkerAsync(Argument);
			Argument = null;
		}


		private void bw_DoWork(object sender, DoWorkEventArgs e)
		{
            Dictionary<string, object> Argument = (Dictionary<string, object>)e.Argument;
            Report oReport = new Report();
            // Runs on the worker thread; the category and ranking values are read from the
            // argument dictionary, keyed by the control names, rather than from the controls
            // themselves.
            e.Result = oReport.GoodSale(Argument["Checked"], Argument["DateStart"], Argument["DateEnd"], Argument[cboCategory.Name], Argument[optByQaulity.Name], null);
            oReport = null;
        }

        #endregion // BButton

        private void uReportGoodSale_Load(object sender, EventArgs e)
        {
            // Sets Checked to true, overriding the designer's false, so the date filter is on by
            // default.
            uDate.UsedCheckDate = true;
            uDate.Checked = true ;
            // Defaults the range to the past year up to today, overriding the designer dates.
            uDate.DateStart = DateTime.Now.Date.AddYears(-1);
            uDate.DateEnd = DateTime.Now.Date;
            
            try
            {
                // Blocks the UI thread for two seconds before the category list loads.
                Thread.Sleep(2000);
                App.Combo.Load(cboCategory, new C.DataObject.Categories(), eComboList.AddWhodNull);
                load();
            }
            catch (Exception ex)
            {
                // A failure in the sleep, the combo load or the first search is only written to
                // the console, and the control still shows.
                Console.WriteLine(ex.Message);
            }

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Description gathers the heading text; each filter is added only when it is active.
            PrintObject.Report oPrint = new PrintObject.Report(this, grid, grid.DataMember);
            langauge o = App.Language;
            string sFrag = "";
            if (uDate.Checked)
            {
                // ToLongDateString follows the current culture, so the printed dates take the
                // user's regional format. The label strings pass through App.Language.GetString
                // before they are appended.
                oPrint.Description.Append(sFrag).Append(o.GetString("ช่วงวันที่ : ")).Append(uDate.DateStart.Date.ToLongDateString()).Append(o.GetString(" ถึง ")).Append(uDate.DateEnd.Date.ToLongDateString());
                // Later filters are prefixed with a separator only when an earlier one was
                // written.
                sFrag = " | ";
            }
            // A category appears in the heading only when the combo shows text.
            if (cboCategory.Text != "")
            {
                oPrint.Description.Append(sFrag).Append(o.GetString("ประเภทสินค้า : ")).Append(cboCategory.Text);
                sFrag = " | ";
            }
            // The chkPreview state is passed to Print.
            oPrint.Print(chkPreview.Checked);
            oPrint = null;
        }


        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uReportGoodSale));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.optByTotal = new System.Windows.Forms.RadioButton();
            this.optByQaulity = new System.Windows.Forms.RadioButton();
            this.grid = new System.Windows.Forms.DataGridView();
            this.uDate = new Drarivan.C.uDateBetween();
            this.cProductID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProductCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCategoryName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSumQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSumTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // gb
            // 
            this.gb.Controls.Add(this.label2);
            this.gb.Controls.Add(this.cboCategory);
            this.gb.Controls.Add(this.label1);
            this.gb.Controls.Add(this.uDate);
            this.gb.Controls.Add(this.optByTotal);
            this.gb.Controls.Add(this.optByQaulity);
            resources.ApplyResources(this.gb, "gb");
            this.gb.Controls.SetChildIndex(this.btnSearch, 0);
            this.gb.Controls.SetChildIndex(this.optByQaulity, 0);
            this.gb.Controls.SetChildIndex(this.optByTotal, 0);
            this.gb.Controls.SetChildIndex(this.uDate, 0);
            this.gb.Controls.SetChildIndex(this.label1, 0);
            this.gb.Controls.SetChildIndex(this.cboCategory, 0);
            this.gb.Controls.SetChildIndex(this.label2, 0);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblRecords
            // 
            resources.ApplyResources(this.lblRecords, "lblRecords");
            // 
            // chkPreview
            // 
            resources.ApplyResources(this.chkPreview, "chkPreview");
            // 
            // btnPrint
            // 
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Bw_RunWorkerCompleted);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cboCategory
            // 
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCategory, "cboCategory");
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Name = "cboCategory";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // optByTotal
            // 
            resources.ApplyResources(this.optByTotal, "optByTotal");
            this.optByTotal.Name = "optByTotal";
            this.optByTotal.UseVisualStyleBackColor = true;
            // 
            // optByQaulity
            // 
            resources.ApplyResources(this.optByQaulity, "optByQaulity");
            this.optByQaulity.Checked = true;
            this.optByQaulity.Name = "optByQaulity";
            this.optByQaulity.TabStop = true;
            this.optByQaulity.UseVisualStyleBackColor = true;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 10F);
            this.grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.grid, "grid");
            this.grid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(255)))), ((int)(((byte)(171)))));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cProductID,
            this.cProductCode,
            this.cProductName,
            this.cCategoryName,
            this.cSumQuantity,
            this.cSumTotal});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(255)))), ((int)(((byte)(171)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle3;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.TabStop = false;
            // 
            // uDate
            // 
            this.uDate.Checked = false;
            this.uDate.DateEnd = new System.DateTime(2020, 6, 11, 0, 0, 0, 0);
            this.uDate.DateStart = new System.DateTime(2020, 3, 11, 0, 0, 0, 0);
            resources.ApplyResources(this.uDate, "uDate");
            this.uDate.Name = "uDate";
            this.uDate.UsedCheckDate = true;
            // 
            // cProductID
            // 
            this.cProductID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cProductID.DataPropertyName = "ProductID";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "D";
            dataGridViewCellStyle5.NullValue = null;
            this.cProductID.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.cProductID, "cProductID");
            this.cProductID.Name = "cProductID";
            this.cProductID.ReadOnly = true;
            this.cProductID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cProductCode
            // 
            this.cProductCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cProductCode.DataPropertyName = "ProductCode";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.NullValue = null;
            this.cProductCode.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.cProductCode, "cProductCode");
            this.cProductCode.Name = "cProductCode";
            this.cProductCode.ReadOnly = true;
            this.cProductCode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cProductName
            // 
            this.cProductName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cProductName.DataPropertyName = "ProductName";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cProductName.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.cProductName, "cProductName");
            this.cProductName.Name = "cProductName";
            this.cProductName.ReadOnly = true;
            // 
            // cCategoryName
            // 
            this.cCategoryName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cCategoryName.DataPropertyName = "CategoryName";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cCategoryName.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.cCategoryName, "cCategoryName");
            this.cCategoryName.Name = "cCategoryName";
            this.cCategoryName.ReadOnly = true;
            // 
            // cSumQuantity
            // 
            this.cSumQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cSumQuantity.DataPropertyName = "SumQuantity";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = null;
            this.cSumQuantity.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.cSumQuantity, "cSumQuantity");
            this.cSumQuantity.Name = "cSumQuantity";
            this.cSumQuantity.ReadOnly = true;
            // 
            // cSumTotal
            // 
            this.cSumTotal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cSumTotal.DataPropertyName = "SumPrice";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = "0";
            this.cSumTotal.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.cSumTotal, "cSumTotal");
            this.cSumTotal.Name = "cSumTotal";
            this.cSumTotal.ReadOnly = true;
            // 
            // uReportGoodSale
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Name = "uReportGoodSale";
            this.Tag = "สินค้าขายดี";
            this.Load += new System.EventHandler(this.uReportGoodSale_Load);
            this.Controls.SetChildIndex(this.gb, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.chkPreview, 0);
            this.Controls.SetChildIndex(this.lblRecords, 0);
            this.Controls.SetChildIndex(this.grid, 0);
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
