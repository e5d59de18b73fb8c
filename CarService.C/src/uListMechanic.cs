/*
 * Lists mechanics in a read-only grid, running each query on a background worker and binding the
 * returned table when it finishes. btnSearch_Click puts the text boxes, the position and any
 * stored advanced criteria into one dictionary keyed by control name. bw_DoWork sends that
 * dictionary to ListMechanic or AdvanceSearchMechanic, and bw_Completed binds the result, updates
 * the record count, re-enables controls and commits any open Main transaction. Add and edit open a
 * uMechanic editor in a dialog and reload the list on OK. Delete confirms, checks for related
 * service bills, deletes inside a transaction and relies on the following refresh to commit it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Drarivan.C.Utility;
using Drarivan.C.Global;
using CarService.C.DataObject;
using CarService.C.Biz;
using CarService.C.Biz.Person;
using Drarivan.C.Utility.DB;

namespace CarService.C
{
    /// <summary>
    /// Lists mechanics with search, add, edit and delete, and doubles as a lookup picker when
    /// FormType is Lookup.
    /// </summary>
    public class uListMechanic : Drarivan.C.uList
    {
        /// <summary>
        /// Parameterless constructor, so the control opens as a normal list rather than a lookup
        /// picker.
        /// </summary>
        public uListMechanic():this(Config.eFormType.Normal)
        {
        }
        /// <summary>
        /// Advanced search dialog, built on first use and kept so its criteria survive between
        /// showings.
        /// </summary>
        Drarivan.C.frmLookup _frm = null;
        /// <summary>
        /// Passed as the last argument of ListMechanic on plain searches only.
        /// AdvanceSearchMechanic receives just the dictionary.
        /// </summary>
        internal bool WithReceiptCar=false;
        /// <summary>
        /// Stays null until the advanced dialog returns OK. bw_DoWork checks it to choose which
        /// query runs, and the tooltip text is built from it.
        /// </summary>
        Dictionary<string, object> _colAdvSearch = null;
        KeyEventArgs _e;
        /// <summary>
        /// Captured from lblRecords on the first completed search and reused after that.
        /// </summary>
        string _recordsFormat;
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.DataGridView grid;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtCardID;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.TextBox txtMechanicName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMechanicID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMechanicName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn cProvince;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPhoneNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCardID;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.ComboBox cboPosition;
        /// <summary>
        /// InitializeComponent must run first, because it sets the designer Tag caption that
        /// SetCaption may then overwrite.
        /// </summary>
        public uListMechanic(Config.eFormType FormType)
            : base(FormType)
        {
            InitializeComponent();
            SetCaption();
        }
        void SetCaption()
        {
            // The designer sets the Thai caption, and other languages replace it here.
            if (Config.Language != Config.eLanguage.TH) Tag = "Mechanics List";
        }
        /// <summary>
        /// Returns the underlying DataRow, so every column of the bound table can be read, not just
        /// the six shown. It is null when nothing is bound or no row is current.
        /// </summary>
        public DataRow drSelected
        {
            get
            {
                DataTable dt = (DataTable)grid.DataSource;
                DataRow dr = null;
                // The row bound to the grid's current row is returned, so sorting does not matter.
                if (dt != null && grid.CurrentRow != null) dr = ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
                return dr;
            }
        }
        /// <summary>
        /// Wired to the KeyDown of both search text boxes in InitializeComponent.
        /// </summary>
        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            _e = e;
            // In the Lite edition, Enter does not start a search from these boxes.
            if (Config.Edition != Config.eEdition.Lite) //special for edition มีปัญหา keydown จาก btnsearch
            {
                if (e.KeyData == Keys.Enter)
                {
                    if (txtMechanicName.Focused || txtCardID.Focused)
                        btnSearch.PerformClick();
                }
            }
        }
        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {
        
        }
        /// <summary>
        /// Lets outside code feed a key event into the base class's key handling.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }
        /// <summary>
        /// Declared without override, so calls made from this class reach this version, which sets
        /// btnEdit before the base enables or disables the rest.
        /// </summary>
        void EnableControl(bool IsEnabled)
        {
            // Convert.ToBoolean on the row count enables Edit only when at least one row is shown.
            btnEdit.Enabled = Convert.ToBoolean(grid.Rows.Count);
            base.EnableControl(IsEnabled);
        }
        /// <summary>
        /// Called from the Load handler. In Education, cboPosition is filled with an All entry, so
        /// SelectedValue has an item to cast when btnSearch_Click reads it.
        /// </summary>
        void load()
        {
            if (Config.Edition == Config.eEdition.Education)
            {
                try
                {
                    App.Combo.Load(cboPosition, new DataObject.EmployeePosition(), Drarivan.C.Utility.UI.eComboList.All);
                }
                catch (Exception ex)
                {
                    Console.Write(ex.Message);
                    // If the position list fails to load, the initial search and control setup are
                    // skipped.
                    return;
                }
            }
            // With AutoSearch on, EnableControl runs later in bw_Completed instead of here.
            if (App.oSystem.Company.AutoSearch)
            {
                btnSearch_Click(null, null);
            }
            else 
            {
                EnableControl(true);
            }
            // Runs last, so its hiding wins over anything EnableControl shows. The advanced search
            // button is always hidden. Position stays hidden outside Education and in Lookup mode.
            DisableControl();
        }
        /// <summary>
        /// The base DisableControl runs last, after the two visibility rules here.
        /// </summary>
        void DisableControl()
        {
            btnAdvanceSearch.Visible = false;
            if (Config.Edition != Config.eEdition.Education)
            {
                label2.Visible = false;
                cboPosition.Visible = false;
            }
            if (this.FormType == Config.eFormType.Lookup)
            {
                label2.Visible = false;
                cboPosition.Visible = false;
            }
            base.DisableControl();
        }
        private void Grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // In lookup mode a double-click confirms the selection. Otherwise it opens the row for
            // editing.
            if (this.FormType == Config.eFormType.Lookup)
            {
                btnOK.PerformClick();
            }
            else
            {
                btnEdit.PerformClick();
            }
        }
        /// <summary>
        /// The grid keeps its earlier data source when the worker reports an error. Turning off
        /// AutoGenerateColumns limits the display to the designer's columns.
        /// </summary>
        private void bw_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            grid.AutoGenerateColumns = false ;
            if (e.Error != null)
                MessageBox.Show(e.Error.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                grid.DataSource = e.Result;
            // The label's text before the first search is the format template, so it must hold a
            // {0} placeholder for the row count.
            if (_recordsFormat == null) _recordsFormat = lblRecords.Text;
            // For example, a template of "Records: {0}" with 12 rows bound reads "Records: 12".
            lblRecords.Text = string.Format(_recordsFormat, grid.Rows.Count);
            EnableControl(true);
            if (this.FormType == Config.eFormType.Lookup) grid.Focus();
            // The transaction that btnDelete_Click opens is committed here, once the refresh
            // search it starts has finished, so a delete is committed only after this handler
            // runs.
            if (App.DB.GetActiveTransaction(Config.eDBType.Main) != null) 
                App.DB.CommitTransaction(Config.eDBType.Main);
        }
        /// <summary>
        /// Passes btnAdd through as the sender, which is what BtnEdit_Click tests to choose add
        /// mode.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            BtnEdit_Click(sender, null);
        }

        /// <summary>
        /// The editor reloads the list only on OK, so cancelling leaves the grid and its current
        /// row untouched.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            Drarivan.C.frmLookup frm=null;
            Button btnSender = (Button)sender;
            // Add is told apart from Edit by the sender's button text matching btnAdd's.
            // BtnAdd_Click passes btnAdd as the sender, and uMechanic(0) opens a new record.
            if (btnSender != null && btnSender.Text == this.btnAdd.Text)
                frm = new Drarivan.C.frmLookup(new uMechanic(0));
            else
            {
                if (grid.CurrentRow == null) return;
                // The ID is read by the column's Name, cMechanicID, not by its position.
                DataGridViewRow cr = (DataGridViewRow)grid.CurrentRow;
                // The ID cell is cast straight to int, so it must hold an int.
                if (cr.Index >= 0) frm = new Drarivan.C.frmLookup(new uMechanic((int)cr.Cells[cMechanicID.Name].Value));
            }
            // The list is reloaded only when the dialog closes with OK.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK) btnSearch_Click(null, null);
            frm = null;
        }

        /// <summary>
        /// Runs on the worker thread. Its result returns through e.Result, and anything it throws
        /// reaches bw_Completed as e.Error.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Outside Education, the position argument is the boxed 0 set by btnSearch_Click.
            Employee oblEmployee = new Employee();
            Dictionary<string, object> dic = (Dictionary<string, object>)e.Argument;
            // Dictionary keys are the control names set in btnSearch_Click. Once advanced criteria
            // exist, the whole merged dictionary goes to AdvanceSearchMechanic instead.
            if(_colAdvSearch==null)
                e.Result = oblEmployee.ListMechanic((string)dic[txtMechanicName.Name]
                                                        , (string)dic[txtCardID.Name]
                                                        , null 
                                                        , null 
                                                        , null
                                                        , null
                                                        , dic[cboPosition.Name]
                                                        , false
                                                        , WithReceiptCar);
            else e.Result = oblEmployee.AdvanceSearchMechanic(dic);
            oblEmployee = null;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A second click while the worker runs is ignored, because RunWorkerAsync would throw
            // on a busy worker.
            if (bw.IsBusy) return;
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add(txtCardID.Name, txtCardID.Text);
            dic.Add(txtMechanicName.Name, txtMechanicName.Text);
            // In Education, for example, a selected position value of 3 is sent as 3. The All
            // entry sends whatever value the combo loader gave it.
            int index = 0;
            // The position filter applies only in the Education edition. Every other edition sends
            // 0.
            if (Config.Edition == Config.eEdition.Education) index = (int)cboPosition.SelectedValue;
            dic.Add(cboPosition.Name, index);
            if (_colAdvSearch != null)
            {
                // Advanced keys are added after the base keys. A key equal to a control name would
                // make Add throw.
                foreach (KeyValuePair<string, object> kvp in _colAdvSearch)
                    dic.Add(kvp.Key, kvp.Value);
            }
            // Controls are turned off before the worker starts and turned back on only in
            // bw_Completed.
            EnableControl(false);
            bw.RunWorkerAsync(dic);
        }
        private void uListMechanic_Load(object sender, EventArgs e)
        {
            // Focus moves to the name box after load, so typing and Enter can start a search
            // straight away.
            load();
            txtMechanicName.Focus();
        }

        /// <summary>
        /// A confirmed delete goes through ValidateData, then a transaction, then a refresh that
        /// commits.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null) return;
            DataGridViewRow cr = (DataGridViewRow)grid.CurrentRow;
            if (cr.Index < 0) return;
            if (!ValidateData(cr)) return;
            // The transaction stays open past this method and is committed in bw_Completed, unless
            // the delete fails and the catch rolls it back.
            App.DB.BeginTransaction(Config.eDBType.Main);
            try
            {
                // The grid's source is the DataTable set by bw_Completed, so deleting through the
                // row view marks that table's row.
                DataTable dtmaster = (DataTable)grid.DataSource;
                // Delete only marks the row, so GetChanges(Deleted) hands Save just that one
                // removed row.
                ((DataRowView)cr.DataBoundItem).Row.Delete();
                Mechanics oblMaster = new Mechanics();
                // Save receives the current Main transaction, so the delete joins the one begun
                // above.
                if (!oblMaster.Save(dtmaster.GetChanges(DataRowState.Deleted), App.DB.GetActiveTransaction(Config.eDBType.Main)))
                    throw new Exception(Message.Delete.Error.ToString());
            }
            catch(Exception ex)
            {
                // After a failure, the refresh below replaces the grid's table, so the row marked
                // deleted is not kept on screen.
                App.DB.RollbackTransaction(Config.eDBType.Main);
                MessageBox.Show(ex.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // This refresh runs whether or not the delete succeeded, and its completion handler
            // commits the Main transaction still open.
            btnSearch_Click(null, null);
        }

        /// <summary>
        /// Returns true only when the user answers Yes and the service bill query finds no rows. A
        /// failing query also shows its message and returns false.
        /// </summary>
        bool ValidateData(DataGridViewRow row)
        {
            DataGridViewCellCollection cells = row.Cells;
            // Returning false on No cancels before any database check.
            if (MessageBox.Show(Message.Question.Delete(cells[cMechanicName.Name].Value.ToString()), Config.MessageBoxTitle,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return false;
            else
            {
                try
                {
                    ServiceMasters oblSrv = new ServiceMasters();
                    // The search row is keyed by the column's DataPropertyName, MechanicID, and
                    // given the selected row's ID.
                    oblSrv.drSearch[cMechanicID.DataPropertyName] = cells[cMechanicID.Name].Value;
                    // Any service bill whose MechanicID matches blocks the delete. The message box
                    // here also returns false, so the caller stops.
                    if (oblSrv.Load(oblSrv.drSearch).Rows.Count > 0)
                        throw new Exception(Message.Can.Not.Delete(cells[cMechanicName.Name].Value.ToString()).WithRelatedBill);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// The uSearchMechanic is reached through the dialog's ActiveControl, both to refresh it
        /// and to read its criteria.
        /// </summary>
        private void btnAdvanceSearch_Click(object sender, EventArgs e)
        {
            // One dialog is built once and reused, so its criteria persist. The current name and
            // card text are pushed into it before each showing.
            if (_frm == null)
            {
                uSearchMechanic frm = new uSearchMechanic();
                frm.RefreshUI(this.txtMechanicName.Text, this.txtCardID.Text);
                _frm = new Drarivan.C.frmLookup(frm);
            }
            else((uSearchMechanic)_frm.ActiveControl).RefreshUI(this.txtMechanicName.Text,this.txtCardID.Text);
            // When the dialog is cancelled, the stored criteria and the grid stay as they were.
            if (_frm.ShowDialog() == DialogResult.OK)
            {
                // These criteria are kept and merged into every later search, including plain
                // ones.
                _colAdvSearch = ((uSearchMechanic)_frm.ActiveControl).colAdvSearch ;
                btnSearch_Click(sender, null);
            }
        }

        /// <summary>
        /// The tooltip is set only after advanced criteria exist. Before that, hovering adds
        /// nothing.
        /// </summary>
        private void btnAdvanceSearch_MouseEnter(object sender, EventArgs e)
        {
            if (_colAdvSearch != null)
            Drarivan.C.Global.UI.SetToolTip(sender, GetAdvanceSearchDescription());
        }

        /// <summary>
        /// Keys are matched by substring, so a key such as "cPhoneNo" still counts as PhoneNo. Only
        /// MouseEnter calls this, after its null check.
        /// </summary>
        private string GetAdvanceSearchDescription()
        {
            string TelDescription = "";
            string AddrDescription = "";
            string ProvinceDescription = "";
            langauge oblLanguage = App.Language;
            foreach (KeyValuePair<string, object> kvp in _colAdvSearch)
            {
                // For example, criteria holding PhoneNo and Province keys give a phone line, an
                // empty address line and a province line. When a substring appears more than once,
                // the later key wins.
                if (kvp.Key.Contains("PhoneNo"))
                    TelDescription = oblLanguage.GetString("โทร : ") + (string)kvp.Value;

                else if (kvp.Key.Contains("Address"))
                    AddrDescription = oblLanguage.GetString("ที่อยู่ : ") + (string)kvp.Value;
              
                else if (kvp.Key.Contains("Province"))
                    ProvinceDescription = oblLanguage.DB.GetString("จังหวัด : ") + (string)kvp.Value;
            }
            // Always three lines. A criterion that is absent leaves its line empty.
            return TelDescription + "\n" + AddrDescription + "\n" + ProvinceDescription;
        }

        /// <summary>
        /// Releases the designer component container, then lets the base release the rest.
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
        /// Wires the worker, grid, button and text box events. Each column's DataPropertyName must
        /// match a column name in the returned table, because AutoGenerateColumns is off.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uListMechanic));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grid = new System.Windows.Forms.DataGridView();
            this.cMechanicID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMechanicName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProvince = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPhoneNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCardID = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.txtMechanicName = new System.Windows.Forms.TextBox();
            this.cboPosition = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gbSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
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
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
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
            this.gbSearch.Controls.Add(this.label2);
            this.gbSearch.Controls.Add(this.cboPosition);
            this.gbSearch.Controls.Add(this.label1);
            this.gbSearch.Controls.Add(this.txtCardID);
            this.gbSearch.Controls.Add(this.Label9);
            this.gbSearch.Controls.Add(this.txtMechanicName);
            resources.ApplyResources(this.gbSearch, "gbSearch");
            this.gbSearch.Controls.SetChildIndex(this.btnSearch, 0);
            this.gbSearch.Controls.SetChildIndex(this.btnAdvanceSearch, 0);
            this.gbSearch.Controls.SetChildIndex(this.txtMechanicName, 0);
            this.gbSearch.Controls.SetChildIndex(this.Label9, 0);
            this.gbSearch.Controls.SetChildIndex(this.txtCardID, 0);
            this.gbSearch.Controls.SetChildIndex(this.label1, 0);
            this.gbSearch.Controls.SetChildIndex(this.cboPosition, 0);
            this.gbSearch.Controls.SetChildIndex(this.label2, 0);
            // 
            // btnExport
            // 
            this.btnExport.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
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
            this.cMechanicID,
            this.cMechanicName,
            this.cAddress,
            this.cProvince,
            this.cPhoneNo,
            this.cCardID});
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
            // cMechanicID
            // 
            this.cMechanicID.DataPropertyName = "MechanicID";
            resources.ApplyResources(this.cMechanicID, "cMechanicID");
            this.cMechanicID.Name = "cMechanicID";
            this.cMechanicID.ReadOnly = true;
            // 
            // cMechanicName
            // 
            this.cMechanicName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cMechanicName.DataPropertyName = "MechanicName";
            resources.ApplyResources(this.cMechanicName, "cMechanicName");
            this.cMechanicName.Name = "cMechanicName";
            this.cMechanicName.ReadOnly = true;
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
            this.cAddress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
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
            this.cProvince.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cPhoneNo
            // 
            this.cPhoneNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cPhoneNo.DataPropertyName = "PhoneNo";
            resources.ApplyResources(this.cPhoneNo, "cPhoneNo");
            this.cPhoneNo.Name = "cPhoneNo";
            this.cPhoneNo.ReadOnly = true;
            // 
            // cCardID
            // 
            this.cCardID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cCardID.DataPropertyName = "CardID";
            resources.ApplyResources(this.cCardID, "cCardID");
            this.cCardID.Name = "cCardID";
            this.cCardID.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtCardID
            // 
            this.txtCardID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtCardID, "txtCardID");
            this.txtCardID.Name = "txtCardID";
            this.txtCardID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtCardID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // Label9
            // 
            resources.ApplyResources(this.Label9, "Label9");
            this.Label9.Name = "Label9";
            // 
            // txtMechanicName
            // 
            this.txtMechanicName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtMechanicName, "txtMechanicName");
            this.txtMechanicName.Name = "txtMechanicName";
            this.txtMechanicName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtMechanicName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // cboPosition
            // 
            this.cboPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPosition, "cboPosition");
            this.cboPosition.FormattingEnabled = true;
            this.cboPosition.Name = "cboPosition";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // uListMechanic
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Name = "uListMechanic";
            this.Tag = "รายการช่าง";
            this.Load += new System.EventHandler(this.uListMechanic_Load);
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
