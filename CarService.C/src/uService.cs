/*
 * Drives a car-service bill editor. The constructor wires grid and footer events and embeds
 * customer, receive-car and payment controls. uService_Load then starts a background worker that
 * loads the bill whose ID sits in txtBillCode.Tag, or a quotation when given an argument, and
 * bw_RunWorkerCompleted fills the screen from the shared _bill object. Grid totals flow through
 * Service_Total and Product_Total into SumGrandTotal and the footer, and the footer's grand-total
 * event decides whether saving is allowed. btnSave_Click validates, opens a database transaction,
 * writes the bill, tax and cash-drawer data through SaveData, then prints; the transaction is
 * committed later in btnCancel_Click, which also reloads the editor.
 */
using System;
using System.Windows.Forms;
using Drarivan.C.Global;
using System.Data;
using Drarivan.C;
using Setting = Drarivan.C.Global.AppSetting;
using PrintObject = CarService.C.PrintObject;
using Biz = CarService.C.Biz;

using DataObject = CarService.C.DataObject;


namespace CarService.C
{
    public partial class uService : uEdit
    {
        /// <summary>
        /// Bill being edited. It is replaced by each worker run without an argument and read by
        /// most handlers, so a handler that can run before the first load completes has to allow
        /// for it being null.
        /// </summary>
        private Biz.Bill.AR_Service _bill;
        private uPayment _uPayment;
        private uReceiveCar _uReceiveCar;
        private uHeaderCustomer _uHeaderCustomer;
        /// <summary>
        /// Current print job. SetPrintData builds nothing while a previous job is not
        /// IsPrintedCompleted, and Print sets this back to null once printing returns.
        /// </summary>
        private PrintObject.Bill prt;
        internal System.ComponentModel.BackgroundWorker bw;
        internal CheckBox chkPrintRequisition;

        /// <summary>
        /// Thai text by default, replaced by English for any other language; used as the tooltip in
        /// tbProduct_MouseEnter.
        /// </summary>
        private string Message_Please_Specify_Car
        {
            get
            {
                string s = "กรุณาเลือกรถเข้าซ่อมก่อนเลือกอะไหล่";
                if (Config.Language != Config.eLanguage.Thai)
                    s = " Please specify the car before selecting parts.";
                return s;
            }
        }
        private Panel pnlCustomer;
        internal TextBox txtDisplay;
        internal Label label9;
        internal CheckBox chkPrintTax;
        internal CheckBox chkPrintReceipt;
        internal CheckBox chkPrintService;
        /// <summary>
        /// Question shown by ValidateData when another stored bill has the same bill code;
        /// answering Yes replaces the code with a new automatic one.
        /// </summary>
        private string Message_DuplicateBill
        {
            get
            {
                string s = "เลขที่ใบซ่อมนี้ มีการบันทึกไปแล้ว ต้องการเลขที่อัตโนมัติใหม่ ?";
                if (Config.Language != Config.eLanguage.Thai)
                    s = "Service bill code is duplicated, you want to new generate?";
                return s;
            }
        }
        /// <summary>
        /// Warning thrown by ValidateData when the status is Paid but no receipt code is entered.
        /// </summary>
        private string Message_Please_Specify_Receipt_BillCode
        {
            get
            {
                string s = "ชำระเงินแล้ว กำหนดเลขที่ใบเสร็จ ให้เรียบร้อย ";
                if (Config.Language != Config.eLanguage.Thai)
                    s = "Please specify Receipt Code for payment status.";
                return s;
            }
        }
        /// <summary>
        /// Returns the first control on the payment tab. The constructor adds _uPayment there
        /// before uService_Load adds another, and Controls.Add appends, so index 0 is the
        /// constructor's instance.
        /// </summary>
        private uPayment uPayment
        {
            get { return (uPayment)tpPayment.Controls[0]; }
        }

        /// <summary>
        /// Cash amount shown by the payment control right after loading. GetDifferencePrice
        /// subtracts it from the current cash so only the change since loading counts, e.g. 700 now
        /// minus 500 at load gives 200.
        /// </summary>
        private decimal OldCash = 0;

