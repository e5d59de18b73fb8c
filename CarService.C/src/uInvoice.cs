/*
 * A Windows Forms control that creates, edits, charges and prints one sale bill held in an
 * AR_Invoice (_bill). The constructor stores the bill ID in txtBillCode.Tag. Load starts a
 * BackgroundWorker that loads the bill, and its completion handler fills the controls through
 * LoadData or ClearData and binds the detail table to the grid. Grid edits feed the footer totals,
 * and GrandTotal_Change decides whether Save is enabled. btnSave_Click validates, begins a
 * transaction, saves and prints. It then calls btnCancel_Click, which commits any open transaction
 * and reloads a blank bill; when hosted in frmLookup it closes that form instead.
 */
using Global = Drarivan.C.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Drarivan.C;
using CarService.C.Biz.Bill;
using CarService.C.DataObject;
using CarService.C.PrintObject;

using ReportData = CarService.C.PrintObject;
using ReportBiz = CarService.C.Biz;
using ReportDataObject = CarService.C.DataObject;
using Drarivan.C.Utility;
using CarService.C.Component.QRCode;

namespace CarService.C
{
    public partial class uInvoice : uEdit
    {
        #region Global utility
        /// <summary>
        /// Translates a fixed set of Thai prompts to English when the configured language is
        /// English. Any other text, or any other language, comes back unchanged.
        /// </summary>
        static string GetString(string ThaiString)
        {
            if (Global.Config.Language == Global.Config.eLanguage.English)
                switch (ThaiString)
                {
                    case "ไม่มี ข้อมูลลูกค้ารหัส ":
                        ThaiString = "No Data of Customer Code ";
                        break;
                    case "เลขที่ใบขาย มีการบันทึกไปแล้ว ต้องการเลขที่อัตโนมัติใหม่ ?":
                        ThaiString = "Sale bill code is duplicated. you want to new generate?";
                        break;
                    case "ชำระเงินแล้ว กำหนดเลขที่ใบเสร็จ ให้เรียบร้อย":
                        ThaiString = "Please specify Receipt Code for payment status.";
                        break;
                    case "เลขที่ใบเสร็จนี้ มีการบันทึกไปแล้ว ต้องการเลขที่อัตโนมัติใหม่ ?":
                        ThaiString = "Receipt code is duplicated. you want to new generate?";
                        break;
                    case "ยกเลิกการพิมพ์ใบกำกับโดยผู้ใช้งาน":
                        ThaiString = "Cancel printing of tax invoice by users.";
                        break;
                }
            return ThaiString;
        }
        #endregion

        /// <summary>
        /// Payment panel created in the constructor. Because it is added to tpPayment first, it is
        /// the control the uPayment property returns as Controls[0].
        /// </summary>
        uPayment _uPayment;
        /// <summary>
        /// Loaded on the worker thread in bw_DoWork and used on the UI thread afterwards. Most
        /// handlers dereference it without a check, so they must not run before the first load
        /// completes.
        /// </summary>
        AR_Invoice _bill;
        /// <summary>
        /// Current print job. SetPrintData returns no data while a job exists whose
        /// IsPrintedCompleted is false, and Print clears it after printing.
        /// </summary>
        CarService.C.PrintObject.Bill prt;
        /// <summary>
        /// Cash amount shown in the payment panel right after loading. GetDifferencePrice subtracts
        /// it from the current cash to get the change for an already paid bill.
        /// </summary>
        decimal OldCash = 0;

        /// <summary>
        /// BillID 0 opens a new blank bill. Any other value is the ID of a stored bill to edit.
        /// </summary>
        public uInvoice(int BillID = 0)
        {
            InitializeComponent();
            // Grid sum changes flow to Product_Total, footer grand-total changes to
            // GrandTotal_Change, and the grid's customer prompt to CustomerFocus.
            uGrid.sumTotalEvent += new uGridBill.SumTotal(Product_Total);
            uFooter.GrandTotalChangeEvent += new uFooterBillBase.GrandTotal_Change(GrandTotal_Change);
            uGrid.onCustomerFocus += new uGridInvoice.OnCustomerFocus(CustomerFocus);

            _uPayment = new uPayment();
            ((Control)_uPayment).Dock = DockStyle.Fill;
            tpPayment.Controls.Add((Control)_uPayment);

            // The bill ID lives in this Tag: bw_DoWork loads by it, Keydown tests it for 0, and
            // btnCancel_Click resets it to 0 before reloading.
            txtBillCode.Tag = BillID;
            SetCaption();
        }

        /// <summary>
        /// Replaces the Thai Tag text set by the designer with an English one when the language is
        /// English. Otherwise the designer value stays.
        /// </summary>
        private void SetCaption()
        {
            if (Global.Config.Language == Global.Config.eLanguage.English)
                base.Tag = "Sale";
        }

