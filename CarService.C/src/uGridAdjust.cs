/*
 * A Windows Forms grid for stock adjustment lines, built on uGridInvoice, that shows each
 * product's stock balance and the stock left after the adjustment. Setting DataSource binds a
 * DataTable and maps the price column, and loading hides the discount and total columns and sets
 * headers by language. Base_SumTotalAndQuantity walks every non-deleted row, writes the remaining
 * and resulting-amount columns from StockManager balances, and raises SumRemainQuantityEvent with
 * the summed adjustment quantity. after_AddRow runs that recount. Price and quantity cells take
 * only decimal keystrokes through handlers attached when their text editor appears.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CarService.C
{
    public partial class uGridAdjust : uGridInvoice
    {
        public uGridAdjust()
        {
            this.InitializeComponent();
            // Remaining and amount are written by Base_SumTotalAndQuantity, so users cannot edit
            // them. Unit name is display-only as well.
            this.cUnitName.ReadOnly = true;
            this.cRemainQty.ReadOnly = true;
            this.cAmount.ReadOnly = true;
            this.SetCaption();
        }

        private void SetCaption()
        {
            // The designer header text serves as the key into App.Language.Common and is replaced
            // by the string found there.
            this.cRemainQty.HeaderText = App.Language.Common.GetString(this.cRemainQty.HeaderText);
        }

        /// <summary>
        /// Each new row triggers a recount with total 0.
        /// </summary>
        private void after_AddRow(DataRow dr)
        {
            this.Base_SumTotalAndQuantity(0, 1);
        }

        #region "Properties"
        public object DataSource
        {
            get { return (DataTable)this.grid.DataSource; }
            set
            {
                try
                {
                    // A failure while binding or mapping is written to the console and swallowed,
                    // so whatever binding already took effect stays.
                    this.grid.DataSource = value;
                    this.MapDataPropertyName();
                }
                catch (Exception erd)
                {
                    System.Console.WriteLine(erd.Message);
                }
            }
        }

        #endregion

        #region "Method"

        public void MapDataPropertyName()
        {
            CarService.C.DataObject.Adjust_StockDetails Details = new DataObject.Adjust_StockDetails();
            // Binds the price column to the table's UnitPrice column.
            this.cPrice.DataPropertyName = "UnitPrice";
        }
        #endregion

        #region Events
        private void uGridAdjust_Load(object sender, EventArgs e)
        {
            try
            {
                // Load errors are only logged to the console and do not stop the control from
                // showing.
                this.DisableControl();

            }
            catch (Exception erd)
            {
                System.Console.WriteLine(erd.Message);

            }
        }
        private void DisableControl()
        {
            this.cDiscount.Visible = false;
            this.cTotal.Visible = false;

            // English labels are used for any configured language other than Thai, and Thai labels
            // otherwise.
            if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.Thai)
            {
                this.cProductCode.HeaderText = "Code";
                this.cName.HeaderText = "Item";
                this.cPrice.HeaderText = "Cost";
                this.cQuantity.HeaderText = "Adjust";
            }
            else
            {
                this.cProductCode.HeaderText = "รหัส";
                this.cName.HeaderText = "รายการ";
                this.cPrice.HeaderText = "ต้นทุน";
                this.cQuantity.HeaderText = "ปรับปรุง";
            }

            // Remaining is shown right after the item name, and amount right after the hidden
            // total column.
            this.cRemainQty.DisplayIndex = this.cName.DisplayIndex + 1;
            this.cAmount.DisplayIndex = this.cTotal.DisplayIndex + 1;
        }
        #endregion

        #region Sum


        /// <summary>
        /// Declared with new, so it hides the inherited member of that name. Handlers receive the
        /// total passed in and the sum of Quantity over non-deleted rows.
        /// </summary>
        public new event SumTotalAndQuantity SumRemainQuantityEvent;


        /// <summary>
        /// Defaults to when the control was created. Its date picks the day whose closing balance
        /// is read.
        /// </summary>
        internal DateTime BillDate = DateTime.Now;


        public void Base_SumTotalAndQuantity(decimal total, decimal sumQuantity)
        {

            DataTable dt = (DataTable)this.grid.DataSource;

            // A null or empty table returns early, so the sum event is not raised.
            if (dt == null || !(dt.Rows.Count > 0)) return;

            var woo = 0m;

            CarService.C.DataObject.Adjust_StockDetails Details = new DataObject.Adjust_StockDetails();
            foreach (DataRow dr in dt.Rows)
            {

                // Details reads its fields from whichever row is assigned here.
                Details.CurrentDataRow = dr;
                if (dr.RowState != DataRowState.Deleted)
                {
                    CarService.C.Biz.StockManager ProductMgr = new Biz.StockManager();

                    // The stock balance is read up to the last millisecond of BillDate's day, e.g.
                    // 10:00 on the 5th gives the 5th at 23:59:59.999, so that whole day's
                    // movements count.
                    dr[this.cRemainQty.DataPropertyName] = Convert.ToDouble(ProductMgr.ProductRemain(Details.ProductID, BillDate.Date.AddDays(1).AddMilliseconds(-1)));
                    // When the table has a non-null OriginalQty, it is subtracted from the
                    // balance, e.g. balance 10 and OriginalQty 4 give 6.
                    if (dr.Table.Columns.Contains("OriginalQty") && !(dr["OriginalQty"] == DBNull.Value))
                        dr[this.cRemainQty.DataPropertyName] = Convert.ToDouble(dr[this.cRemainQty.DataPropertyName])- Convert.ToDouble(dr["OriginalQty"]);
                    // Amount is the resulting stock: remaining plus the adjustment, e.g. remain 8
                    // and adjust -3 give 5.
                    dr[this.cAmount.DataPropertyName] = Convert.ToDouble(Details.Quantity + Convert.ToDouble(dr[this.cRemainQty.DataPropertyName]));
                    // Running sum of adjustments, e.g. rows of -3 and 5 give 2.
                    woo = woo + Convert.ToDecimal(Details.Quantity);
                }
            }
            Details = null;
            // This throws NullReferenceException if nothing is subscribed to
            // SumRemainQuantityEvent.
            this.SumRemainQuantityEvent(total, woo);
        }


        protected override void grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is TextBox)
            {
                // A handler is added each time the editor is shown, and editing controls are
                // reused, so handlers pile up on the same TextBox.
                e.Control.TextChanged += new System.EventHandler(tx_TextChanged);
                // Removing before adding keeps a single KeyPress handler, since delegates to the
                // same method on the same instance compare equal.
                e.Control.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(tx_KeyPress);
                e.Control.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tx_KeyPress);

            }
        }
        protected void tx_TextChanged(object sender, System.EventArgs e)
        {
            // The handling depends on the name of the column that holds the current cell.
            string cName = this.grid.Columns[this.grid.CurrentCell.ColumnIndex].Name;
            switch (cName)
            {
                case "cPrice":
                case "cQuantity":

                    TextBox tx = (TextBox)sender;
                    // Clearing a price or quantity cell on a row that already has an ID puts 1
                    // back in the box.
                    if (System.Convert.ToString(tx.Text) == ("")
                            && (this.grid.CurrentRow.Cells[cID.Name].Value != System.DBNull.Value))
                        tx.Text = 1.ToString();
                    break;
            }
        }
                
        private void tx_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string cName = this.grid.Columns[this.grid.CurrentCell.ColumnIndex].Name;
            switch (cName)
            {
                case "cPrice":
                case "cQuantity":
                    // Price and quantity keystrokes are checked as decimal input by
                    // utFormat.ValidateValue, which gets e by ref. The return skips the base
                    // handler.
                    Drarivan.C.Global.utFormat.ValidateValue(Drarivan.C.Utility.Format.eValidate.decimal_number, sender, ref e);
                 
                    return;
            }


            // Columns other than price and quantity keep the inherited key handling.
            base.tx_KeyPress(sender, e);

            
        }

        private void grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            System.Console.WriteLine();
        }
        #endregion
    }
}