        /// <summary>
        /// BillID 0 opens a new bill. The ID is kept in txtBillCode.Tag until the background worker
        /// reads it.
        /// </summary>
        public uService(int BillID = 0)
        {
            InitializeComponent();
            // Owner drawing lets the shared App.Setting.DrawTabPageItem paint the service and
            // product tabs.
            tc.DrawMode = TabDrawMode.OwnerDrawFixed;
            tc.DrawItem += new DrawItemEventHandler(App.Setting.DrawTabPageItem);

            // Grid total changes feed SumGrandTotal, and the footer's grand-total event then
            // reaches GrandTotal_Change, which enables or disables saving.
            uGridService.sumTotalEvent += Service_Total;
            uGridInvoice.sumTotalEvent += Product_Total;
            uGridInvoice.onCustomerFocus += CustomerFocus;

            uFooter.GrandTotalChangeEvent += GrandTotal_Change;

            _uHeaderCustomer = new uHeaderCustomer();
            _uHeaderCustomer.Dock = DockStyle.Fill;
            pnlCustomer.Controls.Add(_uHeaderCustomer);

            _uReceiveCar = new uReceiveCar();
            _uReceiveCar.Dock = DockStyle.Fill;
            tpEmployee.Controls.Add(_uReceiveCar);

            tcFooter.SelectedTab = tpEmployee;

            _uPayment = new uPayment();
            _uPayment.Dock = DockStyle.Fill;
            tpPayment.Controls.Add(_uPayment);
            // Stored as a boxed int; Keydown and bw_DoWork unbox it with a direct (int) cast, so
            // it must stay an int.
            txtBillCode.Tag = BillID;

            SetCaption();
        }
        private void SetCaption()
        {
            if (Config.Language != Config.eLanguage.Thai)
                this.Tag = "Service Cars";
        }
        /// <summary>
        /// Hot keys exist only in the Standard edition. F10 saves when the save button is enabled,
        /// F1 and F2 go to whichever grid's tab is selected, and Escape cancels.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            if (Config.Edition == Config.eEdition.Standard)
            { 
                if (e.KeyData == Keys.F10 && btnSave.Enabled)
                    btnSave_Click(btnSave, null);
                else if (e.KeyData == Keys.F1 || e.KeyData == Keys.F2)
                {
                    if (tc.SelectedTab == tpService)
                        uGridService.Keydown(e);
                    else
                        uGridInvoice.Keydown(e);
                }
                else if (e.KeyData == Keys.Escape)
                {
                    // For a new bill (Tag 0) Escape asks before discarding the entry; an existing
                    // bill is closed without asking.
                    if ((int)txtBillCode.Tag == 0)
                    {
                        if (MessageBox.Show(Message.Question.Cancel("การทำรายการเดิม"), Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            btnCancel_Click(null, null);
                    }
                    else
                        btnCancel_Click(null, null);
                }
            }
        }
        /// <summary>
        /// Called by the product grid to move focus to the car registration box. An empty message
        /// only moves focus; any other text is also shown as a warning.
        /// </summary>
        private void CustomerFocus(string Massage)
        {
            _uHeaderCustomer.txtCarRegistration.Select();
            if (Massage != "")
                MessageBox.Show(Massage, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

        }
        /// <summary>
        /// Saving is allowed only when the grand total is above zero and at least one service row
        /// has a nonzero ServiceID. Example: a total of 1,500 with service rows of IDs 0 and 7
        /// keeps one row and enables saving, while a total of 0 disables it whatever the rows hold.
        /// </summary>
        private void GrandTotal_Change(decimal GrandTotal)
        {
            if (GrandTotal > 0)
            {
                uPayment.GrandTotal = GrandTotal;
                DataTable dt = (DataTable)uGridService.DataSource;
                // Blank rows are dropped before counting, so the grid's empty entry row does not
                // count as a service.
                utFormat.RemoveNullRow(dt, "ServiceCode", true);
                if (dt.Rows.Count != 0)
                {

                    // CopyToDataTable throws when the filter matches no rows, so the catch is the
                    // path that disables saving when every ServiceID is 0.
                    try
                    {
                        dt = dt.Select("ServiceID<>0").CopyToDataTable();
                        if (dt.DefaultView.Count > 0)
                            btnSave.Enabled = true;
                        else
                            btnSave.Enabled = false;
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                        btnSave.Enabled = false;
                    }
                }
                else
                    btnSave.Enabled = false;
            }
            else
                btnSave.Enabled = false;

            // The tax print option is usable only when the footer shows a VAT amount above zero.
            UI.SetEnabled(chkPrintTax, Convert.ToDecimal(uFooter.txtVat.Text) > 0);

            txtDisplay.Text = string.Format("{0:#,0.00}", GrandTotal);

            // A bill carrying the configured deleted-bill code stays read-only: code editing and
            // saving are turned off after the checks above have run.
            if (_bill.oMaster.BillCode == App.Setting.DeleteBillName)
            {
                txtBillCode.Enabled = false;
                btnSave.Enabled = false;
            }
        }
        internal int CustomerTypeID
        {
            get { return _uHeaderCustomer.CustomerTypeID; }
        }
        internal int BillID
        {
            get { return _bill.oMaster.BillID; }
        }
        /// <summary>
        /// Runs on first show and again from btnCancel_Click after each save or cancel. The worker
        /// is started only when idle, and exceptions are written to the console instead of stopping
        /// the form.
        /// </summary>
        private void uService_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Filling the combo can raise CboStatus_SelectedIndexChanged before _bill exists,
                // which that handler checks for.
                Setting.Combo.Load(cboStatus, typeof(Setting.eBillStatus), false);
                uPayment uPayment = new uPayment();
                uPayment.Dock = DockStyle.Fill;
                this.tpPayment.Controls.Add(uPayment);

                if (!bw.IsBusy)
                    bw.RunWorkerAsync();
                _uHeaderCustomer.Select();
                DisasbleControl();
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
            }
        }
        /// <summary>
        /// The Standard edition shows everything. Other editions hide the requisition print option,
        /// and editions other than Professional also hide quotation browsing and PromptPay. The
        /// payment tab is removed in Express or whenever ParentForm is null.
        /// </summary>
        private void DisasbleControl()
        {
            if (Drarivan.C.Global.Config.Edition != Config.eEdition.Standard)
            {
                chkPrintRequisition.Visible = false;
                // Disabling the option as well keeps Product_Total and btnSave_Click from using
                // it, since both check Visible or Enabled.
                chkPrintRequisition.Enabled = chkPrintRequisition.Visible;
                if (Drarivan.C.Global.Config.Edition != Config.eEdition.Professional)
                {
                    label12.Visible = false;
                    txtQuotationCode.Visible = false;
                    BrowseQuotation.Visible = false;
                    chkPromptpay.Visible = false;
                }
            }

            if (ParentForm == null || Config.Edition == Config.eEdition.Express)
                tcFooter.TabPages.Remove(tpPayment);
        }
        /// <summary>
        /// An argument is a quotation ID: that quotation is loaded and handed on as e.Result, and
        /// _bill is left as it is. Without an argument, a fresh bill is loaded from the ID in
        /// txtBillCode.Tag, where 0 means a new bill.
        /// </summary>
        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (e.Argument != null)
            {
                Biz.Bill.Quotaion biz = new Biz.Bill.Quotaion();
                biz.Load(Convert.ToInt32(e.Argument));
                e.Result = biz;
                biz = null;
            }
            else
            {
                _bill = new Biz.Bill.AR_Service(Config.eDBType.MsSql);
                _bill.Load((int)txtBillCode.Tag);
            }
        }

        /// <summary>
        /// Runs on the UI thread after either kind of load and builds the screen from _bill. When
        /// e.Result holds a quotation, its header and detail rows are layered onto the current
        /// bill.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            var oMaster = _bill.oMaster;

            // The PromptPay checkbox is tied to the bill's CreditCard payment in every branch.
            // Only a stored bill of a company that uses PromptPay also gets its payment BillType
            // set first.
            if (oMaster.BillID != 0)
            {
                if (App.Systems.Company.IsUsedPromptPay)
                {
                    _bill.payment.BillType = App.Setting.eDocument.AR_Service.ToString();
                    _bill.payment.MapControl(chkPromptpay, Drarivan.C.Payment.ePaymentType.CreditCard);
                }
                else
                {
                    _bill.payment.MapControl(chkPromptpay, Drarivan.C.Payment.ePaymentType.CreditCard);
                }
            }
            else
                _bill.payment.MapControl(chkPromptpay, Drarivan.C.Payment.ePaymentType.CreditCard);

            // A stored bill is shown as saved; BillID 0 gets fresh automatic codes and defaults.
            if (oMaster.BillID != 0)
                LoadData();
            else
                ClearData();

            if (Drarivan.C.Global.Config.Edition == Config.eEdition.Standard)
            {
                UI.SetKeyText(btnSave, Drarivan.C.Utility.UI.eHotKey.F10);
                UI.SetKeyText(btnCancel, Drarivan.C.Utility.UI.eHotKey.Esc);
            }
            _uHeaderCustomer.SetData(oMaster);

