/*
 * Extends the base invoice grid with car-service behaviour. The constructor hooks the base class's
 * product-list, product-selection, pricing and before-set-item callbacks, and each handler checks
 * the type of the control that is active on the parent form. That type decides whether the product
 * picker shows only remaining stock, which price is copied into a new row, and which customer type
 * drives promotional pricing. Outside a supplier invoice, editing is refused and onCustomerFocus
 * is raised while no customer type is known. The three internal DataTable methods reshape
 * quotation detail rows flagged ProductServiceStatus into rows this grid can bind.
 */
using Global = Drarivan.C.Global;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Drarivan.C;
namespace CarService.C
{
    public partial class uGridInvoice : Drarivan.C.uGridInvoice
    {
        /// <summary>
        /// Returns the Thai prompt when the configured language is Thai and the English prompt for
        /// any other language.
        /// </summary>
        private string Message_Please_Specify_Car
        {
            get
            {
                string tb = "กรุณาเลือกรถเข้าซ่อมก่อนเลือกอะไหล่";
                if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.Thai) tb = " Please specify the car before selecting parts.";
                return tb;
            }
        }

        /// <summary>
        /// Raised with a prompt, or with an empty string, when the user works in the grid before a
        /// customer type exists. Handlers must be attached before the grid is clicked, because the
        /// event is invoked without a null check.
        /// </summary>
        public delegate void OnCustomerFocus(string Massage = "");
        public event OnCustomerFocus onCustomerFocus;
        /// <summary>
        /// F2 needs at least one row, because it jumps straight to the quantity cell of row 0 and
        /// starts editing. F1 acts only while a cell is being edited, and then passes the product
        /// code cell of the last row to the double-click handler as if it had been double-clicked.
        /// The cursor is reset after any F1 press.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {

