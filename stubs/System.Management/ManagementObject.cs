// Stand-in for WMI's Win32_Printer through System.Management, which Mono doesn't implement and WMI can't be had here.
// A printer is a folder printers/<DeviceId>/ beside the program; its PrinterStatus is the WMI number written
// in the file printers/<DeviceId>/PrinterStatus.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly string path;

        public ManagementObject(string path)
        {
            this.path = path;
        }

        public Dictionary<string, PropertyData> Properties { get; } = new Dictionary<string, PropertyData>();

        public void Get()
        {
            // path: win32_printer.DeviceId='NAME'
            string deviceId = path.Substring(path.IndexOf('\'') + 1).TrimEnd('\'');
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printers", deviceId);
            if (deviceId.Length == 0 || !Directory.Exists(folder))
            {
                throw new ManagementException("Not found");
            }
            Properties["PrinterStatus"] = new PropertyData(UInt16.Parse(File.ReadAllText(Path.Combine(folder, "PrinterStatus"))));
        }
    }
}