            // From here on the grids no longer generate columns from the bound tables.
            uGridService.AutoGenerateColumns = false;
            uGridInvoice.AutoGenerateColumns = false;
            if (e.Result != null)//Load Quotation
            {
                Biz.Bill.Quotaion biz = (Biz.Bill.Quotaion)e.Result;
                var qMaster = biz.oMaster;
                _uHeaderCustomer.SetData(qMaster);
                // For a new bill the existing detail rows are cleared and accepted before the
                // import. For a stored bill they are not cleared first.
                if (_bill.oMaster.BillID == 0)
                {
                    _bill.dtServiceDetails.Clear();
                    _bill.dtServiceDetails.AcceptChanges();
                    _bill.dtDetail.Clear();
                    _bill.dtDetail.AcceptChanges();
                }
                // Both grids receive their own copy of the same quotation detail table. Each
                // import returns the table the bill keeps for that kind of line.
                _bill.dtServiceDetails = uGridService.ImportNewQuotationDataSource(biz.dtDetail.Copy());
                _bill.dtDetail = uGridInvoice.ImportNewQuotationDataSource(biz.dtDetail.Copy());

                txtRemark.Text = qMaster.Note;
                txtQuotationCode.Text = qMaster.QuotationCode;
                // Copying the QuotationID and the discount makes the bill carry the quotation's
                // reference and discount.
                oMaster.QuotationID = qMaster.QuotationID;

                oMaster.DiscountSign = qMaster.DiscountSign;
                oMaster.DiscountPrice = qMaster.DiscountPrice;
                _uReceiveCar.SetData(qMaster);

                RefreshGrid();
            }
            else
            {
                // Accepting changes after binding makes the loaded rows the unchanged baseline, so
                // later edits are the only pending row changes.
                RefreshGrid();
                _bill.dtDetail.AcceptChanges();
                _bill.dtServiceDetails.AcceptChanges();
                _uReceiveCar.SetData(oMaster);
            }
            uFooter.NewMaster = oMaster;
            uPayment.BillID = _bill.oMaster.BillID; 

            // If the payment control is not visible its tab is removed. Otherwise its current cash
            // becomes OldCash, the baseline for GetDifferencePrice.
            if (!uPayment.Visible)
            {
                tcFooter.Controls.Remove(tpPayment);
            }
            else
            {
                OldCash = Convert.ToDecimal(uPayment.txtCash.Text);
                chkPromptpay.Checked = false;
            }

            // Each print option starts from its document's PrintDefault setting.
            chkPrintService.Checked = App.oSystem.Document(App.Setting.eDocument.AR_Service).PrintDefault;
            chkPrintReceipt.Checked = App.oSystem.Document(App.Setting.eDocument.AR_Receipt).PrintDefault;
            chkPrintTax.Checked = App.oSystem.Document(App.Setting.eDocument.AR_Tax).PrintDefault;
            chkPrintRequisition.Checked = App.oSystem.Document(App.Setting.eDocument.Requisition).PrintDefault;

            if (Config.Edition == Config.eEdition.Express)
                chkPromptpay.Visible = false;

