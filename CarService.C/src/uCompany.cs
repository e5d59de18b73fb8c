/*
 * Shows the company row from App.oSystem.Company and the LINE notice rows from
 * App.oSystem.LineNotify in the panel's fields, and writes them back on save. Load fills the two
 * enum combos before LoadData, so the SelectedValue assignments can find a match. LoadData and
 * btnSave_Click walk the LineNotify rows in the same order, so list item i stands for row i. Save
 * checks the company name, then saves both objects in one transaction and rolls back if either
 * throws; Cancel simply runs LoadData again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CarService.C.DataObject;
using Global = Drarivan.C.Global;

namespace CarService.C
{
    /// <summary>
    /// Company settings: name, address, tax, PromptPay and LINE notices. It edits the selected
    /// company row that App.oSystem.Company holds, so the rest of the program sees the saved values
    /// at once.
    /// </summary>
    public partial class uCompany : UserControl
    {
        public uCompany()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes a key press from the host into this panel's own key handling.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void uCompany_Load(object sender, EventArgs e)
        {
            // The combos get their items first, because LoadData sets their SelectedValue and
            // needs the items there to match.
            App.Combo.Load(cboPromptPayType, typeof(App.Setting.ePromptPayType));
            App.Combo.Load(cboLineNotifyType, typeof(CarService.C.Utility.Network.Line.eNotifyType));
            LoadData();
        }

        private void LoadData()
        {
            System_Setting o = App.oSystem.Company;
            txtCompanyName.Text = o.CompanyName;
            txtCompanyAddress.Text = o.CompanyAddress;
            txtPhone.Text = o.Phone;
            txtFax.Text = o.Fax;
            txtTaxID.Text = o.TaxID;
            txtBranchNo.Text = o.BranchNo;
            txtBranchName.Text = o.BranchName;
            // The designer leaves this NumericUpDown at its default 0 to 100 range, and a stored
            // rate outside that range makes this assignment throw.
            nudVatRate.Value = o.VatRate;
            chkIsIncludeVat.Checked = o.IsIncludeVat;
            chkAutoSearch.Checked = o.AutoSearch;
            chkIsAlertArrears.Checked = o.IsAlertArrears;
            txtSavePicturePath.Text = o.SavePicturePath;
            chkIsUsedPromptPay.Checked = o.IsUsedPromptPay;
            cboPromptPayType.SelectedValue = o.PromptPayType;
            txtPromptPayNo.Text = o.PromptPayNo;
            cboLineNotifyType.SelectedValue = o.LineNotifyType;

            // One line per notice, ticked when it is in use.
            LineNotify n = App.oSystem.LineNotify;
            clbLineNotify.Items.Clear();
            foreach (DataRow dr in n.CurrentDataTable.Rows)
            {
                // Moves the shared cursor row so NotifyName and IsUse read this row; items are
                // added in row order, which the save loop depends on.
                n.CurrentDataRow = dr;
                clbLineNotify.Items.Add(n.NotifyName, n.IsUse);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Checked before the transaction starts, so an empty name writes nothing.
            if (txtCompanyName.Text == "")
            {
                txtCompanyName.Focus();
                MessageBox.Show(Message.Please.Select(App.Language.GetString("ชื่อบริษัท")).BeforeSave, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            App.DB.BeginTransaction();
            try
            {
                System_Setting o = App.oSystem.Company;
                o.CompanyName = txtCompanyName.Text;
                o.CompanyAddress = txtCompanyAddress.Text;
                o.Phone = txtPhone.Text;
                o.Fax = txtFax.Text;
                o.TaxID = txtTaxID.Text;
                o.BranchNo = txtBranchNo.Text;
                o.BranchName = txtBranchName.Text;
                // The cast drops any fraction of the decimal value, so 7.9 would become 7.
                o.VatRate = (int)nudVatRate.Value;
                o.IsIncludeVat = chkIsIncludeVat.Checked;
                o.AutoSearch = chkAutoSearch.Checked;
                o.IsAlertArrears = chkIsAlertArrears.Checked;
                o.SavePicturePath = txtSavePicturePath.Text;
                o.IsUsedPromptPay = chkIsUsedPromptPay.Checked;
                // Convert.ToInt32 turns a null SelectedValue, when nothing is chosen, into 0.
                o.PromptPayType = Convert.ToInt32(cboPromptPayType.SelectedValue);
                o.PromptPayNo = txtPromptPayNo.Text;
                o.LineNotifyType = Convert.ToInt32(cboLineNotifyType.SelectedValue);
                o.Save(App.DB.GetActiveTransaction());

                LineNotify n = App.oSystem.LineNotify;
                // Index i is both the table row and the list item, which holds only while the
                // table keeps the order LoadData used.
                for (int i = 0; i < n.CurrentDataTable.Rows.Count; i++)
                {
                    n.CurrentDataRow = n.CurrentDataTable.Rows[i];
                    n.IsUse = clbLineNotify.GetItemChecked(i);
                }
                // Saved in the same transaction as the company row, so a failure here rolls back
                // the company changes too.
                n.Save(App.DB.GetActiveTransaction());

                App.DB.CommitTransaction();
                MessageBox.Show(Message.Save.Complete, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                App.DB.RollbackTransaction();
                MessageBox.Show(Message.Save.Error.BecauseOf(ex.Message), Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Throws away the edits and shows the stored settings again.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnBrowsePath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = txtSavePicturePath.Text;
                // The dialog opens at the current path, and only OK replaces it.
                if (dlg.ShowDialog() == DialogResult.OK) txtSavePicturePath.Text = dlg.SelectedPath;
            }
        }
    }
}
