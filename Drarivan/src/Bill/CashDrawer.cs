/*
 * Opens the cash drawer and records cash movements per bill. CashDrawer.Save inserts one
 * CashDrawers row with the change in the bill total, then adds that change to the drawer's cash
 * total in DeviceSetting and writes the settings file at once. DeviceSetting keeps this machine's
 * device and drawer settings in an XML file in the data folder. It reads the file in its
 * constructor and rewrites the whole file on SaveChange; that file write is not part of the
 * database transaction.
 */
using System;
using System.Data;
using System.IO;
using System.Xml.Serialization;

namespace Drarivan.C.Utility.Device
{
    /// <summary>
    /// ลิ้นชักเก็บเงิน: เปิดทางพอร์ต USB หรือ COM ตามการตั้งค่าของเครื่อง และบันทึกเงินเข้าออกลงตาราง CashDrawers
    /// </summary>
    public class CashDrawer
    {
        /// <summary>เปิดลิ้นชักตามชนิดพอร์ตที่ตั้งไว้: "USB" หรือพอร์ต COM หมายเลข PortNo</summary>
        public void OpenDrawer(FileSetting.DeviceSetting.tbCashDrawer cashDrawer)
        {
            // Only the exact text "USB" picks USB; any other value opens COM port PortNo.
            if (cashDrawer.ComPortType == "USB") OpenUSB(); else OpenComport(cashDrawer.PortNo);
        }

        public void OpenUSB()
        {
            global::Stubs.CashDrawer.Drawer.Open("USB");
        }

        public void OpenComport(int PortNo)
        {
            global::Stubs.CashDrawer.Drawer.Open("COM" + PortNo);
        }

        /// <summary>
        /// บันทึกการเปิดลิ้นชักของบิล: เงินเข้า (Cost) = ยอดใหม่ - ยอดเดิม, GrandTotal = ยอดใหม่,
        /// RefDocTypeID = ชนิดเอกสาร (1 ขาย, 5 บริการ) แล้วปรับยอดเงินในลิ้นชักของเครื่องนี้
        /// </summary>
        public void Save(int BillID, int DrawType, decimal GrandTotal, decimal OldGrandTotal, FileSetting.DeviceSetting Device, IDbTransaction Trans)
        {
            // A bill edited from 500 to 650 records 150, a new bill with OldGrandTotal 0 records
            // its whole total, and a lowered total records a negative amount.
            decimal cost = GrandTotal - OldGrandTotal;
            IDbCommand cmd = Global.newDB.GetCommand();
            // Without a transaction the insert runs on its own.
            if (Trans != null) cmd.Transaction = Trans;
            cmd.CommandText = "INSERT INTO CashDrawers (CashDate, Status, Cost, Staff, BillID, GrandTotal, RefDocTypeID, PosName, Comment)"
                            + " VALUES (@CashDate, @Status, @Cost, @Staff, @BillID, @GrandTotal, @RefDocTypeID, @PosName, @Comment)";
            Global.newDB.AddParameter(cmd, "@CashDate", DateTime.Now);
            Global.newDB.AddParameter(cmd, "@Status", Global.AppSetting.GetCashDrawerEditTypeName(Global.AppSetting.eCashDrawerEditType.Opened));
            Global.newDB.AddParameter(cmd, "@Cost", cost);
            // With nobody logged in, Staff is stored empty.
            Global.newDB.AddParameter(cmd, "@Staff", Global.Config.ActiveUser == null ? "" : Global.Config.ActiveUser.FirstName);
            Global.newDB.AddParameter(cmd, "@BillID", BillID);
            Global.newDB.AddParameter(cmd, "@GrandTotal", GrandTotal);
            Global.newDB.AddParameter(cmd, "@RefDocTypeID", DrawType);
            Global.newDB.AddParameter(cmd, "@PosName", Device.device.PosName);
            Global.newDB.AddParameter(cmd, "@Comment", "");
            cmd.ExecuteNonQuery();
            Device.cashDrawer.CashTotal += cost;
            Device.SaveChange();
        }
    }
}

namespace Drarivan.C.FileSetting
{
    /// <summary>
    /// การตั้งค่าอุปกรณ์ของเครื่องนี้ (ไม่ได้อยู่ในฐานข้อมูล): เก็บในไฟล์ DeviceSetting.xml ในโฟลเดอร์ข้อมูลของโปรแกรม
    /// ค่าที่แก้จะอยู่ในหน่วยความจำจนกว่าจะเรียก SaveChange
    /// </summary>
    public class DeviceSetting
    {
        public class tbDevice
        {
            public bool UsedCashDrawer;
            public int RememberUserID;
            /// <summary>ชื่อเครื่องขาย ใส่ในเลขที่เอกสารและรายการลิ้นชัก</summary>
            public string PosName = "";
        }

        public class tbCashDrawer
        {
            /// <summary>"USB" หรือ "COM"</summary>
            public string ComPortType = "USB";
            public int PortNo = 1;
            /// <summary>ยอดเงินในลิ้นชัก</summary>
            public decimal CashTotal;
        }

        public tbDevice device = new tbDevice();
        public tbCashDrawer cashDrawer = new tbCashDrawer();

        static string FileName { get { return Path.Combine(Global.Config.DataFolder, "DeviceSetting.xml"); } }
        /// <summary>
        /// Both types must be listed for the object[] to serialize; the file holds device first,
        /// then cashDrawer.
        /// </summary>
        static readonly XmlSerializer Serializer = new XmlSerializer(typeof(object[]), new[] { typeof(tbDevice), typeof(tbCashDrawer) });

        public DeviceSetting()
        {
            // Without a file the field defaults stand: USB, port 1 and no cash.
            if (!File.Exists(FileName)) return;
            using (FileStream s = File.OpenRead(FileName))
            {
                // Read by position, so the order must match the array SaveChange writes.
                object[] o = (object[])Serializer.Deserialize(s);
                device = (tbDevice)o[0];
                cashDrawer = (tbCashDrawer)o[1];
            }
        }

        public void SaveChange()
        {
            // File.Create needs the folder to exist and replaces any earlier file.
            Directory.CreateDirectory(Global.Config.DataFolder);
            using (FileStream s = File.Create(FileName))
                Serializer.Serialize(s, new object[] { device, cashDrawer });
        }
    }
}
