/*
 * Edits one supplier purchase invoice. Loading runs on a BackgroundWorker: bw_DoWork builds a new
 * AP_Invoice from the ID kept in txtBillCode.Tag, where 0 means a new bill. bw_RunWorkerCompleted
 * then fills the header or a fresh auto code and binds the detail table to the grid. Grid totals
 * flow into the footer, and the footer's grand-total event decides whether Save is enabled. Saving
 * validates, opens a DB transaction, copies the header into the master and calls the bill's Save,
 * then may print. It ends in btnCancel_Click, which commits the open transaction and reloads a
 * blank bill, or closes a frmLookup parent.
 */
using Global = Drarivan.C.Global;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Drarivan.C;
using static CarService.C.Biz.SystemSetting;

namespace CarService.C
{
    public partial class uSupplierInvoice : uEdit
    {
        
        /// <summary>
        /// Replaced by a new instance on every bw_DoWork run, so anything not yet saved is dropped
        /// on reload; it stays null until the first worker run finishes.
        /// </summary>
        private CarService.C.Biz.Bill.AP_Invoice _bill = null;
        /// <summary>
        /// Built by SetPrintData with two tables: index 0 is a copy of the master table and index 1
        /// a copy of the detail table, which Print hands to the report.
        /// </summary>
        private DataSet PrintDataSource;

        /// <summary>
        /// In Thai mode the text comes back unchanged; otherwise the one known message is swapped
        /// for English and any other text still comes back in Thai.
        /// </summary>
        private static string GetString(string ThaiString)
        {
            if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.Thai)
            {
                switch (ThaiString)
                {
                    case "เลขที่ใบซื้อนี้ มีการบันทึกไปแล้ว ต้องการเลขที่อัตโนมัติใหม่ ?":
                        ThaiString = "Purchase bill code is duplicated. you want to new generate?";
                        break;
                }
            }

            return ThaiString;
        }

        /// <summary>
        /// BillID 0 opens a new invoice; the ID is parked in txtBillCode.Tag, which bw_DoWork reads
        /// when the control loads.
        /// </summary>
        public uSupplierInvoice(int BillID = 0)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // add event listeners
            this.uGrid.sumTotalEvent += new uGridBill.SumTotal(this.Product_Total);
            // The chain of totals is grid sum, then Product_Total, then the footer, then
            // GrandTotal_Change, which sets btnSave.Enabled.
            this.uFooter.GrandTotalChangeEvent += GrandTotal_Change;

