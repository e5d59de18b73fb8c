/*
 * Shows a searchable product list on the shared list base control, with add, edit and delete
 * actions that open lookup dialogs. BtnSearch_Click gathers the text boxes and check boxes into a
 * dictionary keyed by control names. Bw_DoWork reads that dictionary on the worker thread and runs
 * either the plain or the advanced query. bw_Completed binds the result, updates the record count,
 * re-enables buttons and commits any open POSC transaction, which is how btnDelete_Click's delete
 * gets saved. Criteria from the reused advanced-search dialog stay in _colAdvSearch and steer
 * every later search, while edition and permission checks hide or disable controls after load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

using Drarivan.C;
using Drarivan.C.Global;


namespace CarService.C
{
    /// <summary>
    /// Works with members of the base list class (bw, the buttons, gbSearch, lblRecords, FormType,
    /// GetDatarowSelected), which InitializeComponent connects to the handlers below.
    /// </summary>
    public class uListProduct : Drarivan.C.uList
    {
        /// <summary>
        /// Holds the criteria from the advanced dialog. It is null until the first OK there, and
        /// from then on it feeds both the query choice in Bw_DoWork and the tooltip text.
        /// </summary>
        private Dictionary<string, object> _colAdvSearch;
        /// <summary>
        /// Keeps the record-count template taken from lblRecords when the first search finishes, so
        /// later counts are formatted from the template and not from text that already holds a
        /// number.
        /// </summary>
        private string _recordsFormat;
        private KeyEventArgs _e;

        internal DataGridView grid;
        internal Label Label3;
        internal TextBox txtProductName;
        internal Label Label4;
        internal TextBox txtProductCode;
        internal CheckBox chkRemain;
        internal CheckBox chkMinLevel1;
        /// <summary>
        /// Column Names double as cell keys in BtnEdit_Click, btnDelete_Click and ValidateData, so
        /// renaming a column changes those lookups too.
        /// </summary>
        private DataGridViewTextBoxColumn cProductID;
        private DataGridViewTextBoxColumn cProductCode;
        private DataGridViewTextBoxColumn cProductName;
        private DataGridViewTextBoxColumn cCategoryName;
        private DataGridViewTextBoxColumn cUnitPrice;
        private DataGridViewTextBoxColumn cRemain;
        private DataGridViewTextBoxColumn cUnitName;
        private DataGridViewTextBoxColumn cFloorsName;

        /// <summary>
        /// When set to true, only the stock-on-hand filter is shown and checked. When false, the
        /// min-level box takes its place at the same left position.
        /// </summary>
        internal bool OnlyRemain
        {
            set
            {
                // Setting false also unchecks the stock box, so the hidden filter sends 0 with the
                // next search.
                chkRemain.Checked = value;
                chkRemain.Visible = value;
                chkMinLevel1.Visible = !value;
                if (chkMinLevel1.Visible) chkMinLevel1.Left = chkRemain.Left;
            }
        }

        /// <summary>
        /// The parameterless form opens the list as an MDI form.
        /// </summary>
        public uListProduct() : this(Drarivan.C.Global.Config.eFormType.MdiForm) { }
        /// <summary>
        /// Holds the advanced-search dialog, which btnAdvanceSearch_Click creates on first use and
        /// keeps for the life of the control.
        /// </summary>
        private Drarivan.C.frmLookup _frm = null;
        private System.ComponentModel.IContainer components = null;
        public uListProduct(Drarivan.C.Global.Config.eFormType FormType) : base(FormType)
        {
            InitializeComponent();
            // Must run after InitializeComponent, which sets the Thai Tag. For any other language
            // this replaces it with the English caption.
            SetCaption();
        }
        private void SetCaption()
        {
            if(Config.Language != Config.eLanguage.TH)
            {
                this.Tag = "Product List";
            }
        }

        public DataRow drSelected
        {
            get { return this.GetDatarowSelected; }
        }
        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            this._e = e;
            // For the watsadu_pos edition, Enter in the search boxes never triggers a search.
            if(Config.Edition != Config.eEdition.watsadu_pos)
            if (e.KeyData == Keys.Enter)
                if (txtProductCode.Focused || txtProductName.Focused)
                    this.btnSearch.PerformClick();
        }
        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Lets outside code send a key event through this control's OnKeyDown, which raises its
        /// KeyDown handlers.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }
        /// <summary>
        /// Sets the Edit button state first and then hands IsEnabled to the base class. The
        /// argument does not affect the Edit rule here.
        /// </summary>
        private void EnableControl(bool IsEnabled)
        {
            // The Edit button is enabled when the grid has any row, because a non-zero count
            // converts to true. Permission 130 overrides that only when a record for it exists.
            btnEdit.Enabled = Convert.ToBoolean(grid.Rows.Count);
            Drarivan.C.Biz.Users o = Config.ActiveUser;
            // When a permission record exists, HasPermission decides alone. For example, a user
            // holding the right still gets an enabled Edit button with zero rows in the grid.
            if (o.CheckPermission((int)App.Setting.ePermission.Product_Edit, null).IsExist) btnEdit.Enabled = o.HasPermission((int)App.Setting.ePermission.Product_Edit);
            base.EnableControl(IsEnabled);
        }
        /// <summary>
        /// With AutoSearch the buttons are re-enabled later by bw_Completed. Without it they are
        /// enabled here at once.
        /// </summary>
        private void load()
        {
            if (App.oSystem.Company.AutoSearch)
                this.BtnSearch_Click(null, null);
            else
                this.EnableControl(true);
            // Runs right after the search has only been started, so the edition rules are applied
            // before any results arrive.
            DisableControl();
        }
        private void Grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A header double-click gives RowIndex -1 and is ignored. As a child form the
            // double-click confirms the selection; otherwise it opens the editor.
            if (e.RowIndex < 0) return;
            if (this.FormType == Config.eFormType.ChildForm)
            {
                    this.btnOK.PerformClick();
            }
            else
                this.btnEdit.PerformClick();

        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Passes the Add button as sender so that BtnEdit_Click matches its text and opens a
            // product with ID 0.
            this.BtnEdit_Click(sender, null);
        }
        private void bw_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Turned off before binding so only the designer columns, matched by DataPropertyName,
            // are shown.
            grid.AutoGenerateColumns = false;
            if (e.Error == null)
                grid.DataSource = e.Result;
            else
                MessageBox.Show(e.Error.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // The label's text before the first search is the format template, so it must hold a
            // {0} placeholder for the row count.
            if (_recordsFormat == null) _recordsFormat = lblRecords.Text;
            // With a template such as "Records {0}" and 25 rows, the label reads "Records 25".
            // After an error the grid keeps its old source, so the count shows those rows.
            this.lblRecords.Text = string.Format(_recordsFormat, grid.Rows.Count);
            EnableControl(true);

            //Select grid for press enter
            if (FormType == Config.eFormType.ChildForm)
                if (btnEdit.Enabled)
                    grid.Focus();


            //#Bug 38004
            if (App.DB.GetActiveTransaction(Config.eDBType.POSC) != null)
            {
                // Commits whatever POSC transaction is still open when a search finishes;
                // btnDelete_Click relies on this. NotifyOut follows the commit, so any text
                // btnDelete_Click appended to line.msg goes out after the delete is saved.
                App.DB.CommitTransaction(Config.eDBType.POSC);
                App.network.line.NotifyOut("");
            }
        }
        
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // Guards against a second RunWorkerAsync, which throws while the worker is busy. A
            // click during a running search is simply dropped.
            if (this.bw.IsBusy) return;
            
            // The keys are control Names, and Bw_DoWork reads them back with the same Names. Both
            // sides follow any rename of a control.
            Dictionary<string, object> dicPara = new Dictionary<string, object>();
            dicPara.Add(txtProductCode.Name, txtProductCode.Text);
            dicPara.Add(txtProductName.Name, txtProductName.Text);
            // The remain flag is passed as int 0/1 while the min-level flag stays a bool.
            // Bw_DoWork unboxes them with exactly these types, so changing either side throws
            // InvalidCastException.
            if (chkRemain.Checked)
                dicPara.Add(chkRemain.Name, 1);
            else
                 dicPara.Add(chkRemain.Name, 0);
            dicPara.Add(chkMinLevel1.Name, chkMinLevel1.Checked);

            // Advanced criteria are merged into the same dictionary. Dictionary.Add throws if a
            // key matches a control name already added above.
            if (this._colAdvSearch != null)
                foreach (KeyValuePair<string, object> o in this._colAdvSearch)
                    dicPara.Add(o.Key, o.Value);
            // Disables the buttons while the worker runs; bw_Completed turns them back on.
            EnableControl(false);
            this.bw.RunWorkerAsync(dicPara);
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
           
            Drarivan.C.frmLookup frm = null;

            Button btn = ((Button)sender);
            // Add and Edit share this handler and are told apart by button text. btnAdd_Click
            // passes its own sender, so a null or non-button sender falls through to edit mode.
            if (btn != null && btn.Text == this.btnAdd.Text)
            {
                // Product ID 0 is passed when adding.
                frm = new Drarivan.C.frmLookup(new uProduct(0));
            }
            else
            {
                if (grid.CurrentRow == null)
                {
                    return;
                }
                DataGridViewRow row = grid.CurrentRow;
                if (row.Index < 0) return;
                // The ID cell is unboxed straight to int, so the bound ProductID must be an int
                // and not null.
                frm = new Drarivan.C.frmLookup(new uProduct((int)row.Cells[cProductID.Name].Value));
            }

            // Only an OK result refreshes the list. Any other result leaves the grid as it was.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.BtnSearch_Click(null, null);
            }
            frm = null;
        }
        /// <summary>
        /// Runs on the worker thread and takes its criteria only from e.Argument. It does not read
        /// any text or check state from the controls.
        /// </summary>
        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            CarService.C.Biz.StockManager2 o = new CarService.C.Biz.StockManager2();
            Dictionary<string, object> para = (Dictionary<string, object>)e.Argument;

            // Once an advanced search has been accepted, _colAdvSearch is never cleared in this
            // class. Every later search, including the refresh after edit or delete, goes through
            // AdvanceSearchProduct.
            if(this._colAdvSearch == null)
            e.Result = 
                o.ListProduct( 
                (string)para[txtProductCode.Name], 
                (string)para[txtProductName.Name], 
                (int)para[chkRemain.Name], 
                "", 
                "",
                false,
                (bool)para[chkMinLevel1.Name] 
                );
            else
                e.Result = o.AdvanceSearchProduct(para);
            o = null;
        }
        private void UListProduct_Load(object sender, EventArgs e)
        {
            load();
        }
        private void DisableControl()
        {
            // Outside WarehouseManagement the min-level box is always hidden. Editions other than
            // MinimarketStandard also lose advanced search and the floor column. The stock box is
            // hidden when there is no parent form.
            if (Config.Edition != Config.eEdition.WarehouseManagement)
            {
                chkMinLevel1.Visible = false;
                chkRemain.Visible = true;
                if (Config.Edition != Config.eEdition.MinimarketStandard)
                {
                    if (this.ParentForm == null)
                    {
                        chkRemain.Visible = false;
                        // When the stock box is hidden, the record label moves left into its slot.
                        lblRecords.Left = chkRemain.Left;
                    }
                    btnAdvanceSearch.Visible = false;
                    cFloorsName.Visible = false;
                }
            }
            base.DisableControl();
        }

        private void btnAdvanceSearch_Click(object sender, EventArgs e)
        {
            // The lookup dialog is built once and reused, so earlier advanced criteria stay in it.
            // Each later opening refreshes it with the current code and name text.
            if (_frm == null)
            {
                uSearchProduct u = new uSearchProduct();
                u.RefreshUI(this.txtProductCode.Text, this.txtProductName.Text);
                _frm = new Drarivan.C.frmLookup(u);
            }
            else
                ((uSearchProduct)_frm.ActiveControl).RefreshUI(this.txtProductCode.Text, this.txtProductName.Text);

            if (_frm.ShowDialog() == DialogResult.OK)
            {
                // Reads colAdvSearch through the lookup's ActiveControl, so the uSearchProduct
                // must still be its active control.
                this._colAdvSearch = ((uSearchProduct)_frm.ActiveControl).colAdvSearch;
                // The criteria are stored before the search so that Bw_DoWork takes the advanced
                // path. Cancel keeps whatever criteria were stored before.
                this.BtnSearch_Click(sender, null);
            }
        }
        /// <summary>
        /// Builds the tooltip text from the category and floor criteria, e.g. "Category :
        /// Oil\nFloor : " when no floor was chosen. The line break is always present.
        /// </summary>
        private string GetAdvanceSearchDescription()
        {
            string strCateRef = "";
            string strFloorCode = "";
            // Only keys containing CategoryName or FloorsName add text. If several keys match, the
            // last one wins, and each value must be a string or the cast throws.
            foreach (KeyValuePair<string, object> o in _colAdvSearch)
            {
                // Header texts go through the language table before they are used as labels.
                var db = App.Language.DB;
                if (o.Key.Contains("CategoryName"))
                    strCateRef = db.GetString(cCategoryName.HeaderText) + " : " + (string)o.Value;
                else if (o.Key.Contains("FloorsName"))
                    strFloorCode = db.GetString(cFloorsName.HeaderText) + " : " + (string)o.Value;
            }
            return strCateRef + "\n" + strFloorCode;
        }
        private void btnAdvanceSearch_MouseEnter(object sender, EventArgs e)
        {
            // Without accepted criteria no tooltip is set, because GetAdvanceSearchDescription
            // enumerates _colAdvSearch.
            if(this._colAdvSearch != null)
                UI.SetToolTip(sender, GetAdvanceSearchDescription());
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataGridViewRow drv;
            // Stops if there is no current row, if the row is a header, or if ValidateData
            // refuses.
            if ((drv = grid.CurrentRow) == null) return;
            if (drv.Index < 0) return;
            if (!ValidateData(drv)) return;

            #region Notify
            // This only adds to the pending message; it is sent from bw_Completed after the
            // commit.
            if (App.oSystem.IsUse(201))
                App.network.line.msg += string.Format("{0} {1}", App.Language.GetString("มีการลบสินค้า"), drv.Cells[cProductName.Name].Value);
            #endregion

            // The grid row must be bound through a DataRowView, which holds because the grid's
            // DataSource comes from the worker result.
            DataRow row = ((DataRowView)drv.DataBoundItem).Row;
            // The row is marked deleted before the transaction opens so that
            // GetChanges(DataRowState.Deleted) below returns just this row for Save.
            row.Delete();
            App.DB.BeginTransaction(Config.eDBType.POSC);
            try
            {
                DataObject.Products o = new DataObject.Products();
                // Nothing here commits this transaction. bw_Completed commits any active POSC
                // transaction when the refresh started at the end of this method finishes. On
                // success the delete becomes durable only then. On failure the transaction is
                // rolled back first, so nothing is left to commit.
                if (!o.Save(row.Table.GetChanges(DataRowState.Deleted), App.DB.GetActiveTransaction(Config.eDBType.POSC)))
                    throw new Exception(Message.Delete.Error.ToString());
                o = null;

            }
            catch (Exception ex)
            {
                // Runs only when Save returns false or something throws. The row stays marked
                // Deleted in the table until the refresh below replaces the grid's DataSource.
                App.DB.RollbackTransaction(Config.eDBType.POSC);
                MessageBox.Show(ex.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Runs on success and on failure. On success, the completion of this search commits
            // the delete.
            BtnSearch_Click(null, null);
        }
        private bool ValidateData(DataGridViewRow row)
        {
            // productName.ToString() throws if the name cell is null.
            object productName = row.Cells[cProductName.Name].Value;
            // Confirmation comes before the usage checks, so the user is asked even when the
            // delete will then be refused.
            if (MessageBox.Show(Message.Question.Delete(productName.ToString()), Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return false;
            try
            {
                DataObject.CustomerInvoiceDetails o = new DataObject.CustomerInvoiceDetails();
                // The product ID from the grid row is the only criterion set for the
                // invoice-detail lookup.
                o.drSearch["ProductID"] = row.Cells[cProductID.Name].Value;
                o.Load(o.drSearch, null);
                // Throwing here reuses the catch below to show the warning and return false. Any
                // product found on an invoice detail blocks the delete.
                if (o.CurrentDataTable.Rows.Count != 0) throw new Exception(Message.Can.Not.Delete(productName.ToString()).WithRelatedBill);
                o = null;

                DataObject.QuotationDetails date = new DataObject.QuotationDetails();
                // Quotation lines are matched on both the service ID and the code.
                date.drSearch["ProductServiceID"] = row.Cells[cProductID.Name].Value;
                date.drSearch["ProductServiceCode"] = row.Cells[cProductCode.Name].Value;
                date.Load(date.drSearch, null);
                if (date.CurrentDataTable.Rows.Count != 0) throw new Exception(Message.Can.Not.Delete(productName.ToString()).WithRelatedBill);
                date = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Reaching here means the user confirmed and neither invoice nor quotation lines
            // reference the product.
            return true;
        }
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. Child controls are left to the base
            // Dispose.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uListProduct));
            this.grid = new System.Windows.Forms.DataGridView();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtProductCode = new System.Windows.Forms.TextBox();
            this.chkRemain = new System.Windows.Forms.CheckBox();
            this.chkMinLevel1 = new System.Windows.Forms.CheckBox();
            this.cProductID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProductCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCategoryName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRemain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFloorsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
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
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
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
            this.gbSearch.Controls.Add(this.Label3);
            this.gbSearch.Controls.Add(this.txtProductName);
            this.gbSearch.Controls.Add(this.Label4);
            this.gbSearch.Controls.Add(this.txtProductCode);
            resources.ApplyResources(this.gbSearch, "gbSearch");
            this.gbSearch.Controls.SetChildIndex(this.btnSearch, 0);
            this.gbSearch.Controls.SetChildIndex(this.btnAdvanceSearch, 0);
            this.gbSearch.Controls.SetChildIndex(this.txtProductCode, 0);
            this.gbSearch.Controls.SetChildIndex(this.Label4, 0);
            this.gbSearch.Controls.SetChildIndex(this.txtProductName, 0);
            this.gbSearch.Controls.SetChildIndex(this.Label3, 0);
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
            this.grid.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle
            {
                BackColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Tahoma", 10F)
            };
            resources.ApplyResources(this.grid, "grid");
            this.grid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(255)))), ((int)(((byte)(171)))));
            this.grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.grid.ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter,
                BackColor = System.Drawing.Color.Red,
                Font = new System.Drawing.Font("Tahoma", 10F),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cProductID,
            this.cProductCode,
            this.cProductName,
            this.cCategoryName,
            this.cUnitPrice,
            this.cRemain,
            this.cUnitName,
            this.cFloorsName});
            this.grid.DefaultCellStyle = new DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(255)))), ((int)(((byte)(171))))),
                Font = new System.Drawing.Font("Tahoma", 10F),
                ForeColor = System.Drawing.SystemColors.ControlText,
                SelectionBackColor = System.Drawing.SystemColors.ControlText,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.False
            };
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersDefaultCellStyle = new DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.SystemColors.Control,
                Font = new System.Drawing.Font("Tahoma", 10F),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.ControlText,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Grid_CellMouseDoubleClick);
            // 
            // Label3
            // 
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";
            // 
            // txtProductName
            // 
            resources.ApplyResources(this.txtProductName, "txtProductName");
            this.txtProductName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtProductName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // Label4
            // 
            resources.ApplyResources(this.Label4, "Label4");
            this.Label4.Name = "Label4";
            // 
            // txtProductCode
            // 
            this.txtProductCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtProductCode, "txtProductCode");
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            this.txtProductCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
            // 
            // chkRemain
            // 
            resources.ApplyResources(this.chkRemain, "chkRemain");
            this.chkRemain.Name = "chkRemain";
            this.chkRemain.UseVisualStyleBackColor = true;
            // 
            // chkMinLevel1
            // 
            resources.ApplyResources(this.chkMinLevel1, "chkMinLevel1");
            this.chkMinLevel1.Name = "chkMinLevel1";
            this.chkMinLevel1.UseVisualStyleBackColor = true;
            // 
            // cProductID
            // 
            this.cProductID.DataPropertyName = "ProductID";
            resources.ApplyResources(this.cProductID, "cProductID");
            this.cProductID.Name = "cProductID";
            this.cProductID.ReadOnly = true;
            this.cProductID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cProductCode
            // 
            this.cProductCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cProductCode.DataPropertyName = "ProductCode";
            this.cProductCode.DefaultCellStyle = new DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter,
                Format = "D",
                NullValue = null
            };
            resources.ApplyResources(this.cProductCode, "cProductCode");
            this.cProductCode.Name = "cProductCode";
            this.cProductCode.ReadOnly = true;
            this.cProductCode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cProductName
            // 
            this.cProductName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cProductName.DataPropertyName = "ProductName";
            this.cProductName.DefaultCellStyle = new DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft
            };
            resources.ApplyResources(this.cProductName, "cProductName");
            this.cProductName.Name = "cProductName";
            this.cProductName.ReadOnly = true;
            this.cProductName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cCategoryName
            // 
            this.cCategoryName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cCategoryName.DataPropertyName = "CategoryName";
            this.cCategoryName.DefaultCellStyle = new DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter,
                Format = "N2",
                NullValue = "0"
            };
            resources.ApplyResources(this.cCategoryName, "cCategoryName");
            this.cCategoryName.Name = "cCategoryName";
            this.cCategoryName.ReadOnly = true;
            this.cCategoryName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cUnitPrice
            // 
            this.cUnitPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cUnitPrice.DataPropertyName = "UnitPrice";
            this.cUnitPrice.DefaultCellStyle = new DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight,
                Format = "N2",
                NullValue = null
            };
            resources.ApplyResources(this.cUnitPrice, "cUnitPrice");
            this.cUnitPrice.Name = "cUnitPrice";
            this.cUnitPrice.ReadOnly = true;
            // 
            // cRemain
            // 
            this.cRemain.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cRemain.DataPropertyName = "Remain";
            this.cRemain.DefaultCellStyle = new DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight,
                Format = "N2",
                NullValue = "0.00"
            };
            resources.ApplyResources(this.cRemain, "cRemain");
            this.cRemain.Name = "cRemain";
            this.cRemain.ReadOnly = true;
            // 
            // cUnitName
            // 
            this.cUnitName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cUnitName.DataPropertyName = "UnitName";
            this.cUnitName.DefaultCellStyle = new DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter
            };
            resources.ApplyResources(this.cUnitName, "cUnitName");
            this.cUnitName.Name = "cUnitName";
            this.cUnitName.ReadOnly = true;
            this.cUnitName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cFloorsName
            // 
            this.cFloorsName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cFloorsName.DataPropertyName = "FloorsName";
            this.cFloorsName.DefaultCellStyle = new DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter
            };
            resources.ApplyResources(this.cFloorsName, "cFloorsName");
            this.cFloorsName.Name = "cFloorsName";
            this.cFloorsName.ReadOnly = true;
            // 
            // uListProduct
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkMinLevel1);
            this.Controls.Add(this.chkRemain);
            this.Controls.Add(this.grid);
            this.Name = "uListProduct";
            this.Tag = "รายการสินค้า";
            this.Load += new System.EventHandler(this.UListProduct_Load);
            this.Controls.SetChildIndex(this.btnExport, 0);
            this.Controls.SetChildIndex(this.gbSearch, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.lblRecords, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.grid, 0);
            this.Controls.SetChildIndex(this.chkRemain, 0);
            this.Controls.SetChildIndex(this.chkMinLevel1, 0);
            this.gbSearch.ResumeLayout(false);
            this.gbSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
