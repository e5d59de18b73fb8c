/*
 * Exposes device and cash drawer settings to COM through the Drarivan.C.FileSetting.DeviceSetting
 * object created in the constructor. Properties read and write two sub-objects of it, device and
 * cashDrawer, with type conversions at the boundary. SaveChange is forwarded unchanged to the
 * backing object.
 */
using System;
using System.Runtime.InteropServices;

namespace CarService.o
{
    [Guid("0471D985-74B8-47A7-9CFA-A8A388776A79")]
    [ClassInterface(ClassInterfaceType.None)]
    [Microsoft.VisualBasic.ComClass("0471D985-74B8-47A7-9CFA-A8A388776A79", "D0BFDC9D-09E5-4EFB-A3FF-FC2F9BB23967", "4334E15B-B3B9-4EB7-BBAA-49E397B10EA6")]
    public class DeviceSetting : DeviceSetting._DeviceSetting
    {
        public const string ClassId = "0471D985-74B8-47A7-9CFA-A8A388776A79";
        public const string InterfaceId = "D0BFDC9D-09E5-4EFB-A3FF-FC2F9BB23967";
        public const string EventsId = "4334E15B-B3B9-4EB7-BBAA-49E397B10EA6";

        /// <summary>
        /// Public, so code outside the COM interface can reach the backing settings directly.
        /// </summary>
        public Drarivan.C.FileSetting.DeviceSetting o;
        public DeviceSetting()
        {
            o = new Drarivan.C.FileSetting.DeviceSetting();
        }
        public Int16 RememberUserID
        {
            // The stored value is Int32 but COM sees Int16. A stored 40000 makes this getter throw
            // OverflowException, while any Int16 written converts to Int32 without loss.
            get { return Convert.ToInt16(o.device.RememberUserID); }
            set { o.device.RememberUserID = Convert.ToInt32(value); }
        }
        public string PosName
        {
            get { return o.device.PosName; }
            set { o.device.PosName = value; }
        }
        public bool UsedCashDrawer
        {
            get { return o.device.UsedCashDrawer; }
            set { o.device.UsedCashDrawer = value; }
        }
        public double CashDrawer_CashTotal
        {
            get { return Convert.ToDouble(o.cashDrawer.CashTotal); }
            // CashTotal is decimal in the backing object. A double written here goes through
            // Convert.ToDecimal, which throws for NaN, infinity or out-of-range values.
            set { o.cashDrawer.CashTotal = Convert.ToDecimal(value); }
        }
        public void SaveChange()
        {
            // Setters only change the backing object. Whether and when they are persisted is
            // decided by its SaveChange, which this call forwards.
            o.SaveChange();
        }

        [Guid("D0BFDC9D-09E5-4EFB-A3FF-FC2F9BB23967")]
        [ComVisible(true)]
        public interface _DeviceSetting
        {
            [DispId(1)]
            Int16 RememberUserID { [DispId(1)] get; [DispId(1)] set; }
            [DispId(2)]
            String PosName { [DispId(2)] get; [DispId(2)] set; }
            [DispId(3)]
            bool UsedCashDrawer { [DispId(3)] get; [DispId(3)] set; }
            [DispId(4)]
            double CashDrawer_CashTotal { [DispId(4)] get; [DispId(4)] set; }
            [DispId(5)]
            void SaveChange();
        }
    }
}
