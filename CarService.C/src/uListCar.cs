/*
 * Lists cars in a read-only grid filled by a search on the inherited BackgroundWorker bw.
 * BtnSearch_Click packs the two search boxes and any advanced criteria into a dictionary,
 * Bw_DoWork asks the business layer for a DataTable, and bw_Completed binds it and updates the row
 * count. Add and edit open a uCar in a modal frmLookup and search again when it returns OK. Delete
 * asks for confirmation, checks for service bills and quotations, deletes inside a transaction and
 * searches again, and bw_Completed commits. Advanced criteria come from a reused lookup form and
 * are kept in _dicAdvSearch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Drarivan.C;
using Drarivan.C.Global;
using System.Data.SqlClient;

namespace CarService.C
{
    public class uListCar : uList
    {

        /// <summary>
        /// Null until an advanced search is confirmed in btnAdvanceSearch_Click; once set,
        /// BtnSearch_Click merges its entries into the search parameters and Bw_DoWork calls
        /// AdvanceSearchCar instead of ListCar.
        /// </summary>
        Dictionary<string, object> _dicAdvSearch = null;
        KeyEventArgs _e;
        /// <summary>
        /// Holds the designer text of lblRecords, captured on the first completed search, so each
        /// later count is formatted from that template rather than from the previous result.
        /// </summary>
        string _recordsFormat;
        private TextBox txtBrand;
        private Label label1;
        private TextBox txtCarRegistration;
        private Label label;
        private DataGridViewTextBoxColumn cCarID;
        private DataGridViewTextBoxColumn cCarRegistration;
        private DataGridViewTextBoxColumn cProvince;
        private DataGridViewTextBoxColumn cBrand;
        private DataGridViewTextBoxColumn cModel;
        private DataGridViewTextBoxColumn cColor;
        private DataGridViewTextBoxColumn cEngineNo;
        private DataGridViewTextBoxColumn cChassisNo;
        private DataGridViewTextBoxColumn cCustomerName;
        internal DataGridView grid;

        /// <summary>
        /// Parameterless constructor opens the list in View mode, where a grid double-click edits a
        /// car instead of picking it.
        /// </summary>
        public uListCar() :
            this(Drarivan.C.Global.Config.eFormType.View)
        {

        }

        /// <summary>
        /// Advanced-search dialog, created on first use and kept for the life of this control so
        /// that its criteria persist between openings.
        /// </summary>
        frmLookup _frm = null;
        private IContainer components = null;

        public uListCar(Config.eFormType FormType)
            : base(FormType)
        {
            // InitializeComponent runs first because it sets the designer Tag that SetCaption may
            // then replace.
            InitializeComponent();

            SetCaption();
        }


        private void SetCaption()
        {
            // The designer sets a Thai caption in Tag; every other language replaces it with
            // English.
            if (Config.Language != Config.eLanguage.Thai)
            {
                this.Tag = "List Car";
            }
        }


        /// <summary>
        /// Exposes the base class's selected DataRow to code holding a uListCar.
        /// </summary>
        public DataRow drSelected
        {

            get
            {
                return base.GetDatarowSelected;
            }
        }

        /// <summary>
        /// Lets outside code push a key event into the base class's OnKeyDown handling.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }


        void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            _e = e;

            // Enter starts a search only outside the NewGeneration edition, and only when one of
            // the two search boxes has focus.
            if (Drarivan.C.Global.Config.Edition != Config.eEdition.NewGeneration)
            {
                if (e.KeyData == Keys.Return)
                {
                    if (txtCarRegistration.Focused || txtBrand.Focused)
                        btnSearch.PerformClick();
                }
            }
        }


        void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {


        }

        /// <summary>
        /// This private method hides the base EnableControl for calls made inside this class and
        /// adds the btnEdit rule before delegating.
        /// </summary>
        private void EnableControl(bool IsEnabled)
        {
            // Edit is enabled only while the grid has rows: a count of 0 converts to false, any
            // other count to true.
            this.btnEdit.Enabled = Convert.ToBoolean(grid.Rows.Count);
            base.EnableControl(IsEnabled);
        }



        private void load()
        {

            // With AutoSearch on, the list fills as soon as the screen loads; otherwise the
            // controls are just enabled and the grid stays empty.
            if (App.oSystem.Company.AutoSearch)
            {
                this.BtnSearch_Click(null, null);
                
            }
            else

            {

                 this.EnableControl(true);
 
            }
 

            // DisableControl runs right after the search starts, because RunWorkerAsync returns at
            // once; bw_Completed, which re-enables the controls, is raised later on the UI thread.
            base.DisableControl();

      
        }


        private void Grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // In List mode a double-click picks the row as with OK; in other modes it opens the
            // car for editing.
            if (this.FormType == Config.eFormType.List)
            {
                this.btnOK.PerformClick();
            }
            else
            {
                this.btnEdit.PerformClick();
            }
        }


        private void bw_Completed(object sender, RunWorkerCompletedEventArgs e)
        {

            // Turning off column generation before binding keeps only the nine designer columns,
            // which match table columns through their DataPropertyName values.
            this.grid.AutoGenerateColumns = false;

            if (e.Error != null)
                Drarivan.C.Global.UI.MessageBox.Warning.Show(e.Error.Message);
            else
            {
                // Result is read only when Error is null, since BackgroundWorker rethrows the
                // stored exception if Result is read after a failed DoWork.
                DataTable dt = (DataTable)e.Result;

                this.grid.DataSource = dt;
                // The label's text before the first search is the format template for the row
                // count.
                if (_recordsFormat == null) _recordsFormat = lblRecords.Text;
                // AllowUserToAddRows is false, so Rows.Count is the number of data rows; a
                // template of "{0} records" with 12 rows shows "12 records".
                lblRecords.Text = string.Format(_recordsFormat, grid.Rows.Count);
            }

            // Controls are re-enabled after both success and error, undoing the
            // EnableControl(false) in BtnSearch_Click.
            this.EnableControl(true);
            if (this.FormType == Config.eFormType.List)
                this.grid.Focus();

            // This commits a transaction left open by btnDelete_Click; a plain search starts none,
            // so the check skips the commit then.
            if (App.DB.GetActiveTransaction() != null)
                App.DB.CommitTransaction();

        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {

            // Passing the Add button on as sender is what lets BtnEdit_Click tell an add from an
            // edit.
            this.BtnEdit_Click(sender, null);
        }




        private void UListCar_Load(object sender, EventArgs e)
        {
            
            load();
            // Focus goes to the registration box so the user can type search text straight away.
            this.txtCarRegistration.Focus();
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {

            // A second search while the worker runs is dropped rather than queued, since
            // RunWorkerAsync on a busy worker would throw.
            if (bw.IsBusy) return;

            // Values are keyed by the text boxes' Name properties, which Bw_DoWork uses to read
            // them back; they are read here on the UI thread and handed to the worker as its
            // argument.
            Dictionary<string, object> dicParameter = new Dictionary<string, object>();

            dicParameter.Add(txtCarRegistration.Name, this.txtCarRegistration.Text);
            dicParameter.Add(txtBrand.Name, this.txtBrand.Text);

            if (_dicAdvSearch != null)
            {
                foreach (var item in _dicAdvSearch)
                {

                    // Add throws on a duplicate key, so advanced-search keys must differ from the
                    // two text box names.
                    dicParameter.Add(item.Key, item.Value);

                }
            }

            // Controls stay disabled until bw_Completed runs.
            EnableControl(false);

            bw.RunWorkerAsync(dicParameter);
        }


        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; an exception thrown here reaches bw_Completed as e.Error
            // and is shown there as a warning.
            CarService.C.Biz.Customer car = new CarService.C.Biz.Customer();
            var arg = (Dictionary<string, object>)e.Argument;

            // Once an advanced search has been confirmed, every later search uses it with the
            // current text box values; _dicAdvSearch is never cleared here.
            if (_dicAdvSearch == null)
                e.Result = car.ListCar(arg[txtCarRegistration.Name], arg[txtBrand.Name], null, null, null, null, null, null, null, false);
            else
                e.Result = car.AdvanceSearchCar(arg);

            car = null;
        }

        /// <summary>
        /// Reached from btnEdit, from BtnAdd_Click, and from a grid double-click through
        /// PerformClick.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            Form frm = null;
            // The cast yields null when sender is null, and the check below allows for that.
            Button btn = (Button)sender;
            // BtnAdd_Click passes the Add button as sender, and matching its caption opens an
            // empty car (ID 0) for a new entry; any other sender edits the current row.
            if (btn != null && btn.Text == this.btnAdd.Text)
                frm = new frmLookup(new uCar(0));
            else
            {

                if (grid.CurrentRow == null)
                {
                      return;
                 }

                DataGridViewRow row = grid.CurrentRow;

                // The cell value is cast straight to int, so the CarID column must hold an int for
                // the selected row.
                if (row.Index >= 0)
                    frm = new frmLookup(new uCar((int)row.Cells[cCarID.Name].Value));
            }
            // The grid is reloaded only when the dialog returns OK, so a cancelled add or edit
            // leaves the list as it was.
            if (frm.ShowDialog() == DialogResult.OK)
                BtnSearch_Click(null, null);

            frm = null;

        }



        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Each guard returns before BeginTransaction, so a missing row or a declined
            // confirmation leaves no transaction open.
            if (grid.CurrentRow == null) return;


            DataGridViewRow row = grid.CurrentRow;
            if (row.Index < 0) return;
            if (ValidateData(row) == false) return;

            // The transaction opened here is committed in bw_Completed after the refresh search
            // ends, not in this method, so the delete and the reload finish under one active
            // transaction. A failed delete is rolled back in the catch.
            App.DB.BeginTransaction();
            try
            {
                // This is the DataTable bound in bw_Completed; deleting through the row's
                // DataRowView marks the matching row in that table.
                DataTable dt = (DataTable)grid.DataSource;

                ((DataRowView)row.DataBoundItem).Row.Delete();

                CarService.C.DataObject.Cars datadtobj = new CarService.C.DataObject.Cars();
          
                // Only rows in the Deleted state are passed to Save, so the single row removed
                // above is the only change written; a false return is turned into an exception so
                // the warning below shows it.
                if (datadtobj.Save(dt.GetChanges(DataRowState.Deleted), App.DB.GetActiveTransaction()) == false)
                    throw new Exception(Message.Delete.Error.ToString());


            }
            catch (Exception ex)
            {
                App.DB.RollbackTransaction();
                Drarivan.C.Global.UI.MessageBox.Warning.Show(ex.Message);
            }

            // The search runs even when the delete failed, so the grid reloads from the database
            // and a row left in the Deleted state is replaced.
            this.BtnSearch_Click(null, null);
        }


        private bool ValidateData(DataGridViewRow row)
        {
            // Short alias used to build the registration text in each message.
            DataGridViewCellCollection Cells = row.Cells;

            // The user must answer Yes before the related-record checks run; any other answer
            // cancels with no database query.
            if (System.Windows.Forms.MessageBox.Show(Message.Question.Delete(Cells[cCarRegistration.Name].Value.ToString()),
              Config.MessageBoxTitle
              , MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)

                return false;

            // Each blocking reason is thrown and caught below, so the caller only ever sees false
            // plus one warning naming the registration.
            try
            {

            
                CarService.C.DataObject.ServiceMasters obj = new DataObject.ServiceMasters();

                // A car with any service bill blocks the delete; the quotation check below runs
                // only when there are none.
                obj.drSearch["CarID"] = row.Cells[cCarID.Name].Value;
                // Load is given drSearch carrying the CarID filter, and the number of rows it
                // leaves in CurrentDataTable decides whether any bill exists.
                obj.Load(obj.drSearch, null);
                if (obj.CurrentDataTable.Rows.Count != 0)
                    throw new Exception(Message.Can.Not.Delete(Cells[cCarRegistration.Name].Value.ToString()).WithRelatedServiceBill);
                else
                    obj = null;

                // Same check for quotations, reached only when the car has no service bill.
                CarService.C.DataObject.Quotations oQuotations = new DataObject.Quotations();
                oQuotations.drSearch["CarID"] = row.Cells[cCarID.Name].Value;
                oQuotations.Load(oQuotations.drSearch, null);
                if (oQuotations.CurrentDataTable.Rows.Count != 0)
                    throw new Exception(Message.Can.Not.Delete(Cells[cCarRegistration.Name].Value.ToString()).WithRelatedQuotationBill);
                else
                    oQuotations = null;


            }
            catch (Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(exp.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Any failure in the checks, including one raised by Load, also ends in a warning
                // and false.
                return false;
            }

            return true;
        }


        private void btnAdvanceSearch_Click(object sender, EventArgs e)
        {
            // The lookup form is built once and reused, so the criteria entered earlier stay; each
            // time it opens, the two text box values are pushed into it.
            if (_frm == null)
            {
                // On first use the search control is filled before it is wrapped in the lookup
                // form.
                uSearchCar uSearch = new uSearchCar();
                uSearch.RefreshUI(txtCarRegistration.Text, txtBrand.Text);
                _frm = new frmLookup(uSearch);
            }
            else
            {
                // Later openings reach the same uSearchCar through the form's ActiveControl, so
                // that control must remain the active one.
                uSearchCar uSearch = (uSearchCar)_frm.ActiveControl;
                uSearch.RefreshUI(txtCarRegistration.Text, txtBrand.Text);
            }

            if (_frm.ShowDialog() == DialogResult.OK)
            {
                // The control's dictionary is stored and BtnSearch_Click then copies its entries
                // into the parameters; a cancelled dialog leaves the previous criteria and the
                // grid unchanged.
                _dicAdvSearch = ((uSearchCar)_frm.ActiveControl).dicAdvSearch;
                BtnSearch_Click(sender, null);
            }
        }

        private void btnAdvanceSearch_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip is set only when advanced criteria exist.
            if (_dicAdvSearch != null)
                UI.SetToolTip(sender, GetAdvanceSearchDescription());
        }

        string GetAdvanceSearchDescription()
        {
            // Each of the six parts starts empty and ends with the last entry whose key matches
            // it; values are cast to string, so each advanced-search value must be a string or
            // null.
            string CustomerName = "";
            string Province = "";
            string Model = "";
            string Color = "";
            string EngineNo = "";
            string ChassisNo = "";

            // For example, with only a Color entry of "Red", the result is three newlines, then
            // the Color header text and " : Red", then two more newlines.
            foreach (var item in _dicAdvSearch)
            {

                // Keys are matched by substring in this order, so a key holding two of these names
                // is shown only under the first match.
                if (item.Key.Contains("CustomerName"))
                    CustomerName = App.Language.Common.GetString(cCustomerName.HeaderText) + " : " + (string)item.Value;

                else if (item.Key.Contains("Province"))
                    Province = App.Language.Common.GetString(cProvince.HeaderText) + " : " + (string)item.Value;

                else if (item.Key.Contains("Model"))
                    Model = App.Language.Common.GetString(cModel.HeaderText) + " : " + (string)item.Value;

                else if (item.Key.Contains("Color"))
                    Color = App.Language.Common.GetString(cColor.HeaderText) + " : " + (string)item.Value;

                else if (item.Key.Contains("EngineNo"))
                    EngineNo = App.Language.Common.GetString(cEngineNo.HeaderText) + " : " + (string)item.Value;

                else if (item.Key.Contains("ChassisNo"))
                    ChassisNo = App.Language.Common.GetString(cChassisNo.HeaderText) + " : " + (string)item.Value;

            }


            // Every line is always emitted, so criteria that were not set show as empty lines in
            // the tooltip.
            return CustomerName + "" + "\n" + "" + Province + "" + "\n" + "" + Model + "" + "\n" + "" + Color + "" + "\n" + "" + EngineNo + ""
                + "\n" + "" + ChassisNo + "";



        }

        /// <summary>
        /// Designer components are disposed only on an explicit Dispose, and the base then releases
        /// its own resources.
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
        /// Designer-generated layout: wires bw's DoWork and RunWorkerCompleted to Bw_DoWork and
        /// bw_Completed, routes both search boxes to Txt_KeyDown, makes the grid read-only with
        /// full-row selection, and binds each column to a table column through DataPropertyName.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uListCar));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtBrand = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCarRegistration = new System.Windows.Forms.TextBox();
            this.label = new System.Windows.Forms.Label();
            this.grid = new System.Windows.Forms.DataGridView();
            this.cCarID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCarRegistration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProvince = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBrand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cEngineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cChassisNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_Completed);
            // 
            // btnAdvanceSearch
            // 
            this.btnAdvanceSearch.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnAdvanceSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnAdvanceSearch, "btnAdvanceSearch");
            this.btnAdvanceSearch.Click += new System.EventHandler(this.btnAdvanceSearch_Click);
            this.btnAdvanceSearch.MouseEnter += new System.EventHandler(this.btnAdvanceSearch_MouseEnter);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // lblRecords
            // 
            resources.ApplyResources(this.lblRecords, "lblRecords");
            // 
            // btnAdd
            // 
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // gbSearch
            // 
            this.gbSearch.Controls.Add(this.txtBrand);
            this.gbSearch.Controls.Add(this.label1);
            this.gbSearch.Controls.Add(this.txtCarRegistration);
            this.gbSearch.Controls.Add(this.label);
            resources.ApplyResources(this.gbSearch, "gbSearch");
            this.gbSearch.Controls.SetChildIndex(this.btnSearch, 0);
            this.gbSearch.Controls.SetChildIndex(this.btnAdvanceSearch, 0);
            this.gbSearch.Controls.SetChildIndex(this.label, 0);
            this.gbSearch.Controls.SetChildIndex(this.txtCarRegistration, 0);
            this.gbSearch.Controls.SetChildIndex(this.label1, 0);
            this.gbSearch.Controls.SetChildIndex(this.txtBrand, 0);
            // 
            // btnExport
            // 
            this.btnExport.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            // 
            // txtBrand
            // 
            this.txtBrand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtBrand, "txtBrand");
            this.txtBrand.Name = "txtBrand";
            this.txtBrand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtBrand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtCarRegistration
            // 
            this.txtCarRegistration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtCarRegistration, "txtCarRegistration");
            this.txtCarRegistration.Name = "txtCarRegistration";
            this.txtCarRegistration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtCarRegistration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // label
            // 
            resources.ApplyResources(this.label, "label");
            this.label.Name = "label";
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
            this.cCarID,
            this.cCarRegistration,
            this.cProvince,
            this.cBrand,
            this.cModel,
            this.cColor,
            this.cEngineNo,
            this.cChassisNo,
            this.cCustomerName});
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
            this.grid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Grid_CellMouseDoubleClick);
            // 
            // cCarID
            // 
            this.cCarID.DataPropertyName = "CarID";
            resources.ApplyResources(this.cCarID, "cCarID");
            this.cCarID.Name = "cCarID";
            this.cCarID.ReadOnly = true;
            // 
            // cCarRegistration
            // 
            this.cCarRegistration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cCarRegistration.DataPropertyName = "CarRegistration";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cCarRegistration.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.cCarRegistration, "cCarRegistration");
            this.cCarRegistration.Name = "cCarRegistration";
            this.cCarRegistration.ReadOnly = true;
            // 
            // cProvince
            // 
            this.cProvince.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cProvince.DataPropertyName = "Province";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cProvince.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.cProvince, "cProvince");
            this.cProvince.Name = "cProvince";
            this.cProvince.ReadOnly = true;
            this.cProvince.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cBrand
            // 
            this.cBrand.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cBrand.DataPropertyName = "Brand";
            resources.ApplyResources(this.cBrand, "cBrand");
            this.cBrand.Name = "cBrand";
            this.cBrand.ReadOnly = true;
            // 
            // cModel
            // 
            this.cModel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cModel.DataPropertyName = "Model";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = "0";
            this.cModel.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.cModel, "cModel");
            this.cModel.Name = "cModel";
            this.cModel.ReadOnly = true;
            this.cModel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cColor
            // 
            this.cColor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cColor.DataPropertyName = "Color";
            resources.ApplyResources(this.cColor, "cColor");
            this.cColor.Name = "cColor";
            this.cColor.ReadOnly = true;
            // 
            // cEngineNo
            // 
            this.cEngineNo.DataPropertyName = "EngineNo";
            resources.ApplyResources(this.cEngineNo, "cEngineNo");
            this.cEngineNo.Name = "cEngineNo";
            this.cEngineNo.ReadOnly = true;
            // 
            // cChassisNo
            // 
            this.cChassisNo.DataPropertyName = "ChassisNo";
            resources.ApplyResources(this.cChassisNo, "cChassisNo");
            this.cChassisNo.Name = "cChassisNo";
            this.cChassisNo.ReadOnly = true;
            // 
            // cCustomerName
            // 
            this.cCustomerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cCustomerName.DataPropertyName = "CustomerName";
            resources.ApplyResources(this.cCustomerName, "cCustomerName");
            this.cCustomerName.Name = "cCustomerName";
            this.cCustomerName.ReadOnly = true;
            // 
            // uListCar
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Name = "uListCar";
            this.Tag = "รายการ รถยนต์";
            this.Load += new System.EventHandler(this.UListCar_Load);
            this.Controls.SetChildIndex(this.btnExport, 0);
            this.Controls.SetChildIndex(this.gbSearch, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.lblRecords, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.grid, 0);
            this.gbSearch.ResumeLayout(false);
            this.gbSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
