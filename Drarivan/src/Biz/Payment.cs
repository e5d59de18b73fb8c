/*
 * One Payment object manages the PaymentDetail rows of one bill. MapControl ties a checkbox per
 * payment type to a row: checking adds or restores the row, and unchecking deletes it. The BillID
 * and GrandTotal setters then stamp every live row before saving. CurrentDataTable must already be
 * loaded before MapControl is called.
 */
using System.Data;
using System.Windows.Forms;

namespace Drarivan.C.Payment
{
    /// <summary>
    /// Rows store the member name as text (type.ToString()), not the number.
    /// </summary>
    public enum ePaymentType { CreditCard = 2, Transfer = 3 }

    /// <summary>
    /// การชำระเงินของบิล: หนึ่งแถวต่อชนิดการชำระ (PaymentType) ในตาราง PaymentDetail. ติ๊กกล่องของชนิดใด แถวนั้นอยู่ในตาราง
    /// และถูกบันทึก; เอาติ๊กออก แถวถูกลบ
    /// </summary>
    public class Payment : DataObject.PaymentDetail
    {
        private DataRow[] ActiveRows
        {
            // CurrentRows leaves out deleted rows, so the setters never write to rows removed by
            // unchecking, which would throw.
            get { return CurrentDataTable.Select("", "", DataViewRowState.CurrentRows); }
        }

        /// <summary>
        /// ผูกกล่องกับแถวของชนิดนั้น (Tag ของกล่องคือแถว) ติ๊กไว้เมื่อบิลมีการชำระชนิดนี้แล้ว
        /// </summary>
        public void MapControl(CheckBox chk, ePaymentType type)
        {
            // Matches on the stored name text and takes the first match only.
            DataRow[] found = CurrentDataTable.Select("PaymentType = '" + type + "'");
            // A new row stays detached, outside the table, until its box is checked.
            DataRow row = found.Length > 0 ? found[0] : CurrentDataTable.NewRow();
            if (found.Length == 0)
            {
                row["PaymentType"] = type.ToString();
                row["CardID"] = "";
            }
            chk.Tag = row;
            chk.Checked = row.RowState != DataRowState.Detached;
            chk.CheckedChanged += (s, e) =>
            {
                // Covers three transitions. A detached row is added. A deleted loaded row is
                // restored to its original values by RejectChanges. A present row is deleted.
                // Deleting an Added row detaches it, so checking again adds it back.
                if (chk.Checked && row.RowState == DataRowState.Detached) CurrentDataTable.Rows.Add(row);
                else if (chk.Checked && row.RowState == DataRowState.Deleted) row.RejectChanges();
                else if (!chk.Checked && row.RowState != DataRowState.Detached && row.RowState != DataRowState.Deleted) row.Delete();
            };
        }

        public string CardID
        {
            get { return CurrentDataRow["CardID"] as string ?? ""; }
            // แถวที่ลบแล้ว (เอาติ๊กออก) คงไว้ให้ Save ลบ: เขียนลงแถวใหม่นอกตารางแทน ซึ่ง BillType ที่อ่านเขียนต่อก็ใช้
            set { if (CurrentDataRow.RowState == DataRowState.Deleted) CurrentDataRow = CurrentDataTable.NewRow(); CurrentDataRow["CardID"] = value; }
        }

        public int BillID
        {
            // Write-only; only rows not deleted get the bill number.
            set { foreach (DataRow r in ActiveRows) r["BillID"] = value; }
        }

        /// <summary>
        /// ยอดของบิลลงทุกแถว; ชำระชนิดเดียว ยอดชำระ (Amount) เท่ายอดบิล. ใส่ BillType ให้ทุกแถวตามแถวปัจจุบันเมื่อยังว่าง
        /// </summary>
        public decimal GrandTotal
        {
            set
            {
                DataRow[] rows = ActiveRows;
                foreach (DataRow r in rows)
                {
                    // Fills BillType only where it is still empty, so a type already stored is
                    // kept.
                    if (r["BillType"] is System.DBNull || (string)r["BillType"] == "") r["BillType"] = BillType;
                    r["GrandTotal"] = value;
                }
                // Example: a single transfer row and GrandTotal 1500 give Amount 1500. With two or
                // more rows, Amount is left as entered.
                if (rows.Length == 1) rows[0]["Amount"] = value;
            }
        }
    }
}
