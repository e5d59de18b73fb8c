/*
 * Edit panel for one customer type. It loads a CustomerTypes record by id, shows its fields in
 * text boxes, and on save writes them back inside a local-database transaction before closing the
 * host form with OK. Beside the record it manages promotion data in two linked grids: gridProduct
 * lists the products promoted for this type, and gridUnit lists the quantity tiers of whichever
 * product row is current. Both grids are filled through a Customer biz object. Product add and
 * delete, and tier add, edit and delete, each begin their own local transaction, write through
 * DiscountPromotion or Customer, reload the grids with that same transaction, then commit, rolling
 * back on failure. RefreshProduct has to bind gridProduct before RefreshUnit and the two enable
 * helpers run, because those helpers cast each grid's DataSource to DataTable.
 */
using Global = Drarivan.C.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Drarivan.C;
using CarService.C.DataObject;
using CarService.C.Biz;
 

namespace CarService.C
{
    /// <summary>
    /// Edit panel for one customer type, holding its name, credit, discount and remark, plus the
    /// per-product quantity tiers used when promotion is on.
    /// </summary>
    public class uCustomerType : uEdit
    {
        /// <summary>
        /// The record being edited. It is created and loaded in the constructor, read by LoadData,
        /// supplies its CustomerTypeID to every grid query and promotion write, and is filled back
        /// in by SaveData.
        /// </summary>
        private CustomerTypes _o;
        internal GroupBox gbPromotion;
        internal Label label11;
        internal Label label12;
        internal Label label6;
        /// <summary>
        /// Tier grid, bound to the DataTable returned by ListDiscountUnit. The delete and edit
        /// handlers read its bound rows through DataRowView.
        /// </summary>
        internal DataGridView gridUnit;
        /// <summary>
        /// Product grid, bound to ListDiscountProduct. Its current row decides which product's
        /// tiers RefreshUnit loads.
        /// </summary>
        internal DataGridView gridProduct;
        protected internal Button btnAddUnit;
        protected internal Button btnDeleteUnit;
        protected internal Button btnEditUnit;
        protected internal Button btnAddProduct;
        protected internal Button btnDeleteProduct;
        /// <summary>
        /// Its Checked state enables or disables both grids and is stored as UsedDiscountPromotion.
        /// </summary>
        private CheckBox chkPromotion;
        internal Label label5;
        internal Label label1;
        internal TextBox txtCredit;
        internal Label Label4;
        internal TextBox txtDiscount;
        internal Label Label7;
        internal Label Label3;
        internal TextBox txtRemark;
        internal TextBox txtCustomerTypeName;
        internal Label Label2;
        /// <summary>
        /// Its DataPropertyName is used in btnEditUnit_Click to read, clear and restore the
        /// DiscountID field of the bound row.
        /// </summary>
        private DataGridViewTextBoxColumn cDiscountID;
        private DataGridViewTextBoxColumn cOrderQuantity;
        private DataGridViewTextBoxColumn cUnitName;
        private DataGridViewTextBoxColumn cOrderUnitPrice;
        /// <summary>
        /// The cell value here is unboxed straight to int in RefreshUnit and
        /// btnDeleteProduct_Click, so the ProductID column of the bound table must hold int.
        /// </summary>
        private DataGridViewTextBoxColumn cProductID;
        private DataGridViewTextBoxColumn cProductCode;
        private DataGridViewTextBoxColumn cProductName;
        private System.ComponentModel.IContainer components = null;

        #region "New Methods"

        /// <summary>
        /// 0 opens a blank new type; any other id loads that type.
        /// </summary>
        public uCustomerType(int CustomerTypeID=0)
        {
            // Runs first so that chkPromotion and gbPromotion exist before their positions are
            // read below.
            InitializeComponent();
            // The checkbox is a sibling of gbPromotion, not a child, placed over the group box's
            // top edge. The designer's SetChildIndex order keeps it in front of the box.
            chkPromotion.Left = gbPromotion.Left + 5;
            chkPromotion.Top = gbPromotion.Top;
            // _o is loaded here rather than in the Load event, so it is ready before
            // uCustomerType_Load calls LoadData and reads CustomerTypeID.
            _o = new CustomerTypes();
            _o.Load(CustomerTypeID);
            SetCaption();
        }