            // A new bill starts with focus on the car registration box.
            if (_bill.oMaster.BillID == 0)
                _uHeaderCustomer.txtCarRegistration.Focus();
        }

        /// <summary>
        /// Binds both grids to the bill's current tables and recalculates each grid's sum. Callers
        /// must call it again after replacing dtServiceDetails or dtDetail.
        /// </summary>
        private void RefreshGrid()
        {

            uGridService.DataSource = _bill.dtServiceDetails;
            uGridService.CalculateSumDetail();

            uGridInvoice.DataSource = _bill.dtDetail;
            uGridInvoice.CalculateSumDetail();
        }
        /// <summary>
        /// Copies a stored bill's header into the controls. A Paid bill gets the save caption that
        /// btnSave_Click's StartsWith check treats as print-only, and its discount type and
        /// PromptPay option are locked.
        /// </summary>
        private void LoadData()
        {
            var oMaster = _bill.oMaster;
            txtBillCode.Text = oMaster.BillCode;
            txtReceiptNo.Text = oMaster.BillCodeReceipt;
            txtQuotationCode.Text = oMaster.QuotationCode;
            dtpInvoiceDate.Value = oMaster.BillDate;
            if (oMaster.BillDueDate == DateTime.MinValue)
                Console.WriteLine();
            dtpDueDate.Value = oMaster.BillDueDate;
            // Setting the status here can raise CboStatus_SelectedIndexChanged, which updates the
            // receipt field and the save caption.
            cboStatus.SelectedValue = oMaster.BillStatusID;

            if (oMaster.BillStatusID == (int)App.Setting.eBillStatus.Paid)
            {
                SetKeyText(btnSave, "พิมพ์");
                uFooter.cboDiscountType.Enabled = false;
                chkPromptpay.Enabled = false;
            }

            uFooter.txtVatPercent.Text = oMaster.Vat.ToString();
            txtRemark.Text = oMaster.Note;

            if (oMaster.BillStatusID != (int)App.Setting.eBillStatus.Paid)
                btnSave.Text = App.Language.GetString("บันทึก");
            btnCancel.Text = App.Language.GetString("ปิด");

            // PromptPay stays visible when it is checked or when the company uses PromptPay.
            if (!chkPromptpay.Checked && !App.Systems.Company.IsUsedPromptPay)
                chkPromptpay.Visible = false;
        }
        /// <summary>
        /// Prepares a new bill with an automatic bill code, today's dates, status Complete, the
        /// company VAT settings and an empty remark, and removes the payment tab.
        /// </summary>
        private void ClearData()
        {
            txtBillCode.Text = App.oSystem.Document(App.Setting.eDocument.AR_Service).GetAutoCode(App.DB.GetActiveTransaction());
            // A receipt code is generated only if the status still shows Paid from before; the
            // status is then set to Complete.
            if (Convert.ToInt32(cboStatus.SelectedValue) == (int)App.Setting.eBillStatus.Paid)
                txtReceiptNo.Text = App.oSystem.Document(App.Setting.eDocument.AR_Receipt).GetAutoCode(App.DB.GetActiveTransaction());
            txtQuotationCode.Text = "";
            txtQuotationCode.Tag = 0;

            dtpInvoiceDate.Value = DateTime.Now.Date;
            dtpDueDate.Value = DateTime.Now.Date;
            cboStatus.SelectedValue = (int)Setting.eBillStatus.Complete;
            // Called directly so the receipt field, captions and print option follow the Complete
            // status even when setting SelectedValue raised no event.
            CboStatus_SelectedIndexChanged(null, null);

            _bill.oMaster.IsIncludeVat = App.oSystem.Company.IsIncludeVat;
            _bill.oMaster.Vat = App.oSystem.Company.VatRate;
            txtRemark.Text = "";

            uPayment.GrandTotal = 0;
            // Clearing the tag lets the next SetPrintData copy the print name and address into the
            // master again.
            chkPrintService.Tag = null;
            // This caption is the one btnSave_Click looks for with Contains to run the payment
            // dialogs.
            btnSave.Text = App.Language.GetString("คิดเงิน");
            btnCancel.Text = App.Language.GetString("ยกเลิก");

            chkPromptpay.Visible = App.Systems.Company.IsUsedPromptPay;
            tcFooter.TabPages.Remove(tpPayment);
        }
        /// <summary>
        /// Loads the stored copy of the bill to learn its previous status. When the status becomes
        /// Paid, the receipt field is shown, with an automatic code if it is empty, and the save
        /// button gets the charging caption for a new bill or one stored as Unpaid, the saving
        /// caption otherwise. Any other status hides the receipt field and clears the receipt print
        /// option.
        /// </summary>
        private void CboStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped until a status is selected and the worker has created _bill.
            if (cboStatus.SelectedValue != null && _bill != null)
            {
                var oMaster = _bill.oMaster;
                Biz.Bill.AR_Service biz = new Biz.Bill.AR_Service(Config.eDBType.MsSql);
                biz.Load(oMaster.BillID);

                // The master's status follows the combo at once, not only on saving.
                oMaster.BillStatusID = Convert.ToInt32(cboStatus.SelectedValue);

                if (oMaster.BillStatusID == (int)App.Setting.eBillStatus.Paid)
                {
                    txtReceiptNo.Visible = true;
                    if (txtReceiptNo.Text == "")
                        txtReceiptNo.Text = App.oSystem.Document(App.Setting.eDocument.AR_Receipt).GetAutoCode();

                    chkPrintReceipt.Checked = App.oSystem.Document(App.Setting.eDocument.AR_Receipt).PrintDefault;
                    if (oMaster.BillID == 0)
                        btnSave.Text = App.Language.GetString("คิดเงิน");
                    else if(biz.oMaster.BillStatusID == (int)App.Setting.eBillStatus.Unpaid)
                        btnSave.Text = App.Language.GetString("คิดเงิน");
                    else
                        btnSave.Text = App.Language.GetString("บันทึก");
                }
                else
                {
                    txtReceiptNo.Visible = false;
                    chkPrintReceipt.Checked = false; ;
                    btnSave.Text = App.Language.GetString("บันทึก");
                }
                // The receipt label and the receipt print option follow the receipt field's
                // visibility.
                lblReceiptNo.Visible = txtReceiptNo.Visible;
                chkPrintReceipt.Enabled = txtReceiptNo.Visible;

                // Hot key hints are added again because the caption was just replaced.
                if (Drarivan.C.Global.Config.Edition == Config.eEdition.Standard)
                {
                    UI.SetKeyText(btnSave, Drarivan.C.Utility.UI.eHotKey.F10);
                    UI.SetKeyText(btnCancel, Drarivan.C.Utility.UI.eHotKey.Esc);
                }
            }
        }
        /// <summary>
        /// Outside Express, asks the stock manager, inside the open transaction, for warning text
        /// about the bill's products. Non-empty text is shown. When option 202 is in use it is also
        /// appended to App.network.line.msg, after a blank line if text is already there.
        /// </summary>
        private void BelowProductWarning()
        {
            if (Config.Edition != Config.eEdition.Express)
            {
                Biz.StockManager stockManager = new Biz.StockManager();
                string msg = stockManager.GetBelowProductWarning(_bill.dtDetail, App.DB.GetActiveTransaction());
                stockManager = null;
                if (msg != "")
                {
                    if (App.oSystem.IsUse(202))
                    {
                        if (App.network.line.msg != "")
                            App.network.line.msg += "\n\n";

                        App.network.line.msg += msg;
                    }
                    MessageBox.Show(msg, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Returns false, after a message, on the first failed check. Each check throws an
        /// Exception whose text the single catch shows as a warning. A bill or receipt code used by
        /// another bill can be replaced by a new automatic code when the user answers Yes;
        /// otherwise saving stops.
        /// </summary>
        private bool ValidateData()
        {
            // The record limit for service bills is checked first, outside the catch.
            if (!App.LimitRecord(App.Setting.eDocument.AR_Service))
                return false;
            {

                try
                {
                    if (txtBillCode.Text == "")
                    {
                        txtBillCode.Focus();
                        throw new Exception(Message.Please.Select("เลขที่เอกสาร").BeforeSave);
                    }
                    // Rejects kilometer text made only of letters and spaces, e.g. "abc"; "12a" or
                    // "15000" pass, and empty text is not checked.
                    if (!string.IsNullOrEmpty(_uReceiveCar.txtKiloMeter.Text))
                        if (System.Text.RegularExpressions.Regex.IsMatch(_uReceiveCar.txtKiloMeter.Text, "^[a-zA-Z ]*$"))
                            throw new Exception("กรุณาระบุเลขกิโลเมตรให้ถูกต้อง");

                    if (Convert.ToInt32(cboStatus.SelectedValue) == (int)App.Setting.eBillStatus.Paid && txtReceiptNo.Text == "")
                    {
                        txtReceiptNo.Focus();
                        throw new Exception(Message_Please_Specify_Receipt_BillCode);
                    }

                    if (_uHeaderCustomer.CarID == 0)
                        throw new Exception(Message.Please.Select("รถเข้าซ่อม").BeforeSave);

                    DataObject.CustomerInvoiceMasters obj = new DataObject.CustomerInvoiceMasters();
                    var oMaster = _bill.oMaster;

                    obj.drSearch["BillCode"] = txtBillCode.Text;
                    obj.Load(obj.drSearch);
                    // A row with the same code but another BillID is a different bill; a bill that
                    // finds only itself passes.
                    if (obj.CurrentDataTable.Rows.Count > 0 && obj.BillID != oMaster.BillID)
                    {
                        if (MessageBox.Show(Message_DuplicateBill, Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            txtBillCode.Text = App.oSystem.Document(App.Setting.eDocument.AR_Service).GetAutoCode();
                        else
                            return false;
                    }
                    if (Convert.ToInt32(cboStatus.SelectedValue) == (int)App.Setting.eBillStatus.Paid)
                    {
                        obj = new DataObject.CustomerInvoiceMasters();
                        obj.drSearch["BillCodeReceipt"] = txtReceiptNo.Text;
                        obj.Load(obj.drSearch);
                        if (obj.CurrentDataTable.Rows.Count > 0 && obj.BillID != oMaster.BillID)
                        {
                            if (MessageBox.Show(Message_InvoiceNoDuplicate, Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                txtReceiptNo.Text = App.oSystem.Document(App.Setting.eDocument.AR_Receipt).GetAutoCode();
                            else
                                return false;
                        }
                    }
                    obj = null;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }

        private string Message_InvoiceNoDuplicate
        {
            get
            {
                string s = "เลขที่ใบเสร็จนี้ มีการบันทึกไปแล้ว ต้องการเลขที่อัตโนมัติใหม่?";
                if (Config.Language != Config.eLanguage.Thai)
                    s = "Invoice No. is duplicate. you want to new generate?";
                return s;
            }
        }
        /// <summary>
        /// Copies all controls into the master, builds the notification text, works out the cash
        /// change, saves the bill, saves or cancels tax data and moves the cash drawer, all inside
        /// Trans. GetDifferencePrice must run before _bill.Save because it compares against the
        /// stored copy of the bill.
        /// </summary>
        private void SaveData(IDbTransaction Trans)
        {
            var oMaster = _bill.oMaster;
            oMaster.BillCode = txtBillCode.Text;
            oMaster.BillCodeReceipt = txtReceiptNo.Text;
            oMaster.BillDate = dtpInvoiceDate.Value;
            oMaster.BillDueDate = dtpDueDate.Value;
            oMaster.BillStatusID = Convert.ToInt32(cboStatus.SelectedValue);
            // Only a Paid bill keeps a receipt code.
            if (oMaster.BillStatusID != (int)App.Setting.eBillStatus.Paid)
                oMaster.BillCodeReceipt = "";
            // The receive date is taken from the due date picker.
            oMaster.ReceiveDate = dtpDueDate.Value;
            _uHeaderCustomer.GetData(oMaster);
            _uReceiveCar.GetData(oMaster);
            uFooter.GetData(oMaster);
            oMaster.Note = txtRemark.Text;

            // chkPromptpay.Tag holds a payment DataRow. Pointing the payment at it lets CardID be
            // set or cleared on that row.
            DataRow dr = (DataRow)chkPromptpay.Tag;
            _bill.payment.CurrentDataRow = dr;
            // A checked PromptPay box gives an empty CardID the company's PromptPay number; an
            // unchecked box clears CardID.
            if (chkPromptpay.Checked)
            {
                if (_bill.payment.CardID == "")
                {
                    if (!string.IsNullOrEmpty(_bill.payment.CardID))
                    {
                        if (oMaster.IsChanged)
                            _bill.payment.CardID = App.Systems.Company.PromptPayNo;
                    }
                    else
                        _bill.payment.CardID = App.Systems.Company.PromptPayNo;
                }
            }
            else
                _bill.payment.CardID = "";
            _bill.dtPaymentDetail = uPayment.dtPaymentDetail;


            string strMessage = "";
            string CashReceiveText = App.Language.GetString("เลขที่") + " " + oMaster.BillCodeReceipt;
            string MoneyText = string.Format("{0} {1} {2}", App.Language.GetString("ยอดเงิน"), Convert.ToDecimal(uFooter.txtGrandTotal.Tag), App.Language.GetString("บาท"));
            // With option 302 in use, a summary is appended to App.network.line.msg. A new bill
            // reports its receipt number and total. An edited bill reports the difference between
            // the footer's grand-total text and its Tag, e.g. a Tag of 1000 and text of 1200 give
            // a change of 200.
            if (App.oSystem.IsUse(302))
            {
                strMessage = App.Language.GetString("แก้ไขใบซ่อม");
                decimal differencePrice = Convert.ToDecimal(uFooter.txtGrandTotal.Text) - Convert.ToDecimal(uFooter.txtGrandTotal.Tag);
                if (oMaster.BillID == 0)
                {
                    MoneyText = string.Format("{0} {1} {2}", App.Language.GetString("ยอดเงิน"), oMaster.TotalPrice, App.Language.GetString("บาท"));
                    strMessage = App.Language.GetString("เปิดใบซ่อมใหม่") + " " + CashReceiveText + " " + MoneyText;
                }
                else
                {
                    strMessage += CashReceiveText + MoneyText;
                    if (differencePrice != 0)
                    {
                        strMessage += string.Format(" {0} {1} {2}", App.Language.GetString("เป็น"), oMaster.TotalPrice, App.Language.GetString("บาท"));
                        strMessage += string.Format("\n{0} {1} {2}", App.Language.GetString("เปลี่ยนแปลง"), differencePrice, App.Language.GetString("บาท"));
                    }
                    else
                        strMessage += " " + App.Language.GetString("ไม่เปลี่ยนแปลง");
                }
                App.network.line.msg += strMessage;
            }

            decimal CashPrice = GetDifferencePrice(Trans);



            _bill.Save(Trans);

            // Tax data is saved only when tax printing is both checked and enabled; otherwise any
            // tax record of this bill is cancelled.
            if (chkPrintTax.Checked && chkPrintTax.Enabled)
                SaveTax(Trans);
            else
                App.CancelTax(oMaster, Trans);

            var device = App.oSystem.Device;
            // The drawer opens only for a nonzero cash change with a cash drawer in use. A
            // negative change is reported as money taken out, using its absolute value.
            if (CashPrice != 0)
            {
                if (device.device.UsedCashDrawer)
                {
                    Drarivan.C.Utility.Device.CashDrawer cashDrawer = new Drarivan.C.Utility.Device.CashDrawer();
                    cashDrawer.OpenDrawer(device.cashDrawer);
                    cashDrawer = null;

                    if (strMessage != "")
                        strMessage += "\n\n";
                    strMessage += string.Format("{0} {1} {2}", App.Language.GetString("ยอดเงินในลิ้นชักเก็บเงินเดิม"), device.cashDrawer.CashTotal, App.Language.GetString("บาท"));
                    MoneyText = string.Format("\n {0} {1} {2}", App.Language.GetString("นำเงินเข้า"), CashPrice, App.Language.GetString("บาท"));
                    if (CashPrice < 0)
                        MoneyText = string.Format("\n{0} {1} {2}", App.Language.GetString("นำเงินออก"), Math.Abs(CashPrice), App.Language.GetString("บาท"));
                    strMessage += MoneyText;
                    App.SaveCashDrawer(_bill, uFooter.txtGrandTotal, Trans);
                    strMessage = strMessage + string.Format("\n{0} {1} {2}", App.Language.GetString("ยอดเงิน"), device.cashDrawer.CashTotal, App.Language.GetString("บาท"));
                    if (App.oSystem.IsUse(302))
                        App.network.line.msg += strMessage;
                }


            }

        }

        /// <summary>
        /// Cash going into the drawer for this save, compared with the bill as stored. Stored Paid
        /// and now Unpaid gives minus the earlier grand total held in the footer's Tag. Stored Paid
        /// and any other status now keeps the cash change since loading. Stored not Paid gives 0
        /// when the bill is now Unpaid and the full TotalPrice otherwise, e.g. stored Unpaid and
        /// now Paid with a TotalPrice of 1,500 gives 1,500.
        /// </summary>
        private decimal GetDifferencePrice(IDbTransaction Trans)
        {
            decimal CashPrice = 0;
            CashPrice = Convert.ToDecimal(uPayment.txtCash.Text) - OldCash;
            Biz.Bill.AR_Service old = new Biz.Bill.AR_Service(Config.eDBType.MsSql);
            old.Load(_bill.oMaster.BillID);
            if (old.oMaster.BillStatusID == (int)App.Setting.eBillStatus.Paid)
            {
                if (_bill.oMaster.BillStatusID == (int)App.Setting.eBillStatus.Unpaid)
                {
                    CashPrice = 0 - Convert.ToDecimal(uFooter.txtGrandTotal.Tag);
                }
                else
                    Console.WriteLine(CashPrice);
            }
            else
            {

                if (_bill.oMaster.BillStatusID == (int)App.Setting.eBillStatus.Unpaid)
                    CashPrice = 0;
                else
                {
                    CashPrice = _bill.oMaster.TotalPrice;
                }

            }
            old = null;

            return CashPrice;
        }

        /// <summary>
        /// Sets TotalPrice from the footer, refreshes the customer data and stores the code
        /// returned by App.SaveTax. An empty code unticks the tax print option and shows a warning.
        /// </summary>
        private void SaveTax(IDbTransaction Trans)
        {
            var oMaster = _bill.oMaster;

            oMaster.TotalPrice = Convert.ToDecimal(uFooter.txtGrandTotal.Text);
            _uHeaderCustomer.GetData(oMaster);
            oMaster.ReceiptCode = App.SaveTax(oMaster, Trans);
            if (oMaster.ReceiptCode == "")
            {
                chkPrintTax.Checked = false;
                MessageBox.Show(Message_CancelPrint, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private string Message_CancelPrint
        {
            get
            {
                string s = "ยกเลิกการพิมพ์ใบกำกับโดยผู้ใช้งาน";
                if (Config.Language != Config.eLanguage.Thai)
                    s = "Cancel Print Tax from user";
                return s;
            }
        }

        /// <summary>
        /// A caption starting with the print text skips saving and goes straight to printing.
        /// Otherwise the handler validates, runs the QR and change dialogs for a charging caption,
        /// saves inside a transaction and prints the chosen documents. It finally calls
        /// btnCancel_Click, which commits and reloads.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Keydown passes btnSave as the sender, so the cast holds on the hot-key path too.
            Button btn = (Button)sender;
            if (btn != null)
            {
                if (!btn.Text.StartsWith(App.Language.GetString("พิมพ์")))
                {
                    if (!ValidateData())
                        return;

                    // The QR dialog appears only when PromptPay is checked, used by the company
                    // and the edition is not Express. Cancelling it, or declining the change
                    // dialog shown when the status value equals 1, stops before any transaction
                    // starts.
                    if (btn.Text.Contains("คิดเงิน"))
                    {
                        if (chkPromptpay.Checked && App.Systems.Company.IsUsedPromptPay && Drarivan.C.Global.Config.Edition != Config.eEdition.Express)
                        {

                            Drarivan.C.frmLookup f = new Drarivan.C.frmLookup(new CarService.C.Component.QRCode.uShowQRCode(App.Systems.Company.PromptPayNo, Convert.ToDouble(uFooter.txtGrandTotal.Text)));
                            if (f.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }
                            else
                            {
                                if (cboStatus.SelectedValue.Equals(1))
                                    if (!App.Dialog.ChangeMoney(Convert.ToDecimal(uFooter.txtGrandTotal.Text)))
                                        return;
                            }
                        }
                        else
                        {
                            if (cboStatus.SelectedValue.Equals(1))
                                if (!App.Dialog.ChangeMoney(Convert.ToDecimal(uFooter.txtGrandTotal.Text)))
                                    return;
                        }

                    }
                    // The transaction stays open after a successful SaveData and is committed in
                    // btnCancel_Click after printing.
                    App.DB.BeginTransaction();
                    try
                    {
                        btnSave.Enabled = false;
                        btnCancel.Enabled = false;
                        SaveData(App.DB.GetActiveTransaction());

                        BelowProductWarning();

                        MessageBox.Show(Message.Save.Complete, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ParentForm.DialogResult = DialogResult.OK;

                    }
                    catch (Exception ex)
                    {
                        // After the rollback, a master whose ID is at or beyond the last stored ID
                        // keeps its field values in a cleared table and gets BillID 0, so the next
                        // save inserts it again.
                        App.DB.RollbackTransaction();
                        var oMaster = _bill.oMaster;
                        if (oMaster.BillID >= oMaster.GetLastID())
                        {



                            DataRow drClone;
                            drClone = oMaster.CurrentDataTable.Copy().NewRow();
                            drClone.ItemArray = oMaster.CurrentDataRow.ItemArray;
                            _bill.oMaster.CurrentDataTable.Clear();
                            _bill.oMaster.CurrentDataTable.AcceptChanges();
                            _bill.oMaster.CurrentDataRow.ItemArray = drClone.ItemArray;
                            _bill.oMaster.BillID = 0;


                        }
                        MessageBox.Show(Message.Save.Error.BecauseOf(ex.Message), Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Returning here skips printing and btnCancel_Click, so the form keeps the
                        // entered data.
                        return;

                    }
                    finally
                    {
                        btnSave.Enabled = true;
                        btnCancel.Enabled = true;
                    }
                }
            }


            // Each document prints only when its option is checked and enabled. btnCancel_Click
            // runs even if printing throws.
            try
            {
                if (chkPrintService.Checked && chkPrintService.Enabled)
                    Print(App.Setting.eDocument.AR_Service);
                if (chkPrintReceipt.Checked && chkPrintReceipt.Enabled)
                    Print(App.Setting.eDocument.AR_Receipt);
                if (chkPrintTax.Checked && chkPrintTax.Enabled)
                    Print(App.Setting.eDocument.AR_Tax);
                if (chkPrintRequisition.Checked && chkPrintRequisition.Enabled && chkPrintRequisition.Visible)
                    Print(App.Setting.eDocument.Requisition);
            }
            finally
            {
                btnCancel_Click(null, null);
            }
        }
        /// <summary>
        /// The printed number is swapped on the master itself: the receipt number, the tax code, or
        /// the prefixed bill code. The requisition prefixes the bill code shown on screen.
        /// </summary>
        private DataSet SetPrintData(App.Setting.eDocument PrintName)
        {
            var oMaster = _bill.oMaster;
            switch (PrintName)
            {
                case App.Setting.eDocument.AR_Receipt:
                    oMaster.BillCode = oMaster.BillCodeReceipt;
                    break;
                case App.Setting.eDocument.AR_Tax:
                    oMaster.BillCode = oMaster.ReceiptCode;
                    break;
                case App.Setting.eDocument.Requisition:
                    oMaster.BillCode = App.oSystem.Document(PrintName).Prefix + txtBillCode.Text;

                    break;
            }
            DataSet retVal = null;
            // Returns null while the previous job has not completed, so no second data set is
            // prepared over it.
            if (prt != null)
                if (!prt.IsPrintedCompleted)
                    return retVal;

            // The tag records that the print name and address were already copied into the master;
            // ClearData resets it.
            if (chkPrintService.Tag == null)
            {
                oMaster.CustomerName = oMaster.PrintCustomerName;
                oMaster.Address = oMaster.PrintAddress;
            }

            DataObject.CustomerInvoiceDetails obj = new DataObject.CustomerInvoiceDetails();
            obj.Load(0);
            DataObject.ServiceDetails service = new DataObject.ServiceDetails();
            service.Load(0);

            // Table 0 is a copy of the master row, and table 1, a copy of the product details,
            // becomes the item list.
            retVal = new DataSet();
            retVal.Tables.Add(_bill.oMaster.CurrentDataTable.Copy());
            retVal.Tables.Add(_bill.dtDetail.Copy());
            DataTable dtItem = retVal.Tables[1];
            var systemDoc = App.oSystem.Document(PrintName);
            // Without OrderByProduct the item list is emptied, so services come first and products
            // are merged after them. With it, products stay first and services are appended.
            if (!systemDoc.Bill.OrderByProduct)
            {
                dtItem.Clear();
            }

            utFormat.RemoveNullRow(_bill.dtServiceDetails, "ServiceID", true);

            // Requisitions list products only. Other documents turn each service row into a detail
            // row numbered after the rows already present, e.g. the third row gets BillDetailID 3.
            if (PrintName != App.Setting.eDocument.Requisition)
            {
                foreach (DataRow dr in _bill.dtServiceDetails.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted)
                        break;
                    service.CurrentDataRow = dr;
                    obj.CurrentDataRow = dtItem.NewRow();
                    obj.BillID = oMaster.BillID;
                    obj.BillDetailID = dtItem.Rows.Count + 1;
                    obj.ProductID = service.ServiceID;
                    obj.ProductCode = service.ServiceCode;
                    obj.ProductName = service.ServiceName;
                    obj.Quantity = service.Quantity;
                    obj.Price = service.Price;
                    obj.Discount = service.Discount;
                    obj.DiscountPrice = service.DiscountPrice;
                    // When hosted on a form the grid's Total is used. Otherwise it is recomputed
                    // as quantity times price less the discount, e.g. 2 × (150 − 10) = 280.
                    if (ParentForm != null)
                        obj.CurrentDataRow["Total"] = dr["Total"];
                    else
                        obj.CurrentDataRow["Total"] = Convert.ToDecimal(service.Quantity) * (service.Price - service.DiscountPrice);
                    dtItem.Rows.Add(obj.CurrentDataRow);
                }
            }

            if (!systemDoc.Bill.OrderByProduct)
                dtItem.Merge(_bill.dtDetail.Copy());

            // Product codes go in front of names unless the paper is A5 or A5 landscape. In
            // Express only rows with a unit name get the code.
            if (App.oSystem.Document(PrintName).Bill.IsShowProductCode)
                if (App.oSystem.Document(PrintName).PaperSize != (int)Setting.ePaperSize.A5 && App.oSystem.Document(PrintName).PaperSize != (int)Setting.ePaperSize.A5Lanscape) //A5พยายามไม่แบ่ง Description
                {
                    foreach (DataRow dr in dtItem.Rows)
                    {
                        if (Drarivan.C.Global.Config.Edition == Config.eEdition.Express)
                        {
                            if (dr["UnitName"].ToString()!="")
                            dr["ProductName"] = dr["ProductCode"] + " " + dr["ProductName"];
                        }
                        else
                            dr["ProductName"] = dr["ProductCode"] + " " + dr["ProductName"];
                    }
                }

            // Without a host form every item total is recomputed the same way, including the
            // merged products.
            if (ParentForm == null)
            {
                foreach (DataRow dr in dtItem.Rows)
                {
                    obj.CurrentDataRow = dr;
                    obj.CurrentDataRow["Total"] = Convert.ToDecimal(obj.Quantity) * (obj.Price - obj.DiscountPrice);
                }
            }

            // The mark and the reset completion flag are set only after the data is built.
            chkPrintService.Tag = "Mark";
            if (prt != null)
                prt.IsPrintedCompleted = false;
            return retVal;
        }
        /// <summary>
        /// Builds the data set, chooses the report file and whether the PromptPay layout applies,
        /// sets the footer formulas and the amount in Thai words, prints and releases the job.
        /// </summary>
        public void Print(App.Setting.eDocument PrintName, int BillID = 0)
        {
            var oMaster = _bill.oMaster;
            DataSet ds = SetPrintData(PrintName);


            if (PrintName == App.Setting.eDocument.AR_Service)
            {
                // The PromptPay variant, which takes the card ID and SystemID, is used only for an
                // Unpaid service bill outside Express with PromptPay checked.
                if (oMaster.BillStatusID == (int)App.Setting.eBillStatus.Unpaid && Config.Edition != Config.eEdition.Express)
                {
                    if (chkPromptpay.Checked)
                        prt = new PrintObject.Bill(App.BillFileName(PrintName, true), PrintName, ds, _bill.payment.CardID, oMaster.SystemID);
                    else
                        prt = new PrintObject.Bill(App.BillFileName(PrintName, true), ds);
                }
                else
                    prt = new PrintObject.Bill(App.BillFileName(PrintName, true), ds);
            }
            else
                prt = new PrintObject.Bill(App.BillFileName(PrintName, true), ds);
            prt.SetFormular(uFooter.txtBeforeVat.Name, uFooter.txtBeforeVat.Text);
            prt.SetFormular(uFooter.txtVat.Name, uFooter.txtVat.Text);
            // The grand total is also printed in Thai words, after an asterisk.
            prt.SetFormular(uFooter.txtGrandTotal.Name + "Text", "*" + utFormat.ThaiBahtText(uFooter.txtGrandTotal.Text, false));
            var lang = App.Language;
            switch (PrintName)
            {
                case App.Setting.eDocument.AR_Service:
                    prt.SetFormular("EmployeeFooter", lang.GetString("ผู้รับงาน"));
                    prt.SetFormular("CustomerFooter", lang.GetString("ลูกค้า"));
                    prt.SetFormular("Customer", "ลูกค้า :");
                    if (oMaster.BillStatusID == (int)App.Setting.eBillStatus.Unpaid)
                    {
                        if (chkPromptpay.Checked)
                        {
                            DataRow dr = (DataRow)chkPromptpay.Tag;
                            _bill.payment.CurrentDataRow = dr;

                            prt.SetFormular("PromptPayNo", lang.GetString("ชำระ promptpay : " + _bill.payment.CardID));

                        }
                    }


                    prt.SetText("", "");
                    prt.SetFormular("ShowNewPayment", false.ToString());
                    break;
                case App.Setting.eDocument.AR_Receipt:
                    prt.SetFormular("EmployeeFooter", lang.GetString("ผู้รับเงิน"));
                    prt.SetFormular("CustomerFooter", lang.GetString("ผู้ชำระเงิน"));
                    prt.SetFormular("Customer", "ลูกค้า :");
                    if (ParentForm != null)
                    {

                        // The receipt shows the new payment breakdown only when it is hosted on a
                        // form and payment detail rows exist, using A4 layout formulas from the
                        // payment control.
                        if (_bill.dtPaymentDetail.Rows.Count > 0)
                        {
                            prt.SetFormular("ShowNewPayment", true.ToString());
                            uPayment.SetPrintFormular(prt, Setting.ePaperSize.A4);

                        }
                        else
                            prt.SetFormular("ShowNewPayment", false.ToString());
                    }
                    break;
                case App.Setting.eDocument.AR_Tax:
                    prt.SetFormular("EmployeeFooter", lang.GetString("ผู้รับเงิน"));
                    prt.SetFormular("CustomerFooter", lang.GetString("ผู้ชำระเงิน"));
                    prt.SetFormular("Customer", "ลูกค้า :");

                    prt.SetFormular("ShowNewPayment", false.ToString());
                    break;
            }
            prt.SetText("รายละเอียด", "Details");

            prt.SetText("วันที่รับรถ", "Receipt Date");
            prt.Print();
            prt = null;
        }

        /// <summary>
        /// Inside a lookup form this only closes the form. Otherwise any open transaction, such as
        /// one left by a successful save, is committed and a notification is sent, and the editor
        /// reloads through uService_Load.
        /// </summary>
        protected override void btnCancel_Click(object sender, System.EventArgs e)
        {
            if (ParentForm != null && ParentForm.Name == "frmLookup")
                ParentForm.Close();
            else
            {
                if (App.DB.GetActiveTransaction() != null)
                {
                    App.DB.CommitTransaction();
                    App.network.line.NotifyOut("");
                }
                uService_Load(null, null);
            }
        }

        /// <summary>
        /// Sizes the fixed-width tabs so that together they span txtDisplay, e.g. a width of 400
        /// with two tabs gives 195 each, and the height is the font height plus 8. A zero width
        /// returns early.
        /// </summary>
        private void uService_Resize(object sender, System.EventArgs e)
        {
            if (txtDisplay.Width == 0)
                return;

            tc.ItemSize = new System.Drawing.Size((txtDisplay.Width / tc.TabCount) - 5, tc.Font.Height + 8);
        }

        /// <summary>
        /// Shows the service grid's total and item count, then recalculates the grand total.
        /// </summary>
        private void Service_Total(decimal total)
        {
            txtServiceTotal.Text = string.Format("{0:#,0.00}", total);
            SumGrandTotal();
            lblIServicetems.Text = App.Language.Common.RecordCount(uGridService.CountItem);
        }
        /// <summary>
        /// Does the same for products. The requisition option is enabled only when products exist,
        /// and it is reset to its default whenever it is enabled.
        /// </summary>
        private void Product_Total(decimal total)
        {
            txtProductTotal.Text = string.Format("{0:#,0.00}", total);
            SumGrandTotal();
            if (chkPrintRequisition.Visible)
                UI.SetEnabled(chkPrintRequisition, uGridInvoice.CountItem > 0);

            if (chkPrintRequisition.Enabled)
                chkPrintRequisition.Checked = App.oSystem.Document(App.Setting.eDocument.Requisition).PrintDefault;
            lblIProducttems.Text = App.Language.Common.RecordCount(uGridInvoice.CountItem);
        }
        /// <summary>
        /// Adds the formatted service and product totals, treating empty text as 0, writes the sum
        /// to the footer and asks the footer to recalculate; e.g. 1,200.00 and 300.00 give
        /// 1,500.00. A VAT amount above zero resets the tax print option to its default.
        /// </summary>
        private void SumGrandTotal()
        {
            if (txtServiceTotal.Text == "")
                txtServiceTotal.Text = 0.ToString();
            if (txtProductTotal.Text == "")
                txtProductTotal.Text = 0.ToString();
            decimal total = Convert.ToDecimal(txtServiceTotal.Text) + Convert.ToDecimal(txtProductTotal.Text);

            uFooter.txtTotal.Text = string.Format("{0:#,0.00}", total);

            decimal VatRate = 0;
            if (!string.IsNullOrEmpty(uFooter.txtVat.Text))
                VatRate = Convert.ToDecimal(uFooter.txtVat.Text);
            uFooter.CalculatedGrandTotal();
            if (VatRate > 0)
                chkPrintTax.Checked = App.oSystem.Document(App.Setting.eDocument.AR_Tax).PrintDefault;
        }

        /// <summary>
        /// Lets the user pick a car. The selected row's Province moves into a new CarProvince
        /// column and CustomerProvince takes its place as Province, so the master built in
        /// RefreshCustomer reads both the car and the customer province.
        /// </summary>
        private void BrowseCar_ButtonClick(object sender, System.EventArgs e)
        {
            frmLookup frm = new frmLookup(new uListCar(Config.eFormType.Modal));
            if (frm.ShowDialog() == DialogResult.Cancel)
                return;
            if (frm.drSelected == null)
                return;

            frm.drSelected.Table.Columns.Add(new DataColumn("CarProvince", _bill.oMaster.CarProvince.GetType()));
            frm.drSelected["CarProvince"] = frm.drSelected["Province"];
            frm.drSelected["Province"] = frm.drSelected["CustomerProvince"];
            RefreshCustomer(frm.drSelected);
        }
        /// <summary>
        /// Copies only the customer and car fields from a master built over the row into _bill,
        /// leaving the bill fields alone, then refreshes the header.
        /// </summary>
        private void RefreshCustomer(DataRow dr)
        {
            Biz.Bill.AR_Service.Master masterNew = new Biz.Bill.AR_Service.Master(dr);
            var oMaster = _bill.oMaster;
            oMaster.CustomerID = masterNew.CustomerID;
            oMaster.CustomerCode = masterNew.CustomerCode;
            oMaster.CustomerName = masterNew.CustomerName;
            oMaster.BranchNo = masterNew.BranchNo;
            oMaster.Address = masterNew.Address;
            oMaster.District = masterNew.District;
            oMaster.Province = masterNew.Province;
            oMaster.PostCode = masterNew.PostCode;
            oMaster.PhoneNo = masterNew.PhoneNo;

            oMaster.CustomerTypeID = masterNew.CustomerTypeID;
            oMaster.CustomerTypeName = masterNew.CustomerTypeName;

            oMaster.CarID = masterNew.CarID;
            oMaster.CarRegistration = masterNew.CarRegistration;
            oMaster.Brand = masterNew.Brand;
            oMaster.Model = masterNew.Model;
            oMaster.Kilometers = masterNew.Kilometers;
            oMaster.Color = masterNew.Color;
            oMaster.ChassisNo = masterNew.ChassisNo;
            oMaster.EngineNo = masterNew.EngineNo;
            oMaster.CarProvince = masterNew.CarProvince;
            masterNew = null;
            _uHeaderCustomer.SetData(oMaster);
        }
        /// <summary>
        /// Starts the worker with the chosen QuotationID; if the worker is busy the choice is
        /// ignored.
        /// </summary>
        private void BrowseQuotation_ButtonClick(object sender, System.EventArgs e)
        {
            frmLookup frm = new frmLookup(new uListQuotation(Config.eFormType.Modal));
            if (frm.ShowDialog() != DialogResult.OK)
                return;
            if (frm.drSelected == null)
                return;

            if (!bw.IsBusy)
                bw.RunWorkerAsync(frm.drSelected["QuotationID"]);
        }

        /// <summary>
        /// Tooltip asking for the car before parts are chosen.
        /// </summary>
        private void tbProduct_MouseEnter(object sender, EventArgs e)
        {
            UI.SetToolTip(sender, Message_Please_Specify_Car);
        }
    }
}