            if (e.KeyData == Keys.F2)
            {
                grid.CurrentCell = grid.Rows[0].Cells[cQuantity.Name];
                grid.Focus();
                grid.BeginEdit(true);
            }
            else
            if (e.KeyData == Keys.F1)
            {
                if (grid.CurrentCell != null)
                    if (grid.CurrentCell.IsInEditMode)
                    {

                        DataGridViewCell cell = grid.Rows[grid.RowCount - 1].Cells[cProductCode.Index];
                        if (cell.IsInEditMode) grid.CurrentCell = cell;

                        // Builds a left-button event with a click count of 2 at point (0,0), so
                        // the base double-click logic runs without real mouse input.
                        MouseEventArgs mm = new MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 2, 0, 0, 0);
                        DataGridViewCellMouseEventArgs cm = new DataGridViewCellMouseEventArgs(cProductCode.Index, grid.RowCount - 1, 0, 0, mm);
                        grid_CellMouseDoubleClick(grid, cm);
                    }
                SetDefaultCursor();
            }

        }

        private System.ComponentModel.IContainer components = null;

        #region Contructor
        /// <summary>
        /// Routes the base grid's callbacks to the handlers below.
        /// </summary>
        public uGridInvoice()
        {
            InitializeComponent();

            listProduct += new ListProduct(GetListProduct);
            seletedProduct += new SeletedProduct(GridInvoice_SelectedProduct);
            setPrice += new SetPrice(SetPrice);
            before_SetItem += new Before_SetItem(Grid_Before_SetItem);
        }

        /// <summary>
        /// dr is the grid row being filled and drSelected is the chosen product row. The active
        /// control's type name picks the price source. A supplier invoice copies BuyPrice, a stock
        /// adjustment sets 0, a service copies the price and FloorsName, and any other control
        /// copies the price.
        /// </summary>
        private void Grid_Before_SetItem(DataRow dr, DataRow drSelected)
        {
            System.Windows.Forms.Control control = ParentForm.ActiveControl;
            string TypeName = control.GetType().Name;
            switch (TypeName)
            {
                case nameof(CarService.C.uSupplierInvoice):
                    dr[cPrice.DataPropertyName] = drSelected["BuyPrice"];
                    break;
                case nameof(CarService.C.uAdjustStock):
                    dr[cPrice.DataPropertyName] = 0;
                    break;
                case nameof(CarService.C.uService):
                    dr[cPrice.DataPropertyName] = drSelected[cPrice.DataPropertyName];
                    dr["FloorsName"] = drSelected["FloorsName"];
                    break;
                default:
                    dr[cPrice.DataPropertyName] = drSelected[cPrice.DataPropertyName];

                    break;
            }

            string ProductServiceStatus = nameof(DataObject.QuotationDetails.ProductServiceStatus);
            CarService.C.DataObject.QuotationDetails db = new DataObject.QuotationDetails();
            // Runs only when the grid table has a ProductServiceStatus column. It marks the row
            // and mirrors ProductID, ProductCode and ProductName into ProductService* columns on
            // the selected table. Columns.Add throws if a column already exists, so drSelected's
            // table must not already carry these columns.
            if (dr.Table.Columns.Contains(ProductServiceStatus))
            {
                dr[ProductServiceStatus] = true;
                drSelected.Table.Columns.Add("ProductServiceID", typeof(int));
                drSelected.Table.Columns.Add("ProductServiceCode", typeof(string));
                drSelected.Table.Columns.Add("ProductServiceName", typeof(string));
                drSelected["ProductServiceID"] = drSelected["ProductID"];
                drSelected["ProductServiceCode"] = drSelected["ProductCode"];
                drSelected["ProductServiceName"] = drSelected["ProductName"];
            }
        }

        /// <summary>
        /// Looks the product up by code and stores the result in dtSeletedProduct, where the base
        /// grid reads the selected item.
        /// </summary>
        private void GridInvoice_SelectedProduct(string ProductCode)
        {
            CarService.C.Biz.StockManager StockManager = new Biz.StockManager();
            DataTable tb = StockManager.ListProduct(ProductCode, "", 0, "", "", true, false);
            StockManager = null;
            dtSeletedProduct = tb;
        }

        /// <summary>
        /// Creates the product selector and hands it to the base class through the uListProduct
        /// property.
        /// </summary>
        private void GetListProduct()
        {

            uListProduct uListProduct = new uListProduct(Global.Config.eFormType.Selector);

            System.Windows.Forms.Control c = ParentForm.ActiveControl;

            // Type patterns with guards match exact types only, so a subclass of one of these
            // controls falls to the default case.
            switch (c.GetType())
            {
                case Type t when t == typeof(CarService.C.uSupplierInvoice):
                case Type q when q == typeof(CarService.C.uQuotation):
                case Type s when s == typeof(CarService.C.uAdjustStock):
                    uListProduct.OnlyRemain = false;
                    break;

                default:
                    uListProduct.OnlyRemain = true;
                    break;
            }

            this.uListProduct = uListProduct;
        }
        /// <summary>
        /// Rows that are Modified or Unchanged keep their price, so only new rows are repriced. A
        /// supplier invoice gives -1 and an unknown control gives 0, and both keep the current
        /// price. For example, customer type 2 with a promotion replaces the price with
        /// GetProductPrice(2, id, quantity). The unboxing casts require the id column to hold int
        /// and the quantity column to hold float.
        /// </summary>
        private void SetPrice(DataRow dr)
        {
            if (dr.RowState == DataRowState.Modified || dr.RowState == DataRowState.Unchanged) return;
            System.Windows.Forms.Control control = ParentForm.ActiveControl;
            int CustomerTypeID = 0; ;
            switch (control.GetType().Name)
            {
                case nameof(CarService.C.uService):
                    CustomerTypeID = ((CarService.C.uService)control).CustomerTypeID;
                    break;
                case nameof(CarService.C.uInvoice):
                    CustomerTypeID = ((CarService.C.uInvoice)control).CustomerTypeID;
                    break;
                case nameof(CarService.C.uQuotation):
                    CustomerTypeID = ((CarService.C.uQuotation)control).CustomerTypeID;
                    break;

                case nameof(CarService.C.uSupplierInvoice):
                    CustomerTypeID = -1;
                    break;
                default:
                    break;
            }
            if (CustomerTypeID > 0)
            {
                CarService.C.Biz.Customer Customer = new Biz.Customer();
                if (Customer.IsUsedPromotion(CustomerTypeID, dr[cID.DataPropertyName]))
                {
                    CarService.C.Biz.StockManager StockManager = new Biz.StockManager();
                    dr[cPrice.DataPropertyName] = StockManager.GetProductPrice(CustomerTypeID, (int)dr[cID.DataPropertyName], (float)dr[cQuantity.DataPropertyName]);
                    StockManager = null;
                }
            }
        }
        #endregion
        #region Event Trigger
        /// <summary>
        /// Checks the direct Parent, while CustomerTypeID reads ParentForm.ActiveControl, so the
        /// two can refer to different controls.
        /// </summary>
        protected void grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.Parent.GetType() != typeof(CarService.C.uSupplierInvoice) && CustomerTypeID == 0)
            { 
                onCustomerFocus(Message_Please_Specify_Car);
            }
        }
        
        /// <summary>
        /// Under the same condition as a click, the base handler is skipped, so the base class does
        /// no setup for the editing control. The thrown exception only writes its message to the
        /// console. The prompt is sent only when the grid has focus, and an empty string is sent
        /// otherwise.
        /// </summary>
        protected override void grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (this.Parent.GetType() != typeof(CarService.C.uSupplierInvoice) && CustomerTypeID == 0)
            {
                try
                {
                    throw new System.Exception("onCustomerFocus");
                }
                catch (System.Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    if (grid.Focused) onCustomerFocus(Message_Please_Specify_Car);
                    else onCustomerFocus("");
                }

            }
            else base.grid_EditingControlShowing(sender, e);

        }
        /// <summary>
        /// Also reached from F1 with a synthetic event.
        /// </summary>
        protected override void grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            base.grid_CellMouseDoubleClick(sender, e);

        }
        protected void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }
        #endregion
        #region Properties

        /// <summary>
        /// Reads the customer type from the active service, invoice or quotation control, and
        /// returns 0 for any other control. Any exception, such as a missing parent form or active
        /// control, is written to the console and also yields 0.
        /// </summary>
        private int CustomerTypeID
        {
            get
            {
                int CustomerTypeID = 0;
                try
                {
                    System.Windows.Forms.Control control = ParentForm.ActiveControl;

                    switch (control.GetType().Name)
                    {
                        case nameof(CarService.C.uService):
                            CustomerTypeID = ((CarService.C.uService)control).CustomerTypeID;
                            break;
                        case nameof(CarService.C.uInvoice):
                            CustomerTypeID = ((CarService.C.uInvoice)control).CustomerTypeID;
                            break;
                        case nameof(CarService.C.uQuotation):
                            CustomerTypeID = ((CarService.C.uQuotation)control).CustomerTypeID;
                            break;
                        default:
                            break;
                    }
                }
                catch (System.Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                return CustomerTypeID;
            }


        }
        #endregion
        #region Methods
        /// <summary>
        /// Keeps only quotation rows whose ProductServiceStatus is true, and clears the table when
        /// none match. Then it works on the grid's own bound table. Existing rows are marked
        /// deleted, but Added rows stay. The filtered quotation lines are then appended with
        /// BillDetailID 0. The same bound table is returned, now changed.
        /// </summary>
        internal DataTable ImportNewQuotationDataSource(DataTable dtQuotation)
        {
            if (dtQuotation.Rows.Count > 0)
            {
                var result = dtQuotation.Select("ProductServiceStatus=true");
                if (result.Length > 0)
                    dtQuotation = result.CopyToDataTable();
                else
                {
                    dtQuotation.Clear();
                }
            }

            DataTable dt = (DataTable)grid.DataSource;
            int BillID = 0;
            foreach (DataRow dr in dt.Rows)
            {
                // BillID ends as the value from the last row visited, or 0 for an empty grid. A
                // deleted row's Current version cannot be read, so its Original version is used.
                BillID = (int)dr[nameof(DataObject.CustomerInvoiceDetails.BillID), dr.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current];
                if (dr.RowState != DataRowState.Added && dr.RowState != DataRowState.Deleted) dr.Delete();
            }
            DataObject.QuotationDetails QuotationDetails = new DataObject.QuotationDetails();
            DataObject.CustomerInvoiceDetails CustomerInvoiceDetails = new DataObject.CustomerInvoiceDetails();

            foreach (DataRow drQuotation in dtQuotation.Rows)
            {
                // The quotation's ProductService columns fill the grid's id, code and name
                // columns. The price, quantity, unit and discount columns share their names in
                // both tables.
                DataRow dr = dt.NewRow();
                dr[nameof(DataObject.CustomerInvoiceDetails.BillID)] = BillID;
                dr[nameof(CarService.C.DataObject.CustomerInvoiceDetails.BillDetailID)] = 0;
                dr[cID.DataPropertyName] = drQuotation["ProductServiceID"];
                dr[cProductCode.DataPropertyName] = drQuotation["ProductServiceCode"];
                dr[cName.DataPropertyName] = drQuotation["ProductServiceName"];
                dr[cPrice.DataPropertyName] = drQuotation[cPrice.DataPropertyName];
                dr[cQuantity.DataPropertyName] = drQuotation[cQuantity.DataPropertyName];
                dr[cUnitName.DataPropertyName] = drQuotation[cUnitName.DataPropertyName];
                dr[cDiscount.DataPropertyName] = drQuotation[cDiscount.DataPropertyName];
                dt.Rows.Add(dr);

            }
            QuotationDetails = null;
            CustomerInvoiceDetails = null;
            return dt;
        }
        /// <summary>
        /// Filters to flagged rows into a new table, or into an empty clone when none match. With
        /// no rows at all, the caller's own table is kept, so the renames below change it in place.
        /// Each renamed column must exist, because the indexer returns null for a missing name.
        /// </summary>
        internal DataTable MapDataSource(DataTable dtSource)
        {
            if (dtSource.Rows.Count > 0)
            {
                var result = dtSource.Select("ProductServiceStatus=true");
                if (result.Length > 0)
                    dtSource = result.CopyToDataTable();
                else
                    dtSource = dtSource.Clone();
            }

            CarService.C.DataObject.QuotationDetails QuotationDetails = new DataObject.QuotationDetails();
            CarService.C.DataObject.CustomerInvoiceDetails CustomerInvoiceDetails = new DataObject.CustomerInvoiceDetails();
            dtSource.Columns["QuotationID"].ColumnName = "BillID";
            dtSource.Columns["QuotationDetailID"].ColumnName = "BillDetailID";

            dtSource.Columns["ProductServiceID"].ColumnName = cID.DataPropertyName;
            dtSource.Columns["ProductServiceCode"].ColumnName = cProductCode.DataPropertyName;
            dtSource.Columns["ProductServiceName"].ColumnName = cName.DataPropertyName;
            QuotationDetails = null;
            return dtSource;
        }

        /// <summary>
        /// First rebinds the id, code and name columns to the ProductService* names. Then it
        /// returns a new table each time: the flagged rows, an empty copy with the same schema, or
        /// a full copy when the input is empty.
        /// </summary>
        internal DataTable ConvertToInvoiceDataSource(DataTable dtQuotation)
        {
            MapDataPropertyName();
            if (dtQuotation.Rows.Count > 0)
            {
                var result = dtQuotation.Select("ProductServiceStatus=true");
                if (result.Length > 0)
                    return result.CopyToDataTable();
                else
                {
                    var dt = dtQuotation.Copy();
                    dt.Clear();
                    return dt;
                }
            }
            else return dtQuotation.Copy();
        }

        /// <summary>
        /// The new DataPropertyName values persist. Later calls that index rows through cID,
        /// cProductCode or cName, such as SetPrice or ImportNewQuotationDataSource, then use the
        /// ProductService* column names.
        /// </summary>
        private void MapDataPropertyName()
        {
            CarService.C.DataObject.QuotationDetails QuotationDetails = new DataObject.QuotationDetails();
            QuotationDetails.Load(0);
            cID.DataPropertyName = "ProductServiceID";
            cProductCode.DataPropertyName = "ProductServiceCode";
            cName.DataPropertyName = "ProductServiceName";
        }

        #endregion

        private void uGridInvoice_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Console.WriteLine();
        }
        private void uGridInvoice_MouseClick(object sender, MouseEventArgs e)
        {
            Console.WriteLine();
        }

        private void uGridInvoice_MouseHover(object sender, EventArgs e)
        {
            Console.WriteLine();
        }

        private void uGridInvoice_MouseEnter(object sender, EventArgs e)
        {
            Console.WriteLine();
        }

        private void uGridInvoice_MouseDown(object sender, MouseEventArgs e)
        {
            Console.WriteLine();
        }

        private void pnl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Console.WriteLine();
        }

        private void grid_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Exceptions while setting headers are written to the console, so loading continues.
        /// </summary>
        private void uGridInvoice_Load(object sender, EventArgs e)
        {
            try
            {
                DiasableControl();


            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);

            }
        }
        /// <summary>
        /// Sets the code and item column headers to Thai or English according to the configured
        /// language.
        /// </summary>
        private void DiasableControl()
        {
            switch (Global.Config.Language)
            {
                case Global.Config.eLanguage.Thai:
                    cProductCode.HeaderText = "รหัส";
                    cName.HeaderText = "รายการ";
                    break;
                default:
                    cProductCode.HeaderText = "Code";
                    cName.HeaderText = "Item";
                    break;
            }


        }
        /// <summary>
        /// Disposes the designer container only when disposing is requested, then lets the base
        /// grid release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
