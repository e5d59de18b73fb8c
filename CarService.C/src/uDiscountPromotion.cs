/*
 * Edits one product's promotion for one customer type: the order quantity and the unit price that
 * go with it. The constructor loads an existing record when the given row has a nonzero
 * DiscountID, then takes the product and customer type from that row. On load, the record's values
 * fill the text boxes. Save first validates the input, then writes the record inside the optional
 * transaction and closes the parent form with OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Drarivan.C.Global;

namespace CarService.C
{
    public partial class uDiscountPromotion : Drarivan.C.uEdit
    {
        /// <summary>
        /// Record being edited; its ProductID and CustomerTypeID always come from the constructor's
        /// row.
        /// </summary>
        DataObject.DiscountPromotion _o;
        /// <summary>
        /// Optional transaction passed through to Save; null when the caller supplies none.
        /// </summary>
        IDbTransaction _Trans;

        public uDiscountPromotion(DataRow dr, IDbTransaction Trans = null)
        {
            InitializeComponent();
            _Trans = Trans;
            _o = new DataObject.DiscountPromotion();
            // A DiscountID of 0 means a new promotion, so nothing is loaded.
            if ((int)dr["DiscountID"] != 0)
                _o.Load((int)dr["DiscountID"]);
            _o.ProductID = (int)dr["ProductID"];
            _o.CustomerTypeID = (int)dr["CustomerTypeID"];
            // Appended so the label's designer text stays as a prefix.
            this.lblProductCode.Text += (string)dr["ProductCode"];
            this.lblProductName.Text += (string)dr["ProductName"];
            this.lblUnit.Text = (string)dr["UnitName"];

            SetCaption();
        }
        private void SetCaption()
        {
            // The Thai caption is set by the designer; other languages replace it here.
            if (Config.Language != Config.eLanguage.th)
                this.Tag = "Promotion";
        }

        private void uDiscountPromotion_Load(object sender, EventArgs e)
        {
            LoadData();
            txtOrderQuantity.Select();
        }
        private void LoadData()
        {
            // Quantity is shown with grouping and no decimals, e.g. 1500 becomes "1,500".
            txtOrderQuantity.Text = string.Format("{0:#,0}", _o.OrderQuantity);
            txtOrderUnitPrice.Text = string.Format("{0:#,0.00}", _o.OrderUnitPrice);
            // A quantity of 1 cannot be edited.
            if (_o.OrderQuantity==1)
                this.txtOrderQuantity.Enabled = false;
        }
        private void SaveData()
        {
            _o.OrderQuantity = Convert.ToSingle(txtOrderQuantity.Text);
            _o.OrderUnitPrice = Convert.ToDecimal(txtOrderUnitPrice.Text);
            // A new record's row is added to its table before saving.
            if (_o.DiscountID == 0)
                _o.CurrentDataTable.Rows.Add(_o.CurrentDataRow);
            _o.Save(_Trans);
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // On a failed check the form stays open with the input unchanged.
            if (!ValidateData()) return;
            try
            {
                SaveData();
                MessageBox.Show(Message.Save.Complete, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reached only when SaveData did not throw; any save or conversion error goes to
                // the catch instead.
                ParentForm.DialogResult = DialogResult.OK;
                ParentForm.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Message.Save.Error.BecauseOf(ex.Message), Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        private bool ValidateData()
        {
            try
            {
                // Non-numeric text also throws here, so it is reported by the same catch.
                if (Convert.ToDecimal(txtOrderUnitPrice.Text) <= 0)
                    throw new Exception(Massage_Selete_Price);
                var o = new DataObject.DiscountPromotion();
                o.drSearch["OrderQuantity"] = txtOrderQuantity.Text;
                o.drSearch["CustomerTypeID"] = _o.CustomerTypeID;
                o.drSearch["ProductID"] = _o.ProductID;
                o.Load(o.drSearch);
                // A match is a duplicate only if it is another record: editing promotion 5 and
                // finding 5 passes, finding 7 fails.
                if (o.CurrentDataTable.Rows.Count > 0)
                    if (_o.DiscountID != o.DiscountID)
                        throw new Exception(Massage_Order_Duplicate);
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
                MessageBox.Show(ex.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }
        private string Massage_Selete_Price
        {
            get
            {
                string result = "กรุณากำหนดราคามากกว่า 0";
                // Any language other than Thai gets the English text.
                if (Config.Language != Config.eLanguage.th)
                    result = "Please select price than 0";
                return result;
            }
        }

        private string Massage_Order_Duplicate
        {
            get
            {
                string result = "จำนวนสั่งซื้อ ซ้ำกับที่กำหนดไว้แล้ว";
                if (Config.Language != Config.eLanguage.th)
                    result = "Order quanity duplicate as already set.";
                return result;
            }
        }
    }
}
