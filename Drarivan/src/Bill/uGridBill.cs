using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace Drarivan.C
{
    /// <summary>
    /// ตารางรายการของบิล: จำนวน ราคา ส่วนลด ("10" ต่อหน่วย หรือ "10%") และยอดรวมแต่ละบรรทัด
    /// ยอดรวม = จำนวน x (ราคา - ส่วนลดต่อหน่วย); ส่วนลดต่อหน่วยเก็บใน DiscountPrice
    /// </summary>
    public class uGridBill : UserControl
    {
        public delegate void SumTotal(decimal total);
        public delegate void SumTotalAndQuantity(decimal total, decimal AdjustQty);
        public event SumTotal sumTotalEvent;
        public event SumTotalAndQuantity SumTotalAndQuantityEvent;

        protected Panel pnl;
        protected DataGridView grid;
        protected DataGridViewTextBoxColumn cID, cName, cQuantity, cPrice, cDiscount, cDiscountPrice, cTotal;
        bool _calculating;

        public uGridBill()
        {
            pnl = new Panel { Name = "pnl", Dock = DockStyle.Fill };
            grid = new BillGrid { Name = "grid", Dock = DockStyle.Fill, AutoGenerateColumns = false, RowHeadersWidth = 24, ColumnHeadersHeight = 34 };
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            cID = Column("cID", "ID", "รหัส", false);
            cName = Column("cName", "Name", "รายการ", true);
            cName.FillWeight = 300;
            cQuantity = Column("cQuantity", "Quantity", "จำนวน", true);
            cPrice = Column("cPrice", "Price", "ราคา", true);
            cDiscount = Column("cDiscount", "Discount", "ส่วนลด", true);
            cDiscountPrice = Column("cDiscountPrice", "DiscountPrice", "ส่วนลดต่อหน่วย", false);
            cTotal = Column("cTotal", "Total", "รวม", true);
            cTotal.ReadOnly = true;
            cQuantity.DefaultCellStyle.Format = cPrice.DefaultCellStyle.Format = cTotal.DefaultCellStyle.Format = "N2";
            cQuantity.DefaultCellStyle.Alignment = cPrice.DefaultCellStyle.Alignment = cDiscount.DefaultCellStyle.Alignment
                = cTotal.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns.AddRange(cID, cName, cQuantity, cPrice, cDiscount, cDiscountPrice, cTotal);
            grid.CellValueChanged += delegate (object s, DataGridViewCellEventArgs e) { grid_CellValueChanged(s, e); };
            grid.EditingControlShowing += delegate (object s, DataGridViewEditingControlShowingEventArgs e) { grid_EditingControlShowing(s, e); };
            grid.CellValidating += grid_CellValidating;
            grid.DataSourceChanged += grid_DataSourceChanged;
            grid.DataError += delegate (object s, DataGridViewDataErrorEventArgs e) { e.Cancel = true; if (e.RowIndex >= 0) grid.Rows[e.RowIndex].ErrorText = e.Exception?.Message; };
            pnl.Controls.Add(grid);
            Controls.Add(pnl);
            Size = new System.Drawing.Size(600, 250);
        }

        protected DataGridViewTextBoxColumn Column(string name, string field, string header, bool visible)
        {
            return new DataGridViewTextBoxColumn { Name = name, DataPropertyName = field, HeaderText = header, Visible = visible };
        }

        /// <summary>
        /// Mono's DataGridView (Mono 6 WinForms) calls CurrencyManager.AddNew twice when the cursor enters the new-row
        /// placeholder of a DataTable-bound grid (OnUserAddedRow is entered again from OnListPositionChanged), and it
        /// makes the pending row the placeholder itself, whose cells then read as empty. The first new row is committed
        /// blank, and a commit adds a second grid row for the same item, so the next line typed lands on the wrong row.
        /// Here, as on .NET, the pending row sits above the placeholder: the nested call is skipped, the rows are rebuilt
        /// before the new row is added, and the cursor is put on the pending row. After a commit the rows are rebuilt
        /// and blank committed rows dropped (ResyncRows). On .NET this class changes nothing.
        /// </summary>
        internal class BillGrid : DataGridView
        {
            const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
            internal static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;
            static readonly FieldInfo CurrentCellField = typeof(DataGridView).GetField("currentCell", Private);
            static readonly FieldInfo NewRowEditing = typeof(DataGridView).GetField("new_row_editing", Private);
            static readonly MethodInfo PrepareEditingRow = typeof(DataGridView).GetMethod("PrepareEditingRow", Private);
            bool _adding, _valueChanged, _moving, _committing, _removing;

            /// <summary>
            /// On Mono a handler that moves the current cell while the edited cell is being committed makes Mono commit
            /// the same cell again and raise CellValueChanged again, without end; .NET refuses such a reentrant move.
            /// The nested event is not raised again.
            /// </summary>
            protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
            {
                if (!IsMono) { base.OnCellValueChanged(e); return; }
                if (_valueChanged) return;
                _valueChanged = true;
                try
                {
                    if (_cleared != null && _cleared == CurrentCell && e.ColumnIndex == _cleared.ColumnIndex && e.RowIndex == _cleared.RowIndex)
                        _cleared.Value = _cleared.InheritedStyle.DataSourceNullValue;
                    _cleared = null;
                    base.OnCellValueChanged(e);
                }
                finally { _valueChanged = false; }
            }

            DataGridViewCell _cleared;

            /// <summary>
            /// Mono stores the text of a cleared cell ("") where .NET stores the column's DataSourceNullValue (DBNull) for a
            /// text equal to the style's NullValue: the cell committed next is marked here and set so in OnCellValueChanged.
            /// </summary>
            protected override void OnCellValidated(DataGridViewCellEventArgs e)
            {
                DataGridViewCell cell = CurrentCell;
                _cleared = IsMono && cell != null && cell.IsInEditMode && Equals(cell.EditedFormattedValue, cell.InheritedStyle.NullValue) ? cell : null;
                base.OnCellValidated(e);
            }

            /// <summary>
            /// Mono starts an edit on the double click that opens a lookup; when that edit ends, its unchanged text
            /// overwrites the item the lookup put in the row (.NET does not edit here). An edit with nothing typed is
            /// dropped first.
            /// </summary>
            protected override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
            {
                if (IsMono && IsCurrentCellInEditMode && !IsCurrentCellDirty) CancelEdit();
                base.OnCellMouseDoubleClick(e);
            }

            static readonly MethodInfo ParentKeyPreview = typeof(Control).GetMethod("ProcessKeyPreview", Private);

            /// <summary>
            /// Mono's grid does not pass a key pressed in the cell being edited on to its parents, so the form's
            /// KeyPreview never sees F1, F2 or F10 of the bill screens there; function keys are passed on here.
            /// </summary>
            protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
            {
                Keys key = (Keys)(int)(long)m.WParam & Keys.KeyCode;
                if (IsMono && IsCurrentCellInEditMode && Parent != null && key >= Keys.F1 && key <= Keys.F24
                    && (bool)ParentKeyPreview.Invoke(Parent, new object[] { m })) return true;
                return base.ProcessKeyPreview(ref m);
            }

            internal bool HasPendingRow
            {
                get
                {
                    foreach (DataGridViewRow r in Rows)
                        if (r.DataBoundItem is DataRowView v && v.IsNew) return true;
                    return false;
                }
            }

            /// <summary>
            /// Mono's grid writes the text of the edited cell back into the row whenever the edit ends, also with nothing
            /// typed (.NET writes only a changed cell): a row a lookup filled meanwhile gets the old blank text back, and a
            /// blank code cell runs its code look-up. An edit with nothing typed is dropped before a move, a click or leaving.
            /// </summary>
            void DropUnchangedEdit()
            {
                if (IsMono && IsCurrentCellInEditMode && EditingControl is IDataGridViewEditingControl c && !c.EditingControlValueChanged && CurrentCell.RowIndex != NewRowIndex) CancelEdit();
            }

            protected override void OnLeave(EventArgs e) { DropUnchangedEdit(); base.OnLeave(e); }

            /// <summary>Mono's grid takes the focus on a click only when it ends an edit, so keys went elsewhere (.NET focuses it).</summary>
            protected override void OnMouseDown(MouseEventArgs e)
            {
                DropUnchangedEdit();
                if (IsMono && !ContainsFocus) Focus();
                base.OnMouseDown(e);
            }

            /// <summary>
            /// A click taken inside another cell move (a window pumping messages while that move commits its cell) is
            /// refused, as .NET refuses a reentrant move: on the new row it would rebuild the rows (OnUserAddedRow), and
            /// the outer move would go on with a cell of a row that is gone (ArgumentOutOfRangeException in OnCellLeave).
            /// While a move commits its cell, the grid keeps a current cell: Mono drops it when the bound list runs empty
            /// (the last line removed, the new row still there), and its EndEdit then goes on with no cell.
            /// </summary>
            protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
            {
                if (_moving && throughMouseClick || _committing && !_removing && columnIndex < 0 && rowIndex < 0 && CurrentCell != null) return false;
                if (!_adding && (columnIndex != CurrentCellAddress.X || rowIndex != CurrentCellAddress.Y)) DropUnchangedEdit();
                bool moving = _moving;
                _moving = true;
                try { return _adding || (moving || EndEditBeforeMove(columnIndex, ref rowIndex) && DropBlankPendingRow(ref rowIndex)) && base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick); }
                finally { _moving = moving; }
            }

            /// <summary>
            /// Mono picks the cell to move to, then ends the edit: a handler of that commit that removes a row (a code
            /// already listed, a cleared code) leaves the move going on with a cell that is gone (ArgumentOutOfRangeException
            /// in OnCellLeave). The edit is ended first, and the move goes on to the row it was aimed at, wherever that row now
            /// stands; it is given up, as on .NET, when that row is no longer there, or when the handler has put the cursor
            /// elsewhere itself.
            /// </summary>
            bool EndEditBeforeMove(int columnIndex, ref int rowIndex)
            {
                if (!IsMono || !IsCurrentCellInEditMode || rowIndex < 0 || columnIndex == CurrentCellAddress.X && rowIndex == CurrentCellAddress.Y) return true;
                DataGridViewCell from = CurrentCell;
                DataGridViewRow to = Rows.SharedRow(rowIndex);
                _committing = true;
                try { if (!EndEdit() || CurrentCell != from || from.DataGridView != this || to.DataGridView != this) return false; }
                finally { _committing = false; }
                rowIndex = to.Index;
                return true;
            }

            /// <summary>
            /// Leaving the row being added with no item in it, .NET drops its item and the cell aimed at becomes current;
            /// Mono adds it to the table on the position change, and the rows rebuilt without it (ResyncRows) put the
            /// cursor on a cell of their own choosing. The item is dropped first, and the move goes on to its row.
            /// </summary>
            bool DropBlankPendingRow(ref int rowIndex)
            {
                if (!IsMono || rowIndex < 0 || CurrentRow == null || rowIndex == CurrentRow.Index || !(CurrentRow.DataBoundItem is DataRowView v)
                    || !v.IsNew || !IsBlank(v[((uGridBill)Parent.Parent).cID.DataPropertyName])) return true;
                DataGridViewRow to = Rows.SharedRow(rowIndex);
                CurrentCell = null;
                ((CurrencyManager)BindingContext[DataSource, DataMember]).CancelCurrentEdit();
                rowIndex = to.Index;
                return to.DataGridView == this;
            }

            static readonly FieldInfo CurrentCellAddressField = typeof(DataGridView).GetField("currentCellAddress", Private);

            /// <summary>
            /// Mono moves the cursor off a row being removed before the rows below it move up, and CurrentCellAddress keeps
            /// the old number; it is set from the current cell again.
            /// </summary>
            protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
            {
                if (IsMono && CurrentCell != null) CurrentCellAddressField.SetValue(this, new System.Drawing.Point(CurrentCell.ColumnIndex, CurrentCell.RowIndex));
                base.OnRowsRemoved(e);
            }

            protected override DataGridViewRowCollection CreateRowsInstance()
            {
                return IsMono ? new BoundRows(this) : base.CreateRowsInstance();
            }

            /// <summary>
            /// Mono's Rows.Remove of a bound row takes the row off the grid only, and its item stays in the table (a new one
            /// is saved blank later); .NET removes the item from the list, and the row goes with it, as Mono's Delete key does.
            /// </summary>
            class BoundRows : DataGridViewRowCollection
            {
                public BoundRows(DataGridView grid) : base(grid) { }

                public override void Remove(DataGridViewRow row)
                {
                    BillGrid grid = (BillGrid)DataGridView;
                    if (row.IsNewRow || grid.DataSource == null || row.DataBoundItem == null) { base.Remove(row); return; }
                    if (grid.CurrentCell != null && grid.CurrentCell.OwningRow == row)
                    {
                        grid.CancelEdit();
                        grid._removing = true;
                        try { grid.CurrentCell = null; }
                        finally { grid._removing = false; }
                    }
                    ((CurrencyManager)grid.BindingContext[grid.DataSource, grid.DataMember]).RemoveAt(row.Index);
                }
            }

            protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
            {
                if (!IsMono || DataSource == null) { base.OnUserAddedRow(e); return; }
                if (_adding) return;
                int column = CurrentCell == null ? 0 : CurrentCell.ColumnIndex;
                _adding = true;
                try
                {
                    CurrencyManager cm = (CurrencyManager)BindingContext[DataSource, DataMember];
                    cm.EndCurrentEdit();
                    cm.Refresh();
                    base.OnUserAddedRow(e);
                }
                finally { _adding = false; }
                int pending = -1;
                for (int i = 0; i < Rows.Count; i++)
                    if (Rows[i].DataBoundItem is DataRowView v && v.IsNew) pending = i;
                if (pending < 0) return;
                NewRowEditing.SetValue(this, false);
                if (NewRowIndex == pending) PrepareEditingRow.Invoke(this, new object[] { false, false });
                CurrentCellField.SetValue(this, null);
                base.SetCurrentCellAddressCore(column, pending, true, false, false);
            }
        }

        DataTable _boundTable;
        bool _resyncQueued;

        void grid_DataSourceChanged(object sender, EventArgs e)
        {
            if (_boundTable != null) _boundTable.RowChanged -= Table_RowChanged;
            _boundTable = grid.DataSource as DataTable;
            if (_boundTable != null && BillGrid.IsMono) _boundTable.RowChanged += Table_RowChanged;
        }

        void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action != DataRowAction.Add || _resyncQueued || !IsHandleCreated) return;
            _resyncQueued = true;
            BeginInvoke((MethodInvoker)ResyncRows);
        }

        /// <summary>(Mono) ลบแถวว่างที่ถูกบันทึกเข้าตาราง แล้วสร้างแถวของตารางใหม่ให้ตรงกับข้อมูล</summary>
        void ResyncRows()
        {
            _resyncQueued = false;
            DataTable dt = grid.DataSource as DataTable;
            if (dt == null || grid.IsCurrentCellInEditMode || ((BillGrid)grid).HasPendingRow) return;
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                DataRow dr = dt.Rows[i];
                if (dr.RowState == DataRowState.Added && dt.Columns.Contains(cID.DataPropertyName) && IsBlank(dr[cID.DataPropertyName]))
                    dt.Rows.Remove(dr);
            }
            ((CurrencyManager)grid.BindingContext[dt]).Refresh();
        }

        protected static bool IsBlank(object key)
        {
            return key == DBNull.Value || Convert.ToString(key) == "" || Convert.ToString(key) == "0";
        }

        #region Properties
        public DataTable DataSource
        {
            get { return (DataTable)grid.DataSource; }
            set { grid.DataSource = value; }
        }

        public bool AutoGenerateColumns
        {
            get { return grid.AutoGenerateColumns; }
            set { grid.AutoGenerateColumns = value; }
        }

        public bool ReadOnly
        {
            get { return grid.ReadOnly; }
            set
            {
                grid.ReadOnly = value;
                grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = !value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// คำนวณส่วนลดต่อหน่วยและยอดรวมของทุกบรรทัด แล้วแจ้งยอดรวมทั้งตารางและจำนวนรวม
        /// </summary>
        public void CalculateSumDetail()
        {
            DataTable dt = DataSource;
            if (dt == null || _calculating) return;
            _calculating = true;
            decimal sum = 0, qty = 0;
            try
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted) continue;
                    decimal q = ToDecimal(Value(dr, cQuantity)), price = ToDecimal(Value(dr, cPrice));
                    decimal discount = DiscountPerUnit(price, Convert.ToString(Value(dr, cDiscount)));
                    decimal total = Math.Round(q * (price - discount), 2);
                    SetValue(dr, cDiscountPrice, discount);
                    SetValue(dr, cTotal, total);
                    sum += total;
                    qty += q;
                }
            }
            finally { _calculating = false; }
            sumTotalEvent?.Invoke(sum);
            SumTotalAndQuantityEvent?.Invoke(sum, qty);
        }

        /// <summary>
        /// ส่วนลดต่อหน่วย: "10%" = 10% ของราคา, "10" = 10 บาท, ว่าง = 0
        /// </summary>
        static decimal DiscountPerUnit(decimal price, string discount)
        {
            discount = (discount ?? "").Trim();
            if (discount.EndsWith("%"))
                return Math.Round(price * ToDecimal(discount.TrimEnd('%')) / 100, 2);
            return ToDecimal(discount);
        }

        protected static decimal ToDecimal(object value)
        {
            decimal d;
            if (value == null || value == DBNull.Value) return 0;
            if (!(value is string)) return Convert.ToDecimal(value);
            return decimal.TryParse((string)value, out d) ? d : 0;
        }

        static object Value(DataRow dr, DataGridViewColumn c)
        {
            return dr.Table.Columns.Contains(c.DataPropertyName) ? dr[c.DataPropertyName] : null;
        }

        static void SetValue(DataRow dr, DataGridViewColumn c, decimal value)
        {
            if (!dr.Table.Columns.Contains(c.DataPropertyName) || ToDecimal(dr[c.DataPropertyName]) == value && dr[c.DataPropertyName] != DBNull.Value) return;
            dr[c.DataPropertyName] = value;
        }

        /// <summary>
        /// วางเคอร์เซอร์ที่คอลัมน์ที่ให้ ของแถวใหม่ แล้วเริ่มแก้ไข
        /// </summary>
        public void DefaultFocus(DataGridViewColumn column)
        {
            if (grid.NewRowIndex < 0) return;
            grid.Focus();
            grid.CurrentCell = grid[column.Index, grid.NewRowIndex];
            grid.BeginEdit(true);
        }

        public virtual void DefaultFocus()
        {
            DefaultFocus(cName);
        }

        /// <summary>
        /// คอลัมน์นี้ทำงานได้หรือไม่: ต้องเป็นคอลัมน์จริง และตารางไม่ได้อ่านอย่างเดียว
        /// </summary>
        public bool IsCellCanProcess(int columnIndex)
        {
            return columnIndex >= 0 && columnIndex < grid.Columns.Count && !grid.ReadOnly;
        }
        #endregion

        #region Events
        protected virtual void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == cQuantity.Index || e.ColumnIndex == cPrice.Index || e.ColumnIndex == cDiscount.Index)
                CalculateSumDetail();
        }

        protected virtual void grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (!(e.Control is TextBox)) return;
            e.Control.KeyPress -= tx_KeyPress;
            e.Control.KeyPress += tx_KeyPress;
        }

        /// <summary>
        /// กรองปุ่มที่กด: จำนวนและราคาเป็นตัวเลขบวก ส่วนลดเป็นตัวเลขตามด้วย % ได้
        /// </summary>
        protected void tx_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (grid.CurrentCell == null) return;
            string name = grid.Columns[grid.CurrentCell.ColumnIndex].Name;
            if (name == cQuantity.Name || name == cPrice.Name)
                Global.utFormat.ValidateValue(Utility.Format.eValidate.UFloat, sender, ref e);
            else if (name == cDiscount.Name && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '%')
                e.Handled = true;
        }

        /// <summary>
        /// จำนวนต้องเป็นตัวเลขและไม่เป็นศูนย์ ไม่เช่นนั้นไม่รับค่าและคงการแก้ไขไว้ (แถวที่ยังไม่มีรายการเว้นว่างได้)
        /// </summary>
        void grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex != cQuantity.Index || e.RowIndex < 0) return;
            string text = Convert.ToString(e.FormattedValue).Trim();
            DataRowView v = grid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (text == "" && (v == null || !v.Row.Table.Columns.Contains(cID.DataPropertyName) || v[cID.DataPropertyName] == DBNull.Value)) return;
            decimal q;
            e.Cancel = !decimal.TryParse(text, out q) || q == 0;
            grid.Rows[e.RowIndex].ErrorText = e.Cancel ? (Global.Config.Language == Global.Config.eLanguage.Thai ? "จำนวนไม่ถูกต้อง" : "Invalid quantity") : "";
        }
        #endregion
    }
}
