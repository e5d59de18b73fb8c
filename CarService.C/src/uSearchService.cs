using Global = Drarivan.C.Global;
using System.Drawing;
using System.Windows.Forms;
using Drarivan.C;

namespace CarService.C
{
    /// <summary>
    /// Advanced search for the service bill list. Its own filters are the two receipt code boxes;
    /// the other fields only mirror the list's filters. The keys are the control names:
    /// AR_Service.AdvanceSearchService reads "CodeReceipt" and "txtReceiptCode"; the receipt box is
    /// not named after txtBillCode, which that method tests first.
    /// </summary>
    public class uSearchService : uSearchPanel
    {
        public uSearchService()
            : base("ค้นหารายการซ่อม", "Search service list", 75)
        {
            uDate = new uDateBetween { Location = new Point(12, 8), Name = "uDate", Enabled = false };
            Controls.Add(uDate);
            txtBillCode = Mirror("เลขที่บิล", "txtBillCode");
            txtCarRegistation = Mirror("ทะเบียนรถ", "txtCarRegistation");
            cboStatus = Row("สถานะ", new ComboBox { Name = "cboStatus", DropDownStyle = ComboBoxStyle.DropDownList, BackColor = Color.LightCoral, Enabled = false });
            txtCodeReceipt = Criterion("ใบเสร็จ", "txtCodeReceipt");
            txtReceiptCode = Criterion("ใบกำกับภาษี", "txtReceiptCode");
            // The status combo is filled before RefreshUI sets SelectedValue.
            Global.AppSetting.Combo.Load(cboStatus, typeof(Global.AppSetting.eBillStatus), true);
            uDate.UsedCheckDate = false;
        }

        internal void RefreshUI(bool DateCheck, System.DateTime DateStart, System.DateTime DateEnd, string BillCode, string CarRegistration, object Status)
        {
            uDate.DateStart = DateStart;
            uDate.DateEnd = DateEnd;
            uDate.Checked = DateCheck;
            txtBillCode.Text = BillCode;
            txtCarRegistation.Text = CarRegistration;
            cboStatus.SelectedValue = Status;
        }

        uDateBetween uDate;
        internal TextBox txtBillCode, txtCarRegistation, txtCodeReceipt, txtReceiptCode;
        ComboBox cboStatus;
    }
}
