/*
 * Provides the entry and edit screen for one car-receipt bill. On load, a BackgroundWorker reads
 * the bill and the routine fault list. When it finishes, the bill's detail rows are split: routine
 * faults show as ticked rows in gridRoutine, and the other rows go to grid. Saving copies the
 * controls into the master, rebuilds the routine detail rows from the ticks and saves inside a
 * database transaction, which btnCancel_Click later commits. After a save or cancel, the control
 * reloads itself as a new bill by setting txtBillCode.Tag to 0 and calling uReceiptCar_Load again.
 */
using System.Data;
using System.Windows.Forms;
using Drarivan.C;
using Drarivan.C.Global;

namespace CarService.C
{
    public partial class uReceiptCar:UserControl
    {
        /// <summary>
        /// Stays null until bw_DoWork creates it, so every member that reads m before the worker
        /// finishes sees null.
        /// </summary>
        private Biz.Bill.ReceiptCar _bill;
        private Biz.Bill.ReceiptCar.Master m
        {
            get
            {
                if (_bill == null) return null;
                else
                    return _bill.oMaster;
            }
        }

        /// <summary>
        /// Holds every routine fault plus an added bool column for the checkbox. Code reads a row's
        /// typed fields by first pointing CurrentDataRow at that row.
        /// </summary>
        private DataObject.Fault listRoutine = null;
        /// <summary>
        /// A snapshot of the bill's routine detail rows as they were loaded. SaveData merges it
        /// back into the detail table before applying the ticks.
        /// </summary>
        private DataTable dtRoutine;
        /// <summary>
        /// Marker characters appended to the cFaultName header text. The header text is the only
        /// record of which gridRoutine layout is active.
        /// </summary>
        private string chrUP = char.ConvertFromUtf32(8593);
        private string chrDown = char.ConvertFromUtf32(8595);
        /// <summary>
        /// Set from grid's remark column in grid_Load. The down layout doubles it, and the up
        /// layout restores it.
        /// </summary>
        private int RemarkWidth = 0;
        private int margin = 10;

        private PrintObject.Bill prt;
        
        /// <summary>
        /// The bill ID is parked in txtBillCode.Tag for bw_DoWork to read; 0 means a new bill.
        /// </summary>
        public uReceiptCar(int BillID=0)
        {
            InitializeComponent();
            // The header starts with the down marker, so uReceiptCar_Resize applies
            // resizeRoutineUP until the first header click.
            cFaultName.HeaderText += chrDown;
            this.txtBillCode.Tag = BillID;
                
            SetCaption();
        }

        private void SetCaption()
        {
            // For the LAOS language the Tag keeps the value set in the designer.
            if (Config.Language == Config.eLanguage.LAOS) return;
            this.Tag = "ReceiptCar";
        }
        /// <summary>
        /// Key handler called by the host. F10 saves when allowed, F1 and F2 go to the fault grid,
        /// and Escape cancels.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            if (e.KeyData == Keys.F10)
            {
                // The sender must be btnSave, because btnSave_Click casts it to a Button and
                // checks its text before saving.
                if (btnSave.Enabled)
                    btnSave_Click(this.btnSave, null);
            }
            else if (e.KeyData == Keys.F1 || e.KeyData == Keys.F2)
            {
                this.grid.Keydown(e);
            }
            else if (e.KeyData == Keys.Escape)
            {
                // Only an unsaved bill (BillID 0) asks for confirmation before it is discarded.
                if (m.BillID == 0)
                {
                    if ((MessageBox.Show(Drarivan.C.Message.Question.Cancel("การทำรายการเดิม"), Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                        btnCancel_Click(null, null);

                }
                else btnCancel_Click(null, null);
            }
        }
        
        #region "Call method/event from central system"
        /// <summary>
        /// Also called by btnCancel_Click with null arguments to reset the screen.
        /// </summary>
        private void uReceiptCar_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The IsBusy check avoids starting the worker twice, which RunWorkerAsync rejects
                // with an exception.
                if (!bw.IsBusy) bw.RunWorkerAsync();
                DisableControl();
            }
            catch (System.Exception ex1)
            {
                // On an exception the message goes to the console, and the print default and
                // hot-key text are not set.
                System.Console.WriteLine(ex1.Message);
                return;
            }
            this.chkPrint.Checked = App.oSystem.Document(App.Setting.eDocument.ReceiptCar).PrintDefault;
            if (Config.Edition == Config.eEdition.EDUCATE)
            {
                UI.SetKeyText(this.btnSave, Drarivan.C.Utility.UI.eHotKey.F10);
                UI.SetKeyText(this.btnCancel, Drarivan.C.Utility.UI.eHotKey.Escape);
            }
        }
        private void DisableControl()
        {
            if (Config.Edition == Config.eEdition.EDUCATE)
            {
                return;
            }
            else if (Config.Edition == Config.eEdition.EXPRESS2)
            {
                return;
            }
        }
        /// <summary>
        /// Runs on the worker thread. It reads only the Tag and the column property names from the
        /// UI and builds _bill and listRoutine for bw_RunWorkerCompleted.
        /// </summary>
        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            _bill = new Biz.Bill.ReceiptCar();
            _bill.Load((int)txtBillCode.Tag);

