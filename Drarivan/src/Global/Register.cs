/*
 * Holds the settable registration flag that the about panel shows.
 */
namespace Drarivan.C.Global
{
    /// <summary>
    /// สถานะการลงทะเบียน: ตั้งโดยการตรวจสิทธิ์การใช้งานตอนเริ่มโปรแกรม
    /// </summary>
    public static partial class Register
    {
        public static bool IsRegisted { get; set; }
    }
}
