// Stand-in for System.Management (WMI): answers the Win32_* queries Sense makes from this machine (/sys/class/dmi/id, /proc/cpuinfo, /etc/machine-id).
using System.Collections;
using System.IO;
using System.Linq;

namespace System.Management
{
    public enum ImpersonationLevel { Default = 0, Impersonate = 3 }
    public enum AuthenticationLevel { Default = 0 }

    public class ConnectionOptions
    {
        public ImpersonationLevel Impersonation { get; set; }
        public AuthenticationLevel Authentication { get; set; }
        public bool EnablePrivileges { get; set; }
    }

    public class ManagementPath
    {
        public ManagementPath(string path) { Path = path; }
        public string Path { get; set; }
    }

    public class ManagementScope
    {
        public ManagementPath Path { get; set; }
        public ConnectionOptions Options { get; set; }
    }

    public class SelectQuery
    {
        public SelectQuery(string queryString) { QueryString = queryString; }
        public string QueryString { get; set; }
    }

    public class PropertyData
    {
        public object Value { get; internal set; }
    }

    public class PropertyDataCollection
    {
        private readonly string className;
        internal PropertyDataCollection(string className) { this.className = className; }

        // Each class is asked for one property only (SerialNumber, UUID, ProcessorId).
        public PropertyData this[string propertyName]
        {
            get
            {
                string value = null;
                switch (className.ToLowerInvariant())
                {
                    case "win32_baseboard": value = ReadFile("/sys/class/dmi/id/board_serial"); break;
                    case "win32_bios": value = ReadFile("/sys/class/dmi/id/product_serial"); break;
                    case "win32_computersystemproduct": value = ReadFile("/sys/class/dmi/id/product_uuid"); break;
                    case "win32_processor":
                        string[] cpu = File.Exists("/proc/cpuinfo") ? File.ReadAllLines("/proc/cpuinfo") : new string[0];
                        value = cpu.Where(l => l.StartsWith("Serial") || l.StartsWith("model name"))
                                   .Select(l => l.Substring(l.IndexOf(':') + 1).Trim()).FirstOrDefault(v => v != "");
                        break;
                }
                // Where WMI reads the hardware, this stub takes the file's text, and for
                // Win32_Processor the first non-empty Serial or model name line of /proc/cpuinfo;
                // a missing or empty value falls back to /etc/machine-id and then to the machine
                // name.
                return new PropertyData { Value = value ?? ReadFile("/etc/machine-id") ?? Environment.MachineName };
            }
        }

        private static string ReadFile(string file)
        {
            try { string s = File.ReadAllText(file).Trim(); return s == "" ? null : s; }
            catch (Exception) { return null; }
        }
    }

    public class ManagementObject
    {
        internal ManagementObject(string className) { Properties = new PropertyDataCollection(className); }
        public PropertyDataCollection Properties { get; }
        public object this[string propertyName] { get { return Properties[propertyName].Value; } }
    }

    // One instance of the queried class: this machine.
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly ManagementObject[] items;
        internal ManagementObjectCollection(string className) { items = new[] { new ManagementObject(className) }; }
        public int Count { get { return items.Length; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ManagementObjectSearcher
    {
        private readonly string query;
        public ManagementObjectSearcher(string queryString) { query = queryString; }
        public ManagementObjectSearcher(ManagementScope scope, SelectQuery query) { this.query = query.QueryString; }
        /// <summary>
        /// Only the word after the last blank is read as the class name, as in "SELECT SerialNumber
        /// FROM Win32_BIOS" giving Win32_BIOS; the scope and the selected properties are ignored.
        /// </summary>
        public ManagementObjectCollection Get() { return new ManagementObjectCollection(query.Substring(query.LastIndexOf(' ') + 1)); }
    }

    public class ManagementClass
    {
        private readonly string path;
        public ManagementClass(string path) { this.path = path; }
        public ManagementObjectCollection GetInstances() { return new ManagementObjectCollection(path); }
    }
}
