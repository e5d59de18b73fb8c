/*
 * Posts a bill's stock movements inside the caller's transaction, sending all SQL through BizDB
 * with positional @p parameters. UpdateStock routes Type 0 bills to the receipt side and every
 * other type to the issue side. Both sides loop over the product map from Changes, which comes
 * from detail row states or, for a cancelled bill, from the bill's earlier postings. The issue
 * side first gives back what the bill took from each lot and then draws again. IsNotifyConfirm
 * holds the first shortage answer for the life of the instance unless the caller clears it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Drarivan.C.Biz
{
    /// <summary>
    /// การเคลื่อนไหวสต๊อก: บิลซื้อ (Type 0) รับเข้า Stock_MoveIns เป็นล็อตละสินค้า; บิลอื่นจ่ายออก Stock_MoveOuts.
    /// บิลขายตัดล็อตที่เหลือก่อนไปหลัง (MoveInRemain) และจำล็อตไว้ใน MoveInID เพื่อคืนได้; ใบปรับปรุงสต๊อก (6)
    /// ไม่ตัดล็อต ยอดคงเหลือจึงเป็น ผลรวม MoveInRemain ลบ ยอดจ่ายของใบปรับปรุง.
    /// ดูจากสถานะแถวรายการ: สินค้าที่มีแถวเพิ่ม แก้ หรือลบ ถูกลงใหม่ทั้งสินค้าจากรายการปัจจุบัน; บิลสถานะยกเลิกคืนทั้งบิล
    /// </summary>
    public class StockManager
    {
        public enum eMovingDocument { AP_Invoice = 0, AR_Invoice = 2, AdjustStock = 6 }
        /// <summary>
        /// Both enums are aliases of the adjustment type value 6.
        /// </summary>
        public enum BillType { Adjust_Stock = (int)eMovingDocument.AdjustStock }
        public enum enumBillType { AdjustStock = (int)eMovingDocument.AdjustStock }
        /// <summary>
        /// ตรงกับ AppSetting.eBillStatus.Cancel; การลบบิลส่งสถานะนี้เพื่อคืนสต๊อกทั้งบิล
        /// </summary>
        public enum eDocStatus { Cancel = 3 }
        /// <summary>
        /// Alias of the cancel status 3.
        /// </summary>
        public enum enumStatus { Deleted = (int)eDocStatus.Cancel }

        /// <summary>
        /// ชื่อคอลัมน์ของแถวรายการที่ใช้คิดสต๊อก
        /// </summary>
        public static class Item
        {
            public const string ID = "ProductID", Quantity = "Quantity", Price = "Price";
        }

        public class Bill
        {
            public DataRow drMaster;
            private DataTable _dtDetail;

            public Bill(DataRow drMaster)
            {
                // Without a master row, a detached row with defaults is used: BillID 0, Type 0
                // (the receipt side), Status 0, and the date taken when the column is created.
                if (drMaster == null)
                {
                    DataTable t = new DataTable("Bill");
                    t.Columns.Add("BillID", typeof(int)).DefaultValue = 0;
                    t.Columns.Add("BillDate", typeof(DateTime)).DefaultValue = DateTime.Now;
                    t.Columns.Add("Type", typeof(int)).DefaultValue = 0;
                    t.Columns.Add("Status", typeof(int)).DefaultValue = 0;
                    drMaster = t.NewRow();
                }
                this.drMaster = drMaster;
                // Default empty detail schema; Quantity is float, so all stock sums below are done
                // in float.
                _dtDetail = new DataTable("Detail");
                _dtDetail.Columns.Add(Item.ID, typeof(int));
                _dtDetail.Columns.Add("ProductUnitType");
                _dtDetail.Columns.Add("ProductCode", typeof(string));
                _dtDetail.Columns.Add("ProductName", typeof(string));
                _dtDetail.Columns.Add(Item.Quantity, typeof(float));
                _dtDetail.Columns.Add(Item.Price, typeof(decimal));
            }

            /// <summary>
            /// รายการของบิล. ตั้งเป็น null (GetChanges ที่ไม่มีแถวเปลี่ยน) ได้ตารางว่างแบบเดิม
            /// </summary>
            public DataTable dtDetail
            {
                get { return _dtDetail; }
                // Cloning keeps the columns with no rows, so Changes then finds nothing to repost.
                set { _dtDetail = value ?? _dtDetail.Clone(); }
            }

            /// <summary>
            /// Direct casts: DBNull or a column of another type, such as Int64, throws
            /// InvalidCastException.
            /// </summary>
            public int BillID { get { return (int)drMaster["BillID"]; } set { drMaster["BillID"] = value; } }
            public DateTime BillDate { get { return (DateTime)drMaster["BillDate"]; } set { drMaster["BillDate"] = value; } }
            public int Type { get { return (int)drMaster["Type"]; } set { drMaster["Type"] = value; } }
            public int Status { get { return (int)drMaster["Status"]; } set { drMaster["Status"] = value; } }
        }

        public delegate bool NotifyEventHandler(eMovingDocument e, string message);
        /// <summary>
        /// ถามเมื่อสินค้าคงเหลือไม่พอจ่าย: ตอบไม่ใช่ การบันทึกล้มเลิก. คำตอบเก็บใน IsNotifyConfirm ใช้กับทั้งบิล
        /// </summary>
        public event NotifyEventHandler NotifyEvent;
        /// <summary>
        /// Null means not asked yet. Once set, later shortages of any product reuse the answer
        /// without asking.
        /// </summary>
        public bool? IsNotifyConfirm;

        protected DbCommand cmd = Global.newDB.GetCommand();

        protected DataTable Execute(DbCommand cmd, IDbTransaction Trans)
        {
            return BizDB.Fill(cmd, Trans).Tables[0];
        }

        public bool UpdateStock(Bill bill, IDbTransaction Trans)
        {
            if (bill.Type == (int)eMovingDocument.AP_Invoice) UpdateStock_AP_Invoice(bill, Trans);
            else UpdateStock_AR_Invoice(bill, Trans);
            // Errors surface as exceptions, which the caller's transaction is left to handle.
            return true;
        }

        /// <summary>
        /// ฝั่งรับเข้า: ล็อตเดียวต่อสินค้าต่อบิล. จำนวนเปลี่ยน ยอดเหลือของล็อตเปลี่ยนเท่าผลต่าง จึงไม่คืนส่วนที่ขายไปแล้ว;
        /// ล็อตที่ถูกตัดไปบางส่วนแล้วไม่ถูกลบ เหลือจำนวน 0 และยอดเหลือติดลบเท่าที่ขายไป
        /// </summary>
        protected void UpdateStock_AP_Invoice(Bill bill, IDbTransaction Trans)
        {
            string type = bill.Type.ToString();
            foreach (KeyValuePair<int, DataRow[]> p in Changes(bill, true, Trans))
            {
                // Weighted average cost of the product's lines; e.g. 2 at 10 plus 3 at 20 gives
                // qty 5 and cost (20 + 60) / 5 = 16.
                float qty = 0; decimal cost = 0;
                foreach (DataRow r in p.Value)
                {
                    float q = Convert.ToSingle(r[Item.Quantity]);
                    qty += q;
                    cost += (decimal)q * Convert.ToDecimal(r[Item.Price] is DBNull ? 0 : r[Item.Price]);
                }
                if (qty != 0) cost /= (decimal)qty;
                DataTable lot = BizDB.Table("SELECT MoveInID, MoveInQuantity, MoveInRemain FROM Stock_MoveIns WHERE MoveInReferenceDocType = @p0 AND MoveInReferenceDocID = @p1 AND ProductUnitID = @p2", Trans, type, bill.BillID, p.Key);
                if (lot.Rows.Count == 0)
                {
                    // With no lot and a total of 0, nothing is written.
                    if (qty != 0)
                        BizDB.Execute("INSERT INTO Stock_MoveIns (ProductUnitID, MoveInQuantity, MoveInRemain, MoveInProductUnitCost, MoveInReferenceDocID, MoveInReferenceDocType, MoveInUpdateDate) VALUES (@p0, @p1, @p1, @p2, @p3, @p4, @p5)",
                            Trans, p.Key, qty, cost, bill.BillID, type, bill.BillDate);
                    continue;
                }
                DataRow l = lot.Rows[0];
                // The remaining stock moves by the change in quantity; e.g. a lot of 10 with 4
                // left (6 sold) rewritten as 8 leaves 2.
                float remain = Convert.ToSingle(l["MoveInRemain"]) + qty - Convert.ToSingle(l["MoveInQuantity"]);
                // A lot is deleted only when the new total is 0 and none of it was drawn;
                // otherwise it is updated in place.
                if (qty == 0 && remain == 0)
                    BizDB.Execute("DELETE FROM Stock_MoveIns WHERE MoveInID = @p0", Trans, l["MoveInID"]);
                else
                    BizDB.Execute("UPDATE Stock_MoveIns SET MoveInQuantity = @p0, MoveInRemain = @p1, MoveInProductUnitCost = @p2, MoveInUpdateDate = @p3 WHERE MoveInID = @p4",
                        Trans, qty, remain, cost, bill.BillDate, l["MoveInID"]);
            }
        }

        /// <summary>
        /// ฝั่งจ่ายออก: คืนยอดที่เคยจ่ายของสินค้านั้นในบิลนี้เข้าล็อตเดิม แล้วจ่ายใหม่ตามรายการปัจจุบัน
        /// </summary>
        protected void UpdateStock_AR_Invoice(Bill bill, IDbTransaction Trans)
        {
            string type = bill.Type.ToString();
            foreach (KeyValuePair<int, DataRow[]> p in Changes(bill, false, Trans))
            {
                // Each earlier issue of this product on this bill goes back to its source lot
                // before the rows are deleted. This allows the new total to be drawn from the lots
                // afresh.
                DataTable outs = BizDB.Table("SELECT MoveInID, MoveOutQuantity FROM Stock_MoveOuts WHERE MoveOutReferenceDocType = @p0 AND MoveOutReferenceDocNo = @p1 AND ProductUnitID = @p2", Trans, type, bill.BillID, p.Key);
                foreach (DataRow o in outs.Rows)
                    BizDB.Execute("UPDATE Stock_MoveIns SET MoveInRemain = MoveInRemain + @p0 WHERE MoveInID = @p1", Trans, o["MoveOutQuantity"], o["MoveInID"]);
                BizDB.Execute("DELETE FROM Stock_MoveOuts WHERE MoveOutReferenceDocType = @p0 AND MoveOutReferenceDocNo = @p1 AND ProductUnitID = @p2", Trans, type, bill.BillID, p.Key);

                float qty = 0;
                foreach (DataRow r in p.Value) qty += Convert.ToSingle(r[Item.Quantity]);
                // A cancelled bill's empty row array gives 0 here, so only the reversal above
                // takes place.
                if (qty <= 0) continue;
                string code = ProductCode(p.Value);
                decimal cost = 0;
                if (bill.Type != (int)eMovingDocument.AdjustStock)
                {
                    // Lots with stock left, oldest update date first and then by MoveInID, are
                    // drawn in that order.
                    DataTable lots = BizDB.Table("SELECT MoveInID, MoveInRemain, MoveInProductUnitCost FROM Stock_MoveIns WHERE ProductUnitID = @p0 AND MoveInRemain > 0 ORDER BY MoveInUpdateDate, MoveInID", Trans, p.Key);
                    foreach (DataRow l in lots.Rows)
                    {
                        if (qty <= 0) break;
                        // e.g. needing 7 from lots holding 5 and 10 takes 5 and then 2, each
                        // recorded at its own lot's cost.
                        float take = Math.Min(qty, Convert.ToSingle(l["MoveInRemain"]));
                        cost = l["MoveInProductUnitCost"] is DBNull ? 0 : Convert.ToDecimal(l["MoveInProductUnitCost"]);
                        BizDB.Execute("UPDATE Stock_MoveIns SET MoveInRemain = MoveInRemain - @p0 WHERE MoveInID = @p1", Trans, take, l["MoveInID"]);
                        MoveOut(bill, type, p.Key, take, cost, l["MoveInID"], Trans);
                        qty -= take;
                    }
                    // Any shortfall is asked about once through Confirm; a No answer throws, which
                    // aborts the save.
                    if (qty > 0 && !Confirm((eMovingDocument)bill.Type, string.Format("สินค้า {0} คงเหลือไม่พอ ขาด {1} ต้องการบันทึกต่อหรือไม่ ?", code, qty)))
                        throw new Exception(string.Format("สินค้า {0} คงเหลือไม่พอ", code));
                }
                else foreach (DataRow r in p.Value)
                    cost += (decimal)Convert.ToSingle(r[Item.Quantity]) * Convert.ToDecimal(r[Item.Price] is DBNull ? 0 : r[Item.Price]) / (decimal)qty;
                // The shortfall, or an adjustment's whole quantity, is written with MoveInID 0.
                // For a shortfall the cost is that of the last lot drawn, or 0 if none.
                if (qty > 0) MoveOut(bill, type, p.Key, qty, cost, 0, Trans);
            }
        }

        private void MoveOut(Bill bill, string type, int productID, float qty, decimal cost, object moveInID, IDbTransaction Trans)
        {
            BizDB.Execute("INSERT INTO Stock_MoveOuts (MoveInID, ProductUnitID, MoveOutQuantity, MoveOutProductUnitCost, MoveOutReferenceDocNo, MoveOutReferenceDocType, MoveOutUpDateDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                Trans, moveInID, productID, qty, cost, bill.BillID, type, bill.BillDate);
        }

        private bool Confirm(eMovingDocument e, string message)
        {
            // Without a handler the answer stays null and the save goes on.
            if (IsNotifyConfirm == null && NotifyEvent != null) IsNotifyConfirm = NotifyEvent(e, message);
            return IsNotifyConfirm != false;
        }

        /// <summary>
        /// สินค้าที่ต้องลงใหม่ กับแถวปัจจุบันของสินค้านั้น. บิลยกเลิก: ทุกสินค้าที่บิลนี้เคยลงไว้ในฝั่งนั้น โดยไม่มีแถว
        /// </summary>
        private Dictionary<int, DataRow[]> Changes(Bill bill, bool moveIn, IDbTransaction Trans)
        {
            Dictionary<int, DataRow[]> result = new Dictionary<int, DataRow[]>();
            // Cancelled: each product the bill posted on this side maps to no rows, so its total
            // is 0 and its posting is undone.
            if (bill.Status == (int)eDocStatus.Cancel)
            {
                string sql = moveIn
                    ? "SELECT DISTINCT ProductUnitID FROM Stock_MoveIns WHERE MoveInReferenceDocType = @p0 AND MoveInReferenceDocID = @p1"
                    : "SELECT DISTINCT ProductUnitID FROM Stock_MoveOuts WHERE MoveOutReferenceDocType = @p0 AND MoveOutReferenceDocNo = @p1";
                foreach (DataRow r in BizDB.Table(sql, Trans, bill.Type.ToString(), bill.BillID).Rows)
                    result[Convert.ToInt32(r[0])] = new DataRow[0];
                return result;
            }
            // A modified or deleted row adds its original id, so moving a line to another product
            // reposts both the old and the new product.
            List<object> touched = new List<object>();
            foreach (DataRow r in bill.dtDetail.Rows)
            {
                if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Modified)
                    touched.Add(r[Item.ID, DataRowVersion.Original]);
                if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                    touched.Add(r[Item.ID]);
            }
            foreach (object id in touched)
            {
                if (id is DBNull) continue;
                List<DataRow> rows = new List<DataRow>();
                foreach (DataRow r in bill.dtDetail.Rows)
                    if (r.RowState != DataRowState.Deleted && r[Item.ID].Equals(id)) rows.Add(r);
                result[Convert.ToInt32(id)] = rows.ToArray();
            }
            return result;
        }

        private static string ProductCode(DataRow[] rows)
        {
            // Gives null when there are no rows or no ProductCode column; the shortage message
            // then shows no code.
            return rows.Length > 0 && rows[0].Table.Columns.Contains("ProductCode") ? rows[0]["ProductCode"] as string : null;
        }
    }
}
