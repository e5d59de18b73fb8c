// Stands in for System.Management (WMI), a Windows service that does not exist here. Only what the
// licence module (SytaZo) asks of it: ManagementObjectSearcher over Win32_BaseBoard, Win32_Processor and
// Win32_DiskDrive, answered from this machine's own identifiers (/sys/class/dmi/id or the device
// tree, /proc/cpuinfo, /sys/block), so that the licence hardware hash is this machine's.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        // "SELECT * FROM <class>": one object per board, processor or disk of this machine.
        public ManagementObjectCollection Get()
        {
            string wmiClass = queryString.Substring(queryString.IndexOf(" FROM ", StringComparison.OrdinalIgnoreCase) + 6).Trim();
            ManagementObjectCollection result = new ManagementObjectCollection();
            switch (wmiClass.ToLowerInvariant())
            {
                case "win32_baseboard":
                    result.Add(new ManagementObject(
                        ("Product", Read("/sys/class/dmi/id/board_name", "/sys/firmware/devicetree/base/model", "/sys/firmware/devicetree/base/compatible")),
                        ("Manufacturer", Read("/sys/class/dmi/id/board_vendor"))));
                    break;
                case "win32_processor":
                    result.Add(Processor());
                    break;
                case "win32_diskdrive":
                    // Real disks have a device link; loop, ram and zram devices do not.
                    foreach (string dir in Directory.GetDirectories("/sys/block").OrderBy(d => d).Where(d => Directory.Exists(d + "/device")))
                        result.Add(new ManagementObject(
                            ("Model", Read(dir + "/device/model", dir + "/device/name")),
                            ("SerialNumber", Read(dir + "/serial", dir + "/device/serial"))));
                    break;
                default:
                    throw new ArgumentException("Invalid class " + wmiClass);
            }
            return result;
        }

        public void Dispose()
        {
        }

        // The first processor of /proc/cpuinfo: its model-identifying lines make the id (the MIDR register
        // on Arm), "model name" the name.
        private static ManagementObject Processor()
        {
            Dictionary<string, string> cpu = new Dictionary<string, string>();
            foreach (string line in File.ReadLines("/proc/cpuinfo").TakeWhile(l => l.Trim().Length > 0))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                    cpu[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            string[] idKeys = { "vendor_id", "cpu family", "model", "stepping", "CPU implementer", "CPU architecture", "CPU variant", "CPU part", "CPU revision" };
            string id = Read("/sys/devices/system/cpu/cpu0/regs/identification/midr_el1");
            if (id.Length == 0)
                id = string.Join("-", idKeys.Where(cpu.ContainsKey).Select(k => cpu[k]));
            return new ManagementObject(("ProcessorId", id), ("Name", cpu.TryGetValue("model name", out string name) ? name : ""));
        }

        // The first of the files that can be read, trimmed (device-tree strings end in NUL); "" if none.
        private static string Read(params string[] paths)
        {
            foreach (string path in paths)
            {
                try
                {
                    string text = File.ReadAllText(path).Trim().TrimEnd('\0');
                    if (text.Length > 0)
                        return text;
                }
                catch (Exception) { }
            }
            return "";
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    public class ManagementBaseObject : IDisposable
    {
        // WMI property names are case-insensitive ("ProcessorID" reads ProcessorId).
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementBaseObject(params (string Name, object Value)[] values)
        {
            foreach (var p in values)
                properties[p.Name] = p.Value;
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(params (string Name, object Value)[] values) : base(values)
        {
        }
    }
}
