/*
 * Turns the inherited bill grid into an editable list of fault entries, one row per fault, bound
 * to a DataTable. A fault code gets into a row in one of three ways: typed into the code cell,
 * picked from a lookup dialog opened by double-click, or picked with F1. Typed codes go through
 * grid_CellValueChanged and GetSelectedFault. All three paths end in LoadItem, which either
 * rejects a duplicate ID or copies the fault into the current or a new row. The _IsSetCursorAfter
 * flag and SetDefaultCursor then send editing back to the code cell of the new-row line.
 * MapDataPropertyName must run before data is loaded, because every lookup uses the column
 * DataPropertyName values.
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

namespace CarService.C
{
    public class uGridFault : Drarivan.C.uGridBill
    {
        #region PrivateProperty
        /// <summary>
        /// Holds the most recent KeyDown arguments raised by the cell's TextBox editor; set by
        /// tx_KeyDown.
        /// </summary>
        KeyEventArgs _e;
        /// <summary>
        /// Set after a row is removed, so that the next selection change away from the new-row line
        /// sends the cursor back to the code cell and clears the flag.
        /// </summary>
        protected Boolean _IsSetCursorAfter = false;
        /// <summary>
        /// Columns created in InitializeComponent; cID, cName and the price columns come from the
        /// base grid.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cCode;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cIsRoutine;
        public System.Windows.Forms.DataGridViewTextBoxColumn cRemark;
        private System.ComponentModel.IContainer components = null;
        #endregion
        
        #region Public_Method
       
        #endregion

        /// <summary>
        /// InitializeComponent adds the code, remark and routine columns and wires the grid and
        /// Load events.
        /// </summary>
        public uGridFault()
        {
            InitializeComponent();
        }
        
        #region Function
        #region Private

        /// <summary>
        /// รูปแบบคีย์บอร์ดที่กำหนดให้ทำงานกับ userControl
        /// </summary>
        /// <param name="e"></param>
        /// <history>
        /// Date : 09/07/2557 Time :12.25
        /// สร้าง function เขียน keyboardshurtcut เพิ่ม command F1=ค้นหาข้อบกพร่อง
        /// </history>
        public void Keydown(KeyEventArgs e)
        {
            #region F1
            if (e.KeyData == Keys.F1)
            {
                if (grid.CurrentCell != null)
                {
                    // F1 only acts while a cell is being edited; it then simulates a double-click
                    // on the code cell of the last row so the lookup dialog opens.
                    if (grid.CurrentCell.IsInEditMode)
                    {
                        DataGridViewCell tx = grid.Rows[grid.RowCount - 1].Cells[cCode.Index];
                        if (tx.IsInEditMode)
                            grid.CurrentCell = tx;
                        MouseEventArgs ee = new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0);
                        DataGridViewCellMouseEventArgs iee = new DataGridViewCellMouseEventArgs(cCode.Index, grid.RowCount - 1, 0, 0, ee);
                        grid_CellMouseDoubleClick(grid, iee);
                    }
                }
                // Runs even when no cell was edited, so F1 always returns focus to the new-row
                // code cell.
                SetDefaultCursor();
            }
            #endregion F1
        }
        #endregion

        private void uGridFault_Load(object sender, EventArgs e)
        {
            // Hides the price-related columns and shows the code column first.
            DisableControl();
            cCode.DisplayIndex = 0;
        }

        private void DisableControl()
        {
            cQuantity.Visible = false;
            cDiscount.Visible = false;
            cPrice.Visible = false;
            cTotal.Visible = false;
        }

        private void grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // IsCellCanProcess from the base grid decides first; the lookup only opens for the
            // code column.
            if (!IsCellCanProcess(e.ColumnIndex)) return;
            DataTable dt = (DataTable)grid.DataSource;
            
            frmLookup frmQuery;
            uListFault queryBar;
            string name = grid.Columns[e.ColumnIndex].Name;
            #region WhenDoubleClickOnCode

            if (name == cCode.Name)
            {
                frmQuery = new frmLookup();
                queryBar = new uListFault(Global.Config.eFormType.ใบแจ้งซ่อม);
                // The list shown in the lookup is set with WithIsnotRoutine before the dialog is
                // built around it.
                queryBar.WithIsnotRoutine = true;
                frmQuery = new frmLookup(queryBar);
                // A cancelled dialog returns here without moving the cursor.
                if (frmQuery.ShowDialog() != DialogResult.OK) return;
                LoadItem(frmQuery.drSelected);
                RefreshData();
                SetDefaultCursor();
                frmQuery = null;
            }
            #endregion
        }

        /// <summary>
        /// Swaps the two Thai fragments of the duplicate message for English ones when the
        /// configured language is not Thai; any other text is returned unchanged.
        /// </summary>
        private static string GetString(string ThaiString)
        {
            if (Global.Config.Language != Global.Config.eLanguage.Thai)
                switch (ThaiString)
                {
                    case "มีรายการข้อบกพร่อง รหัส ":
                        ThaiString = "already have fault code ";
                        break;
                    case " ในรายการแล้ว":
                        ThaiString = "";
                        break;
                }
            return ThaiString;
        }

        /// <summary>
        /// Puts the chosen fault into the grid unless its ID is already listed. The check uses a
        /// filter such as "FaultID = 5". A DBNull ID leaves ID at 0, so the filter becomes "FaultID
        /// = 0".
        /// </summary>
        private void LoadItem(DataRow drSelected)
        {
            DataTable dt = (DataTable)grid.DataSource;
            int ID = 0;
            if (drSelected[cID.DataPropertyName] != DBNull.Value)
                ID = (int)drSelected[cID.DataPropertyName];
            DataRow dr = null;
            DataRow[] dr1 = null;
            if (dt != null)
            {
                dr1 = dt.Select(cID.DataPropertyName + " = " + ID.ToString());
                if (dr1.Length > 0)
                {
                    // If the current row already holds the same code as the existing entry (for
                    // example, it was just typed there), that row is removed and the flag is set
                    // so the cursor goes back to the new row.
                    if (grid.CurrentRow.DataBoundItem != null)
                    {
                        dr = ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
                        if (Convert.ToString(dr[cCode.DataPropertyName]) == Convert.ToString(dr1[0][cCode.DataPropertyName]))
                        {
                            grid.Rows.RemoveAt(grid.CurrentRow.Index);
                            _IsSetCursorAfter = true;
                            SetDefaultCursor();
                        }
                    }
                    MessageBox.Show(GetString("มีรายการข้อบกพร่อง รหัส ") + " " + drSelected[cCode.DataPropertyName].ToString() + " " + GetString(" ในรายการแล้ว"), Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // With no bound current row (the new-row placeholder has no DataBoundItem), a fresh
            // DataRow is built. Otherwise the current row is overwritten, which replaces one fault
            // with another in place.
            if (grid.CurrentRow == null)
                dr = dt.NewRow();
            else
                if (grid.CurrentRow.DataBoundItem == null)
                    dr = dt.NewRow();
                else
                    dr = ((DataRowView)grid.CurrentRow.DataBoundItem).Row;

            SetItem(dr, drSelected);
            // A row made with NewRow stays Detached until it is added; an overwritten existing row
            // is already in the table.
            if (dr.RowState == DataRowState.Detached)
            {
                dt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Copies ID, name, code, remark and routine flag by DataPropertyName, so both tables must
        /// use the names set in MapDataPropertyName.
        /// </summary>
        private void SetItem(DataRow dr, DataRow drSelected)
        {
            dr[cID.DataPropertyName] = drSelected[cID.DataPropertyName];
            dr[cName.DataPropertyName] = drSelected[cName.DataPropertyName];
            dr[cCode.DataPropertyName] = drSelected[cCode.DataPropertyName];
            dr[cRemark.DataPropertyName] = drSelected[cRemark.DataPropertyName];
            dr[cIsRoutine.DataPropertyName] = drSelected[cIsRoutine.DataPropertyName];
        }

        private void SetDefaultCursor()
        {
            try
            {
                // NewRowIndex is -1 when the grid has no new-row line; the indexer then throws and
                // the catch logs the message to the console.
                grid.CurrentCell = grid[cCode.Index, grid.NewRowIndex];
                Global.utFormat.RemoveNullRow((DataTable)grid.DataSource, cID.DataPropertyName, true);
                // BeginEdit(true) selects the whole cell text, so the next code typed replaces it.
                grid.BeginEdit(true);
            }
            catch (Exception exp)
            {
                System.Console.WriteLine(exp.Message);
            }
        }

        private void RefreshData()
        {
            try
            {
                DataTable dt = (DataTable)grid.DataSource;
                if (dt == null) return;
                if (dt.Rows.Count < 0) return;
                grid.Refresh();
            }
            catch (Exception exp)
            {
                System.Console.WriteLine(exp.Message);
            }
            
        }

        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            if (_IsSetCursorAfter)
            {
                if (grid.CurrentRow == null) return;
                if (grid.NewRowIndex != grid.CurrentRow.Index)//กรณีอยู่ที่ record สุดท้ายแล้ว กรณีใส่ flag = true ที่ Delete record จะไม่ได้ใส่ รหัส Cost ให้ เหมือนเดิม
                {
                    _IsSetCursorAfter = false;
                    SetDefaultCursor();
                }
            }
        }

        
        /// <summary>
        /// Reacts only to edits in the code column; RefreshData runs after every change.
        /// </summary>
        protected override void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (grid.CurrentRow != null)
            {
                #region WhenChange
                string name = grid.Columns[e.ColumnIndex].Name;
                switch (name)
                {

                    #region Code
                    case "cCode":
                        #region cCode
                        DataRow dr = null;
                        // A cleared cell (DBNull) is treated as the code "-".
                        string faultCode = (grid.CurrentCell.Value == DBNull.Value) ? "-" : grid.CurrentCell.Value.ToString();
                        // A code already in the grid is found in the bound table first, so
                        // LoadItem then reports it as a duplicate.
                        dr = GetSelectedFault(faultCode);
                        if (dr != null && dr[cID.DataPropertyName] != DBNull.Value)
                            LoadItem(dr);
                        else
                        {
                            // A cleared cell, or a "-" that matches no fault, removes the whole
                            // row.
                            if (faultCode == "-")
                            {
                                grid.Rows.RemoveAt(e.RowIndex);
                                _IsSetCursorAfter = true;
                                SetDefaultCursor();
                            }
                            else
                            {
                                //ไม่มีรหัสนี้ ให้ recover ข้อมูลกลับก่อนเปลี่ยน
                                DataRow drCurrenRow = ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
                                // Unknown code on a row that already has an ID: the code is
                                // reassigned from its Current version and AcceptChanges marks the
                                // row Unchanged.
                                if (drCurrenRow[cID.DataPropertyName] != DBNull.Value)
                                {
                                    drCurrenRow[cCode.DataPropertyName] = drCurrenRow[cCode.DataPropertyName, DataRowVersion.Current];
                                    drCurrenRow.AcceptChanges();
                                }
                                else
                                {
                                    //ใหม่ให้กลับเป็นว่าง
                                    drCurrenRow[cCode.DataPropertyName] = "";
                                }
                            }
                        }
                        #endregion
                        break;
                    #endregion Code

                    #region default
                    default:
                        break;
                    #endregion default

                } 
                #endregion
            }
            RefreshData();
        }

        /// <summary>
        /// Returns the first row matching the code: first from the bound table, then from
        /// FaultCar.List. Returns null when there is no data source or no match is found.
        /// </summary>
        private DataRow GetSelectedFault(string FaultCode)
        {
            DataTable dt = (DataTable)grid.DataSource;
            DataRow dr = null;
            DataRow[] dr1 = null;
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    // Single quotes are doubled for the Select filter, so O'B becomes 'O''B'; a
                    // null code becomes an empty string.
                    dr1 = dt.Select(cCode.DataPropertyName + " = '" + (FaultCode ?? string.Empty).Replace("'", "''") + "'");
                    if (dr1.Length > 0) dr = dr1[0];
                }
                if (dr == null)
                {
                    CarService.C.Biz.Person.FaultCar bzFaultCar = new CarService.C.Biz.Person.FaultCar();
                    // The shared lookup is also used when the bound table is empty.
                    DataTable dt1 = bzFaultCar.List(null, FaultCode, true,true);
                    bzFaultCar = null;
                    if (dt1 != null)
                        if (dt1.Rows.Count > 0)
                        {
                            dr = dt1.Rows[0];
                        }
                }
            }
            return dr;
        }


        /// <summary>
        /// Hooks key handling onto the TextBox editor each time one is shown, then lets the base
        /// class do its own setup.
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

        private void tx_KeyPress(object sender, KeyPressEventArgs e)
        {
            string name = grid.Columns[grid.CurrentCell.ColumnIndex].Name;
            switch (name)//
            {
                case "cCode":
                    // Keystrokes in the code column go through utFormat.ValidateValue in Alphabet
                    // mode before the base handler sees them.
                    Global.utFormat.ValidateValue(Drarivan.C.Utility.Format.eValidate.Alphabet, sender, ref e, 0);
                    break;
                default:
                    break;
            }
            base.tx_KeyPress(sender, e);
        }

        /// <summary>
        /// Binds the columns to the FaultID, FaultCode, FaultName, Remark and IsRoutine fields and
        /// sets the name header for the configured language.
        /// </summary>
        public void MapDataPropertyName()
        {
            DataObject.Fault Fault = new DataObject.Fault();
            cID.DataPropertyName = "FaultID";
            cCode.DataPropertyName = "FaultCode";
            cName.DataPropertyName = "FaultName";
            cRemark.DataPropertyName = "Remark";
            cIsRoutine.DataPropertyName = "IsRoutine";
            // ColumnHeaderName
            if (Global.Config.Language != Global.Config.eLanguage.Thai)
                cName.HeaderText = "Fault Name";
            else
                cName.HeaderText = "ชื่อข้อบกพร่อง";
        }
        #endregion

        private void grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            
        }

        /// <summary>
        /// Disposes the designer container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Adds the three new columns to the inherited grid, styles the inherited columns from
        /// resources, and wires double-click, editor, paint, selection and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uGridFault));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIsRoutine = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl
            // 
            resources.ApplyResources(this.pnl, "pnl");
            // 
            // grid
            // 
            resources.ApplyResources(this.grid, "grid");
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.BackgroundColor = System.Drawing.Color.FromArgb(246, 255, 171);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cCode,
            this.cRemark,
            this.cIsRoutine});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(246, 255, 171);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.grid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_CellMouseDoubleClick);
            this.grid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grid_EditingControlShowing);
            this.grid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.grid_RowPostPaint);
            this.grid.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
            // 
            // cID
            // 
            resources.ApplyResources(this.cID, "cID");
            this.cID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cName
            // 
            resources.ApplyResources(this.cName, "cName");
            this.cName.ReadOnly = false;
            // 
            // cQuantity
            // 
            resources.ApplyResources(this.cQuantity, "cQuantity");
            this.cQuantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cPrice
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = 0;
            this.cPrice.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.cPrice, "cPrice");
            this.cPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cDiscount
            // 
            resources.ApplyResources(this.cDiscount, "cDiscount");
            this.cDiscount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cDiscountPrice
            // 
            resources.ApplyResources(this.cDiscountPrice, "cDiscountPrice");
            this.cDiscountPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cTotal
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = 0;
            this.cTotal.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.cTotal, "cTotal");
            this.cTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cCode
            // 
            this.cCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cCode.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.cCode, "cCode");
            this.cCode.Name = "cCode";
            // 
            // cRemark
            // 
            this.cRemark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cRemark.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.cRemark, "cRemark");
            this.cRemark.Name = "cRemark";
            // 
            // cIsRoutine
            // 
            this.cIsRoutine.DataPropertyName = "IsRoutine";
            this.cIsRoutine.FillWeight = 30F;
            resources.ApplyResources(this.cIsRoutine, "cIsRoutine");
            this.cIsRoutine.Name = "cIsRoutine";
            this.cIsRoutine.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // uGridFault
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "uGridFault";
            this.Load += new System.EventHandler(this.uGridFault_Load);
            this.pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
