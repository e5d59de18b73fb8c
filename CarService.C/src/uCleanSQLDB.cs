using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using Drarivan.C.Global;

namespace CarService.C
{
    /// <summary>
    /// ล้างฐานข้อมูล: บิลที่ลงวันที่ถึงวันที่เลือกถูกรวมเป็น "บิลที่ล้าง" (หนึ่งใบต่อสถานะ) แล้วบิลเดิมถูกลบ
    /// ตามชุดคำสั่งล้างของบิลซื้อ บิลขาย และบิลบริการ หรือลบรายการซ้ำในบิลขาย.
    /// บิลที่ล้างที่สร้างขึ้นถูกบันทึกใน DBCleanHistory (BillType = App.Setting.eDocument ของบิล)
    /// </summary>
    public class uCleanSQLDB : UserControl
    {
        public enum eDeleteBill { SupplierInvoice = 1, Invoice = 2, Service = 3, DuplicateBill = 4 }

        public static string DocumentName(eDeleteBill Document)
        {
            switch (Document)
            {
                case eDeleteBill.SupplierInvoice: return "บิลซื้อ";
                case eDeleteBill.Invoice: return "บิลขาย";
                case eDeleteBill.Service: return "บิลบริการ";
                default: return "รายการซ้ำในบิลขาย";
            }
        }

        private Label lblDate, lblDocument, lblResult;
        private DateTimePicker dtpDate;
        private ComboBox cboDocument;
        private CheckBox chkIncludePayment;
        private Button btnClean, btnClose;

        public uCleanSQLDB()
        {
            InitializeComponent();
            App.Combo.Load(cboDocument, typeof(eDeleteBill), true);
        }

