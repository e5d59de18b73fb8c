using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CarService.C
{
    public class uQuotation : System.Windows.Forms.UserControl
    {
        private CarService.C.Biz.Bill.Quotaion _bill;
        private CarService.C.DataObject.Quotations _o;
        private uReceiveCar _uReceiveCar;

        private DataSet PrintDataSource;
        private CarService.C.PrintObject.Bill prt;

        //UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.CheckBox chkPrint;
        internal System.Windows.Forms.Button btnSave;
        internal System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabControl tc;
        private System.Windows.Forms.TabPage tpService;
        internal System.Windows.Forms.TextBox txtServiceTotal;
        internal System.Windows.Forms.Label label7;
        private CarService.C.uGridService uGridService;
        private System.Windows.Forms.TabPage tbProduct;
        private CarService.C.uGridInvoice uGridInvoice;
        internal System.Windows.Forms.TextBox txtProductTotal;
        internal System.Windows.Forms.Label label11;
        private System.Windows.Forms.TabControl tcFooter;
        private System.Windows.Forms.TabPage tpEmployee;
        private System.Windows.Forms.TabPage tpRemark;
        internal System.Windows.Forms.TextBox txtRemark;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.TextBox txtBillCode;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.DateTimePicker dtpInvoiceDate;
        internal System.Windows.Forms.DateTimePicker dtpDueDate;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label5;
        internal System.ComponentModel.BackgroundWorker bw;
        private CarService.C.uHeaderCustomer uHeaderCustomer;
        private CarService.C.uFooterBill uFooter;

        private static string GetString(string ThaiString)
        {
            if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.Thai) {
                switch (ThaiString) {
                    case "เลขที่ใบเสนอราคานี้ มีการบันทึกไปแล้ว ต้องการเลขที่อัตโนมัติใหม่ ?":
                        ThaiString = "Quotation bill code is duplicated. you want to new generate?";
                        break;
                }
            }
            return ThaiString;
        }
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(uQuotation));
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tc = new System.Windows.Forms.TabControl();
            this.tpService = new System.Windows.Forms.TabPage();
            this.lblServiceItems = new System.Windows.Forms.Label();
            this.txtServiceTotal = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.uGridService = new CarService.C.uGridService();
            this.tbProduct = new System.Windows.Forms.TabPage();
            this.lblProductItems = new System.Windows.Forms.Label();
            this.txtProductTotal = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.uGridInvoice = new CarService.C.uGridInvoice();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.txtBillCode = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.dtpInvoiceDate = new System.Windows.Forms.DateTimePicker();
            this.dtpDueDate = new System.Windows.Forms.DateTimePicker();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.tcFooter = new System.Windows.Forms.TabControl();
            this.tpEmployee = new System.Windows.Forms.TabPage();
            this.tpRemark = new System.Windows.Forms.TabPage();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uFooter = new CarService.C.uFooterBill();
            this.uHeaderCustomer = new CarService.C.uHeaderCustomer();
            this.tc.SuspendLayout();
            this.tpService.SuspendLayout();
            this.tbProduct.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.tcFooter.SuspendLayout();
            this.tpRemark.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            //chkPrint
            //
            resources.ApplyResources(this.chkPrint, "chkPrint");
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.UseVisualStyleBackColor = true;
            //
            //btnSave
            //
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //
            //btnCancel
            //
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            //tc
            //
            resources.ApplyResources(this.tc, "tc");
            this.tc.Controls.Add(this.tpService);
            this.tc.Controls.Add(this.tbProduct);
            this.tc.HotTrack = true;
            this.tc.Name = "tc";
            this.tc.SelectedIndex = 0;
            this.tc.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            //
            //tpService
            //
            this.tpService.Controls.Add(this.lblServiceItems);
            this.tpService.Controls.Add(this.txtServiceTotal);
            this.tpService.Controls.Add(this.label7);
            this.tpService.Controls.Add(this.uGridService);
            resources.ApplyResources(this.tpService, "tpService");
            this.tpService.Name = "tpService";
            this.tpService.UseVisualStyleBackColor = true;
            //
            //lblServiceItems
            //
            resources.ApplyResources(this.lblServiceItems, "lblServiceItems");
            this.lblServiceItems.Name = "lblServiceItems";
            //
            //txtServiceTotal
            //
            resources.ApplyResources(this.txtServiceTotal, "txtServiceTotal");
            this.txtServiceTotal.BackColor = System.Drawing.Color.LightCoral;
            this.txtServiceTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtServiceTotal.ForeColor = System.Drawing.Color.Blue;
            this.txtServiceTotal.Name = "txtServiceTotal";
            this.txtServiceTotal.ReadOnly = true;
            //
            //label7
            //
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            //
            //uGridService
            //
            resources.ApplyResources(this.uGridService, "uGridService");
            this.uGridService.AutoGenerateColumns = true;
            this.uGridService.DataSource = null;
            this.uGridService.Name = "uGridService";
            this.uGridService.ReadOnly = false;
            //
            //tbProduct
            //
            this.tbProduct.Controls.Add(this.lblProductItems);
            this.tbProduct.Controls.Add(this.txtProductTotal);
            this.tbProduct.Controls.Add(this.label11);
            this.tbProduct.Controls.Add(this.uGridInvoice);
            resources.ApplyResources(this.tbProduct, "tbProduct");
            this.tbProduct.Name = "tbProduct";
            this.tbProduct.UseVisualStyleBackColor = true;
            //
            //lblProductItems
            //
            resources.ApplyResources(this.lblProductItems, "lblProductItems");
            this.lblProductItems.Name = "lblProductItems";
            //
            //txtProductTotal
            //
            resources.ApplyResources(this.txtProductTotal, "txtProductTotal");
            this.txtProductTotal.BackColor = System.Drawing.Color.LightCoral;
            this.txtProductTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductTotal.ForeColor = System.Drawing.Color.Blue;
            this.txtProductTotal.Name = "txtProductTotal";
            this.txtProductTotal.ReadOnly = true;
            //
            //label11
            //
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            //
            //uGridInvoice
            //
            resources.ApplyResources(this.uGridInvoice, "uGridInvoice");
            this.uGridInvoice.AutoGenerateColumns = true;
            this.uGridInvoice.cSelectedProductID = null;
            this.uGridInvoice.DataSource = null;
            this.uGridInvoice.dtSeletedProduct = null;
            this.uGridInvoice.Name = "uGridInvoice";
            this.uGridInvoice.ReadOnly = false;
            this.uGridInvoice.uListProduct = null;
            //
            //GroupBox1
            //
            resources.ApplyResources(this.GroupBox1, "GroupBox1");
            this.GroupBox1.Controls.Add(this.txtBillCode);
            this.GroupBox1.Controls.Add(this.label12);
            this.GroupBox1.Controls.Add(this.dtpInvoiceDate);
            this.GroupBox1.Controls.Add(this.dtpDueDate);
            this.GroupBox1.Controls.Add(this.Label3);
            this.GroupBox1.Controls.Add(this.Label5);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.TabStop = false;
            //
            //txtBillCode
            //
            resources.ApplyResources(this.txtBillCode, "txtBillCode");
            this.txtBillCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtBillCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillCode.Name = "txtBillCode";
            //
            //label12
            //
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            //
            //dtpInvoiceDate
            //
            resources.ApplyResources(this.dtpInvoiceDate, "dtpInvoiceDate");
            this.dtpInvoiceDate.MinDate = new System.DateTime(1753, 7, 30, 0, 0, 0, 0);
            this.dtpInvoiceDate.Name = "dtpInvoiceDate";
            //
            //dtpDueDate
            //
            resources.ApplyResources(this.dtpDueDate, "dtpDueDate");
            this.dtpDueDate.Name = "dtpDueDate";
            this.dtpDueDate.Value = new System.DateTime(2004, 2, 20, 10, 9, 33, 718);
            //
            //Label3
            //
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";
            //
            //Label5
            //
            resources.ApplyResources(this.Label5, "Label5");
            this.Label5.Name = "Label5";
            //
            //tcFooter
            //
            resources.ApplyResources(this.tcFooter, "tcFooter");
            this.tcFooter.Controls.Add(this.tpEmployee);
            this.tcFooter.Controls.Add(this.tpRemark);
            this.tcFooter.Multiline = true;
            this.tcFooter.Name = "tcFooter";
            this.tcFooter.SelectedIndex = 0;
            //
            //tpEmployee
            //
            resources.ApplyResources(this.tpEmployee, "tpEmployee");
            this.tpEmployee.Name = "tpEmployee";
            this.tpEmployee.UseVisualStyleBackColor = true;
            //
            //tpRemark
            //
            this.tpRemark.Controls.Add(this.txtRemark);
            resources.ApplyResources(this.tpRemark, "tpRemark");
            this.tpRemark.Name = "tpRemark";
            this.tpRemark.UseVisualStyleBackColor = true;
            //
            //txtRemark
            //
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtRemark, "txtRemark");
            this.txtRemark.Name = "txtRemark";
            //
            //bw
            //
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            //
            //panel1
            //
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tc);
            this.panel1.Name = "panel1";
            //
            //uFooter
            //
            resources.ApplyResources(this.uFooter, "uFooter");
            this.uFooter.DecimalPlaces = 2;
            this.uFooter.IsFixedDiscount = false;
            this.uFooter.Name = "uFooter";
            //
            //uHeaderCustomer
            //
            resources.ApplyResources(this.uHeaderCustomer, "uHeaderCustomer");
            this.uHeaderCustomer.Name = "uHeaderCustomer";
            //
            //uQuotation
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tcFooter);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.chkPrint);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.uFooter);
            this.Controls.Add(this.uHeaderCustomer);
            this.Name = "uQuotation";
            this.Tag = "ใบเสนอราคา";
            this.Load += new System.EventHandler(this.uQuotation_Load);
            this.Resize += new System.EventHandler(this.uQuotation_Resize);
            this.tc.ResumeLayout(false);
            this.tpService.ResumeLayout(false);
            this.tpService.PerformLayout();
            this.tbProduct.ResumeLayout(false);
            this.tbProduct.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.tcFooter.ResumeLayout(false);
            this.tpRemark.ResumeLayout(false);
            this.tpRemark.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label lblProductItems;
        internal System.Windows.Forms.Label lblServiceItems;
        private System.Windows.Forms.Panel panel1;

        public uQuotation(int BillID = 0)
        {
            //  This call is required by the Windows Form Designer.
            InitializeComponent();

            tc.DrawMode = TabDrawMode.OwnerDrawFixed;
            tc.DrawItem += App.Setting.DrawTabPageItem;
            uGridService.sumTotalEvent += Service_Total;
            uGridInvoice.sumTotalEvent += Product_Total;
            uGridInvoice.onCustomerFocus += CustomerFocus;
            uFooter.GrandTotalChangeEvent += GrandTotal_Change;

            _uReceiveCar = new uReceiveCar();
            _uReceiveCar.Dock = DockStyle.Fill;
            tpEmployee.Controls.Add(_uReceiveCar);

            this.txtBillCode.Tag = BillID;

            SetCaption();
        }

        private void SetCaption()
        {
            if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.Thai) {
                this.Tag = "Quotation";
            }
        }

        public void Keydown(KeyEventArgs e)
        {
            if (Drarivan.C.Global.Config.Edition == Drarivan.C.Global.Config.eEdition.SmpPlus) {
                if (e.KeyData == Keys.F10 & btnSave.Enabled == true) {
                    btnSave_Click(btnSave, null);
                } else if (e.KeyData == Keys.F1 | e.KeyData == Keys.F2) {
                    if (tc.SelectedTab == tpService) {
                        uGridService.Keydown(e);
                    } else {
                        uGridInvoice.Keydown(e);
                    }
                } else if (e.KeyData == Keys.Escape) {
                    if ((int)txtBillCode.Tag == 0) {
                        if (MessageBox.Show(Message.Question.Cancel("การทำรายการเดิม"), Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                            btnCancel_Click(null, null);
                        }
                    } else {
                        btnCancel_Click(null, null);
                    }
                }
            }
        }

        private void CustomerFocus(string Massage)
        {
            uHeaderCustomer.txtCarRegistration.Select();
            if (Massage != "") {
                MessageBox.Show(Massage, Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void GrandTotal_Change(decimal GrandTotal)
        {
            if (GrandTotal > 0) {
                var dtService = (DataTable)uGridService.DataSource;
                Drarivan.C.Global.utFormat.RemoveNullRow(dtService, "ProductServiceCode", true);
                if (dtService.Rows.Count > 0) {
                    try {
                        dtService = dtService.Select("ProductServiceID <>0").CopyToDataTable();
                        if (dtService.DefaultView.Count > 0) {
                            btnSave.Enabled = true;
                        } else {
                            btnSave.Enabled = false;
                        }
                    } catch (Exception ex) {
                        Console.WriteLine(ex.Message);
                        btnSave.Enabled = false;
                    }
                } else {
                    btnSave.Enabled = false;
                }
            } else {
                btnSave.Enabled = false;
            }
        }

        internal int CustomerTypeID {
            get { return uHeaderCustomer.CustomerTypeID; }
        }

        private void Service_Total(decimal total)
        {
            txtServiceTotal.Text = string.Format("{0:#,0.00}", total);
            CalculatedGrandTotal();
            int rCount = 0;
            DataTable oTable = (DataTable)uGridService.DataSource;
            if ((oTable != null)) {
                rCount = oTable.DefaultView.Count;
            }
            lblServiceItems.Text = App.Language.Common.RecordCount(rCount);
        }

        private void Product_Total(decimal total)
        {
            txtProductTotal.Text = string.Format("{0:#,0.00}", (total));
            CalculatedGrandTotal();
            int rCount = 0;
            DataTable oTable = (DataTable)uGridInvoice.DataSource;
            if ((oTable != null)) {
                rCount = oTable.DefaultView.Count;
            }
            lblProductItems.Text = App.Language.Common.RecordCount(rCount);
        }

        private void CalculatedGrandTotal()
        {
            if (txtServiceTotal.Text == "")
                txtServiceTotal.Text = ("0");
            if (txtProductTotal.Text == "")
                txtProductTotal.Text = ("0");
            decimal total = (Convert.ToDecimal(txtServiceTotal.Text) + Convert.ToDecimal(txtProductTotal.Text));
            uFooter.txtTotal.Text = string.Format("{0:#,0.00}", total);

            uFooter.txtTotal.Text = string.Format("{0:#,0.00}", total);

            decimal vat = 0;
            if (!string.IsNullOrEmpty(uFooter.txtVat.Text)) {
                vat = Convert.ToDecimal(uFooter.txtVat.Text);
            }
            uFooter.txtVat.Text = string.Format("{0:#,0.00}", vat);

            uFooter.CalculatedGrandTotal();
            chkPrint.Checked = App.oSystem.Document(App.Setting.eDocument.Quotation).PrintDefault;
        }

        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            _bill = new CarService.C.Biz.Bill.Quotaion();
            _bill.Load(Convert.ToInt32(txtBillCode.Tag), null);
        }

        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            var i = _bill.oMaster;
            if (i.QuotationID != 0) {
                LoadData();
            } else {
                ClearData();
            }
            if (Drarivan.C.Global.Config.Edition == Drarivan.C.Global.Config.eEdition.SmpPlus) {
                Drarivan.C.Global.UI.SetKeyText(btnSave, Drarivan.C.Utility.UI.eHotKey.SAVE);
                Drarivan.C.Global.UI.SetKeyText(btnCancel, Drarivan.C.Utility.UI.eHotKey.ESCAPE);
            }
            uHeaderCustomer.SetData(i);
            _uReceiveCar.SetData(i);

            DataTable oService = _bill.dtDetail;
            //Load Service
            uGridService.AutoGenerateColumns = false;
            DataTable dataSource = uGridService.ConvertToServiceDataSource(oService);
            uGridService.DataSource = dataSource;
            uGridService.CalculateSumDetail();
            dataSource.AcceptChanges();

            //Load Product
            uGridInvoice.AutoGenerateColumns = false;
            DataTable dtInvoice = uGridInvoice.ConvertToInvoiceDataSource(oService);
            uGridInvoice.DataSource = dtInvoice;
            uGridInvoice.CalculateSumDetail();
            dtInvoice.AcceptChanges();

            uFooter.NewMaster = i;

            chkPrint.Checked = App.oSystem.Document(App.Setting.eDocument.Quotation).PrintDefault;

            if (_bill.oMaster.QuotationID == 0) {
                uHeaderCustomer.txtCarRegistration.Focus();
            }
        }

        private void LoadData()
        {
            var m = _bill.oMaster;

            txtBillCode.Text = m.QuotationCode;
            dtpInvoiceDate.Value = m.QuotationDate;
            dtpDueDate.Value = m.ReceiveDate;
            uFooter.txtVatPercent.Text = m.Vat.ToString();
            txtRemark.Text = m.Note;
        }

        private void ClearData()
        {
            txtBillCode.Text = App.oSystem.Document(App.Setting.eDocument.Quotation).GetAutoCode(App.DB.GetActiveTransaction());
            dtpInvoiceDate.Value = DateTime.Now.Date;
            dtpDueDate.Value = DateTime.Now.Date;
            _bill.oMaster.IsIncludeVat = App.oSystem.Company.IsIncludeVat;
            _bill.oMaster.Vat = App.oSystem.Company.VatRate;
            txtRemark.Text = "";
            chkPrint.Tag = null;
        }

        private void SetPrintData()
        {
            var eDoc = App.Setting.eDocument.Quotation;
            var m = _bill.oMaster;
            m.BillCode = m.QuotationCode;
            //  Quick Bill
            if ((int)txtBillCode.Tag == -1) {
                return;
            }
            m.BillDate = m.QuotationDate;
            m.BillDueDate = m.ReceiveDate;
            //  get address from controle
            if (chkPrint.Tag != null) {
                return;
            }
            m.CustomerName = m.PrintCustomerName;
            m.Address = m.PrintAddress;

            PrintDataSource = new DataSet();
            PrintDataSource.Tables.Add(_bill.oMaster.CurrentDataTable.Copy());
            PrintDataSource.Tables.Add(_bill.dtDetail.Copy());

            //  modify data each print type
            var dt = PrintDataSource.Tables[1];
            var colmn = PrintDataSource.Tables[1].Columns;
            var cid = new CarService.C.DataObject.CustomerInvoiceDetails();
            var qd = new CarService.C.DataObject.QuotationDetails();

            colmn["QuotationID"].ColumnName = "BillID";
            colmn["QuotationDetailID"].ColumnName = "BillDetailID";
            colmn["ProductServiceID"].ColumnName = "ProductID";
            colmn["ProductServiceCode"].ColumnName = "ProductCode";
            colmn["ProductServiceName"].ColumnName = "ProductName";

            //  short product code
            if (App.oSystem.Document(eDoc).Bill.IsShowProductCode) {
                if (App.oSystem.Document(eDoc).PaperSize != (int)Drarivan.C.Global.AppSetting.ePaperSize.A5 || App.oSystem.Document(eDoc).PaperSize == (int)Drarivan.C.Global.AppSetting.ePaperSize.A5) {
                    foreach (DataRow dr in dt.Rows) {
                        dr["ProductName"] = dr["ProductCode"]?.ToString() + " " + dr["ProductName"]?.ToString();
                    }
                }
            }
            //  if print manual calculate total
            if ((this.ParentForm == null)) {
                foreach (DataRow dr in dt.Rows) {
                    qd.CurrentDataRow = dr;
                    qd.CurrentDataRow["Total"] = Convert.ToDecimal(qd.Quantity) * (qd.Price - qd.DiscountPrice);
                }
            }

            //  modify data
            cid = null;
            m.CurrentDataTable.AcceptChanges();
            qd = null;

            chkPrint.Tag = "marked Print already";
        }

        private DataSet SetPrintData(App.Setting.eDocument e)
        {
            var m = _bill.oMaster;
            m.BillCode = m.QuotationCode;
            DataSet newDataSource = null;
            //  Quick Bill
            if ((int)txtBillCode.Tag == -1) {
                return newDataSource;
            }
            m.BillDate = m.QuotationDate;
            m.BillDueDate = m.ReceiveDate;
            m.CurrentDataRow["KiloMeters"] = m.KiloMeter;
            //  get address from controle
            if (prt != null && prt.IsPrintedCompleted == false)
                return newDataSource;
            if (chkPrint.Tag == null) {
                m.CustomerName = m.PrintCustomerName;
                m.Address = m.PrintAddress;
            }
            newDataSource = new DataSet();
            newDataSource.Tables.Add(_bill.oMaster.CurrentDataTable.Copy());
            DataTable dt = _bill.dtDetail.Copy();
            DataColumnCollection colmn = dt.Columns;
            var cid = new CarService.C.DataObject.CustomerInvoiceDetails();
            var qd = new CarService.C.DataObject.QuotationDetails();

            colmn["QuotationID"].ColumnName = "BillID";
            colmn["QuotationDetailID"].ColumnName = "BillDetailID";
            colmn["ProductServiceID"].ColumnName = "ProductID";
            colmn["ProductServiceCode"].ColumnName = "ProductCode";
            colmn["ProductServiceName"].ColumnName = "ProductName";

            //  short product code
            CarService.C.Biz.SystemSetting.System_Document sd = App.oSystem.Document(e);
            DataView cadt = new DataView(dt);
            if (sd.Bill.OrderByProduct)
                cadt.Sort = "ProductServiceStatus DESC"; else
                cadt.Sort = "ProductServiceStatus ASC";
            newDataSource.Tables.Add(cadt.ToTable());

            if (sd.Bill.IsShowProductCode) {
                if (sd.PaperSize != (int)Drarivan.C.Global.AppSetting.ePaperSize.A5 || sd.PaperSize == (int)Drarivan.C.Global.AppSetting.ePaperSize.A5) {
                    foreach (DataRow dr in newDataSource.Tables[1].Rows) {
                        if (Drarivan.C.Global.Config.Edition == Drarivan.C.Global.Config.eEdition.SMP) {
                            if (dr["UnitName"].ToString() != "")
                                dr["ProductName"] = dr["ProductCode"]?.ToString() + " " + dr["ProductName"]?.ToString();
                        } else {
                            dr["ProductName"] = dr["ProductCode"]?.ToString() + " " + dr["ProductName"]?.ToString();
                        }
                    }
                }
            }
            //  if print manual calculate total
            if ((this.ParentForm == null)) {
                foreach (DataRow dr in newDataSource.Tables[1].Rows) {
                    qd.CurrentDataRow = dr;
                    qd.CurrentDataRow["Total"] = Convert.ToDecimal(qd.Quantity) * (qd.Price - qd.DiscountPrice);
                }
            }

            chkPrint.Tag = "marked Print already";
            if ((prt != null))
                prt.IsPrintedCompleted = false;
            return newDataSource;
        }

        public void Print(int QuotationID = 0)
        {
            var eDoc = App.Setting.eDocument.Quotation;
            var sd = App.oSystem.Document(eDoc);
            if (QuotationID != 0) {
                _bill = new CarService.C.Biz.Bill.Quotaion();
                _bill.Load(QuotationID, null);
                chkPrint.Tag = null;
            }
            try {
                prt = new CarService.C.PrintObject.Bill(App.BillFileName(eDoc, true), SetPrintData(eDoc));
            } catch (Exception ex) {
                throw new Exception("Before new print : " + ex.Message);
            }

            var fd = prt.cReport.DataDefinition.FormulaFields;

            var lang = App.Language;
            fd[this.uFooter.txtBeforeVat.Name].Text = prt.SetString(this.uFooter.txtBeforeVat.Text);
            fd[this.uFooter.txtVat.Name].Text = prt.SetString(this.uFooter.txtVat.Text);
            fd[this.uFooter.txtGrandTotal.Name + "Text"].Text = prt.SetString("*" + Drarivan.C.Global.utFormat.ThaiBahtText(this.uFooter.txtGrandTotal.Text, false));

            prt.SetFormular("EmployeeFooter", lang.GetString("ผู้รับงาน"));
            prt.SetFormular("CustomerFooter", lang.GetString("ลูกค้า"));
            prt.SetFormular("ShowNewPayment", false.ToString());

            var SMedoc = eDoc;
            switch (SMedoc) {
                case App.Setting.eDocument.Quotation:
                    prt.SetFormular("Customer", "ลูกค้า :");
                    break;
            }

            try {
                prt.Print();
            } catch (Exception ex) {
                throw new Exception("Print : " + ex.Message);
            }
            prt = null;
        }

        private void uQuotation_Load(object sender, EventArgs e)
        {
            if (bw.IsBusy != true) {
                bw.RunWorkerAsync();
            }
            DisableControl();
        }

        private void DisableControl()
        {
            _uReceiveCar.pnlMechanic.Visible = false;
        }

        private bool ValidateData()
        {
            if (!App.LimitRecord(App.Setting.eDocument.Quotation))
                return false;
            try {
                if (uHeaderCustomer.CarID == 0) {
                    MessageBox.Show(Message.Please.Select("รถเข้าซ่อม").BeforeSave, Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    uHeaderCustomer.txtCarRegistration.Focus();
                    return false;
                }
                if (txtBillCode.Text == "") {
                    MessageBox.Show(Message.Please.Select("เลขที่เอกสาร").BeforeSave, Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtBillCode.Focus();
                    return false;
                }
                var o = new DataObject.Quotations();
                var m = _bill.oMaster;
                o.drSearch["QuotationCode"] = txtBillCode.Text;
                o.Load(o.drSearch, null);
                if (o.CurrentDataTable.Rows.Count > 0 && o.QuotationID != m.QuotationID) {
                    if (MessageBox.Show(GetString("เลขที่ใบเสนอราคานี้ มีการบันทึกไปแล้ว ต้องการเลขที่อัตโนมัติใหม่ ?"), Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                        return false;
                    txtBillCode.Text = App.oSystem.Document(App.Setting.eDocument.Quotation).GetAutoCode(null);
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Button b = ((Button)sender);
            if ((b != null) && b.Text != App.Language.GetString("พิมพ์")) {
                if (!ValidateData()) {
                    return;
                }
                App.DB.BeginTransaction();
                try {
                    btnSave.Enabled = false;
                    SaveData(App.DB.GetActiveTransaction());
                    App.DB.CommitTransaction();
                    MessageBox.Show(Message.Save.Complete, Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.ParentForm.DialogResult = System.Windows.Forms.DialogResult.OK;
                    btnSave.Enabled = true;
                } catch (Exception ex) {
                    App.DB.RollbackTransaction();
                    var m = _bill.oMaster;
                    if (m.QuotationID > m.GetLastID(null)) {
                        //--- Clear MasterRow
                        _bill.oMaster.CurrentDataTable.Clear();
                        _bill.oMaster.CurrentDataTable.AcceptChanges();
                        _bill.oMaster.QuotationID = 0;
                        _bill.oMaster.IsIncludeVat = App.oSystem.Company.IsIncludeVat;
                    }
                    //--- Finished rollback because of error.
                    MessageBox.Show(Message.Save.Error.BecauseOf(ex.Message), Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    btnSave.Enabled = true;
                    return;
                }
            }
            try {
                if (chkPrint.Checked)
                    Print();
            } catch (Exception ex) {
                MessageBox.Show(Message.Save.Error.BecauseOf(ex.Message), Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            btnCancel_Click(null, null);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.ParentForm != null && this.ParentForm.Name == "frmLookup") {
                this.ParentForm.Close();
            } else {
                this.txtBillCode.Tag = 0;
                uQuotation_Load(null, null);
            }
        }

        private void SaveData(System.Data.IDbTransaction Trans)
        {
            var m = _bill.oMaster;

            m.QuotationCode = txtBillCode.Text;
            m.QuotationDate = dtpInvoiceDate.Value;
            m.ReceiveDate = dtpDueDate.Value;
            m.BillDate = dtpInvoiceDate.Value;
            m.BillDueDate = dtpDueDate.Value;
            uHeaderCustomer.GetData(m);
            _uReceiveCar.GetData(m);
            uFooter.GetData(m);
            m.Note = txtRemark.Text;
            _bill.dtDetail = MergeGridData();
            _bill.Save(Trans);
        }

        private DataTable MergeGridData()
        {
            DataTable dtCombine = ((DataTable)uGridService.DataSource).Copy();
            App.DB.UpdateForeignKeyColumn(dtCombine.Columns["ProductServiceStatus"], false, dtCombine);

            DataTable dtInvoice = (DataTable)uGridInvoice.DataSource;
            if ((dtInvoice != null )) {
                foreach (DataRow dr in dtInvoice.Rows) {
                    dtCombine.ImportRow(dr);
                }
            }
            Drarivan.C.Global.utFormat.RemoveNullRow(dtCombine, "ProductServiceCode", true);
            return dtCombine;
        }

        private void uQuotation_Resize(object sender, EventArgs e)
        {
            if (tc.Width == 0)
                return;
            tc.ItemSize = new Size(tc.Width / tc.TabCount - 5, tc.Font.Height + 8);
        }

        private void txtDiscountPercent_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            Drarivan.C.Global.utFormat.ValidateValue(Drarivan.C.Utility.Format.eValidate.Digit, sender, ref e);
        }
    }
}
