using System;
using System.Collections;
using System.Collections.Generic;

using System.IO;
using System.Windows.Forms;

namespace jet.engine.help.Utilities
{
    /// <summary>
    /// Static helpers used to prepare the temporary folder, copy and count files, and read machine
    /// details.
    /// </summary>
    public class Utils
    {
        public static bool DeleteDirectory(string dir)
        {
            // A folder that does not exist counts as success, and nothing is done.
            bool success = true;

            try
            {
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
            catch (Exception e1)
            {
                // Failures are shown to the user and reported as false instead of being thrown.
                MessageBox.Show(string.Format("Unable to setup temporary folder. Exception: {0}", e1.Message));
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Copies folders and files to a passed in directory
        /// </summary>
        /// <param name="srcPath">Current folder</param>
        /// <param name="destPath">Folder to copy</param>
        /// <param name="recursive">Is recursion needed</param>
        /// <returns>False when the copy failed</returns>
        public static bool CopyDirectory(DirectoryInfo srcPath, DirectoryInfo destPath, bool recursive)
        {
            // Any exception stops the copy part way through, is shown in a message box and makes
            // this return false. Files already copied are left in place.
            try
            {
                // The destination is created if it is missing. Files with the same name are
                // overwritten because CopyTo is called with true.
                if (!destPath.Exists)
                    destPath.Create();

                //Copy all files underneath this path
                foreach (FileInfo file in srcPath.GetFiles())
                    file.CopyTo(Path.Combine(destPath.FullName, file.Name), true);

                // Subfolders are recreated by name under the destination, so src\a\b is copied to
                // dest\a\b.
                if (recursive) //Really copy all sub folders
                    foreach (DirectoryInfo folder in srcPath.GetDirectories())
                        if (!CopyDirectory(folder, new DirectoryInfo(Path.Combine(destPath.FullName, folder.Name)), recursive))
                            return false;
            }
            catch (Exception e1)
            {
                MessageBox.Show(string.Format("Copy Directory Exception: {0}", e1.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns file count in a folder
        /// </summary>
        /// <param name="dir">Folder path</param>
        /// <param name="recursive">Do recursion in sub folders</param>
        /// <returns>File count in a folder</returns>
        public static int GetFileCount(string dir, bool recursive)
        {
            // There is no catch here, so a missing folder throws to the caller. The "*" pattern
            // counts files of every name.
            DirectoryInfo di = new DirectoryInfo(dir);
            SearchOption recurs = recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly; 
            FileInfo[] files = di.GetFiles("*",recurs);
            return files.Length;
        }

        /// <summary>
        /// Gets system information from OS using WMI
        /// </summary>
        /// <param name="query">Management class name</param>
        /// <param name="propertyName">Property name</param>
        /// <returns>Property value</returns>
        public static object GetSystemInformation(string query, string propertyName)
        {
            object value = null;

            // query is a WMI class name appended to the WQL select, so "Win32_Processor" gives
            // "select * from Win32_Processor".
            System.Management.ManagementObjectSearcher searcher = new
                 System.Management.ManagementObjectSearcher("select * from " + query);

            foreach (System.Management.ManagementObject queryObj in searcher.Get())
            {
                foreach (System.Management.PropertyData pc in queryObj.Properties)
                {
                    if (pc.Name == propertyName)
                    {
                        value = pc.Value;
                        break;
                    }
                }
                // Returns the property from the first instance where its value is not null.
                // Returns null when there are no instances or the value is null on all of them.
                if (value != null)
                    break;
            }

            return value;
        }

        /// <summary>
        /// Gets list of network card properties
        /// </summary>
        /// <returns>NetworkAdapterInfo info</returns>
        public static List<NetworkAdapterInfo> GetNetworkAdapterInfo()
        {
            List<NetworkAdapterInfo> list = new List<NetworkAdapterInfo>();

            // Only adapters with IP enabled are listed, so an adapter with IP disabled is not
            // included.
            string query = "SELECT * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = 'TRUE'";
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(query);
            System.Management.ManagementObjectCollection adapters = searcher.Get();

            foreach (System.Management.ManagementObject adapter in adapters)
            {
                NetworkAdapterInfo info = new NetworkAdapterInfo();

                info.Description = (string)adapter["Description"];
                info.DhcpEnabled = (bool)adapter["DHCPEnabled"];
                info.MacAddress = (string)adapter["MACAddress"];

                //Get IP address if not null
                string[] ips = (string[])adapter["IPAddress"];
                string[] subnets = (string[])adapter["IPSubnet"];
                string[] gateways = (string[])adapter["DefaultIPGateway"];

                // WMI returns these values as arrays, and only the first entry of each is kept. A
                // null or empty array leaves the field unset.
                if (ips != null && ips.Length > 0)
                    info.IpAddress = ips[0];

                if (subnets != null && subnets.Length > 0)
                    info.IpSubnetMask = subnets[0];

                if (gateways != null && gateways.Length > 0)
                    info.IpDefaultGateway = gateways[0];

                list.Add(info);
            }

            return list;
        }
    }

    //Used to sort file info
    internal class CompareFileInfo : IComparer
    {
        // Compares FileInfo.CreationTime with the parameters reversed.
        public int Compare(Object x, Object y)
        {
            FileInfo info1 = (FileInfo)x;
            FileInfo info2 = (FileInfo)y;

            // The arguments are swapped so that sorting puts the newest creation time first.
            return DateTime.Compare(info2.CreationTime, info1.CreationTime);
        }
    }
}
