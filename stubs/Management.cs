// Stand-in for WMI (System.Management), built only off Windows: Mono's ManagementObjectSearcher
// throws in its constructor. It holds only what FormMainPage.search_com calls, and lists the
// serial ports this program can open here: each COM<n> entry in the working directory, since
// Mono opens a port name as a path. Name carries "(COM<n>)", DeviceID the path the entry links to.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        public ManagementObjectSearcher(string scope, string query)
        {
        }

        public void Dispose()
        {
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementObject> ports = new List<ManagementObject>();
            foreach (string path in Directory.GetFileSystemEntries("."))
            {
                string name = Path.GetFileName(path);
                if (Regex.IsMatch(name, @"^COM\d+$"))
                    ports.Add(new ManagementObject("Serial port (" + name + ")", LinkTarget(name)));
            }
            return new ManagementObjectCollection(ports);
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int readlink(string path, byte[] buffer, int size);

        private static string LinkTarget(string path)
        {
            byte[] buffer = new byte[4096];
            int length = readlink(path, buffer, buffer.Length);
            return length < 0 ? path : Encoding.UTF8.GetString(buffer, 0, length);
        }
    }

    public class ManagementObjectCollection : ReadOnlyCollection<ManagementObject>, IDisposable
    {
        public ManagementObjectCollection(IList<ManagementObject> objects) : base(objects)
        {
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public ManagementObject(string name, string deviceId)
        {
            properties["Name"] = name;
            properties["DeviceID"] = deviceId;
        }

        public object GetPropertyValue(string propertyName)
        {
            return properties[propertyName];
        }
    }
}
