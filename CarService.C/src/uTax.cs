/*
 * Shows a bill's tax invoice number and saves it as a Receipts row linked to BillID, doing all
 * reads and writes in the transaction passed to the constructor. On Load it searches for that
 * bill's receipt: an existing one shows its code, otherwise a fresh record is prepared and the
 * next automatic number of the AR_Tax document is proposed. The save button rejects an empty
 * number or one held by another bill, adds the row only for a new receipt, stores the code, and
 * closes the parent form with OK. BillID must be set before the control loads.
 */
using Global = Drarivan.C.Global;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Drarivan.C;
using CarService.C.DataObject;

namespace CarService.C
{
    /// <summary>
    /// Issues the tax invoice number of one bill inside the bill's own transaction. App.SaveTax
    /// fills the bill fields, and reads txtTaxNo back after OK.
    /// </summary>
    public class uTax : uEdit
    {
        private IDbTransaction _Trans;
        private Receipts _o;
        /// <summary>
        /// True when no receipt row exists yet for BillID; decides whether saving adds a row.
        /// </summary>
        private bool _IsNew;

        /// <summary>
        /// The bill the tax invoice belongs to.
        /// </summary>
        internal int BillID { get; set; }

        public uTax(IDbTransaction Trans)
        {
            InitializeComponent();
            _Trans = Trans;
            SetCaption();
        }

        private void SetCaption()
        {
            // Runs after InitializeComponent has set the Thai caption, so only non-Thai languages
            // overwrite it.
            if (Global.Config.Language != Global.Config.eLanguage.TH) Tag = "Tax invoice";
        }

        /// <summary>
        /// frmToolPage finds this method by its name through reflection and passes the form's key
        /// events to it.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void uTax_Load(object sender, EventArgs e)
        {
            // A bill that already has a tax invoice keeps its number; a new one gets the next
            // number of the tax document.
            _o = new Receipts(_Trans);
            _o.drSearch["BillID"] = BillID;
            _o.Load(_o.drSearch, _Trans);
            _IsNew = _o.CurrentDataTable.Rows.Count == 0;
            if (!_IsNew) txtTaxNo.Text = _o.ReceiptCode;
            else
            {
                _o = new Receipts(_Trans);
                txtTaxNo.Text = App.oSystem.Document(App.Setting.eDocument.AR_Tax).GetAutoCode(_Trans);
            }
            txtTaxNo.Focus();
            DisableControl();
        }

        private void DisableControl()
        {
            base.DisableControl();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtTaxNo.Text == "")
                {
                    txtTaxNo.Focus();
                    throw new Exception(Message.Please.Select(App.Language.GetString("เลขที่ใบกำกับภาษี")).BeforeSave);
                }
                Receipts other = new Receipts(_Trans);
                other.drSearch["ReceiptCode"] = txtTaxNo.Text;
                other.Load(other.drSearch, _Trans);
                // The same number on this same bill passes, so saving an existing invoice again is
                // allowed.
                if (other.CurrentDataTable.Rows.Count > 0 && other.BillID != BillID)
                    throw new Exception(Message.Duplicate(App.Language.GetString("เลขที่ใบกำกับภาษี")).NewDataAgain);

                if (_IsNew)
                {
                    _o.BillID = BillID;
                    _o.CurrentDataTable.Rows.Add(_o.CurrentDataRow);
                }
                _o.ReceiptCode = txtTaxNo.Text;
                _o.Save(_Trans);
                _IsNew = false;
                ParentForm.DialogResult = DialogResult.OK;
                ParentForm.Close();
            }
            catch (Exception ex)
            {
                // Validation and save errors show as a warning and leave the form open for another
                // try.
                MessageBox.Show(ex.Message, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void InitializeComponent()
        {
            label1 = new Label { Location = new Point(12, 15), AutoSize = true, Name = "label1", Text = "อ้างอิงบิลเลขที่" };
            txtReferenceNo = new TextBox { Location = new Point(140, 12), Size = new Size(200, 24), Name = "txtReferenceNo", BorderStyle = BorderStyle.FixedSingle, ReadOnly = true };
            label2 = new Label { Location = new Point(12, 45), AutoSize = true, Name = "label2", Text = "ชื่อลูกค้า" };
            txtCustomerName = new TextBox { Location = new Point(140, 42), Size = new Size(330, 24), Name = "txtCustomerName", BorderStyle = BorderStyle.FixedSingle, ReadOnly = true };
            label3 = new Label { Location = new Point(12, 75), AutoSize = true, Name = "label3", Text = "ที่อยู่" };
            txtAddress = new TextBox { Location = new Point(140, 72), Size = new Size(330, 60), Name = "txtAddress", BorderStyle = BorderStyle.FixedSingle, ReadOnly = true, Multiline = true };
            label4 = new Label { Location = new Point(12, 143), AutoSize = true, Name = "label4", Text = "ยอดเงิน" };
            txtTotal = new TextBox { Location = new Point(140, 140), Size = new Size(200, 24), Name = "txtTotal", BorderStyle = BorderStyle.FixedSingle, ReadOnly = true, TextAlign = HorizontalAlignment.Right };
            label5 = new Label { Location = new Point(12, 173), AutoSize = true, Name = "label5", Text = "เลขที่ใบกำกับภาษี" };
            txtTaxNo = new TextBox { Location = new Point(140, 170), Size = new Size(200, 24), Name = "txtTaxNo", BorderStyle = BorderStyle.FixedSingle, BackColor = Color.LightCoral };
            SuspendLayout();
            btnSave.Location = new Point(295, 212);
            btnSave.Click += btnSave_Click;
            btnCancel.Location = new Point(390, 212);
            // uTax
            Font = new Font("Tahoma", 10F);
            Controls.AddRange(new Control[] { label1, txtReferenceNo, label2, txtCustomerName, label3, txtAddress, label4, txtTotal, label5, txtTaxNo });
            Name = "uTax";
            Size = new Size(485, 250);
            Tag = "ใบกำกับภาษี";
            Load += uTax_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        private Label label1, label2, label3, label4, label5;
        internal TextBox txtReferenceNo, txtCustomerName, txtAddress, txtTotal, txtTaxNo;
    }
}