        /// <summary>
        /// Tag carries the caption. The designer sets the Thai one, and it is replaced for any
        /// other language.
        /// </summary>
        private void SetCaption()
        {
            if (Global.Config.Language != Global.Config.eLanguage.TH)
                Tag = "Customer Type";
        }

        #endregion


        /// <summary>
        /// Lets the host form pass key presses into this control's protected OnKeyDown.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            // The event args go unchanged to whatever key handling this control or uEdit defines.
            this.OnKeyDown(e);
        }

        #region "Form Events"

        private void uCustomerType_Load(object sender, EventArgs e)
        {
            // LoadData runs before the explicit CheckedChanged call, so the grids are bound with
            // the stored promotion flag. If that flag is true, setting Checked already raised the
            // event once, and the grids are then bound twice.
            LoadData();
            txtCustomerTypeName.Focus();
            // Setting Checked in LoadData raises CheckedChanged only when the value changes. This
            // call makes sure both grids are bound even when promotion stays unchecked.
            chkPromotion_CheckedChanged(null, null);
            DisableControl();
            // A new type has no CustomerTypeID yet, and promotion rows are keyed by it. So
            // promotion can only be switched on after the first save.
            if (_o.CustomerTypeID == 0)
                chkPromotion.Enabled = false;
        }

        /// <summary>
        /// This private method has the same signature as the base method, so calls inside this
        /// class reach it. It only forwards to uEdit's version.
        /// </summary>
        private void DisableControl()
        {
            base.DisableControl();
        }

        #endregion
        #region "Private Methods"

