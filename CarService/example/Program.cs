/*
 * Console check of the library: it requires three arguments and can point the current database at
 * a file. It prints the company details and the sale invoice prefix, then the first discount
 * promotion found for the given customer type, product and quantity. It exits with 2 on too few
 * arguments, 1 when the database file is missing, and 0 otherwise.
 */
using System;
using System.Data;
using System.IO;
using CarService;
using Drarivan.C.FileSetting.DB;
using Drarivan.C.Global;

namespace CarServiceExample
{
    /// <summary>
    /// ทำอย่างที่โปรแกรมภายนอก (COM) ทำกับไลบรารี CarService: อ่านข้อมูลบริษัทผ่าน SystemSetting แล้วหาโปรโมชันส่วนลด
    /// ของประเภทลูกค้าผ่าน BizObject.Customer. ฐานข้อมูลคือฐานปัจจุบันของโปรแกรม หรือไฟล์ที่ให้มา
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("CarServiceExample CustomerTypeID ProductID Quantity [database file]");
                return 2;
            }
            // The fourth argument becomes the current database as a full path, so a relative name
            // resolves against the working directory.
            if (args.Length > 3) newDB.DBSetting.Current = new CurrentDBConnection { DatabaseName = Path.GetFullPath(args[3]) };
            if (!File.Exists(newDB.CurrentDB.FilePath))
            {
                Console.Error.WriteLine("ไม่พบฐานข้อมูล " + newDB.CurrentDB.FilePath);
                return 1;
            }

            SystemSetting setting = new SystemSetting();
            setting.RefreshSystem();
            Console.WriteLine("บริษัท: " + setting.Company.CompanyName);
            Console.WriteLine("ที่อยู่: " + setting.Company.CompanyAddress);
            Console.WriteLine("เลขประจำตัวผู้เสียภาษี: " + setting.Company.TaxID);
            Console.WriteLine("อักษรนำหน้าบิลขาย: " + setting.SetDocument(CarService.C.App.Setting.eDocument.AR_Invoice).Prefix);

            int customerTypeID = int.Parse(args[0]), productID = int.Parse(args[1]);
            // float.Parse uses the current culture, and a bad number throws instead of returning
            // an exit code.
            float quantity = float.Parse(args[2]);
            DataTable dt = new CarService.BizObject.Customer().GetDiscountPromotionPrice(customerTypeID, productID, quantity);
            if (dt == null || dt.Rows.Count == 0)
            {
                Console.WriteLine("ไม่มีโปรโมชันส่วนลดสำหรับจำนวน " + quantity);
                return 0;
            }
            DataRow r = dt.Rows[0];
            Console.WriteLine("โปรโมชัน: {0} {1} สั่งตั้งแต่ {2} ราคาต่อหน่วย {3:N2}", r["ProductCode"], r["ProductName"], r["OrderQuantity"], r["OrderUnitPrice"]);
            return 0;
        }
    }
}