            listRoutine = new DataObject.Fault();
            listRoutine.drSearch["IsRoutine"] = true;
            listRoutine.Load(listRoutine.drSearch);
            // The column is named after cSelected's DataPropertyName so that the checkbox column
            // binds to it.
            listRoutine.CurrentDataTable.Columns.Add(cSelected.DataPropertyName, typeof(bool));
            // Gives the table its own name, which its copy keeps in the print DataSet; a DataSet
            // rejects two tables with the same name.
            listRoutine.CurrentDataTable.TableName = "listRoutine";

            foreach (DataRow row in listRoutine.CurrentDataTable.Rows)
            {
                listRoutine.CurrentDataRow = row;
                listRoutine.CurrentDataRow[cSelected.DataPropertyName] = false;
            }
        }
        /// <summary>
        /// Runs on the UI thread. It fills the controls, then splits _bill.dtDetail into routine
        /// rows and non-routine rows.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (m.BillID != 0) LoadData();
            else ClearData();
            
            if (Config.Edition == Config.eEdition.EDUCATE)
            {
                UI.SetKeyText(this.btnSave, Drarivan.C.Utility.UI.eHotKey.F10);
                UI.SetKeyText(this.btnCancel, Drarivan.C.Utility.UI.eHotKey.Escape);
            }

            uHeaderCustomer.SetData(m);
            DataView dv = new DataView(_bill.dtDetail);
            dv.RowFilter = "IsRoutine = true";
            dtRoutine = dv.ToTable();
            // Accepting changes marks the snapshot rows Unchanged, so merging them back on save
            // does not mark them as new.
            dtRoutine.AcceptChanges();

            DataRow[] items;
            foreach (DataRow row in dtRoutine.Rows)
            {
                // Builds a filter such as "FaultID=12" to find the matching routine fault and tick
                // it.
                items = listRoutine.CurrentDataTable.Select(cFaultID.DataPropertyName + "=" + row[cFaultID.DataPropertyName]?.ToString());
                if (items.Length != 0)
                {
                    listRoutine.CurrentDataRow = items[0];
                    listRoutine.CurrentDataRow[cSelected.DataPropertyName] = true;
                }
                else
                {
                    // A routine fault stored on the bill but absent from listRoutine is appended
                    // as an extra ticked row, with its fields read from the bill row itself.
                    listRoutine.CurrentDataRow = row;

                    DataRow dr = listRoutine.CurrentDataTable.NewRow();
                    dr["FaultID"] = listRoutine.FaultID;
                    dr["FaultName"] = listRoutine.FaultName;
                    dr["IsRoutine"] = listRoutine.IsRoutine;
                    dr[cSelected.DataPropertyName] = true;
                    listRoutine.CurrentDataTable.Rows.Add(dr);
                }
            }
            // Turning off generated columns keeps only the four designer columns.
            gridRoutine.AutoGenerateColumns = false;
            gridRoutine.DataSource = listRoutine.CurrentDataTable;

