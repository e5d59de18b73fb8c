/*
 * Turns a typed or looked-up product into a line of the bill grid. Editing the code cell raises
 * seletedProduct, and a handler fills dtSeletedProduct. Double-clicking the code cell raises
 * listProduct and opens frmLookup over uListProduct. Both paths end in LoadItem, which runs
 * SetItem and then recalculates the totals. SetItem either adds 1 to a row that already holds the
 * product or fills the edited row or a new row. The _loading flag stops the cell writes that
 * SetItem and the code-restore step make from re-entering grid_CellValueChanged. _oldCode is
 * caught at CellBeginEdit so that an unknown code typed over a product can be put back.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Drarivan.C
{
    /// <summary>
    /// ตารางรายการสินค้าของบิล: พิมพ์รหัสสินค้าหรือดับเบิลคลิกที่รหัสเพื่อเลือกจากรายการสินค้า
    /// สินค้าที่มีอยู่แล้วในบิลจะเพิ่มจำนวนทีละ 1 แทนการเพิ่มบรรทัดใหม่
    /// </summary>
    public class uGridInvoice : uGridBill
    {
        public delegate void ListProduct();
        public delegate void SeletedProduct(string ProductCode);
        public delegate void SetPrice(DataRow dr);
        /// <summary>
        /// Raised with the row being filled and the selected source row, before setPrice, so prices
        /// can depend on the values it copies.
        /// </summary>
        public delegate void Before_SetItem(DataRow dr, DataRow drSelected);
        /// <summary>ให้โปรแกรมสร้างรายการสินค้า (uListProduct) สำหรับเลือก</summary>
        public event ListProduct listProduct;
        /// <summary>ให้โปรแกรมค้นสินค้าตามรหัส แล้วตั้ง dtSeletedProduct</summary>
        public event SeletedProduct seletedProduct;
        /// <summary>ให้โปรแกรมตั้งราคาของบรรทัดใหม่ (เช่น ราคาโปรโมชั่นตามประเภทลูกค้า)</summary>
        public event SetPrice setPrice;
        /// <summary>ให้โปรแกรมเติมค่าอื่นของบรรทัดจากสินค้าที่เลือก ก่อนตั้งราคา</summary>
        public event Before_SetItem before_SetItem;

        /// <summary>
        /// The code and unit columns added in the constructor; the code cell is the one the cursor
        /// returns to after each item.
        /// </summary>
        protected DataGridViewTextBoxColumn cProductCode, cUnitName;
        /// <summary>ชื่อคอลัมน์รหัสสินค้าในแถวที่เลือกมา; ว่าง = ชื่อเดียวกับคอลัมน์ของตาราง หรือ ProductID เมื่อแถวที่เลือกไม่มีคอลัมน์นั้น</summary>
        public string cSelectedProductID { get; set; }
        /// <summary>
        /// grid_CellValueChanged resets this to null before raising seletedProduct; only its first
        /// row is used.
        /// </summary>
        public DataTable dtSeletedProduct { get; set; }
        /// <summary>
        /// Expected to be set by the listProduct handler; if it is still null after that call, the
        /// double-click does nothing.
        /// </summary>
        public uList uListProduct { get; set; }
        /// <summary>
        /// Value of whatever cell began editing last, in any column, as caught by the CellBeginEdit
        /// handler below.
        /// </summary>
        object _oldCode;
        /// <summary>
        /// True while LoadItem or the code-restore step writes cells, so those writes are not
        /// handled as user edits.
        /// </summary>
        bool _loading;

        public uGridInvoice()
        {
            cID.DataPropertyName = "ProductID";
            cName.DataPropertyName = "ProductName";
            cProductCode = Column("cProductCode", "ProductCode", "รหัส", true);
            cUnitName = Column("cUnitName", "UnitName", "หน่วย", true);
            cUnitName.ReadOnly = true;
            // Inserting at the current index of cName puts the code just before the name, and the
            // unit just before the price.
            grid.Columns.Insert(cName.Index, cProductCode);
            grid.Columns.Insert(cPrice.Index, cUnitName);
            grid.CellMouseDoubleClick += delegate (object s, DataGridViewCellMouseEventArgs e) { grid_CellMouseDoubleClick(s, e); };
            grid.CellBeginEdit += delegate (object s, DataGridViewCellCancelEventArgs e) { _oldCode = grid[e.ColumnIndex, e.RowIndex].Value; };
        }

        /// <summary>จำนวนบรรทัดที่มีสินค้า (ไม่นับแถวว่าง)</summary>
        public int CountItem
        {
            get
            {
                DataTable dt = DataSource;
                if (dt == null) return 0;
                // Counts current rows whose ProductID is set, so rows the user left blank are
                // excluded; e.g. three rows with one blank give 2.
                return new DataView(dt, cID.DataPropertyName + " IS NOT NULL", "", DataViewRowState.CurrentRows).Count;
            }
        }

        public override void DefaultFocus()
        {
            DefaultFocus(cProductCode);
        }

        /// <summary>
        /// ย้ายเคอร์เซอร์ไปที่รหัสของแถวใหม่ ลบแถวที่ไม่มีสินค้า แล้วเริ่มพิมพ์รหัสถัดไป
        /// </summary>
        public void SetDefaultCursor()
        {
            try
            {
                Global.utFormat.RemoveNullRow(DataSource, cID.DataPropertyName, true);
                grid.CurrentCell = grid[cProductCode.Index, grid.NewRowIndex];
                grid.BeginEdit(true);
            }
            catch (Exception ex)
            {
                // A failure in either step is written to the console and not rethrown.
                Console.WriteLine(ex.Message);
            }
        }

        protected virtual void grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!IsCellCanProcess(e.ColumnIndex) || e.ColumnIndex != cProductCode.Index) return;
            listProduct?.Invoke();
            if (uListProduct == null) return;
            frmLookup frm = new frmLookup(uListProduct);
            // Cancel, or OK with no row chosen, leaves the grid unchanged.
            if (frm.ShowDialog() != DialogResult.OK || frm.drSelected == null) return;
            LoadItem(frm.drSelected);
            SetDefaultCursor();
        }

        protected override void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_loading) return;
            if (e.RowIndex >= 0 && e.ColumnIndex == cProductCode.Index)
            {
                DataRowView v = grid.Rows[e.RowIndex].DataBoundItem as DataRowView;
                // Reads from the bound row when there is one, otherwise from the cell itself;
                // trimming makes a code of spaces count as empty, and an empty code skips the
                // lookup.
                string code = Convert.ToString(v != null ? v[cProductCode.DataPropertyName] : grid[e.ColumnIndex, e.RowIndex].Value).Trim();
                DataRow drCurrent = v?.Row;
                dtSeletedProduct = null;
                if (code != "") seletedProduct?.Invoke(code);
                // A found product is loaded. A code not found on a row that already has a product
                // puts the previous code back. Otherwise, an empty row with an unknown or cleared
                // code is removed.
                if (dtSeletedProduct != null && dtSeletedProduct.Rows.Count > 0)
                    LoadItem(dtSeletedProduct.Rows[0]);
                else if (drCurrent != null && !IsBlank(drCurrent[cID.DataPropertyName]))
                {
                    _loading = true;
                    // Written under _loading so the restore does not trigger another lookup; a
                    // null old value becomes DBNull.
                    drCurrent[cProductCode.DataPropertyName] = _oldCode ?? DBNull.Value;
                    _loading = false;
                }
                else if (drCurrent != null)
                    BeginInvokeRemove(drCurrent);
                return;
            }
            // A quantity change on a row holding a product raises setPrice again so the handler
            // can reprice that row.
            if (e.RowIndex >= 0 && e.ColumnIndex == cQuantity.Index && grid.Rows[e.RowIndex].DataBoundItem is DataRowView q && !IsBlank(q[cID.DataPropertyName]))
                setPrice?.Invoke(q.Row);
            base.grid_CellValueChanged(sender, e);
        }

        /// <summary>แถวที่ใส่รหัสไม่พบหรือลบรหัสออก ถูกลบหลังการแก้ไขจบ</summary>
        void BeginInvokeRemove(DataRow dr)
        {
            // Deferred with BeginInvoke so the row is not removed while the grid is still handling
            // its edit; the Detached check covers a row already gone by then.
            if (IsHandleCreated) BeginInvoke((MethodInvoker)delegate { if (dr.RowState != DataRowState.Detached) dr.Table.Rows.Remove(dr); CalculateSumDetail(); });
        }

        /// <summary>
        /// ใส่สินค้าที่เลือกลงตาราง: มีอยู่แล้วเพิ่มจำนวน 1, ไม่มีใส่ลงแถวปัจจุบันหรือแถวใหม่
        /// </summary>
        protected void LoadItem(DataRow drSelected)
        {
            _loading = true;
            // _loading is cleared in finally, so an exception from a handler does not leave the
            // grid ignoring edits.
            try { SetItem(drSelected); }
            finally { _loading = false; }
            CalculateSumDetail();
        }

        void SetItem(DataRow drSelected)
        {
            DataTable dt = DataSource;
            // With cSelectedProductID empty and cID bound to ProductID, the id is
            // drSelected["ProductID"]; if the chosen name is missing from drSelected, "ProductID"
            // is used instead.
            string idName = string.IsNullOrEmpty(cSelectedProductID) ? cID.DataPropertyName : cSelectedProductID;
            object id = drSelected[drSelected.Table.Columns.Contains(idName) ? idName : "ProductID"];
            DataRowView view = grid.CurrentRow?.DataBoundItem as DataRowView;
            DataRow current = view?.Row;
            foreach (DataRow dr in dt.Rows)
            {
                // The edited row itself is skipped so it is not counted as a duplicate. Ids are
                // compared as strings, so a boxed 5 and "5" match.
                if (dr.RowState == DataRowState.Deleted || dr == current || Convert.ToString(id) != Convert.ToString(dr[cID.DataPropertyName])) continue;
                dr[cQuantity.DataPropertyName] = ToDecimal(dr[cQuantity.DataPropertyName]) + 1;
                setPrice?.Invoke(dr);
                // The row where the duplicate code was typed is still empty: its code is cleared
                // and it is removed later.
                if (current != null && IsBlank(current[cID.DataPropertyName]))
                {
                    current[cProductCode.DataPropertyName] = DBNull.Value;
                    BeginInvokeRemove(current);
                }
                return;
            }
            // The current row is reused even if it already holds another product, so typing a new
            // code over a line replaces that line's product.
            DataRow row = current ?? dt.NewRow();
            row[cID.DataPropertyName] = id;
            Copy(row, drSelected, cProductCode, "ProductCode");
            Copy(row, drSelected, cName, "ProductName");
            Copy(row, drSelected, cUnitName, "UnitName");
            row[cQuantity.DataPropertyName] = 1;
            if (dt.Columns.Contains(cDiscount.DataPropertyName)) row[cDiscount.DataPropertyName] = "0";
            before_SetItem?.Invoke(row, drSelected);
            setPrice?.Invoke(row);
            // A new-row view is committed with EndEdit; a row made by NewRow is added to the table
            // here.
            if (view != null && view.IsNew) view.EndEdit();
            else if (row.RowState == DataRowState.Detached) dt.Rows.Add(row);
        }

        static void Copy(DataRow dr, DataRow drSelected, DataGridViewColumn c, string field)
        {
            // Skips fields that the grid's table lacks; otherwise it prefers the same-named column
            // of the source and falls back to the given field name.
            if (!dr.Table.Columns.Contains(c.DataPropertyName)) return;
            dr[c.DataPropertyName] = drSelected.Table.Columns.Contains(c.DataPropertyName) ? drSelected[c.DataPropertyName] : drSelected[field];
        }
    }
}
