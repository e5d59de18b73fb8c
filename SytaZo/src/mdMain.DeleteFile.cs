using System.IO;

namespace SytaZo
{
	internal static partial class mdMain
	{
		// Deletes the licence and temporary files written by CreateNewIniFile, UpdateIniFile and ReadLicenseData.
		internal static void DeleteFile(string FileName)
		{
			File.Delete(FileName);
		}
	}
}