            // The same view is refiltered to replace dtDetail, so grid never shows routine rows;
            // SaveData restores them from dtRoutine.
            dv.RowFilter = "IsRoutine = false";
            _bill.dtDetail = dv.ToTable();
            _bill.dtDetail.AcceptChanges();
            grid.AutoGenerateColumns = false;
            grid.DataSource = _bill.dtDetail;
        }
        /// <summary>
        /// Copies an existing bill's master into the controls. The mechanic ID rides in
        /// txtMechanics.Tag, and the print-form button is hidden.
        /// </summary>
        private void LoadData()
        {
            Biz.Bill.ReceiptCar.Master m = _bill.oMaster;
            txtBillCode.Text = m.BillCode;
            dtpInvoiceDate.Value = m.BillDate ;
            dtpRepair.Value = m.DateRepair;
            dtpReceipt.Value = m.DateReceipt;
            txtKiloRepair.Text = m.KiloRepair;
            txtKiloReceipt.Text = m.KiloReceipt;
            txtMechanics.Tag = m.MechanicID;
            txtMechanics.Text = m.MechanicName;
            txtRemark.Text = m.Remark;
            
            btnPrintForm.Visible = false;
        }
        private void ClearData()
        {
            // The new bill code is generated through whatever transaction is currently active.
            txtBillCode.Text = App.oSystem.Document(App.Setting.eDocument.ReceiptCar).GetAutoCode(App.DB.GetActiveTransaction());
            dtpInvoiceDate.Value = System.DateTime.Now.Date;
            dtpRepair.Value =System.DateTime.Now.Date;
            dtpReceipt.Value =System.DateTime.Now.Date;
            txtKiloRepair.Text = "";
            txtKiloReceipt.Text = "";
            // MechanicID must stay an int, because RefreshMaster casts this Tag.
            txtMechanics.Tag = 0;
            txtMechanics.Text = "";
            txtRemark.Text = "";

        }
        /// <summary>
        /// If the sender's text equals the localized print caption, or the sender is null,
        /// validation and saving are skipped and only printing and reset happen.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            Button btn = (Button)sender;
            langauge l = App.Language;
            
            if (btn != null && btn.Text != l.GetString("พิมพ์"))
            {
                if (!ValidateData()) return;

                // The transaction is left open on success; btnCancel_Click commits it after any
                // printing.
                App.DB.BeginTransaction();
                try
                {
                    SaveData(App.DB.GetActiveTransaction());
                    MessageBox.Show(Drarivan.C.Message.Save.Complete, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.ParentForm.DialogResult = DialogResult.OK;
                }
                catch (System.Exception f)
                {
                    App.DB.RollbackTransaction();

                    Biz.Bill.ReceiptCar.Master m = _bill.oMaster;
                    // A BillID above the last stored ID is treated as never stored, so the master
                    // is cleared and BillID reset to 0 for a clean retry.
                    if (m.BillID > m.GetLastID())
                    {
                        _bill.oMaster.CurrentDataTable.Clear();
                        _bill.oMaster.CurrentDataTable.AcceptChanges();
                        _bill.oMaster.BillID = 0;
                    }
                    MessageBox.Show(Drarivan.C.Message.Save.Error.BecauseOf(f.Message), Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            if (chkPrint.Checked) Print();
            btnCancel_Click(null, null);
        }
        /// <summary>
        /// Copies the controls into the master row. It is used by SaveData and by SetPrintData for
        /// unsaved bills.
        /// </summary>
        private void RefreshMaster()
        {
            Biz.Bill.ReceiptCar.Master m = _bill.oMaster;

            m.BillCode = txtBillCode.Text;
            m.BillDate = dtpInvoiceDate.Value;
            m.DateRepair = dtpRepair.Value;
            m.DateReceipt=dtpReceipt.Value;
            m.KiloRepair = txtKiloRepair.Text;
            m.KiloReceipt = txtKiloReceipt.Text;
            m.MechanicID = (int)txtMechanics.Tag;
            m.MechanicName = txtMechanics.Text;
            m.Remark = txtRemark.Text;
        }
        /// <summary>
        /// The order matters: first the master and customer, then the grid rows, then the routine
        /// rows, and finally the ticks. For example, a ticked fault already on the bill is kept, an
        /// unticked one is deleted, and a ticked one missing from the bill is added.
        /// </summary>
        private void SaveData(System.Data.IDbTransaction Trans)
        {
            RefreshMaster();
            uHeaderCustomer.GetData(m);
            
            _bill.dtDetail = (DataTable)grid.DataSource;
            // The grid gets a copy so that the merged routine rows and the deletions do not appear
            // in it.
            grid.DataSource = _bill.dtDetail.Copy();
            _bill.dtDetail.Merge(dtRoutine);

            foreach (DataRow drMemory in listRoutine.CurrentDataTable.Rows)
            {
                listRoutine.CurrentDataRow = drMemory;
                string Filter = cFaultID.DataPropertyName + "=" + listRoutine.FaultID.ToString();
                Filter+=" and IsRoutine=true" ;

                DataRow[] drResult = _bill.dtDetail.Select(Filter);
                if (drResult.Length != 0)
                {
                    if (!(bool)listRoutine.CurrentDataRow[cSelected.DataPropertyName])
                    {
                        drResult[0].Delete();
                    }
                    else
                    {
                    }
                }
                else
                {
                    if ((bool)listRoutine.CurrentDataRow[cSelected.DataPropertyName])
                    {
                        DataRow drNew = _bill.dtDetail.NewRow();
                        drNew[cFaultID.DataPropertyName] = listRoutine.FaultID;
                        drNew[cFaultCode.DataPropertyName] = listRoutine.FaultCode;
                        drNew[cFaultName.DataPropertyName] = listRoutine.FaultName;
                        drNew["IsRoutine"] = true;
                        _bill.dtDetail.Rows.Add(drNew);
                    }
                }
            }
 

            _bill.Save(Trans);
        }
        /// <summary>
        /// Checks run in order: record limit, then car, then bill code. The first failure stops the
        /// save and moves focus to the offending field.
        /// </summary>
        private System.Boolean ValidateData()
        {
            if (!App.LimitRecord(App.Setting.eDocument.ReceiptCar)) 
               return false;
            else if (uHeaderCustomer.CarID ==0)
            {
                MessageBox.Show(Drarivan.C.Message.Please.Select("รถเข้าซ่อม").BeforeSave, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                uHeaderCustomer.txtCarRegistration.Focus();
                return false;
            }
            else if (txtBillCode.Text == "")
            {
                MessageBox.Show(Drarivan.C.Message.Please.Select("เลขที่บิล").BeforeSave, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtBillCode.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds a DataSet of the master, the non-routine details and the routine list for the
        /// report. It returns null while an earlier print object exists and is not completed.
        /// </summary>
        private DataSet SetPrintData()
        {
            Biz.Bill.ReceiptCar.Master m = _bill.oMaster;

            DataSet ds = null;
            if (prt!=null)
                if (!prt.IsPrintedCompleted)
                   return ds;

            //'เอกสารที่เสร็จแล้วและความชื่อตรงตามที่เลือก
            if (this.chkPrint.Tag == null)
            {
                // Runs only once: chkPrint.Tag is set to "Mark" below, so later prints keep the
                // names already in the master.
                m.CustomerName = m.PrintCustomerName;
                m.Address =m.PrintAddress;
            }

            DataTable dtMaster = _bill.oMaster.CurrentDataTable.Copy();
            if (dtMaster.Rows.Count == 0)
            {
                // For an unsaved bill the master table is empty, so a row is built from the
                // controls. ItemArray fits because dtMaster is a copy of the same table.
                DataRow dr = dtMaster.NewRow();
                if (this.uHeaderCustomer.CarID != 0)
                    this.uHeaderCustomer.GetData(m);
                this.RefreshMaster();

                dr.ItemArray = m.CurrentDataRow.ItemArray;
                dtMaster.Rows.Add(dr);
            }

            DataTable dtDetail = ((DataTable)grid.DataSource).Copy();
            // Accepting changes drops rows marked Deleted, which would otherwise throw when BillID
            // is written below.
            dtDetail.AcceptChanges();
            if (dtDetail.Rows.Count == 0)
            {
                // An empty detail gets one placeholder row carrying BillID, so the report still
                // has a detail row.
                DataRow dr = dtDetail.NewRow();
                dr["BillID"] = m.BillID;
                dtDetail.Rows.Add(dr);
            }
            else
            {
                foreach (DataRow dr in dtDetail.Rows)
                {
                    dr["BillID"] = m.BillID;
                }
            }

            ds = new DataSet();
            ds.Tables.Add(dtMaster);
            ds.Tables.Add(dtDetail);
            ds.Tables.Add(listRoutine.CurrentDataTable.Copy());
            chkPrint.Tag = "Mark";
            if (prt !=null) prt.IsPrintedCompleted = false;
            return ds;
        }
        private void Print()
        {
            App.Setting.eDocument eDoc = App.Setting.eDocument.ReceiptCar;

            // The data set is built before prt is assigned, so SetPrintData sees prt as null here.
            prt = new PrintObject.Bill(App.BillFileName(eDoc),SetPrintData());
            prt.Print();
            prt = null;
        }
        /// <summary>
        /// In a lookup dialog the form closes. Otherwise any open transaction is committed, which
        /// completes a successful save, and the control restarts as a new bill.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            if (this.ParentForm!= null && this.ParentForm.Name == "frmLookup")
                this.ParentForm.Close();
            else
            {
                if (App.DB.GetActiveTransaction() != null)
                   App.DB.CommitTransaction();

                this.txtBillCode.Tag = 0;
                uReceiptCar_Load(null,null);
            }
        }
        private void grid_Load(object sender, System.EventArgs e)
        {
            // Records the remark column's minimum width as the base for both gridRoutine layouts.
            grid.MapDataPropertyName();
            RemarkWidth = grid.cRemark.MinimumWidth;
        }
        /// <summary>
        /// Colours the current row light green when ticked and lemon chiffon when unticked. It
        /// relies on the change coming from the current row.
        /// </summary>
        private void gridRoutine_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (gridRoutine.DataSource == null) return;
            DataGridViewCellStyle cellStyle;
            switch (gridRoutine.Columns[e.ColumnIndex].Name)
            {
                case var @case when @case == cSelected.Name:
                    cellStyle = gridRoutine.CurrentRow.DefaultCellStyle;
                    if (System.Convert.ToBoolean(gridRoutine.CurrentCell.Value))
                        cellStyle.BackColor = System.Drawing.Color.LightGreen;
                    else
                        cellStyle.BackColor = System.Drawing.Color.LemonChiffon;

                    break;
            }
        }
        /// <summary>
        /// Commits the checkbox edit at once so that CellValueChanged fires on the click rather
        /// than when the cell loses focus. A DBNull value cancels the edit instead.
        /// </summary>
        private void gridRoutine_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            if (gridRoutine.IsCurrentCellDirty)
            {
                if (gridRoutine.CurrentRow.Cells[cSelected.Name].Value != System.DBNull.Value)
                {
                    gridRoutine.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
                else
                {
                    gridRoutine.CancelEdit();
                }
            }
        }
        /// <summary>
        /// A click on any column header toggles the layout and swaps the marker in the cFaultName
        /// header.
        /// </summary>
        private void gridRoutine_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string _Caption = cFaultName.HeaderText;
            if (_Caption.Contains(chrUP))
            {
                resizeRoutineUP();
                _Caption = _Caption.Replace(chrUP, chrDown);
            }
            else
            {
                resizeRoutineDown();
                _Caption = _Caption.Replace(chrDown, chrUP);
            }      
            cFaultName.HeaderText = _Caption;
        }
        /// <summary>
        /// Stretches gridRoutine from grid's top. For example, with grid height 200, tab height 150
        /// and margin 10, gridRoutine becomes 360 tall.
        /// </summary>
        private void resizeRoutineUP()
        {
            gridRoutine.Top = grid.Top;
            gridRoutine.Height = grid.Height + tc.Height + margin;
            
            grid.Width = tc.Width;
            grid.cRemark.MinimumWidth = RemarkWidth;
            grid.cRemark.Width = RemarkWidth;
        }
        /// <summary>
        /// Returns gridRoutine to the tab area. Grid widens across both areas, and the remark width
        /// doubles, for example from 80 to 160.
        /// </summary>
        private void resizeRoutineDown()
        {
            gridRoutine.Top =tc.Top;
            gridRoutine.Height = tc.Height ;

            grid.Width = tc.Width + gridRoutine.Width + margin;
            grid.cRemark.MinimumWidth = RemarkWidth*2;
            grid.cRemark.Width = RemarkWidth*2;
        }
        private void uReceiptCar_Resize(object sender, System.EventArgs e)
        {
            // Before the bill is loaded m is null, so no layout is applied.
            if (m!= null)
            {
                string _Caption = cFaultName.HeaderText;
                // The up marker means the down layout is active, so that layout is reapplied.
                if (_Caption.Contains(chrUP))
                    resizeRoutineDown();
                else
                    resizeRoutineUP();
            }
        }
        
        /// <summary>
        /// On OK with a selected row the mechanic ID and name are filled in, and a null selection
        /// changes nothing. Any other dialog result clears the mechanic.
        /// </summary>
        private void BrowseMechanics_ButtonClick(object sender, System.EventArgs e)
        {
            
            var frmLookup1 = new Drarivan.C.frmLookup(new uListMechanic(Config.eFormType.GENERAL));

               
            if ((frmLookup1.ShowDialog() == DialogResult.OK))
            {
                if (frmLookup1.drSelected == null) return;

                DataObject.Mechanics m = new DataObject.Mechanics();
                m.CurrentDataRow = frmLookup1.drSelected;
                txtMechanics.Tag = m.MechanicID;
                txtMechanics.Text = m.MechanicName;
            }
            else
            {
                txtMechanics.Tag = 0;
                txtMechanics.Text = "";
            }

        }
        #endregion

        /// <summary>
        /// Prints the screen's current data without saving it.
        /// </summary>
        private void btnPrintForm_Click(object sender, System.EventArgs e)
        {
            Print();
        }

        /// <summary>
        /// Clicking any column other than the checkbox toggles the tick, so the whole row acts as a
        /// switch. Header clicks (RowIndex below 0) are ignored.
        /// </summary>
        private void gridRoutine_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridRoutine.CurrentRow == null || e.RowIndex < 0) return;

            switch (gridRoutine.Columns[e.ColumnIndex].Name)
            {
                case string @case when @case != cSelected.Name:
                    if (gridRoutine.CurrentRow.Cells[cSelected.Name].Value != System.DBNull.Value)
                    {
                        gridRoutine.CommitEdit(DataGridViewDataErrorContexts.Commit);
                        gridRoutine.CurrentRow.Cells[cSelected.Name].Value = !System.Convert.ToBoolean(gridRoutine.CurrentRow.Cells[cSelected.Name].Value);
                    }
                    else
                        gridRoutine.CancelEdit();

                    break;
            }
        }
    }
}
