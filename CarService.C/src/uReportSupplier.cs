/*
 * Shows suppliers in a read-only grid, filtered by supplier name, contact name and province, and
 * prints the grid with a header listing the filters in use. On load, the search starts at once
 * when the company's AutoSearch is on; otherwise the inputs are just enabled. A search packs the
 * three text values into a dictionary keyed by control names, disables the inputs and starts the
 * inherited worker. bw_DoWork then queries Biz.Report.Supplier off the UI thread, and
 * bw_RunWorkerCompleted binds the result, re-enables the inputs and updates the record count.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Data;
using System.Drawing;

using System.Windows.Forms;
using Drarivan.C.Global;

namespace CarService.C
{
    /// <summary>
    /// Supplier list screen. The three text boxes filter the query, which runs on the inherited
    /// background worker.
    /// </summary>
    public  class uReportSupplier : Drarivan.C.uReport 
    {
        /// <summary>
        /// Last KeyEventArgs seen by Txt_KeyDown from any of the three filter boxes.
        /// </summary>
        private KeyEventArgs _e;
        /// <summary>
        /// Template for lblRecords, copied from the label's designer text on the first completed
        /// search, so later searches format from it rather than from an already filled-in count.
        /// </summary>
        private string _recordsFormat;


        public uReportSupplier()
        {
            // InitializeComponent sets the Thai Tag, so SetCaption must run after it to replace
            // the Tag for English.
            this.InitializeComponent();
            SetCaption();
        }

        private void SetCaption()
        {
            if (Config.Language == Config.eLanguage.EN) //English
            {
                this.Tag = "Supplier";
            }
        }

        /// <summary>
        /// Hides the base DisableControl and forwards to it. load calls it last, after the initial
        /// search or enable step.
        /// </summary>
        private void DisableControl()
        {
            if (this.ParentForm == null)
            { }


            base.DisableControl(); 
        }
        /// <summary>
        /// Lets outside code raise this control's KeyDown, so handlers attached to it run as if the
        /// key had been pressed here.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        #region Text event 
        /// <summary>
        /// Shared KeyDown handler for all three filter boxes.
        /// </summary>
        private void Txt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        { _e = e; }

        private void Txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        { }


        #endregion

        #region Private function
        /// <summary>
        /// Hides the base EnableControl. btnSearch_Click calls it with false before a search, and
        /// bw_RunWorkerCompleted and load call it with true.
        /// </summary>
        private void EnableControl(bool IsEnabled)
        {
            // Print is enabled only when the grid has rows. Convert.ToBoolean turns a row count of
            // zero into false.
            this.btnPrint.Enabled = Convert.ToBoolean(grid.RowCount);
            base.EnableControl(IsEnabled);
        }


        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A click during a running search is ignored, because RunWorkerAsync throws if the
            // worker is already busy.
            if (bw.IsBusy)
            { return; }

            // The keys are the text box names, so bw_DoWork must read the values back using the
            // same Name properties.
            Dictionary<string, object> _param = new Dictionary<string, object>();
            _param.Add(txtCustomerName.Name, txtCustomerName.Text);
            _param.Add(txtContactName.Name, txtContactName.Text);
            _param.Add(txtProvince.Name, txtProvince.Text);

            // Inputs stay disabled while the query runs. bw_RunWorkerCompleted enables them again.
            this.EnableControl(false);
            // Returns at once, and the dictionary arrives in bw_DoWork as e.Argument.
            bw.RunWorkerAsync(_param);

            _param = null;
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, object> _p = (Dictionary<string, object>)e.Argument;
            // A new Report is created for each search on the worker thread.
            Biz.Report oBiz = new Biz.Report();

            // Runs on the worker thread. The filter text comes from the dictionary built on the UI
            // thread, not from the text boxes.
            e.Result = oBiz.Supplier(_p[this.txtCustomerName.Name], _p[this.txtContactName.Name], _p[this.txtProvince.Name]);
            oBiz = null;

        }

        /// <summary>
        /// An exception from load is only written to the console, and the supplier name box still
        /// gets focus.
        /// </summary>
        private void uReportSupplier_Load(object sender, System.EventArgs e)
        {
            try
            {
                load();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            this.txtCustomerName.Select();
        }

        /// <summary>
        /// Called only from the Load handler. btnSearch_Click reads neither its sender nor its
        /// event arguments, so it is called with nulls.
        /// </summary>
        private void load()
        {
            // With AutoSearch on, the search runs at load and handles enabling itself. Otherwise
            // the controls are enabled here.
            if (App.oSystem.Company.AutoSearch)
            { btnSearch_Click(null, null); }
            else
            { this.EnableControl(true); }

            DisableControl();
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Columns are defined in the designer and bound by DataPropertyName. Auto-generation
            // stays off so binding adds no extra columns.
            this.grid.AutoGenerateColumns = false;
            // On error the grid keeps its previous DataSource, the inputs are still re-enabled and
            // the count shows the old rows.
            if (e.Error == null)
            { this.grid.DataSource = e.Result; }
            else
            { Console.WriteLine(e.Error.Message); }

            this.EnableControl(true);
            if (_recordsFormat == null)
            { _recordsFormat = lblRecords.Text; }
            // AllowUserToAddRows is off, so Rows.Count has no blank new-row entry and equals the
            // number of result rows. With a template such as "{0} records" and 12 rows, the label
            // shows "12 records".
            lblRecords.Text = string.Format(_recordsFormat, grid.Rows.Count);

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintObject.Report oPrint = new PrintObject.Report(this, this.grid, this.grid.DataMember);

            // The supplier and province captions are translated through lang.DB, and the contact
            // caption through lang itself.
            langauge lang = App.Language;
            db dbStr = lang.DB;

            // Each non-empty filter goes into the print header, with " | " only between entries.
            // For example, supplier and province alone give "supplier | province".
            string prefix = "";
            if (txtCustomerName.Text != "")
            {
                oPrint.Description.Append(prefix).Append(dbStr.GetString("ชื่อผู้ขาย : ")).Append(txtCustomerName.Text); //Supplier
                prefix = " | ";
            }
            if (txtContactName.Text != "")
            {
                oPrint.Description.Append(prefix).Append(lang.GetString("ผู้ติดต่อ : ")).Append(txtContactName.Text); //Contact
                prefix = " | ";
            }
            if (txtProvince.Text != "")
            {
                oPrint.Description.Append(prefix).Append(dbStr.GetString("จังหวัด : ")).Append(txtProvince.Text); //Province
                prefix = " | ";
            }

            // The preview check box state is passed straight to Print.
            oPrint.Print(chkPreview.Checked);
            oPrint = null;
        }


        #endregion

        #region Component Designer
        private IContainer components = null;
        /// <summary>
        /// Disposes the designer container when disposing from code, then lets the base release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DataGridView grid;
        private TextBox txtProvince;
        private Label label3;
        private TextBox txtContactName;
        private Label label2;
        private TextBox txtCustomerName;
        private Label label1;

        private DataGridViewTextBoxColumn cSupplierID;
        private DataGridViewTextBoxColumn cCompanyName;
        private DataGridViewTextBoxColumn cContactName;
        private DataGridViewTextBoxColumn cAddress;
        private DataGridViewTextBoxColumn cProvince;
        private DataGridViewTextBoxColumn cPhoneNo;

        /// <summary>
        /// Designer layout. gb, bw, btnSearch, btnPrint, lblRecords and chkPreview are inherited
        /// from uReport. The text box Name values set here are the dictionary keys used by the
        /// search, and each grid column binds to a result field through DataPropertyName.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uReportSupplier));
            this.grid = new System.Windows.Forms.DataGridView();
            this.cSupplierID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCompanyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cContactName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProvince = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPhoneNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.txtContactName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtProvince = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.gb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // gb
            // 
            this.gb.Controls.Add(this.txtProvince);
            this.gb.Controls.Add(this.label3);
            this.gb.Controls.Add(this.txtContactName);
            this.gb.Controls.Add(this.label2);
            this.gb.Controls.Add(this.txtCustomerName);
            this.gb.Controls.Add(this.label1);
            resources.ApplyResources(this.gb, "gb");
            this.gb.Controls.SetChildIndex(this.btnSearch, 0);
            this.gb.Controls.SetChildIndex(this.label1, 0);
            this.gb.Controls.SetChildIndex(this.txtCustomerName, 0);
            this.gb.Controls.SetChildIndex(this.label2, 0);
            this.gb.Controls.SetChildIndex(this.txtContactName, 0);
            this.gb.Controls.SetChildIndex(this.label3, 0);
            this.gb.Controls.SetChildIndex(this.txtProvince, 0);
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
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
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
            this.grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cSupplierID,
            this.cCompanyName,
            this.cContactName,
            this.cAddress,
            this.cProvince,
            this.cPhoneNo});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(255)))), ((int)(((byte)(171)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle3;
            this.grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.TabStop = false;
            // 
            // cSupplierID
            // 
            this.cSupplierID.DataPropertyName = "SupplierID";
            resources.ApplyResources(this.cSupplierID, "cSupplierID");
            this.cSupplierID.Name = "cSupplierID";
            this.cSupplierID.ReadOnly = true;
            // 
            // cCompanyName
            // 
            this.cCompanyName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cCompanyName.DataPropertyName = "CompanyName";
            resources.ApplyResources(this.cCompanyName, "cCompanyName");
            this.cCompanyName.Name = "cCompanyName";
            this.cCompanyName.ReadOnly = true;
            // 
            // cContactName
            // 
            this.cContactName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cContactName.DataPropertyName = "ContactName";
            resources.ApplyResources(this.cContactName, "cContactName");
            this.cContactName.Name = "cContactName";
            this.cContactName.ReadOnly = true;
            // 
            // cAddress
            // 
            this.cAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cAddress.DataPropertyName = "Address";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = "0";
            this.cAddress.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.cAddress, "cAddress");
            this.cAddress.Name = "cAddress";
            this.cAddress.ReadOnly = true;
            this.cAddress.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cProvince
            // 
            this.cProvince.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cProvince.DataPropertyName = "Province";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cProvince.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.cProvince, "cProvince");
            this.cProvince.Name = "cProvince";
            this.cProvince.ReadOnly = true;
            this.cProvince.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cPhoneNo
            // 
            this.cPhoneNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cPhoneNo.DataPropertyName = "PhoneNo";
            resources.ApplyResources(this.cPhoneNo, "cPhoneNo");
            this.cPhoneNo.Name = "cPhoneNo";
            this.cPhoneNo.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtCustomerName, "txtCustomerName");
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtCustomerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // txtContactName
            // 
            this.txtContactName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtContactName, "txtContactName");
            this.txtContactName.Name = "txtContactName";
            this.txtContactName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtContactName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtProvince
            // 
            this.txtProvince.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtProvince, "txtProvince");
            this.txtProvince.Name = "txtProvince";
            this.txtProvince.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtProvince.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // uReportSupplier
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Name = "uReportSupplier";
            this.Tag = "ผู้ขายสินค้า";
            this.Load += new System.EventHandler(this.uReportSupplier_Load);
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
