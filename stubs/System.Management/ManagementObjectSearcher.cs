// Stand-in for WMI (System.Management), which cannot be had off Windows. It answers the WQL
// "select * from CLASS [where PROPERTY = 'VALUE']" for the classes the program asks for, from
// this machine's /proc, /etc/os-release and System.Net.NetworkInformation. An unknown class
// gives no objects.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        string m_query;

        public ManagementObjectSearcher(string queryString)
        {
            m_query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            // Only "select * from" one class, with at most one equality test, is understood here.
            // Any other WQL, which WMI accepts, throws ArgumentException in this stub.
            Match match = Regex.Match(m_query, @"^\s*select\s+\*\s+from\s+(\w+)(?:\s+where\s+(\w+)\s*=\s*'([^']*)')?\s*$", RegexOptions.IgnoreCase);
            if (!match.Success)
                throw new ArgumentException("Unsupported query: " + m_query);

            List<ManagementObject> found = new List<ManagementObject>();
            foreach (ManagementObject instance in Instances(match.Groups[1].Value))
            {
                object value = instance[match.Groups[2].Value];
                if (!match.Groups[2].Success || (value != null && string.Equals(value.ToString(), match.Groups[3].Value, StringComparison.OrdinalIgnoreCase)))
                    found.Add(instance);
            }
            return new ManagementObjectCollection(found);
        }

        static IEnumerable<ManagementObject> Instances(string className)
        {
            ManagementObject instance = new ManagementObject();
            switch (className.ToLowerInvariant())
            {
                case "win32_processor":
                    Dictionary<string, string> cpu = ReadFields("/proc/cpuinfo", ':');
                    string name;
                    // Arm machines have no "model name" line: name them by their implementer and part.
                    if (!cpu.TryGetValue("model name", out name) && !cpu.TryGetValue("Hardware", out name))
                        name = string.Format("CPU implementer {0} part {1} ({2})", Field(cpu, "CPU implementer"), Field(cpu, "CPU part"), Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit");
                    instance.Add("Name", name);
                    break;
                case "win32_operatingsystem":
                    // Here Caption and Version describe the Linux distribution and the kernel
                    // release. WMI gives the Windows product name and version.
                    instance.Add("Caption", Field(ReadFields("/etc/os-release", '='), "PRETTY_NAME").Trim('"'));
                    instance.Add("Version", File.ReadAllText("/proc/sys/kernel/osrelease").Trim());
                    break;
                case "win32_computersystem":
                    string memTotal = Field(ReadFields("/proc/meminfo", ':'), "MemTotal");
                    instance.Add("TotalPhysicalMemory", ulong.Parse(memTotal.Split(' ')[0]) * 1024);
                    break;
                case "win32_networkadapterconfiguration":
                    return NetworkInterface.GetAllNetworkInterfaces().Where(adapter => adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback).Select(Adapter);
                default:
                    // An unknown class gives an empty result in this stub, whereas WMI reports it
                    // as an invalid class.
                    return new ManagementObject[0];
            }
            return new ManagementObject[] { instance };
        }

        static ManagementObject Adapter(NetworkInterface adapter)
        {
            IPInterfaceProperties properties = adapter.GetIPProperties();
            // IPv4 addresses come first, as WMI lists them.
            UnicastIPAddressInformation[] addresses = properties.UnicastAddresses.OrderBy(address => address.Address.AddressFamily != AddressFamily.InterNetwork).ToArray();
            bool dhcpEnabled = false;
            try
            {
                dhcpEnabled = properties.GetIPv4Properties().IsDhcpEnabled;
            }
            catch (Exception)
            {
                // An adapter without IPv4 has no DHCP setting.
            }

            ManagementObject instance = new ManagementObject();
            instance.Add("Description", adapter.Description);
            instance.Add("MACAddress", string.Join(":", adapter.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2"))));
            instance.Add("DHCPEnabled", dhcpEnabled);
            instance.Add("IPEnabled", addresses.Length > 0);
            instance.Add("IPAddress", addresses.Select(address => address.Address.ToString()).ToArray());
            instance.Add("IPSubnet", addresses.Select(address => address.Address.AddressFamily == AddressFamily.InterNetwork ? address.IPv4Mask.ToString() : "").ToArray());
            instance.Add("DefaultIPGateway", properties.GatewayAddresses.Select(gateway => gateway.Address.ToString()).ToArray());
            return instance;
        }

        /// <summary>
        /// Reads "key SEPARATOR value" lines; the first line of a key wins.
        /// </summary>
        static Dictionary<string, string> ReadFields(string fileName, char separator)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(fileName))
            {
                int index = line.IndexOf(separator);
                if (index > 0 && !fields.ContainsKey(line.Substring(0, index).Trim()))
                    fields.Add(line.Substring(0, index).Trim(), line.Substring(index + 1).Trim());
            }
            return fields;
        }

        static string Field(Dictionary<string, string> fields, string key)
        {
            string value;
            return fields.TryGetValue(key, out value) ? value : "";
        }
    }
}