        private void InitializeComponent()
        {
            lblDate = new Label { Text = "ล้างบิลที่ลงวันที่ถึง", Location = new Point(12, 18), AutoSize = true };
            dtpDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(150, 14), Width = 150, Value = DateTime.Today.AddYears(-1) };
            lblDocument = new Label { Text = "เอกสาร", Location = new Point(12, 52), AutoSize = true };
            cboDocument = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(150, 48), Width = 220 };
            chkIncludePayment = new CheckBox { Text = "รวมบิลที่วางบิลและออกใบเสร็จแล้ว", Location = new Point(150, 82), AutoSize = true };
            lblResult = new Label { Location = new Point(12, 116), Size = new Size(400, 20) };
            btnClean = new Button { Text = "ล้างข้อมูล", Location = new Point(216, 146), Size = new Size(95, 30) };
            btnClose = new Button { Text = "ปิด", Location = new Point(317, 146), Size = new Size(95, 30), DialogResult = DialogResult.Cancel };
            btnClean.Click += btnClean_Click;
            btnClose.Click += delegate { if (ParentForm != null) ParentForm.Close(); };
            Controls.AddRange(new Control[] { lblDate, dtpDate, lblDocument, cboDocument, chkIncludePayment, lblResult, btnClean, btnClose });
            Name = "uCleanSQLDB";
            Tag = "ล้างฐานข้อมูล";
            Size = new Size(424, 188);
        }

        void btnClean_Click(object sender, EventArgs e)
        {
            // 0 means every document, as Clean reads it.
            int document = Convert.ToInt32(cboDocument.SelectedValue);
            string name = document == 0 ? "ทุกเอกสาร" : DocumentName((eDeleteBill)document);
            if (MessageBox.Show("บิลเดิมที่ลงวันที่ถึง " + dtpDate.Value.ToShortDateString() + " จะถูกรวมเป็น \"" + App.Setting.DeleteBillName + "\" และลบออก\nต้องการล้าง" + name + " ?",
                Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            Cursor = Cursors.WaitCursor;
            try
            {
                // This is the last second of the picked day. Picking 31/12 gives 31/12 23:59:59,
                // so bills from that whole day are cleaned.
                lblResult.Text = "ล้างข้อมูลเรียบร้อย " + Clean(dtpDate.Value.Date.AddDays(1).AddSeconds(-1), document, chkIncludePayment.Checked) + " รายการ";
            }
            catch (Exception ex)
            {
                lblResult.Text = "";
                MessageBox.Show(ex.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// ล้างเอกสาร (eDeleteBill, 0 = ทุกชนิด) ที่ลงวันที่ถึง BillDate ในรายการเดียว (Transaction) คืนจำนวนบิลหรือรายการที่ลบ
        /// </summary>
        public int Clean(DateTime BillDate, int Document, bool IncludePayment)
        {
            int n = 0;
            IDbTransaction trans = App.DB.BeginTransaction();
            try
            {
                if (Document == 0 || Document == (int)eDeleteBill.SupplierInvoice)
                {
                    // The highest BillID is taken before cleaning, so AddHistory records only the
                    // clean bills this step creates.
                    int last = LastID("SupplierInvoiceMasters");
                    n += new Biz.Bill.AP_Invoice().CleanBill(BillDate, trans);
                    AddHistory("SupplierInvoiceMasters", last, App.Setting.eDocument.AP_Invoice);
                }
                if (Document == 0 || Document == (int)eDeleteBill.Invoice)
                {
                    int last = LastID("CustomerInvoiceMasters");
                    n += new Biz.Bill.AR_Invoice().CleanBill(BillDate, IncludePayment, trans);
                    AddHistory("CustomerInvoiceMasters", last, App.Setting.eDocument.AR_Invoice);
                }
                if (Document == 0 || Document == (int)eDeleteBill.Service)
                {
                    // Service clean bills also go into CustomerInvoiceMasters, so LastID is read
                    // again here. Otherwise the invoice step's clean bills would be recorded a
                    // second time as service bills.
                    int last = LastID("CustomerInvoiceMasters");
                    n += new Biz.Bill.AR_Service().CleanBill(BillDate, IncludePayment, trans);
                    AddHistory("CustomerInvoiceMasters", last, App.Setting.eDocument.AR_Service);
                }
                App.DB.CommitTransaction();
            }
            catch (Exception)
            {
                App.DB.RollbackTransaction();
                throw;
            }
            // This runs after the commit and outside the transaction. If it fails, the cleaning
            // already saved stays.
            if (Document == 0 || Document == (int)eDeleteBill.DuplicateBill) n += new Biz.Bill.AR_Invoice().DeleteDuplicateBill();
            return n;
        }

        static int LastID(string Table)
        {
            DbCommand cmd = App.DB.GetCommand();
            cmd.CommandText = "SELECT MAX(BillID) FROM " + Table;
            object id = cmd.ExecuteScalar();
            // MAX over an empty table is NULL. Returning 0 then lets every clean bill count as
            // new.
            return id is DBNull ? 0 : Convert.ToInt32(id);
        }

        /// <summary>บันทึกบิลที่ล้างที่เพิ่งสร้าง (BillID หลัง LastID) ลง DBCleanHistory</summary>
        static void AddHistory(string Table, int LastID, App.Setting.eDocument BillType)
        {
            DbCommand cmd = App.DB.GetCommand();
            // Only rows with the clean-bill code and an ID above LastID are recorded.
            cmd.CommandText = "INSERT INTO DBCleanHistory (DBCleanHistoryRefID, BillType, CleanDate) SELECT BillID, @BillType, @CleanDate FROM " + Table + " WHERE BillCode = @BillCode AND BillID > @LastID";
            App.DB.AddParameter(cmd, "@BillType", (int)BillType);
            App.DB.AddParameter(cmd, "@CleanDate", DateTime.Now);
            App.DB.AddParameter(cmd, "@BillCode", App.Setting.DeleteBillName);
            App.DB.AddParameter(cmd, "@LastID", LastID);
            cmd.ExecuteNonQuery();
        }
    }
}