            BrowseSupplier.Size = new Size(25, 25);
            txtBillCode.Tag = BillID;
            SetCaption();
        }

        private void SetCaption()
        {
            if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.Thai)
            {
                this.Tag = "Purchase";
            }
        }

        /// <summary>
        /// Hides the base Keydown. Keys are handled only in the CarCare edition: F1 and F2 go to
        /// the grid, F10 saves only while Save is enabled, and Esc cancels.
        /// </summary>
        new public void Keydown(KeyEventArgs e)
        {
            if (Global.Config.Edition == Global.Config.eEdition.CarCare)
            {
                if (e.KeyData == Keys.F1)
                {
                    uGrid.Keydown(e);
                }
                else if (e.KeyData == Keys.F2)
                {
                    uGrid.Keydown(e);
                }
                else if (e.KeyData == Keys.F10)
                {
                    if (btnSave.Enabled)
                    {
                        // btnSave is passed as sender because btnSave_Click casts the sender to
                        // Button and branches on its text.
                        this.btnSave_Click(btnSave, null);
                    }
                }
                else if (e.KeyData == Keys.Escape)
                {
                    // Only a new bill (Tag 0) asks before discarding; an existing bill is closed
                    // or reloaded at once.
                    if ((int)this.txtBillCode.Tag == 0)
                    {
                        if (MessageBox.Show(Message.Question.Cancel("การทำรายการเดิม"), Global.Config.MessageBoxTitle,
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            btnCancel_Click(null, null);
                    }
                    else
                        btnCancel_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Shows the detail sum with thousand separators and two decimals, e.g. 1234.5 becomes
        /// "1,234.50". The item count comes from the bound table's DefaultView, so any row filter
        /// on the view is respected.
        /// </summary>
        private void Product_Total(decimal total)
        {
            langauge Lang = App.Language;
            db Db = Lang.DB;
            uFooter.txtTotal.Text = string.Format("{0:#,0.00}", total);

            int count = 0;
            if (this._bill.dtDetail != null)
                count = ((DataTable)this.uGrid.DataSource).DefaultView.Count;

            lblItems.Text = App.Language.Common.RecordCount(count);

            uFooter.CalculatedGrandTotal();
        }

        /// <summary>
        /// Save is enabled only when the grand total is above 0 and at least one detail row with a
        /// ProductID other than 0 remains after rows with a null ProductCode are removed.
        /// </summary>
        private void GrandTotal_Change(decimal GrandTotal)
        {
            if (GrandTotal > 0)
            {
                DataTable dtProduct = (DataTable)uGrid.DataSource;

                // Runs on the table the grid is bound to, not on a copy.
                Drarivan.C.Global.utFormat.RemoveNullRow(dtProduct, "ProductCode", true);

                if (dtProduct.Rows.Count > 0)
                {
                    try
                    {
                        // CopyToDataTable throws when Select matches no rows; the catch below
                        // turns that into a disabled Save.
                        dtProduct = dtProduct.Select("ProductID<>0").CopyToDataTable();

                        if (dtProduct.DefaultView.Count > 0)
                            btnSave.Enabled = true;
                        else
                            btnSave.Enabled = false;
                    }
                    catch (Exception error)
                    {
                        Console.WriteLine(error.Message);
                        btnSave.Enabled = false;
                    }
                }
                else
                {
                    btnSave.Enabled = false;
                }
            }
            else
            {
                btnSave.Enabled = false;
            }

            //Set Bill Locked when the bill code is the deleted bill name
            if (_bill.oMaster.BillCode == App.Setting.DeleteBillName)
            {
                txtBillCode.Enabled = false;
                btnSave.Enabled = false;
            }
        }
        
        private void uSupplierInvoice_Load(object sender, EventArgs e)
        {
            // The guard skips a second RunWorkerAsync while a load is still running, for example
            // when cancel reloads during a load.
            if (!bw.IsBusy)
                bw.RunWorkerAsync();
            
            // Runs at once, without waiting for the worker to finish.
            DisasbleControl();
        }

        private void DisasbleControl()
        {
            // The add-supplier button stays visible only in the CarCare and SmartSoft editions.
            if (Global.Config.Edition != Global.Config.eEdition.CarCare)
            {
                if (Global.Config.Edition != Global.Config.eEdition.SmartSoft)
                {
                    btnAddSupplier.Visible = false;
                }
            }
        }

        protected override void btnCancel_Click(object sender, EventArgs e)
        {
            // Inside a frmLookup popup, cancel just closes the popup and commits nothing.
            if (this.ParentForm != null && this.ParentForm.Name == "frmLookup")
            {
                this.ParentForm.Close();
            }
            else
            {
                // Resetting the Tag to 0 makes the reload below open a new, empty bill.
                txtBillCode.Tag = 0;

                // This commit also completes a save, because btnSave_Click opens the transaction
                // and ends by calling this method.
                if (App.DB.GetActiveTransaction() != null)
                    App.DB.CommitTransaction();
                
                uSupplierInvoice_Load(null, null);
            }
        }

        private void BrowseSupplier_ButtonClick(object sender, EventArgs e)
        {
            // A Cancel result or an empty selection leaves the current supplier as it is.
            frmLookup frm = new frmLookup(new uListSupplier(Global.Config.eFormType.Popup));
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

            if (frm.drSelected == null)
                return;

            RefreshSupplier(frm.drSelected);
            
            frm = null;
        }

        /// <summary>
        /// With dr null, the values come from a Suppliers object with no row set; ClearData calls
        /// it this way and then blanks the text boxes itself.
        /// </summary>
        private void RefreshSupplier(DataRow dr = null)
        {
            DataObject.Suppliers Supplier = new DataObject.Suppliers();

            if (dr != null)
                Supplier.CurrentDataRow = dr;

            Biz.Bill.AP_Invoice.Master bill = _bill.oMaster;

            bill.SupplierID = Supplier.SupplierID;
            bill.CompanyName = Supplier.CompanyName;
            bill.CardID = Supplier.CardID;
            bill.BranchNo = Supplier.BranchNo;
            bill.Address = Supplier.Address;
            bill.District = Supplier.District;
            bill.Province = Supplier.Province;
            bill.PostCode = Supplier.PostCode;
            bill.PhoneNo = Supplier.PhoneNo;

            txtCompanyName.Text = bill.CompanyName;
            txtAddress.Text = bill.Address + " " + bill.District + " " +  bill.Province + " " + 
                              bill.PostCode;

            // ValidateData reads this Tag as the chosen SupplierID, and SaveData casts it to int.
            txtCompanyName.Tag = bill.SupplierID;

            Supplier = null;
        }

        /// <summary>
        /// Runs off the UI thread; the bill ID comes from txtBillCode.Tag, set by the constructor
        /// or by btnCancel_Click.
        /// </summary>
        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this._bill = new Biz.Bill.AP_Invoice();
           _bill.Load((int)this.txtBillCode.Tag);
        }

        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On a load error the message is shown and the form keeps what it showed before.
            if (e.Error != null)
            {
                System.Windows.Forms.MessageBox.Show(e.Error.Message, Drarivan.C.Global.Config.MessageBoxTitle,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }

            Biz.Bill.AP_Invoice.Master M = _bill.oMaster;

            // A nonzero BillID means an existing bill was found; otherwise the form is set up for
            // a new one.
            if (M.BillID != 0)
                LoadData();
            else
                ClearData();

            if (Global.Config.Edition == Global.Config.eEdition.CarCare)
            {
              Drarivan.C.Global.UI.SetKeyText(this.btnSave, Drarivan.C.Utility.UI.eHotKey.F10);
              Drarivan.C.Global.UI.SetKeyText(this.btnCancel, Drarivan.C.Utility.UI.eHotKey.Esc);
            }

            uGrid.AutoGenerateColumns = false;
            uGrid.DataSource = this._bill.dtDetail;

            // Computing the sum raises the grid's total event, which updates the footer and the
            // Save button.
            uGrid.CalculateSumDetail();

            // Marks the loaded rows unchanged, so only later edits count as changes.
            _bill.dtDetail.AcceptChanges();

            uFooter.NewMaster = M;

            chkPrint.Checked = App.oSystem.Document(CarService.C.App.Setting.eDocument.AP_Invoice).PrintDefault;
        }

        /// <summary>
        /// Shows the stored header; for an existing bill the cancel button becomes "ปิด" instead of
        /// "ยกเลิก".
        /// </summary>
        private void LoadData()
        {
            Biz.Bill.AP_Invoice.Master bill = _bill.oMaster;
            
            txtCompanyName.Text = bill.CompanyName;
            txtBillCode.Text = bill.BillCode;
            dtpInvoiceDate.Value = bill.BillDate;
            txtAddress.Text = bill.Address + " " + bill.District + " " + bill.Province + " " + bill.PostCode;
            txtCompanyName.Tag = bill.SupplierID;
            
            txtRemark.Text = bill.Note;

            uGrid.AutoGenerateColumns = false;
            uGrid.DataSource = this._bill.dtDetail;

            btnSave.Text = App.Language.GetString("บันทึก");
            btnCancel.Text = App.Language.GetString("ปิด");
        }

        private void ClearData()
        {
            // The auto code is taken inside the active transaction, if there is one.
            txtBillCode.Text = App.oSystem.Document(App.Setting.eDocument.AP_Invoice)
                                                   .GetAutoCode(App.DB.GetActiveTransaction());
            System.Threading.Thread.Sleep(50);

            dtpInvoiceDate.Value = DateTime.Now.Date;
            
            System.Threading.Thread.Sleep(50);

            // A new bill takes its VAT mode and rate from the company settings.
            _bill.oMaster.IsIncludeVat = App.oSystem.Company.IsIncludeVat;
            _bill.oMaster.Vat = (short)App.oSystem.Company.VatRate;

            System.Threading.Thread.Sleep(50);
            txtRemark.Text = "";
            // Clearing the marker lets SetPrintData build the print data again for the next bill.
            chkPrint.Tag = null;
            System.Threading.Thread.Sleep(50);
            RefreshSupplier();

            txtCompanyName.Text = "";
            txtAddress.Text = "";
            txtCompanyName.Tag = "";
            
            btnSave.Text = App.Language.GetString("บันทึก");
            btnCancel.Text = App.Language.GetString("ยกเลิก");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The sender must be a Button, since its text picks the path: text equal to "พิมพ์"
            // skips saving and only prints.
            Button btnSender = (Button)sender;
            langauge Lang = App.Language;

            if (btnSender != null && (btnSender.Text != Lang.GetString("พิมพ์")))
            {
                if (!ValidateData()) return;

                // When the button text contains "คิดเงิน", the change dialog must be confirmed
                // with the grand total before saving.
                if (btnSender.Text.Contains(Lang.GetString("คิดเงิน")))
                    if (!App.Dialog.ChangeMoney(Convert.ToDecimal(uFooter.txtGrandTotal.Text)))
                        return;

                // This transaction is not committed here; success falls through to
                // btnCancel_Click, which commits it unless the parent is frmLookup.
                App.DB.BeginTransaction();

                try
                {
                    SaveData(App.DB.GetActiveTransaction());

                    System.Windows.Forms.MessageBox.Show(Message.Save.Complete, Global.Config.MessageBoxTitle,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                    // Needs a parent form, because ParentForm is dereferenced here.
                    this.ParentForm.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                catch (Exception ex)
                {
                    App.DB.RollbackTransaction();

                    Biz.Bill.AP_Invoice.Master M = _bill.oMaster;

                    // A BillID above the last stored ID did not survive the rollback, so the
                    // master is reset to a new-bill state and the next save inserts again.
                    if (M.BillID > M.GetLastID())
                    {
                        _bill.oMaster.CurrentDataTable.Clear();
                        _bill.oMaster.CurrentDataTable.AcceptChanges();
                        _bill.oMaster.BillID = 0;
                        _bill.oMaster.IsIncludeVat = App.oSystem.Company.IsIncludeVat;
                    }

                    System.Windows.Forms.MessageBox.Show(ex.Message, Drarivan.C.Global.Config.MessageBoxTitle,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                    return;
                }
            }

            // Printing happens before btnCancel_Click commits and reloads, so it reads the
            // just-saved data in memory.
            if (chkPrint.Checked)
                Print();

            btnCancel_Click(null, null);
        }

        /// <summary>
        /// Hides the base Print. Formula fields are looked up by the footer controls' Name values,
        /// and the grand total is printed as Thai baht text with a "*" prefix.
        /// </summary>
        new public void Print()
        {
            App.Setting.eDocument eDoc = App.Setting.eDocument.AP_Invoice;
            System_Document Doc = App.oSystem.Document(eDoc);
            langauge Language = App.Language;

            SetPrintData();

            var frm = new CarService.C.PrintObject.Bill(App.BillFileName(eDoc), this.PrintDataSource);
            var formulars = frm.cReport.DataDefinition.FormulaFields;

            formulars[this.uFooter.txtBeforeVat.Name].Text = frm.SetString(this.uFooter.txtBeforeVat.Text);
            formulars[this.uFooter.txtVat.Name].Text = frm.SetString(this.uFooter.txtVat.Text);
            frm.SetFormular(uFooter.txtGrandTotal.Name + "Text",
                            "*" + Drarivan.C.Global.utFormat.ThaiBahtText(uFooter.txtGrandTotal.Text, false));
            frm.SetFormular("ShowNewPayment", false.ToString());

            formulars["EmployeeFooter"].Text = frm.SetString(Language.GetString("ผู้ส่งของ"));
            formulars["CustomerFooter"].Text = frm.SetString(Language.GetString("ผู้รับของ"));

            // eDoc is fixed to AP_Invoice above, so only that case runs and the customer label is
            // set to "ผู้ขาย :".
            switch (eDoc)
            {
                case CarService.C.App.Setting.eDocument.AP_Invoice:
                    frm.SetFormular("Customer", "ผู้ขาย :");
                    break;
                default:
                    break;
            }

            frm.Print();
            frm = null;
        }

        /// <summary>
        /// Runs once per loaded bill: a non-null chkPrint.Tag means the data was already built, and
        /// the existing PrintDataSource is reused, so product codes are not prefixed twice.
        /// </summary>
        private void SetPrintData()
        {
            App.Setting.eDocument eDoc = App.Setting.eDocument.AP_Invoice;
            Biz.Bill.AP_Invoice.Master M = _bill.oMaster;
            System_Document Doc = null;
            
            if (chkPrint.Tag != null)
                return;

            // The master's print name and address are written back into the master before the copy
            // is taken.
            M.CustomerName = M.PrintCompanyName;
            M.Address = M.PrintAddress;

            this.PrintDataSource = new DataSet();
            this.PrintDataSource.Tables.Add(this._bill.oMaster.CurrentDataTable.Copy());
            this.PrintDataSource.Tables.Add(this._bill.dtDetail.Copy());

            DataTable dtDetail = this.PrintDataSource.Tables[1];

            if (App.oSystem.Document(eDoc).Bill.IsShowProductCode)
            {
                // With product codes shown and PaperSize not 5 or 6, each name gets its code in
                // front, e.g. code "A01" and name "Filter" give "A01 Filter".
                if (App.oSystem.Document(eDoc).PaperSize != 6 && App.oSystem.Document(eDoc).PaperSize != 5)
                {
                    foreach (DataRow dr in dtDetail.Rows)
                    {
                        dr["ProductName"] = dr["ProductCode"]?.ToString() + " " + dr["ProductName"]?.ToString();
                    }
                }
            }

            M.BillDueDate = DateTime.MinValue;

            chkPrint.Tag = "marked Print already";
        }

        /// <summary>
        /// Checks the record limit, a non-empty bill code, a chosen supplier and a unique code.
        /// Each failure is thrown as an exception after focusing the field, shown once by the
        /// catch, and turned into false.
        /// </summary>
        private bool ValidateData()
        {
            if (!App.LimitRecord(App.Setting.eDocument.AP_Invoice))
                return false;

            try
            {
                if (this.txtBillCode.Text == "")
                {
                    this.txtBillCode.Focus();
                    throw new Exception(Message.Please.Select("เลขที่เอกสาร").BeforeSave);
                }

                if (Convert.ToInt32(txtCompanyName.Tag) == 0)
                {
                    this.txtCompanyName.Focus();
                    throw new Exception(Message.Please.Select("ผู้ขาย").BeforeSave);
                }

                // Looks up stored bills by the typed code; a match with a different BillID counts
                // as a duplicate, while a match with this bill's own ID is allowed.
                DataObject.SupplierInvoiceMasters search = new DataObject.SupplierInvoiceMasters();
                Biz.Bill.AP_Invoice.Master M = _bill.oMaster;

                search.drSearch["BillCode"] = txtBillCode.Text;
                search.Load(search.drSearch);

                if (search.CurrentDataTable.Rows.Count > 0 && search.BillID != M.BillID)
                {
                    if (MessageBox.Show(GetString("เลขที่ใบซื้อนี้ มีการบันทึกไปแล้ว ต้องการเลขที่อัตโนมัติใหม่ ?"), 
                        Global.Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The new code replaces the typed one and validation goes on; this call
                        // passes no transaction.
                        txtBillCode.Text = App.oSystem.Document(App.Setting.eDocument.AP_Invoice)
                                                                .GetAutoCode();
                    }
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Drarivan.C.Global.Config.MessageBoxTitle,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the header into the master, lets the footer write its totals, then saves master
        /// and detail inside the caller's transaction.
        /// </summary>
        private void SaveData(IDbTransaction Trans)
        {
            Biz.Bill.AP_Invoice.Master M = _bill.oMaster;

            M.BillCode = txtBillCode.Text;
            M.BillDate = dtpInvoiceDate.Value;
            M.SupplierID = (int)txtCompanyName.Tag;

            uFooter.GetData(M);

            M.Note = txtRemark.Text;

            _bill.Save(Trans);
        }

        /// <summary>
        /// Opens a new-supplier editor; only an OK result goes on to commit any active transaction
        /// and look up the new supplier.
        /// </summary>
        private void btnAddSupplier_Click(object sender, EventArgs e)
        {
            frmLookup frm = new frmLookup(new uSupplier(0));

            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            frm = null;

            if (App.DB.GetActiveTransaction() != null)
                App.DB.CommitTransaction();

            DataObject.Suppliers S = new DataObject.Suppliers();
            Biz.Person.Supplier Supplier = new Biz.Person.Supplier();

            // The supplier list is filtered with S.GetLastID(), and the first row returned, if
            // any, becomes the bill's supplier.
            DataTable dtSupplier = Supplier.ListSupplier(null, null, null, null, null, S.GetLastID(), false);
            Supplier = null;
            S = null;

            if (dtSupplier.Rows.Count > 0) RefreshSupplier(dtSupplier.Rows[0]);
        }
    }
}
