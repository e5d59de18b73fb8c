/*
 * Decides whether a program copy is registered or still inside its trial period, and builds a
 * license file from a template. SytaZoLib passes most of its settings straight to static members
 * of mdMain, so every SytaZoLib instance shares that state. Its constructor records the platform
 * and calls mdMain.GetHWHash before any check can run. CheckLicense reads stored data through
 * mdMain.ReadLicenseData and then either compares a stored hash with the machine's disk or CPU
 * hash, or counts trial days from the install date. The remaining types support this:
 * clsEncrypting does Triple DES file encryption and SHA-1 hex hashing, clsHWUtil and its
 * subclasses read hardware details through WMI, and clsBaseConvert converts numbers between bases.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Management;
using SytaZo.ZalviNia;

namespace SytaZo
{
    /// <summary>
    /// Public entry point. Its properties read and write static fields on mdMain rather than
    /// instance fields, so setting ProgramName on one instance changes it for all of them.
    /// </summary>
    public class SytaZoLib
    {
        /// <summary>
        /// Holds the paths and placeholder list that CreateLicenseFile reads; callers must fill it
        /// before calling that method.
        /// </summary>
        public ZalviNiaData objLicenseData;
        /// <summary>
        /// Result of CheckLicense. ReadLicenseData fills the stored fields, and CheckLicense then
        /// sets LicenseChecked and CheckDescription, plus RemianDays on the trial path.
        /// </summary>
        public struct LicenseCheckData
        {
            public bool LicenseChecked;
            public bool IsRegisted;
            public string LicenseKey;
            public string CustomerName;
            public DateTime DateInstall;
            public string CheckDescription;
            public int RemianDays;
            public string HardDiskHash;
        }
        /// <summary>
        /// Registration record exchanged through UpdateRegisterLicense. Unlike LicenseCheckData, it
        /// keeps DateInstall as a string.
        /// </summary>
        public struct LicenseData
        {
            public string ProductName;
            public string ProductVersion;
            public string ProductEdition;
            public string DateInstall;
            public string CustomerName;
            public string RegisterID;
            public string RegisterCode;
            public string RegisterKey;
            public string LicenseKey;
        }
        /// <summary>
        /// Only Win32NT and Win32Windows change IsWindowsNTPlatform; any other platform leaves its
        /// previous value. GetHWHash runs on every construction, before any method of the new
        /// instance can be called.
        /// </summary>
        public SytaZoLib()
        {
            MessageError = "";
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                mdMain.IsWindowsNTPlatform = true;
            else if (Environment.OSVersion.Platform == PlatformID.Win32Windows)
                mdMain.IsWindowsNTPlatform = false;
            mdMain.GetHWHash();
            objLicenseData = new ZalviNiaData();
        }

        /// <summary>
        /// Read-only mirror of mdMain.blnIsRegister; CheckLicense does not update this flag.
        /// </summary>
        public bool IsRegister
        {
            get
            {
                return mdMain.blnIsRegister;
            }
        }
        public string iniFileName
        {
            get
            {
                return mdMain.ASIniFile;
            }
            set
            {
                mdMain.ASIniFile = value;
            }
        }
        public string ProgramName
        {
            get
            {
                return mdMain.ASProgramName;
            }
            set
            {
                mdMain.ASProgramName = value;
            }
        }
        /// <summary>
        /// Write-only. CheckLicense uses this value only when its own intMaximumTrialDays argument
        /// is 45 and the stored value is above zero.
        /// </summary>
        public int MaximumDaysTrial
        {
            set
            {
                mdMain.DaysTrial = value;
            }
        }
        public string HelpRegistDescription
        {
            set
            {
                mdMain.DescriptionFile = value;
            }
        }
        public string MessageError;
        /// <summary>
        /// Feeds the parameterless GetLicenseCode overload.
        /// </summary>
        public string ActivateCode
        {
            get
            {
                return mdMain.ASActivateCode;
            }
            set
            {
                mdMain.ASActivateCode = value;
            }
        }

        /// <summary>
        /// The parameterless GetLicenseCode converts this flag to -1 for true and 0 for false.
        /// </summary>
        public bool IsWindows98
        {
            get
            {
                return mdMain.ASIsWindows98;
            }
            set
            {
                mdMain.ASIsWindows98 = value;
            }
        }

        /// <summary>
        /// Shows the form modally, so the call blocks until the user closes it, and then disposes
        /// it.
        /// </summary>
        public void ShowRegisterDialog()
        {
            frmRegister theform = new frmRegister();
            theform.ShowDialog();
            theform.Dispose();
            theform = null;
        }
        /// <summary>
        /// Returns a copy of the stored data with the verdict added. Registered copies pass only on
        /// a hardware hash match; unregistered copies pass while trial days remain and the clock
        /// does not precede the install date.
        /// </summary>
        public LicenseCheckData CheckLicense(string iniFileName, bool IsCreateNewFile = false, int intMaximumTrialDays = 45)
        {
            
            // Sets the shared ini path first, so CreateNewIniFile, ReadLicenseData and any later
            // mdMain call all use the same file.
            mdMain.ASIniFile = iniFileName;
            if (IsCreateNewFile)
                mdMain.CreateNewIniFile(iniFileName);

            LicenseCheckData udtLicenseCheck = mdMain.ReadLicenseData(iniFileName);
            if (udtLicenseCheck.IsRegisted)
            {
                // The stored hash is accepted if it equals either the disk hash or the CPU hash,
                // compared case-sensitively. Because & is not short-circuit, both comparisons
                // always run. The check fails only when both differ.
                if (Operators.CompareString(udtLicenseCheck.HardDiskHash, mdMain.HardDiskHash, false) != 0 & Operators.CompareString(udtLicenseCheck.HardDiskHash, mdMain.CPUHash, false) != 0)
                {
                    udtLicenseCheck.LicenseChecked = false;
                    udtLicenseCheck.CheckDescription = "ลิขสิทธิ์ ไม่ถูกต้อง";
                }
                else
                {
                    udtLicenseCheck.LicenseChecked = true;
                    udtLicenseCheck.CheckDescription = "ลิขสิทธิ์ถูกต้อง";
                }
            }
            else
            {
                // 45 is treated as "not given", so a caller who passes 45 explicitly still gets
                // DaysTrial instead. Example: with DaysTrial = 30 and the default argument, the
                // trial length becomes 30.
                if (intMaximumTrialDays == 45)
                    if (mdMain.DaysTrial > 0)
                        intMaximumTrialDays = mdMain.DaysTrial;
                // DateDiff with "d" counts day boundaries from the install date to today. Example:
                // a limit of 45 with an install date 10 days ago gives 35.
                int intRemianDays = (int)(intMaximumTrialDays - DateAndTime.DateDiff("d", udtLicenseCheck.DateInstall, DateTime.Today));
                // LicenseChecked is cleared first, so the second test on the next line always
                // holds, and only the in-trial branch sets it back to true.
                udtLicenseCheck.LicenseChecked = false;
                // Zero or fewer days means the trial is over. An install date exactly 45 days ago
                // under a 45-day limit gives 0, which counts as expired.
                if (intRemianDays <= 0 & udtLicenseCheck.LicenseChecked == false)
                {
                    udtLicenseCheck.CheckDescription = "ครบกำหนดการทดลองใช้งาน " + mdMain.ASProgramName + "\r\n" + "กรุณาลงทะเบียนโปรแกรม";
                }
                else
                {
                    // The remaining days can exceed the limit only when the install date lies
                    // after today, which happens when the system clock has been moved back.
                    if (intRemianDays > intMaximumTrialDays)
                    {
                        udtLicenseCheck.CheckDescription = "การตั้งวันที่เครื่องผิดพลาด กรุณาตรวจสอบวันที่เครื่อง !";
                    }
                    else
                    {
                        udtLicenseCheck.CheckDescription = "สามารถทดลองใช้งานได้อีก " + Conversions.ToString(intRemianDays) + " วัน";
                        udtLicenseCheck.LicenseChecked = true;
                    }
                }
                // Stored even when zero or negative. The registered path leaves whatever
                // ReadLicenseData put in this field.
                udtLicenseCheck.RemianDays = intRemianDays;
            }
            return udtLicenseCheck;
        }
        /// <summary>
        /// IsWindows98 is passed through as a long with 0 as its default. The parameterless
        /// overload passes -1 for true.
        /// </summary>
        public string GetLicenseCode(string ActivateCode, string ProgramName, long IsWindows98 = 0L)
        {
            return mdMain.GenLicenseKey(ActivateCode, ProgramName, IsWindows98);
        }

        public string GetLicenseCode()
        {
            return mdMain.GenLicenseKey(ActivateCode, ProgramName, IsWindows98 ? -1 : 0);
        }
        bool ValidateCode()
        {
            bool b = default;
            return b;
        }

        /// <summary>
        /// Decrypts inName into outName with clsEncrypting's fixed key and IV, replacing any
        /// existing content of outName.
        /// </summary>
        public void TempDecrypt(string inName, string outName)
        {
            clsEncrypting objEncrypting = new clsEncrypting();
            objEncrypting.DecryptData(inName, outName);
            objEncrypting = null;
        }
        /// <summary>
        /// LicenseData is a struct, so the getter returns a copy. Changing a field of that copy has
        /// no effect until the whole value is assigned back through the setter.
        /// </summary>
        public LicenseData UpdateRegisterLicense
        {
            get
            {
                return mdMain.udtRegisterData;
            }
            set
            {
                mdMain.udtRegisterData = value;
            }
        }

        /// <summary>
        /// Returns false without writing anything when the template is missing or the license file
        /// already exists under ApplicationPath. Otherwise it fills the template, writes it under
        /// ApplicationPath and copies it under SystemDesktopPath.
        /// </summary>
        public bool CreateLicenseFile()
        {
            StreamReader objFileReader;
            StreamWriter objFileWriter = default;
            // Adds a backslash only when the path does not already end with one. Example: "C:\App"
            // with "lic.txt" and "C:\App\" with "lic.txt" both give "C:\App\lic.txt".
            string strFileName = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(objLicenseData.ApplicationPath,
                Interaction.IIf(Operators.CompareString(Strings.Right(objLicenseData.ApplicationPath, 1), @"\", false) == 0, "", @"\")), objLicenseData.FileLicenseName));
            string strSysDeskFileName = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(objLicenseData.SystemDesktopPath,
                Interaction.IIf(Operators.CompareString(Strings.Right(objLicenseData.SystemDesktopPath, 1), @"\", false) == 0, "", @"\")), objLicenseData.FileLicenseName));
            if (!File.Exists(objLicenseData.LicenseTemplatePath))
                return false;
            // Reads with Encoding.Default and writes with the same encoding below, so template
            // characters are not re-encoded.
            objFileReader = new StreamReader(objLicenseData.LicenseTemplatePath, Encoding.Default);
            string strText = objFileReader.ReadToEnd();
            objFileReader.Close();
            // Builds the same path as strFileName. Stopping here when it exists means the
            // append-mode writer below starts on a new file instead of adding to an old one.
            if (File.Exists(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(objLicenseData.ApplicationPath,
                Interaction.IIf(Operators.CompareString(Strings.Right(objLicenseData.ApplicationPath, 1), @"\", false) == 0, "", @"\")), objLicenseData.FileLicenseName))))
            {
                return false;
            }
            int i;
            // A VisualBasic Collection is 1-based, which is why the loop runs from 1 to Count
            // inclusive.
            int upperBound = objLicenseData.colLicenseDetail.Count;
            // Each item's ParameterName is replaced by its ParameterValue in every occurrence,
            // with start 1, count -1 and a case-sensitive binary compare. The properties are read
            // by late binding, so items must expose them, as ZalviNiaDataDetail does. Replacements
            // run in order, so a value that contains a later item's name is itself replaced.
            for (i = 1; i <= upperBound; i += 1)
                strText = Strings.Replace(strText, Conversions.ToString(NewLateBinding.LateGet(objLicenseData.colLicenseDetail[i], null, "ParameterName", new object[] { }, null, null, null)), Conversions.ToString(NewLateBinding.LateGet(objLicenseData.colLicenseDetail[i], null, "ParameterValue", new object[] { }, null, null, null)), 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
            objFileWriter = new StreamWriter(strFileName, true, Encoding.Default);
            objFileWriter.Write(strText);
            objFileWriter.Close();
            // Overwrites any existing file at the desktop path.
            File.Copy(strFileName, strSysDeskFileName, true);
            objFileReader = null;
            objFileWriter = null; return true;

        }

    }
}
namespace SytaZo.ZalviNia
{
    /// <summary>
    /// Input container for CreateLicenseFile.
    /// </summary>
    public class ZalviNiaData
    {

        public ZalviNiaData()
        {
            // ApplicationPath starts as the string "0", not empty, so it must be set before the
            // license file path makes sense.
            m_ApplicationPath = Conversions.ToString(0);
            m_SystemDesktopPath = "";
            m_FileLicenseName = "";
            m_LicenseTemplatePath = "";
            // Starts empty. With no items, the replace loop runs zero times and the template is
            // written unchanged.
            m_colLicenseDetail = new Microsoft.VisualBasic.Collection();
        }
        private string m_ApplicationPath;
        private string m_SystemDesktopPath;
        private string m_FileLicenseName;
        private string m_LicenseTemplatePath;
        private Microsoft.VisualBasic.Collection m_colLicenseDetail;

        public string ApplicationPath
        {
            get
            {
                return m_ApplicationPath;
            }
            set
            {
                m_ApplicationPath = value;
            }
        }

        public string SystemDesktopPath
        {
            get
            {
                return m_SystemDesktopPath;
            }
            set
            {
                m_SystemDesktopPath = value;
            }
        }

        public string FileLicenseName
        {
            get
            {
                return m_FileLicenseName;
            }
            set
            {
                m_FileLicenseName = value;
            }
        }

        public string LicenseTemplatePath
        {
            get
            {
                return m_LicenseTemplatePath;
            }
            set
            {
                m_LicenseTemplatePath = value;
            }
        }

        public Microsoft.VisualBasic.Collection colLicenseDetail
        {
            get
            {
                return m_colLicenseDetail;
            }
            set
            {
                m_colLicenseDetail = value;
            }
        }
    }
    /// <summary>
    /// One placeholder and its replacement text, meant to be added to
    /// ZalviNiaData.colLicenseDetail.
    /// </summary>
    public class ZalviNiaDataDetail
    {

        public ZalviNiaDataDetail()
        {
        }
        private string m_ParameterName;
        private string m_ParameterValue;

        public string ParameterName
        {
            get
            {
                return m_ParameterName;
            }
            set
            {
                m_ParameterName = value;
            }
        }


        public string ParameterValue
        {
            get
            {
                return m_ParameterValue;
            }
            set
            {
                m_ParameterValue = value;
            }
        }
    }
}
namespace SytaZo
{
    /// <summary>
    /// The key and IV are fixed in the constructor and are the same for every instance, so a file
    /// encrypted by one instance decrypts with another.
    /// </summary>
    internal class clsEncrypting
    {
        byte[] m_TDESKEY;
        byte[] m_TDESIV;

        public clsEncrypting()
        {
            // Triple DES accepts only 16- or 24-byte keys, so the ASCII bytes of this literal must
            // come to one of those lengths.
            m_TDESKEY = Encoding.ASCII.GetBytes("KEY_PLACEHOLDER0");
            // EncryptData and DecryptData both pass this same array, so a round trip uses matching
            // parameters.
            m_TDESIV = new byte[] { 0xE5, 0x5B, 0x42, 0xAF, 0xE8, 0xD9, 0x1B, 0x27, 0xF2, 0x02, 0x77, 0xC3, 0x59, 0xDD, 0xFD, 0x0B, 0xB6, 0x38, 0xBB, 0x27 };
        }
        /// <summary>
        /// Streams the input through the encryptor in chunks of up to 100 bytes and writes the
        /// result to outName.
        /// </summary>
        internal void EncryptData(string inName, string outName)
        {
            FileStream fin;
            FileStream fout;
            fin = new FileStream(inName, FileMode.Open, FileAccess.Read);
            fout = new FileStream(outName, FileMode.OpenOrCreate, FileAccess.Write);
            // OpenOrCreate does not truncate the file, so SetLength(0) removes old bytes that a
            // shorter output would otherwise leave at the end.
            fout.SetLength(0L);

            //Read from the input file, then encrypt and write to the output file.
            byte[] bin = new byte[101];
            long rdlen = 0;
            long totlen = fin.Length;
            int len;
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            CryptoStream encStream = new CryptoStream(fout, tdes.CreateEncryptor(m_TDESKEY, m_TDESIV), CryptoStreamMode.Write);

            // Stops once the number of bytes read reaches the input length taken before the loop.
            while (rdlen < totlen)
            {
                len = fin.Read(bin, 0, 100);
                encStream.Write(bin, 0, len);
                rdlen += len;
            }

            // Closing the CryptoStream writes the final padded block and also closes fout, so the
            // later fout.Close does nothing further.
            encStream.Close();
            fin.Close();
            fout.Close();
            encStream = null;
            fin = null;
            fout = null;
            tdes = null;
        }
        /// <summary>
        /// Mirror of EncryptData using a decryptor. The input must come from the same key and IV,
        /// otherwise the padding check at Close usually throws a CryptographicException.
        /// </summary>
        internal void DecryptData(string inName, string outName)
        {

            FileStream fin;
            FileStream fout;

            fin = new FileStream(inName, FileMode.Open, FileAccess.Read);
            fout = new FileStream(outName, FileMode.OpenOrCreate, FileAccess.Write);
            fout.SetLength(0L);

            //Read from the input file, then decrypt and write to the output file.
            byte[] bin = new byte[101];
            long rdlen = 0;
            long totlen = fin.Length;
            int len;
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();

            CryptoStream encStream = new CryptoStream(fout, tdes.CreateDecryptor(m_TDESKEY, m_TDESIV), CryptoStreamMode.Write);

            while (rdlen < totlen)
            {
                len = fin.Read(bin, 0, 100);
                encStream.Write(bin, 0, len);
                rdlen += len;
            }

            encStream.Close();
            fin.Close();
            fout.Close();
            encStream = null;
            fin = null;
            fout = null;
            tdes = null;
        }
        /// <summary>
        /// Hashes the bytes from mdMain.ConvertStringToByteArray and returns uppercase hex with no
        /// separators. BitConverter on a one-byte array yields exactly two characters, for example
        /// 0x0F gives "0F", so the 20-byte hash becomes 40 characters.
        /// </summary>
        internal string SHA1Hash(string stringData)
        {
            byte[] bytes;
            bytes = mdMain.ConvertStringToByteArray(stringData);
            SHA1Managed objSha1Managed = new SHA1Managed();
            byte[] hashData;
            hashData = objSha1Managed.ComputeHash(bytes);
            objSha1Managed = null;
            string result = default;
            byte b;
            byte[] ba = new byte[1];
            foreach (byte tempLoopVar_b in hashData)
            {
                b = tempLoopVar_b;
                ba[0] = b;
                result += BitConverter.ToString(ba);
            }
            return result;
        }

    }
}
namespace SytaZo
{
    internal partial class clsHWForNT : clsHWUtil
    {
        /// <summary>
        /// Calls GetHardwareData in the constructor, so all WMI queries run when the object is
        /// created.
        /// </summary>
        internal clsHWForNT()
            : base()
        {
            GetHardwareData();
        }
        /// <summary>
        /// Fields are named after Win32_PhysicalMedia properties; the constructor sets only
        /// SerialNumber and Tag, both to null.
        /// </summary>
        class clsWin32_PhysicalMedia
        {
            internal UInt64 Capacity;
            internal string Caption;
            internal bool CleanerMedia;
            internal string CreationClassName;
            internal string Desctription;
            internal bool HotSwappable;
            internal DateTime InstallDate;
            internal string Manufacturer;
            internal string MediaDescription;
            internal UInt16 MediaType;
            internal string Model;
            internal string Name;
            internal string OtherIdentifyingInfo;
            internal string PartNumber;
            internal bool PoweredOn;
            internal bool Removable;
            internal bool Replacable;
            internal string SerialNumber;
            internal string SKU;
            internal string Status;
            internal string Tag;
            internal string Version;

            internal bool WriteProtectOn;

            public clsWin32_PhysicalMedia()
            {
                SerialNumber = null;
                Tag = null;
            }
        }
        /// <summary>
        /// Queries Win32_BaseBoard. If several objects are returned, the last one's Product and
        /// Manufacturer win; if none are returned, both fields stay null.
        /// </summary>
        protected override CMainboardInfo GetMainboardInfo()
        {
            CMainboardInfo info = new CMainboardInfo();
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"SELECT * FROM Win32_BaseBoard");
            ManagementObject mo;
            foreach (ManagementObject tempLoopVar_mo in searcher.Get())
            {
                mo = tempLoopVar_mo;
                info.Model = mo["Product"].ToString();
                info.Name = mo["Manufacturer"].ToString();
            }
            searcher.Dispose();
            searcher = null;
            mo = null;
            return info;
        }
        /// <summary>
        /// Queries Win32_Processor. On a machine with several processors, the last returned
        /// object's ID and Name are kept.
        /// </summary>
        protected override CProcessorInfo GetProcessorInfo()
        {
            CProcessorInfo info = new CProcessorInfo();

            ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"SELECT * FROM Win32_Processor");
            ManagementObject mo;
            foreach (ManagementObject tempLoopVar_mo in searcher.Get())
            {
                mo = tempLoopVar_mo;
                info.Id = mo["ProcessorID"].ToString();
                info.Name = mo["Name"].ToString();
            }


            searcher.Dispose();
            searcher = null;
            mo = null;
            return info;
        }
    }
}
namespace SytaZo
{
    /// <summary>
    /// Variant that builds its disk details from processor data rather than from disk queries.
    /// </summary>
    internal class clsHWFor98 : clsHWUtil
    {
        internal clsHWFor98()
            : base()
        {
            GetHardwareData();
        }
        /// <summary>
        /// Returns a single-element array whose SerialNo joins ProcessorID and Name. Example: "X1"
        /// and "CPU" give "X1CPU". With no result rows, SerialNo and Model stay null.
        /// </summary>
        protected override CHardDriveInfo[] GetHarddriveInfo()
        {
            CHardDriveInfo[] info = new CHardDriveInfo[1];
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"SELECT * FROM Win32_Processor");
            info[0] = new CHardDriveInfo();
            ManagementObject mo;
            foreach (ManagementObject tempLoopVar_mo in searcher.Get())
            {
                mo = tempLoopVar_mo;
                info[0].SerialNo = mo["ProcessorID"].ToString() + mo["Name"].ToString();
                info[0].Model = mo["Name"].ToString();
            }
            searcher.Dispose();
            searcher = null;
            mo = null;
            return info;
        }
        protected override CMainboardInfo GetMainboardInfo()
        {
            CMainboardInfo info = new CMainboardInfo();
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"SELECT * FROM Win32_BaseBoard");
            ManagementObject mo;
            foreach (ManagementObject tempLoopVar_mo in searcher.Get())
            {
                mo = tempLoopVar_mo;
                info.Model = mo["Product"].ToString();
                info.Name = mo["Manufacturer"].ToString();
            }
            searcher.Dispose();
            searcher = null;
            mo = null;
            return info;
        }
        /// <summary>
        /// Same query and last-row-wins rule as the NT version; it also disposes the last
        /// ManagementObject read.
        /// </summary>
        protected override CProcessorInfo GetProcessorInfo()
        {
            CProcessorInfo info = new CProcessorInfo();
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"SELECT * FROM Win32_Processor");
            ManagementObject mo = default;
            foreach (ManagementObject tempLoopVar_mo in searcher.Get())
            {
                mo = tempLoopVar_mo;
                info.Id = mo["ProcessorID"].ToString();
                info.Name = mo["Name"].ToString();
            }
            searcher.Dispose();
            if (searcher != null)
                mo.Dispose();
            searcher = null;
            return info;
        }
    }
}
namespace SytaZo
{
    /// <summary>
    /// Base class. Subclasses supply the three queries; the indexer and properties run them on
    /// demand until GetHardwareData has stored all three results and set m_isGetData.
    /// </summary>
    internal abstract class clsHWUtil
    {
        #region HardDrive
        internal class CHardDriveInfo
        {
            private string m_model;
            private string m_type;
            private string m_serialNo;
            internal string Model
            {
                get
                {
                    return m_model;
                }
                set
                {
                    m_model = value;
                }
            }
            internal string Type
            {
                get
                {
                    return m_type;
                }
                set
                {
                    m_type = value;
                }
            }
            internal string SerialNo
            {
                get
                {
                    return m_serialNo;
                }
                set
                {
                    m_serialNo = value;
                }
            }

            public CHardDriveInfo()
            {
            }
        }
        #endregion
        #region Mainboard

        internal class CMainboardInfo
        {
            private string m_Model;
            private string m_Name;

            public CMainboardInfo()
            {
            }
            internal string Model
            {
                get
                {
                    return m_Model;
                }
                set
                {
                    m_Model = value;
                }
            }
            internal string Name
            {
                get
                {
                    return m_Name;
                }
                set
                {
                    m_Name = value;
                }
            }
        }
        #endregion
        #region CPU

        internal class CProcessorInfo
        {
            private string m_ID;
            private string m_Name;

            public CProcessorInfo()
            {
            }
            internal string Id
            {
                get
                {
                    return m_ID;
                }
                set
                {
                    m_ID = value;
                }
            }
            internal string Name
            {
                get
                {
                    return m_Name;
                }
                set
                {
                    m_Name = value;
                }
            }
        }
        #endregion

        protected CHardDriveInfo[] m_HDInfo;
        protected CMainboardInfo m_MBInfo;
        protected CProcessorInfo m_CPUInfo;
        protected bool m_isGetData;
        protected abstract CHardDriveInfo[] GetHarddriveInfo();
        protected abstract CMainboardInfo GetMainboardInfo();
        protected abstract CProcessorInfo GetProcessorInfo();
        /// <summary>
        /// IndexerName exposes this indexer under the name HarddriveInfo to languages that use
        /// named indexed properties. An index above the upper bound returns null, while a negative
        /// index throws.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("HarddriveInfo")]
        internal CHardDriveInfo this[int Index]
        {
            get
            {
                // The getters never set m_isGetData, so before GetHardwareData runs, every access
                // repeats the query.
                if (m_isGetData == false)
                    m_HDInfo = GetHarddriveInfo();
                if (Index > m_HDInfo.GetUpperBound(0))
                    return null;
                return m_HDInfo[Index];
            }
        }
        internal CMainboardInfo MainboardInfo
        {
            get
            {
                if (m_isGetData == false)
                    m_MBInfo = GetMainboardInfo();
                return m_MBInfo;
            }
        }
        internal CProcessorInfo ProcessorInfo
        {
            get
            {
                if (m_isGetData == false)
                    m_CPUInfo = GetProcessorInfo();
                return m_CPUInfo;
            }
        }
        /// <summary>
        /// The base constructor runs before the subclass constructor body, so the subclasses shown
        /// call GetHardwareData only after this flag is initialised.
        /// </summary>
        protected clsHWUtil()
        {
            m_isGetData = false;
        }
        /// <summary>
        /// The flag is set only after all three queries return. If one throws, it stays false and
        /// later accessors query again.
        /// </summary>
        internal void GetHardwareData()
        {
            m_HDInfo = GetHarddriveInfo();
            m_MBInfo = GetMainboardInfo();
            m_CPUInfo = GetProcessorInfo();
            m_isGetData = true;
        }
    }
}
namespace SytaZo
{
    /// <summary>
    /// Converts digit strings between bases using csValidChars as the digit alphabet.
    /// </summary>
    internal class clsBaseConvert
    {
        public clsBaseConvert()
        {
        }
        private const string csValidChars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        // Converts a number written in base fromBase into base toBase (2 to 36), using csValidChars.
        public string BCon(string strNumber, int fromBase, int toBase)
        {
            // The value is built in a long with unchecked arithmetic, so very long inputs wrap
            // silently. A character missing from csValidChars adds -1. Example: "1F" from base 16
            // gives 1*16+15 = 31.
            long lngValue = 0;
            foreach (char c in strNumber.ToUpper())
                lngValue = lngValue * fromBase + csValidChars.IndexOf(c);
            string result = "";
            do
            {
                // The do-while loop always emits at least one digit, so an input of zero or an
                // empty string returns "0". Example: 31 to base 2 gives "11111".
                result = csValidChars[(int)(lngValue % toBase)] + result;
                lngValue /= toBase;
            } while (lngValue > 0);
            return result;
        }
    }
}
