/*
 * Builds hardware-bound activation codes and license keys, and keeps trial and registration state
 * in an encrypted file. GetHWHash reads CPU, mainboard and disk identifiers through a
 * platform-specific hardware object, hashes them and caches the results in static fields.
 * GenActivateCode mixes that hash with a hash of the registration data, and GenLicenseKey turns an
 * activation code and program name into a key. Both generators walk two hex hashes digit by digit,
 * multiply in fixed-size groups and map each group product to one character through GetChar. The
 * file helpers write plain lines to a temp file and encrypt them into place, or decrypt to a temp
 * file and parse it back, all through one shared clsEncrypting instance.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.IO;

namespace SytaZo
{
	internal static partial class mdMain
	{
		public const string m_WINNT_CHAR = "N";
		public const string m_WIN98_CHAR = "9";
		private static string m_ProgramName;
		private static string m_iniFileName;
		private static string m_DescriptionFile;
		private static string m_HWHash;
		private static string m_HDDHash;
		private static string m_CPUHash;
		private static int m_MaximumDaysTrial;
		private static string m_ActivateCode;
		/// <summary>
		/// Single encryptor shared by every hash and file operation in this class.
		/// </summary>
		private static clsEncrypting m_objEncrypt = new clsEncrypting();
		private static bool m_IsWindows98 = false;
		/// <summary>
		/// Chooses which hardware utility SetHardwareUtilityObject creates; it starts true, so the
		/// NT variant is used unless something clears it.
		/// </summary>
		internal static bool IsWindowsNTPlatform = true;
		
		internal static int DaysTrial {
			get { return m_MaximumDaysTrial; }
			set { m_MaximumDaysTrial = value; }
		}
		public static string ASProgramName {
			get { return m_ProgramName; }
			set { m_ProgramName = value; }
		}
		
		public static string ASActivateCode {
			get { return m_ActivateCode; }
			set { m_ActivateCode = value; }
		}
		
		public static bool ASIsWindows98 {
			get { return m_IsWindows98; }
			set { m_IsWindows98 = value; }
		}
		
		public static string HardDiskHash {
			get { return m_HDDHash; }
			set { m_HDDHash = value; }
		}
		
		public static string CPUHash {
			get { return m_CPUHash; }
			set { m_CPUHash = value; }
		}
		
		public static string ASIniFile {
			get { return m_iniFileName; }
			set { m_iniFileName = value; }
		}

		public static string DescriptionFile {
			get { return m_DescriptionFile; }
			set { m_DescriptionFile = value; }
		}

		public static bool blnIsRegister;
		public static SytaZoLib.LicenseData udtRegisterData;
		
		public static string GenActivateCode(string RegisterID, string RegisterCode)
		{
			string RegistHash;
			// The registration hash includes ASProgramName, so that must be set before this call
			// or the resulting code changes.
			RegistHash = m_objEncrypt.SHA1Hash(RegisterID + ASProgramName + RegisterCode);
			return GenActCode(GetHWHash(), RegistHash);
		}

		/// <summary>
		/// Computes the hardware hash on the first call with an empty cache and returns the cached
		/// value afterward. It also fills m_HDDHash and m_CPUHash, which UpdateIniFile writes for
		/// registered data, so this must run before that call.
		/// </summary>
		public static string GetHWHash()
		{
			string functionReturnValue;
			clsHWUtil objHW = null;
			
			if (StringType.StrCmp(m_HWHash, "", false) == 0) {
				SetHardwareUtilityObject(ref objHW);
				//ハードウェアのシリアル番号を取得
				//CPUのシリアル番号を取得
				string cpuID = objHW.ProcessorInfo.Id;
				//マザーボードのシリアル番号を取得
				string mainboardModel = objHW.MainboardInfo.Model;
				//HDDのシリアル番号を取得
				string hwSerialNo = "";
				long ctlID = 0;
				
				// Makes at most four reads (ctlID 0 through 3) and leaves at the first serial that
				// is not blank after trimming; if every read is blank the serial stays empty.
				do
				{
					hwSerialNo = objHW[0].SerialNo;
					if (StringType.StrCmp(Strings.Trim(hwSerialNo), "", false) != 0)
						break;
					ctlID = (long)(ctlID + 1);
				} while (ctlID <= 3);
				
				//上記１、２、３のデータを合わせるだけではクラッキングのおそれがある
				//下記文字列を合わせてＳＨＡ１でハッシュをとる
				string hwData = cpuID + "Drarivan" + mainboardModel + "DrariVan" + hwSerialNo;
				m_HDDHash = m_objEncrypt.SHA1Hash(hwSerialNo);
				m_CPUHash = m_objEncrypt.SHA1Hash(cpuID);
				m_HWHash = m_objEncrypt.SHA1Hash(hwData);
				functionReturnValue = m_HWHash;
				objHW = null;
			} else {
				functionReturnValue = m_HWHash;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Reads both hashes one hex digit at a time, adds each pair of digits and multiplies the
		/// sums in groups of five. Each group yields one character through GetChar. Example: pair
		/// sums 2, 3, 1, 1, 5 give 30, which becomes '4'.
		/// </summary>
		private static string GenActCode(string HWHash, string RegistHash)
		{
			string functionReturnValue;
			int ctlLoop;
			clsBaseConvert objBaseConvert = new clsBaseConvert();
			string tmpGenActCode;
			long lngCalcNo=0;
			
			tmpGenActCode = "";
			int iLimit = Strings.Len(HWHash);
			
			for (ctlLoop = 1; ctlLoop <= iLimit; ctlLoop++) {
				// A group starts at positions 1, 6, 11 and so on, and closes at each multiple of
				// 5.
				if ((ctlLoop % 5) == 1) {
					lngCalcNo = 1;
				}
				int iHW = Conversions.ToInteger(objBaseConvert.BCon(Strings.Mid(HWHash, ctlLoop, 1), 16, 10));
				int iRH = Conversions.ToInteger(objBaseConvert.BCon(Strings.Mid(RegistHash, ctlLoop, 1), 16, 10));
				// Each factor is 0 to 30, so a group is at most 30^5 = 24,300,000, well inside a
				// long; any zero sum makes the group 0, which GetChar turns into '1'.
				lngCalcNo *= (iHW + iRH);
				if ((ctlLoop % 5) == 0) {
					tmpGenActCode += GetChar(lngCalcNo);
				}
			}
			//ハイフンを入れる
			string tmpRetVal = Strings.Mid(tmpGenActCode, 1, 4) + "-" + Strings.Mid(tmpGenActCode, 5, 4);
			// Only the first eight generated characters are kept, as two groups of four joined by
			// a hyphen.
			functionReturnValue = tmpRetVal;
			objBaseConvert = null;
			return functionReturnValue;
		}

		/// <summary>
		/// Takes the product modulo 255: 0 to 64 selects a digit, 65 and up a capital letter.
		/// Example: 30 gives 30 % 9 = 3 and Chr(52) = '4'; 100 gives 100 % 26 = 22 and Chr(87) =
		/// 'W'.
		/// </summary>
		private static string GetChar(long lngData)
		{
			string functionReturnValue = default;
			long lngYoshi;
			
			lngYoshi = lngData % 255;
			
			if (0L <= lngYoshi && lngYoshi <= 64L) {
				//数字
				int iCtrlNo = (int)(lngYoshi % 9);
				// The offset starts at 49, so digits run from '1' to '9' and '0' never appears.
				functionReturnValue = Conversions.ToString(Strings.Chr((49 + iCtrlNo)));
			} else if (65L <= lngYoshi && lngYoshi <= 255L) {
				//アルファベット
				int iCtrlNo = (int)(lngYoshi % 26);
				// Remainder 14 would give 'O'; it is replaced by 'Z', which therefore comes from
				// two remainders.
				if ((65 + iCtrlNo) == 79) {
					//"O"と"0"を混同しない様に
					functionReturnValue = "Z";
				} else {
					functionReturnValue = Conversions.ToString(Strings.Chr((65 + iCtrlNo)));
				}
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Works like GenActCode but uses groups of four and multiplies the digits of the
		/// activation-plus-name hash by those of the name-only hash. Each factor is 0 to 225, so a
		/// group is at most 225^4 = 2,562,890,625, still within a long.
		/// </summary>
		public static string GenLicenseKey(string ActivateCode, string ProgramName, long IsWindows89 = 0)
		{
			string functionReturnValue;
			int ctlLoop;
			clsBaseConvert objBaseConvert = new clsBaseConvert();
			long lngCalcNo=0;

			//キーを生成する為の文字列
			string tmpActHash = m_objEncrypt.SHA1Hash(ActivateCode + ProgramName);
			string tmpProgHash = m_objEncrypt.SHA1Hash(ProgramName);
			
			string LicenseKey = "";
			
			int iLimit = Strings.Len(tmpActHash);
			
			for (ctlLoop = 1; ctlLoop <= iLimit; ctlLoop++) {
				if ((ctlLoop % 4) == 1) {
					lngCalcNo = 1;
				}
				int iAct = Conversions.ToInteger(objBaseConvert.BCon(Strings.Mid(tmpActHash, ctlLoop, 1), 16, 10));
				int iPro = Conversions.ToInteger(objBaseConvert.BCon(Strings.Mid(tmpProgHash, ctlLoop, 1), 16, 10));
				lngCalcNo *= (iAct * iPro);
				if ((ctlLoop % 4) == 0) {
					LicenseKey += GetChar(lngCalcNo);
				}
			}
			//ハイフンを入れる
			string tmpRetVal = Strings.Mid(LicenseKey, 1, 3) + "-" + Strings.Mid(LicenseKey, 4, 3) + "-" + Strings.Mid(LicenseKey, 7, 4);
			// The first ten characters become a 3-3-4 key shaped like 'AB1-C2D-E3F4'.
			functionReturnValue = tmpRetVal;
			objBaseConvert = null;
			return functionReturnValue;
		}


		/// <summary>
		/// 試用回数ファイル作成
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		public static bool CreateNewIniFile(string FileName)
		{
			bool functionReturnValue;
			string tmpFName = GetTempFilename();
			// An existing file is left untouched and reported as false, so calling this again does
			// not overwrite the stored date.
			if (System.IO.File.Exists(FileName)) {
				functionReturnValue = false;
				return functionReturnValue;
			}
			TextWriter tw = File.CreateText(tmpFName);
			tw.WriteLine("NO");
			// Writes today's date as month/day/year without zero padding, the order
			// ReadLicenseData splits it back into.
			tw.WriteLine(DateTime.Today.Month + "/" + DateTime.Today.Day + "/" + DateTime.Today.Year);
			tw.Close();
			tw = null;
			
			m_objEncrypt.EncryptData(tmpFName, FileName);
			// The encrypted file gets the System attribute; the plain temp file is then deleted.
			FileSystem.SetAttr(FileName, FileAttribute.System);
			
			functionReturnValue = true;
			DeleteFile(tmpFName);
			return functionReturnValue;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		public static bool UpdateIniFile(SytaZoLib.LicenseCheckData UpdateData, string iniFile)
		{
			bool functionReturnValue;
			string tmpFName;
			tmpFName = GetTempFilename();
			
			// Only an existing file is rewritten; otherwise nothing is written and false is
			// returned.
			if (!File.Exists(iniFile)) {
				functionReturnValue = false;
				return functionReturnValue;
			}
			
			TextWriter tw = File.CreateText(tmpFName);
			//********レジ状態フラグ
			if (UpdateData.LicenseChecked) {
				tw.WriteLine("YES");
			} else {
				tw.WriteLine("NO");
			}
			//日付
			tw.WriteLine(UpdateData.DateInstall.Month + "/" + UpdateData.DateInstall.Day + "/" + UpdateData.DateInstall.Year);
			
			// A customer name or license key equal to an empty string gets no line at all.
			if (StringType.StrCmp(UpdateData.CustomerName, "", false) != 0)
				tw.WriteLine(UpdateData.CustomerName);
			if (StringType.StrCmp(UpdateData.LicenseKey, "", false) != 0)
				tw.WriteLine(UpdateData.LicenseKey);
			
			// The disk hash is whatever the last GetHWHash run stored.
			if (UpdateData.LicenseChecked)
				tw.WriteLine(m_HDDHash);
			
			tw.Close();
			tw = null;
			
			// The old file is deleted before the encrypted temp content is written to the same
			// path.
			DeleteFile(iniFile);
			
			m_objEncrypt.EncryptData(tmpFName, iniFile);
			FileSystem.SetAttr(iniFile, FileAttribute.System);
			
			functionReturnValue = true;
			
			DeleteFile(tmpFName);
			return functionReturnValue;
		}

		public static SytaZoLib.LicenseCheckData ReadLicenseData(string iniFile)
		{
			SytaZoLib.LicenseCheckData functionReturnValue;
			string tmpFName = GetTempFilename();
			// A missing file yields a default record, with IsRegisted false.
			if (!File.Exists(iniFile)) {
				return default;
			}

			SytaZoLib.LicenseCheckData result = default;
			
			m_objEncrypt.DecryptData(iniFile, tmpFName);
			// Spins until the decrypted temp file exists before opening it.
			while (!File.Exists(tmpFName)) {}

			TextReader tr = File.OpenText(tmpFName);
			string strData;
			
			strData = tr.ReadLine();
			// A first line other than YES or NO leaves IsRegisted at its default false.
			if (StringType.StrCmp(strData, "YES", false) == 0) {
				result.IsRegisted = true;
			} else if (StringType.StrCmp(strData, "NO", false) == 0) {
				result.IsRegisted = false;
			}
			strData = tr.ReadLine();
			string[] tmpArray = Strings.Split(strData, '/'.ToString());
			// The date line is month/day/year, so index 2 is the year, 0 the month and 1 the day.
			result.DateInstall = new DateTime(Conversions.ToInteger(tmpArray[2]), Conversions.ToInteger(tmpArray[0]), Conversions.ToInteger(tmpArray[1]));
			
			// Only registered records read three more lines: customer name, license key and disk
			// hash, in that order.
			if (result.IsRegisted) {
				strData = tr.ReadLine();
				result.CustomerName = strData;
				
				strData = tr.ReadLine();
				result.LicenseKey = strData;
				
				strData = tr.ReadLine();
				result.HardDiskHash = strData;
			}
			
			tr.Close();
			tr = null;
			
			DeleteFile(tmpFName);
			functionReturnValue = result;
			return functionReturnValue;
		}

		

		private static void SetHardwareUtilityObject(ref clsHWUtil objHW)
		{
			if (IsWindowsNTPlatform) {
				objHW = new clsHWForNT();
			} else {
				objHW = new clsHWFor98();
			}
		} 

		/// <summary>
		/// 一時ファイル名の作成
		/// </summary>
		internal static string GetTempFilename()
		{
			// Joins the temp folder with hour, minute, second, day, month and year, without
			// separators or padding; for example, 9:05:07 gives '957' before the day.
			string tmpName = Path.GetTempPath() + DateAndTime.Now.Hour + DateAndTime.Now.Minute + DateAndTime.Now.Second + DateAndTime.Now.Day + DateAndTime.Now.Month + DateAndTime.Now.Year;
			
			string tmpNum = tmpName;
			int filecont = 0;
			// While the name exists, digits 0, 1, 2 and so on are appended; no file is created
			// here, so the name is free only at the moment of the check.
			for (; System.IO.File.Exists(tmpNum); filecont++) {
				tmpNum = tmpName + filecont.ToString();
			}
			
			return tmpNum;
		}
		
		internal static byte[] ConvertStringToByteArray(string stringData)
		{
			// UnicodeEncoding gives little-endian UTF-16, two bytes per character, without a byte
			// order mark.
			byte[] result = (new System.Text.UnicodeEncoding()).GetBytes(stringData);
			return result;
		}
	}
}