        /// <summary>
        /// This is the reverse of SaveData, field for field. Credit and Discount are shown with
        /// ToString, and SaveData reads them back with Convert.ToInt32.
        /// </summary>
        private void LoadData()
        {
            txtCustomerTypeName.Text = _o.CustomerTypeName;
            txtCredit.Text = _o.Credit.ToString();
            txtDiscount.Text = _o.Discount.ToString();
            txtRemark.Text = _o.Remark;
            // Changing Checked here raises CheckedChanged, which rebinds both grids with the
            // current _o.
            chkPromotion.Checked = _o.UsedDiscountPromotion;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Validation runs before BeginTransaction, so a blank name returns without opening
            // anything that would need a rollback.
            if (!ValidateData())
                return;

            App.DB.BeginTransaction(Global.Config.eDBType.Local);
            try
            {
                // Any exception from SaveData or from the save it triggers lands in the catch
                // below. That includes parse errors.
                SaveData(App.DB.GetActiveTransaction(Global.Config.eDBType.Local));

                MessageBox.Show(Message.Save.Complete,
                    Global.Config.MessageBoxTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                // An OK result tells whoever opened the host form that the record was written.
                ParentForm.DialogResult = DialogResult.OK;
                ParentForm.Close();
            }
            catch (Exception ex)
            {
                // The rollback covers everything SaveData did inside this transaction, so a failed
                // save leaves none of its rows behind.
                App.DB.RollbackTransaction(Global.Config.eDBType.Local);
                MessageBox.Show(Message.Save.Error.BecauseOf(ex.Message),
                    Global.Config.MessageBoxTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// A failure is signalled by throwing inside the try, so the single catch both shows the
        /// message and returns false.
        /// </summary>
        private bool ValidateData()
        {
            try
            {
                // Only the name is checked here; credit and discount are parsed later in SaveData.
                if (txtCustomerTypeName.Text == "")
                    throw new Exception(Message.Please.Select("ประเภทลูกค้า").BeforeSave);
            }
            catch (Exception msg)
            {
                // The message also goes to the console before the dialog.
                Console.Write(msg.Message);
                MessageBox.Show(msg.Message, Global.Config.MessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void SaveData(IDbTransaction Trans)
        {
            _o.CustomerTypeName = txtCustomerTypeName.Text;
            // A blank or non-numeric credit or discount throws here. btnSave_Click catches it,
            // rolls back and shows the message.
            _o.Credit = Convert.ToInt32(txtCredit.Text);
            _o.Discount = Convert.ToInt32(txtDiscount.Text);
            _o.Remark = txtRemark.Text;
            _o.UsedDiscountPromotion = chkPromotion.Checked;

            // Only a new type's row is added to the table, so Save inserts it. A loaded type's row
            // is updated in place.
            if (_o.CustomerTypeID == 0)
                _o.CurrentDataTable.Rows.Add(_o.CurrentDataRow);

            // Save receives the caller's transaction, so its writes are kept or dropped by
            // btnSave_Click.
            _o.Save(Trans);
        }

        /// <summary>
        /// Add needs promotion on. Delete also needs at least one product row. For example, with
        /// promotion on and an empty table, Add is enabled and Delete is disabled; with three rows
        /// both are enabled.
        /// </summary>
        private void EnabledProductControl(bool IsEnabled)
        {
            Global.UI.SetEnabled(btnAddProduct, IsEnabled && chkPromotion.Checked);

            // This expects gridProduct to be bound to a DataTable already, so call it only after
            // RefreshProduct sets DataSource.
            DataTable _dt = (DataTable)gridProduct.DataSource;
            // Convert.ToBoolean on an int is true for any non-zero count.
            bool _hasRows = Convert.ToBoolean(_dt.Rows.Count);
            Global.UI.SetEnabled(btnDeleteProduct, (IsEnabled && chkPromotion.Checked) && _hasRows);
        }
        #endregion
        #region "Product Discount"

        /// <summary>
        /// Trans lets the reload read rows written inside a transaction that is still open.
        /// </summary>
        private void RefreshUnit(IDbTransaction Trans = null)
        {
            // Starting at 0 means the query still runs, and the tier grid is still bound, when no
            // product applies.
            int _productID = 0;
            // Product 0 is used when promotion is off or no product row is current. The tier grid
            // is then loaded for that id.
            if (gridProduct.CurrentRow != null && chkPromotion.Checked)
                _productID = (int)gridProduct.CurrentRow.Cells[cProductID.Name].Value;
            Customer _biz = new Customer();
            // The tiers are selected by both the type id and the product id, so each product of
            // each customer type has its own tier list.
            DataTable _discount = _biz.ListDiscountUnit(_o.CustomerTypeID, _productID, Trans);
            _biz = null;

            gridUnit.AutoGenerateColumns = false;
            gridUnit.DataSource = _discount;
            gridUnit.Refresh();

            // This must follow the binding above, because EnabledUnitControl casts
            // gridUnit.DataSource to DataTable.
            EnabledUnitControl(true);
        }

        private void btnAddProduct_Click(object sender, EventArgs e)
        {
            // The lookup shows the product list. On OK its drSelected row becomes the product to
            // add.
            frmLookup frm = new frmLookup(new uListProduct(Global.Config.eFormType.Setting));
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Products _newProducts = new Products();
                _newProducts.CurrentDataRow = frm.drSelected;

                DataTable _dt = (DataTable)gridProduct.DataSource;
                DataRow[] _filterRows = null;
                // The filter is built from the int id, for example "ProductID=12", and checks the
                // table already bound to gridProduct.
                _filterRows = _dt.Select("ProductID=" + _newProducts.ProductID.ToString());

                // A product already in the list is ignored without a message.
                if (_filterRows != null && _filterRows.Count()<1)
                {
                    App.DB.BeginTransaction(Global.Config.eDBType.Local);
                    try
                    {
                        // If Save returns false, the transaction is rolled back here without any
                        // message to the user.
                        if (SaveNewProductDiscount(_newProducts, App.DB.GetActiveTransaction(Global.Config.eDBType.Local)))
                        {
                            _newProducts = null;
                            // The reload passes the open transaction so it can see the row just
                            // inserted before the commit.
                            RefreshProduct(App.DB.GetActiveTransaction(Global.Config.eDBType.Local));
                            App.DB.CommitTransaction(Global.Config.eDBType.Local);
                        }
                        else
                            App.DB.RollbackTransaction(Global.Config.eDBType.Local);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                        App.DB.RollbackTransaction(Global.Config.eDBType.Local);
                        MessageBox.Show(Message.Save.Error.BecauseOf(ex.Message), Global.Config.MessageBoxTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            // The lookup form is dropped whether or not a product was chosen.
            frm = null;
        }

        /// <summary>
        /// Returns the result of DiscountPromotion.Save. A Save exception is replaced by one
        /// carrying the generic save-error text, and the caller's catch rolls back and shows it.
        /// </summary>
        private bool SaveNewProductDiscount(Products newProducts, IDbTransaction Trans = null)
        {
            // Each new promoted product starts with a single tier: quantity 1 at the product's own
            // unit price.
            DiscountPromotion _dp = new DiscountPromotion();
            _dp.CustomerTypeID = _o.CustomerTypeID;
            _dp.ProductID = newProducts.ProductID;
            _dp.OrderUnitPrice = newProducts.UnitPrice;
            _dp.OrderQuantity = 1;
            // Adding the row to its own table marks it as new, the same way SaveData does for a
            // new type, so Save inserts it.
            _dp.CurrentDataTable.Rows.Add(_dp.CurrentDataRow);

            try
            {
                return _dp.Save(Trans);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // The caller's message shows only the generic save error; the original text goes
                // to the console.
                throw new Exception(Message.Save.Error.ToString());
            }
            finally
            {
                _dp = null;
            }
        }

        /// <summary>
        /// For example, with a product row current and an empty tier table, Add is enabled while
        /// Edit and Delete are disabled.
        /// </summary>
        private void EnabledUnitControl(bool IsEnabled)
        {
            DataTable _dt = (DataTable)gridUnit.DataSource;
            bool _hasRows = Convert.ToBoolean(_dt.Rows.Count);
            bool _hasProductsSelected = (gridProduct.CurrentRow != null);

            // Adding a tier needs a product row; editing and deleting need at least one tier row.
            // The promotion checkbox is not checked here because the grids themselves are disabled
            // when it is off.
            Global.UI.SetEnabled(btnAddUnit, IsEnabled && _hasProductsSelected);
            Global.UI.SetEnabled(btnEditUnit, IsEnabled && _hasRows);
            Global.UI.SetEnabled(btnDeleteUnit, (IsEnabled) && _hasRows);
        }

        private void btnDeleteProduct_Click(object sender, EventArgs e)
        {
            if (gridProduct.CurrentRow == null)
                return;

            // The cells are captured before any reload, so the confirmation text and the
            // can't-delete message both use the row that was current when the handler started.
            DataGridViewCellCollection _cells = gridProduct.CurrentRow.Cells;
            if (MessageBox.Show(Message.Question.Delete(_cells[cProductName.Name].Value.ToString()),
                Global.Config.MessageBoxTitle, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            App.DB.BeginTransaction(Global.Config.eDBType.Local);
            try
            {
                Customer _biz = new Customer();
                // A false result is turned into an exception, so the same catch rolls back and
                // shows the can't-delete message.
                if (!_biz.DeleteDiscountProduct(_o.CustomerTypeID, (int)_cells[cProductID.Name].Value, 
                    App.DB.GetActiveTransaction(Global.Config.eDBType.Local)))
                    throw new Exception(Message.Can.Not.Delete(
                        _cells[cProductName.Name].Value.ToString()).ToString());

                RefreshProduct(App.DB.GetActiveTransaction(Global.Config.eDBType.Local));
                // Units are reloaded after products, so the tier grid follows whichever product
                // row is current after the delete.
                RefreshUnit(App.DB.GetActiveTransaction(Global.Config.eDBType.Local));
                App.DB.CommitTransaction(Global.Config.eDBType.Local);
            }
            catch (Exception ex) 
            {
                App.DB.RollbackTransaction(Global.Config.eDBType.Local);
                MessageBox.Show(ex.Message, Global.Config.MessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Products are reloaded before units so that RefreshUnit reads the new current product
        /// row. When unchecked, RefreshUnit falls back to product 0.
        /// </summary>
        private void chkPromotion_CheckedChanged(object sender, EventArgs e)
        {
            gridProduct.Enabled = chkPromotion.Checked;
            gridUnit.Enabled = chkPromotion.Checked;
            RefreshProduct();
            RefreshUnit();
        }

        /// <summary>
        /// A double-click on a product starts the delete, which still asks for confirmation.
        /// </summary>
        private void gridProduct_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            btnDeleteProduct_Click(null, null);
        }

        /// <summary>
        /// The return covers an empty product grid. Otherwise the tiers of the clicked row are
        /// reloaded.
        /// </summary>
        private void gridProduct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridProduct.CurrentRow == null)
                return;

            RefreshUnit(App.DB.GetActiveTransaction(Global.Config.eDBType.Local));
        }

        private void btnAddUnit_Click(object sender, EventArgs e)
        {
            // The limit check is skipped entirely for the CarZ edition.
            if (Global.Config.Edition != Global.Config.eEdition.CarZ)
            {
                // The count includes the quantity-1 base tier, so three rows means the base plus
                // two more. The CarZ edition has no limit.
                if (gridUnit.Rows.Count >= 3)
                {
                    MessageBox.Show(Message_AddPromotion, Global.Config.MessageBoxTitle,
                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // The button's own sender is passed on, so btnEditUnit_Click compares its text with
            // btnAddUnit's and takes the add path.
            btnEditUnit_Click(sender, null);
        }
        /// <summary>
        /// Returns the Thai text by default and the English text for any other language, as
        /// SetCaption does.
        /// </summary>
        private string Message_AddPromotion
        {
            get
            {
                string str = "ไม่สามารถเพิ่มจำนวนขั้นโปรโมชั่นเกิน 3 ขั้น";
                if (Global.Config.Language != Global.Config.eLanguage.TH)
                    str = "Can't add promotion more than 3 level.";
                return str;
            }
        }

        private void btnEditUnit_Click(object sender, EventArgs e)
        {
            // The add path also uses the current tier row, so Add does nothing when the tier grid
            // has no current row.
            DataGridViewRow _row = gridUnit.CurrentRow;
            if (_row == null)
                return;

            Form frm = null;
            uDiscountPromotion _frm = null;
            DataRow _dr = ((DataRowView)_row.DataBoundItem).Row;
            // The old id is kept so that a cancelled dialog can put it back on the bound row.
            object _discountID = _dr[cDiscountID.DataPropertyName];
            // A null sender casts to a null Button, which sends the call to the edit branch.
            Button _btn = (Button)sender;

            App.DB.BeginTransaction(Global.Config.eDBType.Local);
            try
            {
                // Add and Edit are told apart only by the sender's caption, so the two buttons
                // must keep different texts. A double-click passes a null sender and always edits.
                if (_btn != null && _btn.Text == btnAddUnit.Text)
                {
                    // Setting DiscountID to 0 on the current row lets uDiscountPromotion use that
                    // row as a template for a new tier.
                    _dr[cDiscountID.DataPropertyName] = 0;
                    _frm = new uDiscountPromotion(_dr, App.DB.GetActiveTransaction(Global.Config.eDBType.Local));
                }
                else if (_row.Index >= 0)
                    _frm = new uDiscountPromotion(_dr, App.DB.GetActiveTransaction(Global.Config.eDBType.Local));

                if (_frm != null)
                    frm = new frmLookup(_frm);

                // On OK the tiers are reloaded inside the same transaction, so the dialog's
                // uncommitted writes are already visible.
                if (frm.ShowDialog() == DialogResult.OK)
                    RefreshUnit(App.DB.GetActiveTransaction(Global.Config.eDBType.Local));
                else
                    _dr[cDiscountID.DataPropertyName] = _discountID;

                // The commit follows both the OK and the cancel paths.
                App.DB.CommitTransaction(Global.Config.eDBType.Local);
            }
            catch (Exception)
            {
                App.DB.RollbackTransaction(Global.Config.eDBType.Local);
                // No message is shown here. The exception is rethrown after the rollback and
                // reaches whatever raised the event.
                throw;
            }
            finally
            {
                frm = null;
            }
        }

        /// <summary>
        /// The null sender makes btnEditUnit_Click take the edit path.
        /// </summary>
        private void gridUnit_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            btnEditUnit_Click(null, null);
        }

        private void btnDeleteUnit_Click(object sender, EventArgs e)
        {
            if (gridUnit.CurrentRow == null)
                return;

            DataGridViewRow _row = gridUnit.CurrentRow;
            // The unit name is taken from the current row only for the confirmation text.
            DataGridViewCellCollection _cells = gridUnit.CurrentRow.Cells;
            if (MessageBox.Show(Message.Question.Delete(_cells[cUnitName.Name].Value.ToString()),
                Global.Config.MessageBoxTitle, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // The check runs after the confirmation, so the user is asked before being told the
            // base tier can't be removed.
            if (!ValidateUnit(_row))
                return;

            App.DB.BeginTransaction(Global.Config.eDBType.Local);
            try
            {
                // The bound table is fetched before the row is marked deleted, so GetChanges below
                // can find that row.
                DataTable _dt = (DataTable)gridUnit.DataSource;
                // Delete only marks the row, so GetChanges(Deleted) sends just this removal to
                // Save.
                ((DataRowView)_row.DataBoundItem).Row.Delete();
                DiscountPromotion _biz = new DiscountPromotion();
                // A false result from Save is turned into an exception, so it is rolled back like
                // any other failure.
                if (!_biz.Save(_dt.GetChanges(DataRowState.Deleted), App.DB.GetActiveTransaction(Global.Config.eDBType.Local)))
                    throw new Exception(Message.Save.Error.ToString());

                // The reload uses the open transaction, so the removed tier is already gone from
                // the grid before the commit.
                RefreshUnit(App.DB.GetActiveTransaction(Global.Config.eDBType.Local));
                App.DB.CommitTransaction(Global.Config.eDBType.Local);
            }
            catch (Exception ex)
            {
                App.DB.RollbackTransaction(Global.Config.eDBType.Local);
                MessageBox.Show(ex.Message, Global.Config.MessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns false, after showing a warning, for the base tier. For example, quantity 1 is
        /// blocked while quantity 5 returns true.
        /// </summary>
        private bool ValidateUnit(DataGridViewRow row)
        {
            DataGridViewCellCollection _cells = row.Cells;
            try
            {
                // The unbox needs OrderQuantity to hold a float. Any other numeric type throws
                // InvalidCastException, which is shown like the rule message and also blocks the
                // delete.
                if ((float)_cells[cOrderQuantity.Name].Value == 1)
                    throw new Exception(Message_Delete_OrderQuantity);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Global.Config.MessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Picked by language in the same way as Message_AddPromotion.
        /// </summary>
        private string Message_Delete_OrderQuantity
        {
            get
            {
                string str = "ไม่สามารถลบข้อมูล จำนวนเริ่มต้นสั่งซื้อ 1 หน่วยได้";
                if (Global.Config.Language != Global.Config.eLanguage.TH)
                    str = "Can't delete default quantity 1 unit.";
                return str;
            }
        }
        #endregion

        #region "Part Detail"     

        /// <summary>
        /// Rebinding resets the product grid's current row; the button states are then recomputed
        /// from the new table.
        /// </summary>
        private void RefreshProduct(IDbTransaction Trans= null)
        {
            // For a new type, CustomerTypeID is 0 here, so the product list is queried with id 0.
            Customer _biz = new Customer();
            DataTable _discountProduct = _biz.ListDiscountProduct(_o.CustomerTypeID,Trans);
            _biz = null;

            gridProduct.AutoGenerateColumns = false;
            gridProduct.DataSource = _discountProduct;
            gridProduct.Refresh();

            // This runs after the binding, because EnabledProductControl casts
            // gridProduct.DataSource to DataTable.
            EnabledProductControl(true);
        }

        #endregion

        /// <summary>
        /// This keeps the tier grid in step with selection changes that don't come from a click,
        /// such as keyboard moves.
        /// </summary>
        private void gridProduct_CurrentCellChanged(object sender, EventArgs e)
        {
            // CellClick never reads its arguments, so nulls are passed.
            gridProduct_CellClick(null, null);
        }

        #region "Windows Form Designer generated code "

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released on the disposing path. The base class
            // handles the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uCustomerType));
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
            this.gbPromotion = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.gridUnit = new System.Windows.Forms.DataGridView();
            this.gridProduct = new System.Windows.Forms.DataGridView();
            this.btnAddUnit = new System.Windows.Forms.Button();
            this.btnDeleteUnit = new System.Windows.Forms.Button();
            this.btnEditUnit = new System.Windows.Forms.Button();
            this.btnAddProduct = new System.Windows.Forms.Button();
            this.btnDeleteProduct = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.chkPromotion = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCredit = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.txtCustomerTypeName = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.cProductID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProductCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDiscountID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cOrderQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cOrderUnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbPromotion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProduct)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // gbPromotion
            // 
            resources.ApplyResources(this.gbPromotion, "gbPromotion");
            this.gbPromotion.Controls.Add(this.label6);
            this.gbPromotion.Controls.Add(this.gridUnit);
            this.gbPromotion.Controls.Add(this.gridProduct);
            this.gbPromotion.Controls.Add(this.btnAddUnit);
            this.gbPromotion.Controls.Add(this.btnDeleteUnit);
            this.gbPromotion.Controls.Add(this.btnEditUnit);
            this.gbPromotion.Controls.Add(this.btnAddProduct);
            this.gbPromotion.Controls.Add(this.btnDeleteProduct);
            this.gbPromotion.Controls.Add(this.label11);
            this.gbPromotion.Controls.Add(this.label12);
            this.gbPromotion.Name = "gbPromotion";
            this.gbPromotion.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // gridUnit
            // 
            resources.ApplyResources(this.gridUnit, "gridUnit");
            this.gridUnit.AllowUserToAddRows = false;
            this.gridUnit.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LemonChiffon;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gridUnit.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridUnit.BackgroundColor = System.Drawing.Color.LemonChiffon;
            this.gridUnit.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightCoral;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridUnit.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridUnit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cDiscountID,
            this.cOrderQuantity,
            this.cUnitName,
            this.cOrderUnitPrice});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LemonChiffon;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridUnit.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridUnit.Name = "gridUnit";
            this.gridUnit.ReadOnly = true;
            this.gridUnit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridUnit.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridUnit_CellMouseDoubleClick);
            // 
            // gridProduct
            // 
            resources.ApplyResources(this.gridProduct, "gridProduct");
            this.gridProduct.AllowUserToAddRows = false;
            this.gridProduct.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LemonChiffon;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gridProduct.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gridProduct.BackgroundColor = System.Drawing.Color.LemonChiffon;
            this.gridProduct.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightCoral;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridProduct.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.gridProduct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cProductID,
            this.cProductCode,
            this.cProductName});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.LemonChiffon;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridProduct.DefaultCellStyle = dataGridViewCellStyle6;
            this.gridProduct.Name = "gridProduct";
            this.gridProduct.ReadOnly = true;
            this.gridProduct.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridProduct.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridProduct_CellClick);
            this.gridProduct.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridProduct_CellMouseDoubleClick);
            this.gridProduct.CurrentCellChanged += new System.EventHandler(this.gridProduct_CurrentCellChanged);
            // 
            // btnAddUnit
            // 
            resources.ApplyResources(this.btnAddUnit, "btnAddUnit");
            this.btnAddUnit.BackColor = System.Drawing.Color.Cyan;
            this.btnAddUnit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddUnit.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnAddUnit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            this.btnAddUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddUnit.Name = "btnAddUnit";
            this.btnAddUnit.UseVisualStyleBackColor = false;
            this.btnAddUnit.Click += new System.EventHandler(this.btnAddUnit_Click);
            // 
            // btnDeleteUnit
            // 
            resources.ApplyResources(this.btnDeleteUnit, "btnDeleteUnit");
            this.btnDeleteUnit.BackColor = System.Drawing.Color.Cyan;
            this.btnDeleteUnit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteUnit.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnDeleteUnit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            this.btnDeleteUnit.Name = "btnDeleteUnit";
            this.btnDeleteUnit.UseVisualStyleBackColor = false;
            this.btnDeleteUnit.Click += new System.EventHandler(this.btnDeleteUnit_Click);
            // 
            // btnEditUnit
            // 
            resources.ApplyResources(this.btnEditUnit, "btnEditUnit");
            this.btnEditUnit.BackColor = System.Drawing.Color.Cyan;
            this.btnEditUnit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditUnit.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnEditUnit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            this.btnEditUnit.Name = "btnEditUnit";
            this.btnEditUnit.UseVisualStyleBackColor = false;
            this.btnEditUnit.Click += new System.EventHandler(this.btnEditUnit_Click);
            // 
            // btnAddProduct
            // 
            resources.ApplyResources(this.btnAddProduct, "btnAddProduct");
            this.btnAddProduct.BackColor = System.Drawing.Color.Cyan;
            this.btnAddProduct.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddProduct.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnAddProduct.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            this.btnAddProduct.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddProduct.Name = "btnAddProduct";
            this.btnAddProduct.UseVisualStyleBackColor = false;
            this.btnAddProduct.Click += new System.EventHandler(this.btnAddProduct_Click);
            // 
            // btnDeleteProduct
            // 
            resources.ApplyResources(this.btnDeleteProduct, "btnDeleteProduct");
            this.btnDeleteProduct.BackColor = System.Drawing.Color.Cyan;
            this.btnDeleteProduct.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteProduct.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnDeleteProduct.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            this.btnDeleteProduct.Name = "btnDeleteProduct";
            this.btnDeleteProduct.UseVisualStyleBackColor = false;
            this.btnDeleteProduct.Click += new System.EventHandler(this.btnDeleteProduct_Click);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // chkPromotion
            // 
            resources.ApplyResources(this.chkPromotion, "chkPromotion");
            this.chkPromotion.Name = "chkPromotion";
            this.chkPromotion.UseVisualStyleBackColor = true;
            this.chkPromotion.CheckedChanged += new System.EventHandler(this.chkPromotion_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtCredit
            // 
            resources.ApplyResources(this.txtCredit, "txtCredit");
            this.txtCredit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCredit.Name = "txtCredit";
            // 
            // Label4
            // 
            resources.ApplyResources(this.Label4, "Label4");
            this.Label4.Name = "Label4";
            // 
            // txtDiscount
            // 
            resources.ApplyResources(this.txtDiscount, "txtDiscount");
            this.txtDiscount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiscount.Name = "txtDiscount";
            // 
            // Label7
            // 
            resources.ApplyResources(this.Label7, "Label7");
            this.Label7.Name = "Label7";
            // 
            // Label3
            // 
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";
            // 
            // txtRemark
            // 
            resources.ApplyResources(this.txtRemark, "txtRemark");
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark.Name = "txtRemark";
            // 
            // txtCustomerTypeName
            // 
            resources.ApplyResources(this.txtCustomerTypeName, "txtCustomerTypeName");
            this.txtCustomerTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustomerTypeName.Name = "txtCustomerTypeName";
            // 
            // Label2
            // 
            resources.ApplyResources(this.Label2, "Label2");
            this.Label2.Name = "Label2";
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
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Format = "D";
            dataGridViewCellStyle7.NullValue = null;
            this.cProductCode.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.cProductCode, "cProductCode");
            this.cProductCode.Name = "cProductCode";
            this.cProductCode.ReadOnly = true;
            this.cProductCode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cProductName
            // 
            this.cProductName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cProductName.DataPropertyName = "ProductName";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cProductName.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.cProductName, "cProductName");
            this.cProductName.Name = "cProductName";
            this.cProductName.ReadOnly = true;
            this.cProductName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cDiscountID
            // 
            this.cDiscountID.DataPropertyName = "DiscountID";
            resources.ApplyResources(this.cDiscountID, "cDiscountID");
            this.cDiscountID.Name = "cDiscountID";
            this.cDiscountID.ReadOnly = true;
            this.cDiscountID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cOrderQuantity
            // 
            this.cOrderQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cOrderQuantity.DataPropertyName = "OrderQuantity";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Format = "N0";
            dataGridViewCellStyle9.NullValue = null;
            this.cOrderQuantity.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.cOrderQuantity, "cOrderQuantity");
            this.cOrderQuantity.Name = "cOrderQuantity";
            this.cOrderQuantity.ReadOnly = true;
            this.cOrderQuantity.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cUnitName
            // 
            this.cUnitName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cUnitName.DataPropertyName = "UnitName";
            resources.ApplyResources(this.cUnitName, "cUnitName");
            this.cUnitName.Name = "cUnitName";
            this.cUnitName.ReadOnly = true;
            // 
            // cOrderUnitPrice
            // 
            this.cOrderUnitPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cOrderUnitPrice.DataPropertyName = "OrderUnitPrice";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = null;
            this.cOrderUnitPrice.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.cOrderUnitPrice, "cOrderUnitPrice");
            this.cOrderUnitPrice.Name = "cOrderUnitPrice";
            this.cOrderUnitPrice.ReadOnly = true;
            this.cOrderUnitPrice.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // uCustomerType
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCredit);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.txtDiscount);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.txtCustomerTypeName);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.chkPromotion);
            this.Controls.Add(this.gbPromotion);
            this.Name = "uCustomerType";
            this.Tag = "ประเภทลูกค้า";
            this.Load += new System.EventHandler(this.uCustomerType_Load);
            this.Controls.SetChildIndex(this.gbPromotion, 0);
            this.Controls.SetChildIndex(this.chkPromotion, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.Label2, 0);
            this.Controls.SetChildIndex(this.txtCustomerTypeName, 0);
            this.Controls.SetChildIndex(this.txtRemark, 0);
            this.Controls.SetChildIndex(this.Label3, 0);
            this.Controls.SetChildIndex(this.Label7, 0);
            this.Controls.SetChildIndex(this.txtDiscount, 0);
            this.Controls.SetChildIndex(this.Label4, 0);
            this.Controls.SetChildIndex(this.txtCredit, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.gbPromotion.ResumeLayout(false);
            this.gbPromotion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProduct)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
