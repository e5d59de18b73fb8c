/*
 * Supplies the main program's fixed Thai message strings and a placeholder image, split over two
 * static partial classes. WarningLimitRecord is a format string, so the caller must fill its {0}
 * slot with the document limit. Blank is built the first time it is read and the same Bitmap is
 * returned after that.
 */
using System.Drawing;

namespace Drarivan.C.Resources
{
    /// <summary>
    /// ข้อความของตัวโปรแกรมหลัก
    /// </summary>
    public static partial class Common
    {
        public static string SaveError { get { return "บันทึกข้อมูลไม่สำเร็จ"; } }
        /// <summary>
        /// {0} = จำนวนเอกสารสูงสุดเมื่อยังไม่ได้ลงทะเบียน
        /// </summary>
        public static string WarningLimitRecord { get { return "โปรแกรมยังไม่ได้ลงทะเบียน บันทึกเอกสารได้ไม่เกิน {0} รายการ กรุณาลงทะเบียนโปรแกรม"; } }
    }

    /// <summary>
    /// รูปของตัวโปรแกรมหลัก
    /// </summary>
    public static partial class Image
    {
        /// <summary>
        /// Holds the shared placeholder once it exists; it stays null until Blank is first read.
        /// </summary>
        static Bitmap _blank;

        /// <summary>
        /// รูปว่างสีขาว ใช้แทนรูปที่เปิดไม่ได้
        /// </summary>
        public static System.Drawing.Image Blank
        {
            get
            {
                // Every caller gets this one shared bitmap, so uBrowseImage.ToImage hands out a
                // copy made with new Bitmap(...) instead of the bitmap itself.
                if (_blank == null)
                {
                    _blank = new Bitmap(100, 100);
                    using (Graphics g = Graphics.FromImage(_blank)) g.Clear(Color.White);
                }
                return _blank;
            }
        }
    }
}
