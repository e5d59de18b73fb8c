/*
 * Lists each physical disk drive that WMI's Win32_DiskDrive class reports, keeping its model and
 * serial number as text, and returns at least one entry, a blank one when WMI lists no drive.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace SytaZo
{
    internal partial class clsHWForNT
    {
        protected override CHardDriveInfo[] GetHarddriveInfo()
        {
            List<CHardDriveInfo> info = new List<CHardDriveInfo>();
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"SELECT * FROM Win32_DiskDrive");
            foreach (ManagementObject mo in searcher.Get())
            {
                CHardDriveInfo hd = new CHardDriveInfo();
                hd.Model = Convert.ToString(mo["Model"]);
                // Convert.ToString turns a missing property value into an empty string rather than
                // null.
                hd.SerialNo = Convert.ToString(mo["SerialNumber"]);
                info.Add(hd);
            }
            searcher.Dispose();
            // GetHWHash reads drive 0: a machine with no drive listed hashes a blank serial.
            if (info.Count == 0)
                info.Add(new CHardDriveInfo());
            return info.ToArray();
        }
    }
}