        /// <summary>
        /// Hotkeys apply only in the Enterprise edition; the whole else-if chain sits under that
        /// edition test. F1 and F2 go to the grid, F10 acts as Save, and Escape cancels.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            if (Global.Config.Edition == Global.Config.eEdition.Enterprise)
                if (e.KeyData == Keys.F1)
                    uGrid.Keydown(e);
                else if (e.KeyData == Keys.F2)
                    uGrid.Keydown(e);
                else if (e.KeyData == Keys.F10)
                {
                    // btnSave is passed as sender because btnSave_Click casts the sender to Button
                    // and reads its caption to choose between saving and print-only.
                    if (btnSave.Enabled)
                        btnSave_Click(btnSave, null);
                }
                else if (e.KeyData == Keys.Escape)
                {
                    // A Tag of 0 means the bill has never been saved, so discarding it needs
                    // confirmation. A stored bill is closed without asking.
                    if ((int)txtBillCode.Tag == 0)
                    {
                        if (MessageBox.Show(Message.Question.Cancel("การทำรายการเดิม"), Global.Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            btnCancel_Click(null, null);                        
                    }
                    else
                        btnCancel_Click(null, null);
                }
        }

        /// <summary>
        /// Raised by the grid. It moves focus to the customer code and shows the message only when
        /// it is not empty.
        /// </summary>
        void CustomerFocus(string Massage)
        {
            txtCustomerCode.Select();
            if (Massage != "") MessageBox.Show(Massage, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Grid total handler. It writes the sum with the "#,0.00" format, for example 1234.5
        /// becomes "1,234.50", updates the row count and then recalculates the footer grand total.
        /// </summary>
        void Product_Total(decimal total)
        {
            uFooter.txtTotal.Text = string.Format("{0:#,0.00}", total);
            int c = 0;
            // The count is taken from the grid's bound table view once the bill's detail table
            // exists. Before that the label shows 0 records.
            if (_bill.dtDetail != null)
                c = ((DataTable)uGrid.DataSource).DefaultView.Count;
            lblItems.Text = App.Language.Common.RecordCount(c);

            // VAT is read from the footer before CalculatedGrandTotal runs, so this is the VAT
            // text as it stood before recalculation. Empty text counts as 0.
            decimal Vat = 0;
            if (!string.IsNullOrEmpty(uFooter.txtVat.Text))
                Vat = Convert.ToDecimal(uFooter.txtVat.Text);

            uFooter.CalculatedGrandTotal();
            // A bill with VAT resets the tax print box to the tax document's configured default.
            if (Vat > 0) chkPrintTax.Checked = App.oSystem.Document(App.Setting.eDocument.AR_Tax).PrintDefault;
        }

        /// <summary>
        /// Customer type of the loaded master. It is only valid after the worker has loaded _bill.
        /// </summary>
        internal int CustomerTypeID { get { return _bill.oMaster.CustomerTypeID; } }

        #region Event

        /// <summary>
        /// Save ends up enabled only when the grand total is above 0 and the grid still holds at
        /// least one row with a non-zero ProductID after the null-row cleanup.
        /// </summary>
        private void GrandTotal_Change(decimal GrandTotal)
        {
            if (GrandTotal > 0)
            {
                // Pushes the total to the payment panel so its amounts follow the footer.
                uPayment.GrandTotal = GrandTotal;
                DataTable dt = (DataTable)uGrid.DataSource;
                Global.utFormat.RemoveNullRow(dt, "ProductCode", true);
                if (dt.Rows.Count != 0)
                {
                    try
                    {
                        // CopyToDataTable throws when no row matches the filter, so a grid holding
                        // only ProductID 0 rows lands in the catch and disables Save.
                        dt = dt.Select("ProductID<>0").CopyToDataTable();

                        if (dt.DefaultView.Count > 0)
                            btnSave.Enabled = true;
                        else
                            btnSave.Enabled = false;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                        btnSave.Enabled = false;
                    }
                }
                else
                    btnSave.Enabled = false;
            }
            else
                btnSave.Enabled = false;
            // The tax print box is usable only while the footer VAT is above 0.
            Global.UI.SetEnabled(chkPrintTax, Convert.ToDecimal(uFooter.txtVat.Text) > 0);
            // The large read-only display mirrors the grand total in the same "#,0.00" format.
            txtDisplay.Text = string.Format("{0:#,0.00}", GrandTotal);

            // A bill whose code equals the configured deleted-bill name is locked. This runs last,
            // so it overrides the Save state set above.
            if (_bill.oMaster.BillCode == App.Setting.DeleteBillName)
            {
                txtBillCode.Enabled = false;
                btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// Also reused by btnCancel_Click to start a fresh bill. It fills the status list from the
        /// eBillStatus enum, adds a payment panel, starts the background load and applies the
        /// edition limits. Errors are only written to the console.
        /// </summary>
        private void uInvoice2_Load(object sender, EventArgs e)
        {
            try
            {
                Global.AppSetting.Combo.Load(cboStatus, typeof(Global.AppSetting.eBillStatus), false);

                uPayment uPayment = new uPayment();
                uPayment.Dock = System.Windows.Forms.DockStyle.Fill;
                tpPayment.Controls.Add(uPayment);

                // RunWorkerAsync throws if the worker is still running, so a second load request
                // while busy is skipped.
                if (!bw.IsBusy) bw.RunWorkerAsync();

                DisasbleControl();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Enterprise keeps every control, including the requisition print box. Professional hides
        /// and disables that box. Every other edition also hides the add-customer button and the
        /// PromptPay box and removes the payment tab.
        /// </summary>
        void DisasbleControl()
        {
            chkPrintRequisition.Visible = true;
            if (Global.Config.Edition == Global.Config.eEdition.Enterprise)
                return;


            chkPrintRequisition.Visible = false;
            chkPrintRequisition.Enabled = chkPrintRequisition.Visible;

            if (Global.Config.Edition == Global.Config.eEdition.Professional)
                return;

            btnAddCustomer.Visible = false;
            chkPromptpay.Visible = false;
            tc.TabPages.Remove(tpPayment);
        }

        /// <summary>
        /// Returns the first control in tpPayment, which is the panel added in the constructor.
        /// Removing the tab page leaves its controls in place, so this still works after the tab is
        /// removed.
        /// </summary>
        uPayment uPayment
        {
            get
            {
                return (uPayment)tpPayment.Controls[0];
            }
        }

        /// <summary>
        /// Shortcut to the loaded master; several methods declare a local m that hides it.
        /// </summary>
        AR_Invoice.Master m { get { return _bill.oMaster; } }

        /// <summary>
        /// Runs on the worker thread and only loads data. All control updates wait for
        /// RunWorkerCompleted on the UI thread.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            _bill = new AR_Invoice();
            _bill.Load((int)txtBillCode.Tag);
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            AR_Invoice.Master m = _bill.oMaster;

            // Every branch maps the PromptPay box to the Transfer payment type. Only a stored bill
            // in a company using PromptPay also sets the payment BillType to the AR_Service
            // document name.
            if (m.BillID != 0)
            {
                if (App.Systems.Company.IsUsedPromptPay)
                {
                    _bill.payment.BillType = App.Setting.eDocument.AR_Service.ToString();
                    _bill.payment.MapControl(chkPromptpay, Drarivan.C.Payment.ePaymentType.Transfer);
                }
                else
                {
                    _bill.payment.MapControl(chkPromptpay, Drarivan.C.Payment.ePaymentType.Transfer);
                }
            }
            else
                _bill.payment.MapControl(chkPromptpay, Drarivan.C.Payment.ePaymentType.Transfer);

            //Display ข้อมูล
            if (m.BillID != 0)
                LoadData();
            else
                ClearData();

            // Columns are not generated from the table, so the grid keeps its own column layout
            // when the detail table is bound.
            uGrid.AutoGenerateColumns = false;
            uGrid.DataSource = _bill.dtDetail;
            uGrid.CalculateSumDetail();

            // Marks the freshly loaded detail rows as unchanged, so only edits made after this
            // point count as pending changes.
            _bill.dtDetail.AcceptChanges();

            uFooter.NewMaster = m;
            // The payment panel needs the bill ID; for a new bill this is 0.
            uPayment.BillID = m.BillID;

            // When the payment panel is not visible, its tab is removed. Otherwise the current
            // cash text becomes the OldCash baseline and PromptPay starts unticked.
            if (!uPayment.Visible)
            {
                tc.Controls.Remove(tpPayment);
            }
            else
            {
                OldCash = Convert.ToDecimal(uPayment.txtCash.Text);
                chkPromptpay.Checked = false;
            }

            // These defaults run after LoadData and ClearData, so they override the receipt print
            // state those methods set from the status.
            chkPrintInvoice.Checked = App.oSystem.Document(App.Setting.eDocument.AR_Invoice).PrintDefault;
            chkPrintReceipt.Checked = App.oSystem.Document(App.Setting.eDocument.AR_Receipt).PrintDefault;
            chkPrintTax.Checked = App.oSystem.Document(App.Setting.eDocument.AR_Tax).PrintDefault;
            chkPrintRequisition.Checked = App.oSystem.Document(App.Setting.eDocument.Requisition).PrintDefault;


            // A new bill puts focus on the grid so items can be entered at once.
            if (m.BillID == 0) uGrid.DefaultFocus();

            // Shows the F10 and Esc hotkeys on the buttons, matching the Enterprise-only handling
            // in Keydown.
            if (Global.Config.Edition == Global.Config.eEdition.Enterprise)
            {
                Global.UI.SetKeyText(btnSave, Drarivan.C.Utility.UI.eHotKey.F10);
                Global.UI.SetKeyText(btnCancel, Drarivan.C.Utility.UI.eHotKey.Esc);
            }
        }

        /// <summary>
        /// Copies the stored master into the controls. The customer ID goes into
        /// txtCustomerCode.Tag, where SaveData reads it back.
        /// </summary>
        private void LoadData()
        {
            AR_Invoice.Master m = _bill.oMaster;

            txtBillCode.Text = m.BillCode;
            txtReceiptNo.Text = m.BillCodeReceipt;
            dtpInvoiceDate.Value = m.BillDate;
            dtpDueDate.Value = m.BillDueDate;
            cboStatus.SelectedValue = m.BillStatusID;

            txtCustomerCode.Text = m.CustomerCode;
            txtCustomerCode.Tag = m.CustomerID;
            txtCustomerName.Text = m.CustomerName;

            txtRemark.Text = m.Note;
            cboStatus.SelectedValue = m.BillStatusID;

            // A Paid bill gets the "พิมพ์" caption. btnSave_Click tests the caption with
            // StartsWith and then only prints, without validating or saving. Discount type and
            // PromptPay are locked for such a bill.
            if (m.BillStatusID == (int)App.Setting.eBillStatus.Paid)
            {
                SetKeyText(btnSave, "พิมพ์");
                uFooter.cboDiscountType.Enabled = false;
                chkPromptpay.Enabled = false;
            }

            if (m.BillStatusID != (int)App.Setting.eBillStatus.Paid)
                btnSave.Text = App.Language.GetString("บันทึก");
            btnCancel.Text = App.Language.GetString("ปิด");

            uGrid.AutoGenerateColumns = false;
            uGrid.DataSource = _bill.dtDetail;

            // Receipt printing follows the status: unticked for Unpaid, ticked for Paid.
            if (Convert.ToInt32(cboStatus.SelectedValue) == (int)App.Setting.eBillStatus.Unpaid)
                chkPrintReceipt.Checked = false;
            if (Convert.ToInt32(cboStatus.SelectedValue) == (int)App.Setting.eBillStatus.Paid)
                chkPrintReceipt.Checked = true;

            // The PromptPay box is hidden only when it is unticked and the company does not use
            // PromptPay.
            if (!chkPromptpay.Checked && !App.Systems.Company.IsUsedPromptPay)
                chkPromptpay.Visible = false;
        }

        /// <summary>
        /// Prepares a new bill. Bill and receipt numbers come from document auto-numbering, using
        /// the active transaction if there is one, and both dates are set to today.
        /// </summary>
        private void ClearData()
        {
            txtBillCode.Text = App.oSystem.Document(App.Setting.eDocument.AR_Invoice).GetAutoCode(App.DB.GetActiveTransaction());
            txtReceiptNo.Text = App.oSystem.Document(App.Setting.eDocument.AR_Receipt).GetAutoCode(App.DB.GetActiveTransaction());

            dtpInvoiceDate.Value = DateTime.Now.Date;
            dtpDueDate.Value = DateTime.Now.Date;
            cboStatus.SelectedValue = (int)Global.AppSetting.eBillStatus.Request;
            // Called directly so the receipt fields and captions match the Request status even
            // when setting SelectedValue raised no change event.
            cboStatus_SelectedIndexChanged(null, null);
            try
            {
                // If the default customer cannot be applied, the customer boxes are left empty.
                RefreshCustomer(App.Setting.drDefaultCustomer);
            }
            catch (Exception ex)
            {
                // The customer boxes are reset here; ID 0 with an empty name later passes
                // ValidateData as a bill without a customer.
                txtCustomerCode.Tag = 0;
                txtCustomerCode.Text = "";
                txtCustomerName.Text = "";
                Console.Write(ex.Message);
            }
            // A new bill takes its VAT mode and VAT rate from the company settings.
            _bill.oMaster.IsIncludeVat = App.oSystem.Company.IsIncludeVat;
            _bill.oMaster.Vat = App.oSystem.Company.VatRate;
            txtRemark.Text = "";

            uPayment.GrandTotal = 0;

            // A null Tag makes the next SetPrintData copy the print name and address into the
            // master again.
            chkPrintInvoice.Tag = null;

            // Overrides the caption set by cboStatus_SelectedIndexChanged, so a new bill always
            // starts with "คิดเงิน", which btnSave_Click treats as a charge.
            btnSave.Text = App.Language.GetString("คิดเงิน");
            btnCancel.Text = App.Language.GetString("ยกเลิก");

            chkPromptpay.Visible = App.Systems.Company.IsUsedPromptPay;
            // A new bill shows the remark tab, and the payment tab is removed.
            tc.SelectedTab = tpRemark;
            tc.TabPages.Remove(tpPayment);
        }

        /// <summary>
        /// Skipped until the worker has produced _bill, because the status list is filled during
        /// Load before loading ends.
        /// </summary>
        private void cboStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboStatus.SelectedValue != null && _bill != null)
            {
                AR_Invoice.Master m1 = _bill.oMaster;
                // A second copy is loaded from the database so the stored status can be compared
                // with the one being selected.
                AR_Invoice _bill2 = new AR_Invoice();
                _bill2.Load(m1.BillID);
                _bill.oMaster.BillStatusID = Convert.ToInt32(cboStatus.SelectedValue);

                langauge l = App.Language;

                // m1 is the same object as _bill.oMaster, so this test sees the status just
                // assigned from the list, not the stored one.
                if (m1.BillStatusID == (int)App.Setting.eBillStatus.Paid)
                {
                    txtReceiptNo.Visible = true;
                    // Choosing Paid with no receipt number takes the next receipt auto-code,
                    // fetched without a transaction.
                    if (txtReceiptNo.Text == "")
                        txtReceiptNo.Text = App.oSystem.Document(App.Setting.eDocument.AR_Receipt).GetAutoCode(null);

                    chkPrintReceipt.Checked = App.oSystem.Document(App.Setting.eDocument.AR_Receipt).PrintDefault;

                    if (m1.BillID == 0)
                        btnSave.Text = l.GetString("คิดเงิน");
                    else
                    {
                        // A stored Unpaid bill that is switched to Paid is being charged now and
                        // gets the "คิดเงิน" caption. A bill that was already stored as Paid keeps
                        // the plain save caption.
                        if (_bill2.oMaster.BillStatusID == (int)App.Setting.eBillStatus.Unpaid)
                            btnSave.Text = l.GetString("คิดเงิน");
                        else
                            btnSave.Text = l.GetString("บันทึก");
                    }
                }
                else
                {
                    // Any non-Paid status hides and clears the receipt number and turns off
                    // receipt printing.
                    txtReceiptNo.Visible = false;
                    txtReceiptNo.Text = "";
                    chkPrintReceipt.Checked = false;
                    btnSave.Text = l.GetString("บันทึก");
                }
                // The receipt label and the receipt print box follow the receipt number's
                // visibility.
                lblReceiptNo.Visible = txtReceiptNo.Visible;
                chkPrintReceipt.Enabled = txtReceiptNo.Visible;

                if (Global.Config.Edition == Global.Config.eEdition.Enterprise)
                {
                    Global.UI.SetKeyText(btnSave, Drarivan.C.Utility.UI.eHotKey.F10);
                    Global.UI.SetKeyText(btnCancel, Drarivan.C.Utility.UI.eHotKey.Esc);
                }
            }
        }

        /// <summary>
        /// Inside a frmLookup host it only closes that form. Otherwise it commits any open
        /// transaction, including the one btnSave_Click began, calls NotifyOut, and reloads a blank
        /// bill.
        /// </summary>
        protected override void btnCancel_Click(object sender, System.EventArgs e)
        {
            if (this.ParentForm != null && this.ParentForm.Name == "frmLookup")
                this.ParentForm.Close();
            else
            {
                if (App.DB.GetActiveTransaction() != null)
                {
                    App.DB.CommitTransaction();
                    App.network.line.NotifyOut();
                }

                // Resetting the Tag makes the reload that follows open a new bill instead of the
                // one just handled.
                txtBillCode.Tag = 0;
                uInvoice2_Load(null, null);
            }
        }

        /// <summary>
        /// Runs outside the Standard edition after SaveData, inside the still-open save
        /// transaction. It asks StockManager for a warning text covering the detail rows.
        /// </summary>
        void BelowProductWarning()
        {
            if (Global.Config.Edition != Global.Config.eEdition.Standard)
            {
                ReportBiz.StockManager s = new Biz.StockManager();

                string Massage = s.GetBelowProductWarning(_bill.dtDetail, App.DB.GetActiveTransaction());
                s = null;

                if (Massage != "")
                {
                    // When feature 202 is in use, the warning is also appended to the outgoing
                    // line message, separated from any earlier text by a blank line.
                    if (App.oSystem.IsUse(202))
                    {
                        if (App.network.line.msg != "")
                            App.network.line.msg += "\n\n";
                        App.network.line.msg += Massage;
                    }
                    MessageBox.Show(Massage, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Each failed check throws, and the catch shows the message as a warning and returns
        /// false. Duplicate numbers are settled by asking the user, and the regenerated number is
        /// not checked again.
        /// </summary>
        bool ValidateData()
        {

            // Record-limit check; it returns false before any field is validated.
            if (!App.LimitRecord(App.Setting.eDocument.AR_Invoice)) return false;

            try
            {
                if (txtBillCode.Text == "")
                {
                    txtBillCode.Focus();
                    throw new Exception(Message.Please.Select("เลขที่เอกสาร").BeforeSave);
                }

                if (Convert.ToInt32(cboStatus.SelectedValue) == (int)App.Setting.eBillStatus.Paid && txtReceiptNo.Text == "")
                {
                    txtReceiptNo.Focus();
                    throw new Exception(GetString("ชำระเงินแล้ว กำหนดเลขที่ใบเสร็จ ให้เรียบร้อย"));
                }

                // Fails only when a customer ID is set but the name is empty. ID 0 with an empty
                // name passes, so a bill without a customer is accepted.
                if (txtCustomerName.Text == "" && Convert.ToInt32(txtCustomerCode.Tag) != 0)
                {
                    txtCustomerCode.Focus();
                    throw new Exception(Message.Please.Select("ลูกค้า").BeforeSave);
                }

                //Check ใน DataBase, Code ที่ input ตรงกันหรือไม่
                CustomerInvoiceMasters dr = new CustomerInvoiceMasters();
                AR_Invoice.Master m = _bill.oMaster;

                dr.drSearch["BillCode"] = txtBillCode.Text;
                dr.Load(dr.drSearch);
                // A match that belongs to the same bill is not a duplicate. For example, editing
                // bill 15 whose own stored row has this code gives dr.BillID 15 and no prompt.
                if (dr.CurrentDataTable.Rows.Count > 0)
                {
                    if (dr.BillID != m.BillID)
                    {
                        if (MessageBox.Show(GetString("เลขที่ใบขาย มีการบันทึกไปแล้ว ต้องการเลขที่อัตโนมัติใหม่ ?"), Global.Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            return false;
                        // Answering Yes replaces the code with a new auto-number fetched outside
                        // any transaction.
                        txtBillCode.Text = App.oSystem.Document(App.Setting.eDocument.AR_Invoice).GetAutoCode(null);
                    }
                }

                // Receipt numbers are checked only while the receipt box is shown, which
                // cboStatus_SelectedIndexChanged ties to the Paid status.
                if (txtReceiptNo.Visible)
                {
                    dr = new CustomerInvoiceMasters();
                    dr.drSearch["BillCodeReceipt"] = txtReceiptNo.Text;
                    dr.Load(dr.drSearch);
                    if (dr.CurrentDataTable.Rows.Count > 0)
                    {
                        if (dr.BillID != m.BillID)
                        {
                            if (MessageBox.Show(GetString("เลขที่ใบเสร็จนี้ มีการบันทึกไปแล้ว ต้องการเลขที่อัตโนมัติใหม่ ?"), Global.Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                                return false;
                            txtReceiptNo.Text = App.oSystem.Document(App.Setting.eDocument.AR_Receipt).GetAutoCode(null);
                        }
                    }
                }

                dr = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the controls back into the master, then saves the bill, the tax document and the
        /// cash drawer, all on the caller's transaction. Any exception propagates to btnSave_Click,
        /// which rolls back.
        /// </summary>
        void SaveData(IDbTransaction Trans)
        {
            AR_Invoice.Master m = _bill.oMaster;

            m.BillCode = txtBillCode.Text;
            m.BillCodeReceipt = txtReceiptNo.Text;
            m.BillDate = dtpInvoiceDate.Value;
            m.BillDueDate = dtpDueDate.Value;

            // Unboxing needs an int in the Tag, which RefreshCustomer, LoadData and the ClearData
            // fallback store.
            m.CustomerID = (int)txtCustomerCode.Tag;

            m.BillStatusID = Convert.ToInt32(cboStatus.SelectedValue);
            // Only a Paid bill keeps a receipt number.
            if (m.BillStatusID != (int)App.Setting.eBillStatus.Paid)
                m.BillCodeReceipt = "";

            // Takes the first company row marked IsSelected. If none is marked, CopyToDataTable
            // throws and the whole save fails.
            DataTable dtSystem = App.oSystem.Company.CurrentDataTable.Select("IsSelected=true").CopyToDataTable();
            m.SystemID = Convert.ToInt32(dtSystem.Rows[0]["ID"]);
            // The footer writes its computed totals into the master.
            uFooter.GetData(m);

            m.Note = txtRemark.Text;

            ///PromptPay
            DataRow dr = (DataRow)chkPromptpay.Tag;
            // The PromptPay box's Tag holds the payment DataRow, which becomes the payment
            // object's current row before CardID is read or set.
            _bill.payment.CurrentDataRow = dr;
            // Net effect: when ticked, an empty-string CardID becomes the company PromptPay number
            // and any other value is left as is. When unticked, CardID is cleared.
            if (chkPromptpay.Checked)
            {
                if (_bill.payment.CardID == "")
                    if (!string.IsNullOrEmpty(_bill.payment.CardID))
                    {
                        if (m.IsChanged)
                            _bill.payment.CardID = App.Systems.Company.PromptPayNo;
                    }
                    else
                        _bill.payment.CardID = App.Systems.Company.PromptPayNo;
            }
            else
                _bill.payment.CardID = "";
            _bill.dtPaymentDetail = uPayment.dtPaymentDetail;

            string messageSend = "";
            // The message shows the receipt number, which is empty unless the bill is Paid.
            string billCode = App.Language.GetString("เลขที่") + " " + m.BillCodeReceipt;
            string grandPrice = string.Format("{0} {1} {2}", App.Language.GetString("ยอดเงิน"), Convert.ToDecimal(uFooter.txtGrandTotal.Tag), App.Language.GetString("บาท"));

            //Save
            if (App.oSystem.IsUse(301))
            {
                messageSend = App.Language.GetString("แก้ไขใบขาย");
                // Compares the footer's displayed grand total with the value held in its Tag; for
                // example 1,200 against 1,000 gives a change of 200.
                decimal diffGrandPrice = Convert.ToDecimal(uFooter.txtGrandTotal.Text) - Convert.ToDecimal(uFooter.txtGrandTotal.Tag);

                // A new bill reports an opening with the master TotalPrice. An edit reports the
                // previous amount, then either the new amount and the change or a no-change note.
                if (m.BillID == 0)
                {
                    grandPrice = string.Format("{0} {1} {2}", App.Language.GetString("ยอดเงิน"), m.TotalPrice, App.Language.GetString("บาท"));
                    messageSend = App.Language.GetString("เปิดใบขายใหม่") + " " + billCode + " " + grandPrice;
                }
                else
                {
                    messageSend += billCode + grandPrice;
                    if (diffGrandPrice != 0)
                    {
                        messageSend += string.Format(" {1} {2} {3}", grandPrice, App.Language.GetString("เป็น"), m.TotalPrice, App.Language.GetString("บาท"));
                        messageSend += string.Format("\n{0} {1} {2}", App.Language.GetString("เปลี่ยนแปลง"), diffGrandPrice, App.Language.GetString("บาท"));
                    }
                    else
                        messageSend += " " + App.Language.GetString("ไม่เปลี่ยนแปลง");
                }
                // The message goes into the line message only when feature 301 is in use.
                // Otherwise messageSend stays empty for the cash-drawer step.
                App.network.line.msg += messageSend;
            }
            //=====End ยอดเงินที่เปลี่ยนแปลง
            decimal difference = GetDifferencePrice(Trans);
            //=====
            _bill.Save(Trans);


            // Tax is issued only when the tax box is ticked and enabled. Otherwise any existing
            // tax document for the master is cancelled on the same transaction.
            if (chkPrintTax.Checked && chkPrintTax.Enabled)
                SaveTax(Trans);
            else
                App.CancelTax(_bill.oMaster, Trans);

            //=========================
            //Save Cash Drawer
            //=========================
            Drarivan.C.FileSetting.DeviceSetting ds = App.oSystem.Device;
            //-1 is return money, 1 is add money
            if (difference != 0)
            {
                // The drawer is touched only when the cash difference is non-zero and the device
                // setting uses a cash drawer.
                if (ds.device.UsedCashDrawer)
                {
                    Drarivan.C.Utility.Device.CashDrawer cd = new Drarivan.C.Utility.Device.CashDrawer();
                    cd.OpenDrawer(ds.cashDrawer);
                    cd = null;
                    if (messageSend != "")
                        messageSend += "\n\n";

                    // The drawer total is read before SaveCashDrawer runs and again after it, so
                    // the message holds both the old total and the new one.
                    messageSend += string.Format("{0} {1} {2}", App.Language.GetString("ยอดเงินในลิ้นชักเก็บเงินเดิม"), ds.cashDrawer.CashTotal, App.Language.GetString("บาท"));
                    grandPrice = string.Format("\n{0} {1} {2}", App.Language.GetString("นำเงินเข้า"), difference, App.Language.GetString("บาท"));
                    // The sign chooses the wording, and money taken out is shown as a positive
                    // amount: a difference of -300 reads "นำเงินออก 300".
                    if (difference < 0)
                        grandPrice = string.Format("\n{0} {1} {2}", App.Language.GetString("นำเงินออก"), Math.Abs(difference), App.Language.GetString("บาท"));

                    messageSend += grandPrice;

                    App.SaveCashDrawer(_bill, uFooter.txtGrandTotal, Trans);

                    messageSend += string.Format("\n{0} {1} {2}", App.Language.GetString("ยอดเงิน"), ds.cashDrawer.CashTotal, App.Language.GetString("บาท"));

                    // The drawer message goes into the line message only when feature 4 is in use.
                    if (App.oSystem.IsUse(4))
                        App.network.line.msg += messageSend;
                }
            }
        }

        /// <summary>
        /// SaveData calls this before _bill.Save, so b, loaded on the same transaction, still holds
        /// the stored status that the new status is compared with.
        /// </summary>
        decimal GetDifferencePrice(IDbTransaction Trans)
        {
            decimal paid = Convert.ToDecimal(uPayment.txtCash.Text);
            // Default case, a bill stored and kept as Paid: only the change in cash counts, for
            // example OldCash 500 and cash now 700 gives 200.
            decimal TotalPrice = paid - OldCash;

            AR_Invoice b = new AR_Invoice();
            b.Load(_bill.oMaster.BillID, Trans);

            if (b.oMaster.BillStatusID == (int)App.Setting.eBillStatus.Paid)
            {
                // Paid changed to Unpaid gives back the whole earlier grand total held in the
                // footer Tag, as a negative amount.
                if (_bill.oMaster.BillStatusID == (int)App.Setting.eBillStatus.Unpaid)
                {
                    TotalPrice = -Convert.ToDecimal(uFooter.txtGrandTotal.Tag);
                }
                else
                    Console.WriteLine(TotalPrice);
            }
            else
            {
                // A bill not stored as Paid that stays Unpaid moves no cash. Any other new status
                // counts the full TotalPrice, for example 1,250 for a bill charged now.
                if (_bill.oMaster.BillStatusID == (int)App.Setting.eBillStatus.Unpaid)
                    TotalPrice = 0;
                else
                {
                    TotalPrice = _bill.oMaster.TotalPrice;
                }
            }
            b = null;

            return TotalPrice;
        }

        /// <summary>
        /// Sets TotalPrice from the footer and issues the tax document. The returned code becomes
        /// ReceiptCode, which SetPrintData prints as the tax document number.
        /// </summary>
        void SaveTax(IDbTransaction Trans)
        {
            AR_Invoice.Master m = _bill.oMaster;

            m.TotalPrice = Convert.ToDecimal(uFooter.txtGrandTotal.Text);
            m.ReceiptCode = App.SaveTax(m, Trans);
            // An empty code means the tax document was not issued. Unticking the box here stops
            // btnSave_Click from printing the tax document afterwards.
            if (m.ReceiptCode == "")
            {
                chkPrintTax.Checked = false;
                MessageBox.Show(GetString("ยกเลิกการพิมพ์ใบกำกับโดยผู้ใช้งาน"), Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Branch "-1" adds nothing, "0" adds the branch name in parentheses, and any other value
        /// adds the translated branch label and the branch name.
        /// </summary>
        string GetPrintCustomerName(string CustomerName, string BranchNo)
        {
            switch (BranchNo)
            {
                case "-1":
                    break;
                case "0":
                    CustomerName += " (" + App.utFormat.GetBranchName(BranchNo) + ")";
                    break;
                default:
                    CustomerName += App.Language.GetString(" สาขา ") + App.utFormat.GetBranchName(BranchNo);
                    break;
            }
            return CustomerName;
        }
        /// <summary>
        /// Copies the master and detail tables into a DataSet for the report. This changes the
        /// in-memory master's BillCode, so the order in which documents are printed decides which
        /// number each one shows.
        /// </summary>
        DataSet SetPrintData(App.Setting.eDocument iDocumentSetting)
        {
            AR_Invoice.Master m = _bill.oMaster;
            //==========================
            //Prepare Data
            //==========================
            switch (iDocumentSetting)
            {
                case App.Setting.eDocument.AR_Receipt:
                    // Receipt and tax prints overwrite BillCode on the live master. btnSave_Click
                    // prints the invoice first, so the invoice still carries the bill code.
                    m.BillCode = m.BillCodeReceipt;
                    break;
                case App.Setting.eDocument.AR_Tax:
                    m.BillCode = m.ReceiptCode;
                    break;
            }
            DataSet ds = null;
            // Returns no data while an earlier print job has not completed.
            if (prt != null)
                if (!prt.IsPrintedCompleted)
                    return ds;

            // Only the first preparation since the Tag was cleared swaps in the print name and
            // address. The "Mark" set below stops later documents in the same run from repeating
            // it.
            if (chkPrintInvoice.Tag == null)
            {
                m.CustomerName = m.PrintCustomerName;
                m.Address = m.PrintAddress;
            }
            CustomerInvoiceDetails d = new CustomerInvoiceDetails();
            ds = new DataSet();
            // Copies are used so that prefixing product names never touches the table bound to the
            // grid.
            ds.Tables.Add(_bill.oMaster.CurrentDataTable.Copy());
            ds.Tables.Add(_bill.dtDetail.Copy());

            DataTable dt = ds.Tables[1];
            ReportBiz.SystemSetting.System_Document doc = App.oSystem.Document(iDocumentSetting);
            // Product codes are prefixed only for documents set to show them and paper other than
            // PD or PW76, for example "A01" and "Oil" become "A01 Oil".
            if (doc.Bill.IsShowProductCode)
                if (doc.PaperSize != (int)Global.AppSetting.ePaperSize.PD && App.oSystem.Document(iDocumentSetting).PaperSize != (int)Global.AppSetting.ePaperSize.PW76)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        dr["ProductName"] = dr["ProductCode"]?.ToString() + " " + dr["ProductName"]?.ToString();
                    }
                }

            // Without a host form, Total is recomputed on the live detail rows as Quantity ×
            // (Price − DiscountPrice), for example 2 × (150 − 10) = 280.
            if (this.ParentForm == null)
            {
                d = new CustomerInvoiceDetails();
                foreach (DataRow dr in _bill.dtDetail.Rows)
                {
                    d.CurrentDataRow = dr;
                    d.CurrentDataRow["Total"] = Convert.ToDecimal(d.Quantity) * (d.Price - d.DiscountPrice);
                }
            }
            chkPrintInvoice.Tag = "Mark";

            if (prt != null) prt.IsPrintedCompleted = false;
            return ds;
        }

        /// <summary>
        /// A non-zero BillID reloads that bill and clears the print mark, so the document can be
        /// printed without editing it first. With 0 it prints the bill already in memory.
        /// </summary>
        public void Print(App.Setting.eDocument iDocumentSetting, int BillID = 0)
        {
            ReportBiz.SystemSetting.System_Document doc = App.oSystem.Document(iDocumentSetting);

            if (BillID != 0)
            {
                _bill = new AR_Invoice();
                _bill.Load(BillID);
                chkPrintInvoice.Tag = null;
            }

            DataSet ds = SetPrintData(iDocumentSetting);
            if (iDocumentSetting == App.Setting.eDocument.AR_Invoice)
            {
                // m here is the property, so after a reload it refers to the newly loaded bill's
                // master.
                if (m.BillStatusID == (int)App.Setting.eBillStatus.Unpaid && Global.Config.Edition != Global.Config.eEdition.Standard)
                {
                    // Only an Unpaid invoice outside the Standard edition with PromptPay ticked
                    // uses the constructor that receives the card ID and SystemID. Every other
                    // document uses the plain one.
                    if (chkPromptpay.Checked)
                        prt = new Bill(App.BillFileName(iDocumentSetting), iDocumentSetting, ds, _bill.payment.CardID, m.SystemID);
                    else
                        prt = new Bill(App.BillFileName(iDocumentSetting), ds);
                }
                else
                {
                    prt = new Bill(App.BillFileName(iDocumentSetting), ds);
                }
            }
            else
            {
                prt = new Bill(App.BillFileName(iDocumentSetting), ds);
            }

            prt.SetFormular(uFooter.txtBeforeVat.Name, uFooter.txtBeforeVat.Text);
            prt.SetFormular(uFooter.txtVat.Name, uFooter.txtVat.Text);
            // The grand-total text formula gets the footer amount passed through ThaiBahtText,
            // with a leading asterisk.
            prt.SetFormular(uFooter.txtGrandTotal.Name + "Text", "*" + Global.utFormat.ThaiBahtText(uFooter.txtGrandTotal.Text, false));


            //ข้อความ พิมพ์ / ผู้ส่ง  / L1
            langauge l = App.Language;
            switch (iDocumentSetting)
            {
                case App.Setting.eDocument.AR_Invoice:
                    prt.SetFormular("EmployeeFooter", l.GetString("ผู้ส่งของ"));
                    prt.SetFormular("CustomerFooter", l.GetString("ผู้รับของ"));
                    prt.SetFormular("Customer", "ลูกค้า :");
                    prt.SetFormular("ShowNewPayment", false.ToString());
                    if (m.BillStatusID == (int)App.Setting.eBillStatus.Unpaid)
                    {
                        if (chkPromptpay.Checked)
                        {
                            // The payment row is taken from the PromptPay box's Tag again so that
                            // CardID matches the row mapped to the box.
                            DataRow dr = (DataRow)chkPromptpay.Tag;
                            _bill.payment.CurrentDataRow = dr;
                            prt.SetFormular("PromptPayNo", l.GetString("ชำระ promptpay : " + _bill.payment.CardID));
                        }
                    }
                    break;
                case App.Setting.eDocument.AR_Receipt:
                    prt.SetFormular("EmployeeFooter", l.GetString("ผู้รับเงิน"));
                    prt.SetFormular("CustomerFooter", l.GetString("ผู้ชำระเงิน"));
                    prt.SetFormular("Customer", "ลูกค้า :");
                    // A receipt lists payment details only on paper other than PD and PW76, inside
                    // a host form, and when payment detail rows exist.
                    if (App.oSystem.Document(iDocumentSetting).PaperSize != (int)Global.AppSetting.ePaperSize.PD)
                        if (App.oSystem.Document(iDocumentSetting).PaperSize != (int)Global.AppSetting.ePaperSize.PW76)
                        {
                            if (this.ParentForm != null)
                            {
                                if (_bill.dtPaymentDetail.Rows.Count > 0)
                                {
                                    prt.SetFormular("ShowNewPayment", true.ToString());
                                    uPayment.SetPrintFormular((Drarivan.C.PrintObject.Bill)prt, Global.AppSetting.ePaperSize.A4);
                                }
                                else
                                    prt.SetFormular("ShowNewPayment", false.ToString());
                            }
                            else
                                prt.SetFormular("ShowNewPayment", false.ToString());
                        }

                    break;
                case App.Setting.eDocument.AR_Tax:
                    // The tax document's footer captions depend on the status: delivery wording
                    // for Unpaid, payment wording for any other status.
                    if (_bill.oMaster.BillStatusID == (int)App.Setting.eBillStatus.Unpaid)
                    {
                        prt.SetFormular("EmployeeFooter", l.GetString("ผู้ส่งของ"));
                        prt.SetFormular("CustomerFooter", l.GetString("ผู้รับของ"));
                        prt.SetFormular("Customer", "ลูกค้า :");
                    }
                    else
                    {
                        prt.SetFormular("EmployeeFooter", l.GetString("ผู้รับเงิน"));
                        prt.SetFormular("CustomerFooter", l.GetString("ผู้ชำระเงิน"));
                        prt.SetFormular("Customer", "ลูกค้า :");
                    }
                    prt.SetFormular("ShowNewPayment", false.ToString());
                    break;
            }

            prt.Print();
            prt = null;
        }

        /// <summary>
        /// A null sender, or a caption starting with "พิมพ์", skips validation and saving and goes
        /// straight to printing. Every path ends in btnCancel_Click.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Button _btn = (Button)sender;
            langauge l = App.Language;
            if (_btn != null)
            {
                if (!_btn.Text.StartsWith(l.GetString("พิมพ์")))
                {
                    if (!ValidateData()) return;

                    AR_Invoice.Master m = _bill.oMaster;
                    // A caption containing "คิดเงิน" marks a charge. Cancelling the QR dialog, or
                    // the change dialog that appears when the status value is 1, leaves without
                    // saving.
                    if (_btn.Text.Contains(l.GetString("คิดเงิน")))
                    {
                        //QRCode สำหรับชำระค่าบริการ Promptpay
                        //dialog QrCode
                        if (chkPromptpay.Checked && App.Systems.Company.IsUsedPromptPay && Global.Config.Edition != Global.Config.eEdition.Standard)
                        {
                            frmLookup frm = new frmLookup(new uShowQRCode(App.Systems.Company.PromptPayNo, Convert.ToDouble(uFooter.txtGrandTotal.Text)));
                            if (frm.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }
                            if (cboStatus.SelectedValue.Equals(1))
                                if (!App.Dialog.ChangeMoney(Convert.ToDecimal(uFooter.txtGrandTotal.Text))) return;
                        }
                        else
                        {
                            if (cboStatus.SelectedValue.Equals(1))
                                if (!App.Dialog.ChangeMoney(Convert.ToDecimal(uFooter.txtGrandTotal.Text))) return;
                        }
                    }

                    // The transaction is not committed here. Printing runs while it is still open,
                    // and btnCancel_Click commits it unless the host is frmLookup.
                    App.DB.BeginTransaction();

                    try
                    {
                        btnSave.Enabled = false;
                        btnCancel.Enabled = false;

                        SaveData(App.DB.GetActiveTransaction());
                        BelowProductWarning();

                        MessageBox.Show(Message.Save.Complete, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ParentForm.DialogResult = DialogResult.OK;
                        btnSave.Enabled = true;
                        btnCancel.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        App.DB.RollbackTransaction();
                        // After a rollback, an ID above the last stored ID, for example 121 when
                        // 120 is the last, no longer exists. The master row is rebuilt from its
                        // values and BillID reset to 0, so a retry inserts it as a new bill.
                        if (m.BillID > m.GetLastID())
                        {
                            DataRow dr = m.CurrentDataTable.Copy().NewRow();
                            dr.ItemArray = m.CurrentDataRow.ItemArray;
                            m.CurrentDataTable.Clear();
                            m.CurrentDataTable.AcceptChanges();
                            _bill.oMaster.CurrentDataRow.ItemArray = dr.ItemArray;
                            m.BillID = 0;
                        }
                        btnSave.Enabled = true;
                        btnCancel.Enabled = true;
                        MessageBox.Show(Message.Save.Error.BecauseOf(ex.Message), Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }

            //Printing
            try
            {
                // Invoice, receipt, tax and requisition print in that order, each only when its
                // box is ticked and enabled. The requisition box must also be visible.
                if (chkPrintInvoice.Checked && chkPrintInvoice.Enabled)
                    Print(App.Setting.eDocument.AR_Invoice);

                if (chkPrintReceipt.Checked && chkPrintReceipt.Enabled)
                    Print(App.Setting.eDocument.AR_Receipt);

                if (chkPrintTax.Checked && chkPrintTax.Enabled)
                    Print(App.Setting.eDocument.AR_Tax);

                if (chkPrintRequisition.Checked && chkPrintRequisition.Enabled && chkPrintRequisition.Visible)
                    Print(App.Setting.eDocument.Requisition);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            btnCancel_Click(null, null);
        }

        /// <summary>
        /// Opens an empty customer editor. After OK it passes GetLastID() to the customer list and
        /// applies the first row returned.
        /// </summary>
        private void btnAddCustomer_Click(object sender, EventArgs e)
        {
            frmLookup frm = new frmLookup(new uCustomer(0));
            if (frm.ShowDialog() != DialogResult.OK) return;

            //save data in memory to database
            frm = null;
            if (App.DB.GetActiveTransaction() != null) App.DB.CommitTransaction();

            Customers c = new Customers();
            CarService.C.Biz.Customer biz = new Biz.Customer();
            DataTable dt = biz.List(null, null, null, null, null, c.GetLastID(), false);
            biz = null;
            c = null;

            if (dt.Rows.Count > 0) RefreshCustomer(dt.Rows[0]);
        }

        /// <summary>
        /// Applies a customer only when the lookup returns OK with a selected row.
        /// </summary>
        private void BrowseCustomer_ButtonClick(object sender, EventArgs e)
        {
            frmLookup frm = new frmLookup(new uListCustomer(Global.Config.eFormType.Lookup));
            if (frm.ShowDialog() != DialogResult.OK) return;
            if (frm.drSelected == null) return;

            RefreshCustomer(frm.drSelected);

            frm = null;
        }

        /// <summary>
        /// Copies the customer fields from the row into the master and the customer boxes. The row
        /// must hold a string in CustomerTypeName, otherwise the cast throws; ClearData catches
        /// that case.
        /// </summary>
        void RefreshCustomer(DataRow dr)
        {
            Customers c = new Customers();
            c.Load();
            c.CurrentDataRow = dr;

            AR_Invoice.Master m = _bill.oMaster;

            m.CustomerID = c.CustomerID;
            m.CustomerCode = c.CustomerCode;
            m.CustomerName = c.CustomerName;
            m.CustomerTypeID = c.CustomerTypeID;
            m.CardID = c.CardID;
            m.BranchNo = c.BranchNo;
            m.Address = c.Address;
            m.District = c.District;
            m.Province = c.Province;
            m.PostCode = c.PostCode;
            m.PhoneNo = c.PhoneNo;
            m.CustomerTypeName = (string)dr["CustomerTypeName"];
            c = null;

            // The ID goes into the Tag, which SaveData unboxes and ValidateData tests for 0.
            txtCustomerCode.Tag = m.CustomerID;
            txtCustomerCode.Text = m.CustomerCode;
            txtCustomerName.Text = m.CustomerName;
        }

        private void txtCustomerName_MouseEnter(object sender, EventArgs e)
        {
            Global.UI.SetToolTip(sender, App.GetCustomerDescription(_bill.oMaster.CurrentDataRow));
        }

        private void txtCustomerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Acts on Enter only, and an empty code does nothing.
            if (e.KeyChar == '\r')
            {
                if (txtCustomerCode.Text == "")
                    return;
                Biz.Customer bc = new Biz.Customer();
                DataTable dt = bc.List(txtCustomerCode.Text, null, null, null, null, null, true);
                bc = null;

                if (dt != null && dt.Rows.Count > 0)
                {
                    RefreshCustomer(dt.Rows[0]);
                }
                else
                {
                    // When no customer has this code, the English message reads "No Data of
                    // Customer Code " plus the typed code. The master's own row is then reapplied,
                    // which puts the current customer back into the boxes.
                    MessageBox.Show(GetString("ไม่มี ข้อมูลลูกค้ารหัส ") + txtCustomerCode.Text, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RefreshCustomer(_bill.oMaster.CurrentDataRow);
                }
            }
        }

        #endregion

    }
}
