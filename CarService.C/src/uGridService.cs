/*
 * Provides the service-line grid of a bill on top of a base bill grid whose rows are bound to a
 * DataTable. A row is filled from the lookup dialog (a double-click or F1 on the code column) or
 * by typing a code, which GetSelectedService resolves first against rows already in the grid and
 * then through StockManager.ListService. LoadItem then either adds one to the quantity of a row
 * already holding that service, or writes the service into the current or a new row through
 * SetItem, after which totals are recomputed. Two fields carry state between calls:
 * _cSelectedServiceID names the column LoadItem reads the ID from, and _IsSetCursorAfter defers
 * moving the cursor to the next selection change. MapDataPropertyName must run before quotation
 * data is bound, so the columns point at the quotation's field names.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CarService.C
{
    public partial class uGridService : Drarivan.C.uGridBill
    {
        /// <summary>
        /// Copies the column binding names right after InitializeComponent, while they still hold
        /// ServiceID, ServiceCode and ServiceName. These copies stay unchanged when
        /// MapDataPropertyName later rebinds the columns, and SetItem uses them to read rows
        /// returned by the lookup and the stock list.
        /// </summary>
        public uGridService()
        {
            InitializeComponent();
            _cServiceID = cID.DataPropertyName;
            _cServiceCode = cServiceCode.DataPropertyName;
            _cServiceName = cName.DataPropertyName;

            // Puts the code column first on screen, whatever its position in Columns.
            cServiceCode.DisplayIndex = 0;
            cName.ReadOnly = false;
        }

        /// <summary>
        /// Names of the ID, code and name fields in service rows coming from the lookup or
        /// StockManager, as opposed to the grid's current column bindings.
        /// </summary>
        private string _cServiceID;
        private string _cServiceCode;
        private string _cServiceName;
        /// <summary>
        /// Name of the ID column LoadItem reads from the selected row: cID's binding when the match
        /// came from the grid itself, and _cServiceID when it came from the lookup or the stock
        /// list.
        /// </summary>
        private string _cSelectedServiceID;
        private KeyEventArgs _e;
        /// <summary>
        /// When true, the next selection change that lands off the new row calls SetDefaultCursor
        /// and clears the flag.
        /// </summary>
        protected bool _IsSetCursorAfter;

        #region Public

        /// <summary>
        /// Counts only rows whose ID is not null, so rows with no resolved service are left out.
        /// For example, three rows with one null ID give 2. A null or empty source gives 0.
        /// </summary>
        public int CountItem
        {
            get
            {
                DataTable dt = (DataTable)base.DataSource;
                int count = 0;
                if (dt != null && dt.Rows.Count != 0)
                {
                    DataView _dv = new DataView(dt);
                    _dv.RowFilter = cID.DataPropertyName + " IS NOT NULL";
                    count = _dv.Count;

                }
                return count;
            }
        }

        /// <summary>
        /// Keyboard shortcuts for the host form. F2 starts editing the quantity of the first row.
        /// F1 opens the service lookup, but only while a cell is being edited, and then resets the
        /// cursor.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {

            if (e.KeyData == Keys.F2)
            {
                // Change Quantity
                grid.CurrentCell = grid.Rows[0].Cells[cQuantity.Name];
                grid.Focus();
                grid.BeginEdit(true);
            }
            else if (e.KeyData == Keys.F1)
            {
                //Select Service
                if (grid.CurrentCell != null)
                {
                    if (grid.CurrentCell.IsInEditMode)
                    {
                        // Builds a left-button double-click aimed at the code column of the last
                        // row, so grid_CellMouseDoubleClick takes its cServiceCode branch and
                        // opens the lookup.
                        DataGridViewCell cell = grid.Rows[grid.RowCount - 1].Cells[cServiceCode.Index];
                        if (cell.IsInEditMode) grid.CurrentCell = cell;
                        MouseEventArgs e1 = new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0);
                        DataGridViewCellMouseEventArgs e2 = new DataGridViewCellMouseEventArgs(cServiceCode.Index, grid.RowCount - 1, 0, 0, e1);
                        grid_CellMouseDoubleClick(grid, e2);
                    }
                }
                // Runs on every F1, even when no cell was in edit mode.
                SetDefaultCursor();
            }
        }

        #endregion


        #region Private

        /// <summary>
        /// Puts the current cell on the code column of the new row and removes rows whose ID is
        /// null through utFormat.RemoveNullRow. It then starts editing, so typing goes straight
        /// into the code. An exception from any step, for example when the new-row index is not a
        /// valid index, is only written to the console.
        /// </summary>
        private void SetDefaultCursor()
        {
            try
            {
                grid.CurrentCell = grid[cServiceCode.Index, grid.NewRowIndex];
                Drarivan.C.Global.utFormat.RemoveNullRow((DataTable)grid.DataSource, cID.DataPropertyName, true);
                grid.BeginEdit(true);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Delegates to the base focus logic with the code column as the target.
        /// </summary>
        public void DefaultFocus()
        {
            base.DefaultFocus(this.cServiceCode);
        }


        /// <summary>
        /// IsCellCanProcess from the base grid decides first whether the clicked column is handled
        /// at all. On the code column, the lookup lists services in ADD mode. After OK,
        /// _cSelectedServiceID is set to _cServiceID because lookup rows use the service field
        /// names. The selected row is then loaded, and totals are recalculated and repainted.
        /// </summary>
        private void grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!IsCellCanProcess(e.ColumnIndex)) return;
            DataTable dtGrid = (DataTable)grid.DataSource;
            String cellName = grid.Columns[e.ColumnIndex].Name;
            switch (cellName)
            {
                case "cServiceCode":
                    Drarivan.C.frmLookup frmSrv = new Drarivan.C.frmLookup(new uListServiceData(Drarivan.C.Global.Config.eFormType.ADD));
                    if (frmSrv.ShowDialog() != DialogResult.OK) return;
                    _cSelectedServiceID = _cServiceID;
                    LoadItem(frmSrv.drSelected);
                    CalculateSumDetail();
                    RefreshData();
                    frmSrv = null;
                    break;

                // For an unbound row, or one whose ID is DBNull, the name column is marked
                // read-only.
                case "cName":
                    if (grid.CurrentRow.DataBoundItem == null) cName.ReadOnly = true;
                    else if (grid.CurrentRow.Cells[cID.Name].Value == DBNull.Value) cName.ReadOnly = true;
                    break;
            }

            // The read-only state lasts only for this handler: when it was set the grid is
            // repainted, and then it is always cleared.
            if (cName.ReadOnly) grid.Refresh();
            cName.ReadOnly = false;
        }

        /// <summary>
        /// An ID of DBNull in the selected row is treated as 0. When the grid already has a row
        /// with that ID, no new line is created: its quantity is raised by one, for example 2
        /// becomes 3, and the method returns. Otherwise the service is written into the current
        /// bound row, or into a new row that is then added to the table.
        /// </summary>
        private void LoadItem(DataRow drSeleted)
        {
            DataTable dtGrid = (DataTable)grid.DataSource;
            int id = 0;
            if (drSeleted[_cSelectedServiceID] != DBNull.Value) id = (int)drSeleted[_cSelectedServiceID];
            DataRow dr = null;

            // Find service on grid before push new one
            DataRow[] drsrv = null;
            if (dtGrid != null)
            {
                //อันนี้เช็ค เลขIDของบริการ ปกติถ้ามีอยู่แล้วจะไม่เป็น Null
                drsrv = dtGrid.Select(cID.DataPropertyName + " = " + id.ToString());
                if (drsrv.Length != 0)
                {
                    if (grid.CurrentRow.DataBoundItem != null)
                    {
                        dr = ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
                        // Handles a code typed into another row when the same service is already
                        // on the grid. The current row differs from the match but carries the same
                        // code, so it is dropped, and the cursor is sent back to the new row now
                        // and again after the next selection change.
                        if (dr != drsrv[0] && Convert.ToString(dr[cServiceCode.DataPropertyName])
                            == Convert.ToString(drsrv[0][cServiceCode.DataPropertyName]))
                        {
                            grid.Rows.RemoveAt(grid.CurrentRow.Index);
                            _IsSetCursorAfter = true;
                            SetDefaultCursor();
                        }
                    }
                    // The quantity goes through Convert.ToSingle, so a fractional quantity keeps
                    // its fraction, for example 1.5 becomes 2.5.
                    drsrv[0][cQuantity.DataPropertyName] = 1 + Convert.ToSingle(drsrv[0][cQuantity.DataPropertyName]);
                    CalculateSumDetail();
                    return;
                }
            }

            // The target row is a fresh detached row when there is no current row or it is
            // unbound. Otherwise the current bound row is reused and overwritten.
            if (grid.CurrentRow == null) dr = dtGrid.NewRow();
            else if (grid.CurrentRow.DataBoundItem == null)
                dr = dtGrid.NewRow();
            else
                dr = ((DataRowView)grid.CurrentRow.DataBoundItem).Row;

            SetItem(dr, drSeleted);
            if (dr.RowState == DataRowState.Detached)
            {
                dtGrid.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Reads ID, code and name using the service-side names captured in the constructor, and
        /// writes them to the grid's current bindings. Price uses the grid's own column name on
        /// both sides. Quantity is reset to 1 and discount to 0, so a reused row loses its earlier
        /// values.
        /// </summary>
        private void SetItem(DataRow dr, DataRow drSelected)
        {
            dr[cID.DataPropertyName] = drSelected[_cServiceID];
            dr[cServiceCode.DataPropertyName] = drSelected[_cServiceCode];
            dr[cName.DataPropertyName] = drSelected[_cServiceName];
            dr[cPrice.DataPropertyName] = drSelected[cPrice.DataPropertyName];
            dr[cQuantity.DataPropertyName] = 1;
            dr[cDiscount.DataPropertyName] = 0;
        }


        #endregion


        #region Event
        /// <summary>
        /// Hooks the key handlers onto the text-box editing control before the base grid handles
        /// the event.
        /// </summary>
        protected override void grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            if (e.Control is TextBox)
            {
                e.Control.KeyDown += new KeyEventHandler(tx_KeyDown);
                e.Control.KeyPress += new KeyPressEventHandler(tx_KeyPress);
            }
            base.grid_EditingControlShowing(sender, e);
        }

        private void tx_KeyDown(object sender, KeyEventArgs e)
        {
            _e = e;
        }

        /// <summary>
        /// Both the code and the name columns pass through the ALPHABET_DIGIT validation. For the
        /// name column, outside the Lite edition on a row not yet bound to data, the key character
        /// is first set to zero. The base key handling runs last for every column.
        /// </summary>
        private void tx_KeyPress(object sender, KeyPressEventArgs e)
        {
            string cellName = grid.Columns[grid.CurrentCell.ColumnIndex].Name;

            switch (cellName)
            {
                case "cServiceCode":
                    Drarivan.C.Global.utFormat.ValidateValue(Drarivan.C.Utility.Format.eValidate.ALPHABET_DIGIT, sender, ref e);
                    break;
                case "cName":
                    object selected = grid.CurrentRow.DataBoundItem;
                    if (selected == null && Drarivan.C.Global.Config.Edition != Drarivan.C.Global.Config.eEdition.Lite)
                        e.KeyChar = Convert.ToChar(0);
                    Drarivan.C.Global.utFormat.ValidateValue(Drarivan.C.Utility.Format.eValidate.ALPHABET_DIGIT, sender, ref e);
                    break;
            }

            base.tx_KeyPress(sender, e);
        }


        /// <summary>
        /// When the code column changes, the typed code is resolved, and LoadItem runs only when
        /// the found row has a non-null ID in the column named by _cSelectedServiceID. A cleared
        /// cell removes the row. An unknown code on a row that already holds a service rewrites the
        /// code's Current version and commits the row with AcceptChanges. On a row without a
        /// service, the code is blanked instead.
        /// </summary>
        protected override void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

            if (grid.CurrentRow != null)
            {

                String columnName = grid.Columns[e.ColumnIndex].Name;
                DataRow drSelectedService;
                switch (columnName)
                {
                    #region service code change
                    case "cServiceCode":
                        // A DBNull cell is turned into "-", which then serves as the cleared-cell
                        // marker below.
                        string serviceCode = grid.CurrentCell.Value != DBNull.Value ? grid.CurrentCell.Value.ToString() : "-";
                        drSelectedService = GetSelectedService(serviceCode);
                        if (drSelectedService != null && drSelectedService[_cSelectedServiceID] != DBNull.Value)
                            LoadItem(drSelectedService);
                        else
                        {
                            if (serviceCode == "-")
                            {
                                grid.Rows.RemoveAt(e.RowIndex);
                                _IsSetCursorAfter = true;
                                SetDefaultCursor();
                            }
                            else
                            {
                                DataRow drCurrent = ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
                                if (drCurrent[cID.DataPropertyName] != DBNull.Value)
                                {
                                    drCurrent[cServiceCode.DataPropertyName] = drCurrent[cServiceCode.DataPropertyName, DataRowVersion.Current];
                                    drCurrent.AcceptChanges();
                                }
                                else
                                {
                                    drCurrent[cServiceCode.DataPropertyName] = "";
                                }
                            }
                        }
                        break;
                    #endregion

                    #region service name change
                    case "cName":

                        #region Lite Edition
                        // Lite edition only: typing a name on a row without a code creates a new
                        // row from the default service in App.Setting.drDefaultService. That row
                        // keeps the typed name and has price 0. Rows with a null code are then
                        // removed.
                        if (Drarivan.C.Global.Config.Edition == Drarivan.C.Global.Config.eEdition.Lite)
                        {
                            #region โครงเก่า
                            object drSelected = grid.CurrentRow.Cells[cServiceCode.Index].Value;
                            string _cServiceCode = drSelected == DBNull.Value ? "" : drSelected.ToString();
                            if (_cServiceCode == "")
                            {
                                DataRow drFound = GetSelectedService(App.Setting.drDefaultService["ServiceCode"].ToString());
                                DataTable dtCurrent = (DataTable)grid.DataSource;
                                DataRow drCurrent = dtCurrent.NewRow();
                                SetItem(drCurrent, drFound);
                                drCurrent[cName.DataPropertyName] = grid.CurrentRow.Cells[cName.Index].Value;
                                drCurrent[cPrice.DataPropertyName] = 0;
                                if (drCurrent.RowState == DataRowState.Detached)
                                {
                                    dtCurrent.Rows.Add(drCurrent);
                                }
                                Drarivan.C.Global.utFormat.RemoveNullRow(dtCurrent, cServiceCode.DataPropertyName, true);
                            }
                            else
                            {
                                System.Console.WriteLine();
                            }
                            #endregion
                        }
                        #endregion

                        #region Standart Edition
                        #endregion

                        break;
                    #endregion
                }
            }

            // Totals are recalculated for every changed cell, not only the code and name columns,
            // before the base grid handles the change.
            RefreshData();
            base.grid_CellValueChanged(sender, e);
        }

        /// <summary>
        /// Recalculates totals and repaints the grid. It does nothing when the grid has no
        /// DataTable, and an exception is only written to the console.
        /// </summary>
        private void RefreshData()
        {
            try
            {
                DataTable dtCurrent = (DataTable)grid.DataSource;
                if (dtCurrent == null) return;
                if (dtCurrent.Rows.Count < 0) return;
                CalculateSumDetail();
                grid.Refresh();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Quotation lines with ProductServiceStatus=false are the ones kept. Columns are remapped
        /// first so the grid binds to the quotation's names. With no such rows an empty table with
        /// the same columns is returned, because CopyToDataTable throws on an empty selection.
        /// </summary>
        internal DataTable ConvertToServiceDataSource(DataTable dtQuotation)
        {
            MapDataPropertyName();

            DataRow[] drsQuot = dtQuotation.Select("ProductServiceStatus=false");
            if (drsQuot.Length > 0)
                return drsQuot.CopyToDataTable();
            else
                return dtQuotation.Clone();
        }

        /// <summary>
        /// Replaces the grid's lines with the quotation's service lines and returns the grid's own
        /// table, changed in place rather than copied.
        /// </summary>
        internal DataTable ImportNewQuotationDataSource(DataTable dtQuotation)
        {
            // The filter applies only when rows exist. If every row is filtered out,
            // an empty table with the same columns is used.
            DataRow[] drsQuot = dtQuotation.Select("ProductServiceStatus=false");
            if (dtQuotation.Rows.Count > 0)
                dtQuotation = drsQuot.Length > 0 ? drsQuot.CopyToDataTable() : dtQuotation.Clone();

            DataTable dt = (DataTable)grid.DataSource;
            int id = 0;

            // Rows already present in the table are marked Deleted so their removal shows in the
            // row states, while rows still in the Added state are kept. id ends up holding the
            // ServiceMasterID of the last row visited that is not deleted, or 0 if there is none.
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.RowState == DataRowState.Deleted) continue;
                id = (int)dr["ServiceMasterID"];
                if (dr.RowState != DataRowState.Added) dr.Delete();
            }

            CarService.C.DataObject.QuotationDetails dsQuotDetails = new CarService.C.DataObject.QuotationDetails();

            CarService.C.DataObject.ServiceDetails dsSrvDetail = new CarService.C.DataObject.ServiceDetails();

            // Each quotation line becomes a new row. It gets the shared ServiceMasterID and SDID
            // 0, and the ProductService fields are mapped onto the grid's ID, code and name
            // columns. Price, quantity and discount are copied under the same names.
            foreach (DataRow dr in dtQuotation.Rows)
            {
                DataRow drNew = dt.NewRow();
                drNew["ServiceMasterID"] = id;
                drNew["SDID"] = 0;
                drNew[cID.DataPropertyName] = dr["ProductServiceID"];
                drNew[cServiceCode.DataPropertyName] = dr["ProductServiceCode"];
                drNew[cName.DataPropertyName] = dr["ProductServiceName"];
                drNew[cPrice.DataPropertyName] = dr[cPrice.DataPropertyName];
                drNew[cQuantity.DataPropertyName] = dr[cQuantity.DataPropertyName];
                drNew[cDiscount.DataPropertyName] = dr[cDiscount.DataPropertyName];
                dt.Rows.Add(drNew);
            }


            dsQuotDetails = null;
            dsSrvDetail = null;

            return dt;
        }

        /// <summary>
        /// Points the ID, code and name columns at quotation field names. The constructor's copies
        /// are unchanged, so SetItem still reads lookup rows by the service names while writing to
        /// the new bindings.
        /// </summary>
        public void MapDataPropertyName()
        {
            CarService.C.DataObject.QuotationDetails dsQuotDetails = new CarService.C.DataObject.QuotationDetails();

            cID.DataPropertyName = "ProductServiceID";
            cServiceCode.DataPropertyName = "ProductServiceCode";
            cName.DataPropertyName = "ProductServiceName";
        }

        /// <summary>
        /// Looks in the grid first by code, with single quotes doubled for the Select filter, so
        /// O'Neil becomes 'O''Neil'. A null code is searched as empty. When the grid has rows,
        /// _cSelectedServiceID becomes cID's binding even if nothing matches. It is switched to
        /// _cServiceID only when StockManager returns a row, and its first row is used. When the
        /// grid has no table, nothing is searched and null is returned.
        /// </summary>
        private DataRow GetSelectedService(string ServiceCode)
        {
            DataTable dtGrid = (DataTable)grid.DataSource;
            DataRow drFound = null;
            DataRow[] drsrv = null;
            if (dtGrid != null)
            {
                if (dtGrid.Rows.Count > 0)
                {
                    drsrv = dtGrid.Select(cServiceCode.DataPropertyName + " = '" + (ServiceCode ?? "").Replace("'", "''") + "'");
                    if (drsrv.Length != 0) drFound = drsrv[0];
                    _cSelectedServiceID = cID.DataPropertyName;
                }

                if (drFound == null)
                {
                    CarService.C.Biz.StockManager oStock = new CarService.C.Biz.StockManager();
                    DataTable dt = oStock.ListService(ServiceCode, "", "", 0, true, 0);
                    oStock = null;
                    if (dt != null && dt.Rows.Count != 0)
                    {
                        drFound = dt.Rows[0];
                        _cSelectedServiceID = _cServiceID;
                    }
                }
            }

            return drFound;
        }

        /// <summary>
        /// Carries out the deferred cursor reset set after a row removal. While the current row is
        /// still the new row the flag stays set. Once it moves elsewhere, the flag is cleared and
        /// the cursor is sent back to the new row's code cell.
        /// </summary>
        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            if (_IsSetCursorAfter)
            {
                if (grid.CurrentRow == null) return;
                if (grid.NewRowIndex != grid.CurrentRow.Index)
                {
                    _IsSetCursorAfter = false;
                    SetDefaultCursor();
                }
            }
        }

        private void uGridService_Load(object sender, EventArgs e)
        {
            DisableControl();


        }

        /// <summary>
        /// The code column is hidden unless the edition is Pro or Spirit. Headers get English text
        /// for any language other than Thai, and Thai text otherwise.
        /// </summary>
        private void DisableControl()
        {
            if (Drarivan.C.Global.Config.Edition != Drarivan.C.Global.Config.eEdition.Pro &&
                Drarivan.C.Global.Config.Edition != Drarivan.C.Global.Config.eEdition.Spirit)
            {
                cServiceCode.Visible = false;
            }

            if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.Thai)
            {
                cServiceCode.HeaderText = "Code";
                cName.HeaderText = "Item";
            }
            else
            {
                cServiceCode.HeaderText = "รหัส";
                cName.HeaderText = "รายการ";
            }
        }

        /// <summary>
        /// In the Pro edition only, cells of the quantity and code columns get tooltips naming
        /// their F2 and F1 shortcuts, with the text taken from App.Language.DB. Header cells, which
        /// have a negative row index, are skipped.
        /// </summary>
        private void grid_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {

            DataTable dtGrid = (DataTable)grid.DataSource;
            if (dtGrid == null || dtGrid.Rows.Count < 0) return;
            if (e.RowIndex < 0) return;

            if (Drarivan.C.Global.Config.Edition == Drarivan.C.Global.Config.eEdition.Pro)
            {
                if (e.ColumnIndex == cQuantity.Index)
                {
                    DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[cQuantity.Index];
                    cell.ToolTipText = "F2 " + App.Language.DB.GetString("เปลี่ยนจำนวน");
                }

                if (e.ColumnIndex == cServiceCode.Index)
                {
                    DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[cServiceCode.Index];
                    cell.ToolTipText = "F1 " + App.Language.DB.GetString("เลือกบริการ");
                }

            }
        }
        #endregion

    }
}
