/*
 * Builds a help request zip from one run's inputs. Load reads the request input file and restores
 * the customer details and component choices from the per-user configuration file;
 * SaveConfiguration writes those two back. GenerateHelpRequest copies the selected files, registry
 * dump, data records, logs and a summary into a temporary folder, zips it into
 * TechnicalSupportFolder and records the zip and summary paths. Current is a shared static
 * instance. Load replaces every data object it holds, so references taken from the properties
 * before Load keep the old objects.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;

using jet.engine.help.Data;
using jet.engine.help.RecordSource;
using jet.engine.help.Utilities;

namespace jet.engine.help
{
    /// <summary>
    /// Holds one run's request input and the user's answers, keeps the customer details and
    /// component choices between runs, and makes the help request file from them.
    /// </summary>
    public class HelpRequestManager
    {
        /// <summary>
        /// Created at type initialization with default objects, so Current is usable before any
        /// Load.
        /// </summary>
        static HelpRequestManager s_current = new HelpRequestManager();

        HelpRequestInput m_helpRequestInput;
        CustomerInformation m_customerInformation;
        IssueDescription m_issueDescription;
        ComponentSelection m_componentSelection;
        string m_lastHelpRequestFile;
        string m_lastHelpRequestSummaryFile;

        public static HelpRequestManager Current
        {
            get
            {
                return s_current;
            }
        }

        public HelpRequestInput HelpRequestInput
        {
            get
            {
                return m_helpRequestInput;
            }
        }

        public CustomerInformation CustomerInformation
        {
            get
            {
                return m_customerInformation;
            }
        }

        public IssueDescription IssueDescription
        {
            get
            {
                return m_issueDescription;
            }
        }

        public ComponentSelection ComponentSelection
        {
            get
            {
                return m_componentSelection;
            }
        }

        /// <summary>
        /// The zip file that GenerateHelpRequest made last.
        /// </summary>
        public string LastHelpRequestFile
        {
            get
            {
                return m_lastHelpRequestFile;
            }
        }

        /// <summary>
        /// The copy of the last zip file's summary, kept beside it.
        /// </summary>
        public string LastHelpRequestSummaryFile
        {
            get
            {
                return m_lastHelpRequestSummaryFile;
            }
        }

        /// <summary>
        /// OEMInstructions.txt beside the program. When it exists, its lines replace the built-in
        /// technical support instructions.
        /// </summary>
        public string OEMInstructionsFilePath
        {
            get
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OEMInstructions.txt");
            }
        }

        public string TechnicalSupportFolder
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Technical Support");
            }
        }

        /// <summary>
        /// The user's file that keeps the customer details and component choices between runs.
        /// </summary>
        public string ConfigurationFile
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "jet.engine.help", "Configuration.xml");
            }
        }

        public HelpRequestManager()
        {
            m_helpRequestInput = new HelpRequestInput();
            m_customerInformation = new CustomerInformation();
            m_issueDescription = new IssueDescription();
            m_componentSelection = new ComponentSelection();
            // Empty rather than null until GenerateHelpRequest succeeds.
            m_lastHelpRequestFile = "";
            m_lastHelpRequestSummaryFile = "";
        }

        /// <summary>
        /// Starts a run: the request input file that the calling application wrote with
        /// HelpRequestInput.Save, a new issue description, and the saved configuration.
        /// </summary>
        public void Load(string helpRequestInputFile)
        {
            Serializer serializer = new Serializer();
            serializer.Load(helpRequestInputFile);
            m_helpRequestInput = new HelpRequestInput();
            m_helpRequestInput.Load(serializer);
            m_customerInformation = new CustomerInformation();
            m_issueDescription = new IssueDescription();
            // Fresh objects come first so that keys missing from the configuration file fall back
            // to constructor defaults, for example MaximumlogFiles 10. The issue description is
            // never restored.
            m_componentSelection = new ComponentSelection();

            // Without a configuration file the defaults stand. A file that exists but is not valid
            // XML makes XmlDocument.Load throw out of this method.
            if (File.Exists(ConfigurationFile))
            {
                serializer = new Serializer();
                serializer.Load(ConfigurationFile);
                m_customerInformation.Load(serializer);
                m_componentSelection.Load(serializer);
            }
        }

        public void SaveConfiguration()
        {
            Serializer serializer = new Serializer();
            m_customerInformation.Save(serializer);
            m_componentSelection.Save(serializer);
            // XmlDocument.Save does not create missing folders, so the application-data folder is
            // made first; CreateDirectory does nothing when it already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigurationFile));
            serializer.Save(ConfigurationFile);
        }

        /// <summary>
        /// Gathers the selected components in a temporary folder and zips it, under a new name,
        /// into TechnicalSupportFolder, with a copy of its summary beside it. Returns false when
        /// the temporary folder cannot be set up or the configuration files cannot be copied,
        /// which Utils has reported; other failures throw.
        /// </summary>
        public bool GenerateHelpRequest()
        {
            // This is a fixed folder name under the temp path. Leftovers from an earlier run are
            // removed first, and if that fails nothing is built.
            string tempFolder = Path.Combine(Path.GetTempPath(), "HelpRequest");
            if (!Utils.DeleteDirectory(tempFolder))
                return false;

            // The finally removes the temp folder on every exit from the try, including the early
            // return false and exceptions. The result of that delete is not checked.
            try
            {
                HelpRequestInput input = m_helpRequestInput;
                ComponentSelection selection = m_componentSelection;
                Directory.CreateDirectory(tempFolder);

                if (selection.JobFile)
                    CopyFile(input.JobFile, Path.Combine(tempFolder, "Job"));
                // An empty ConfigurationFilesPath skips the copy without failing; only a failed
                // CopyDirectory returns false.
                if (selection.ConfigurationFiles && input.ConfigurationFilesPath.Length > 0
                    && !Utils.CopyDirectory(new DirectoryInfo(input.ConfigurationFilesPath), new DirectoryInfo(Path.Combine(tempFolder, "Configuration")), true))
                    return false;
                if (selection.RegistrySettings)
                    WriteApplicationSettings(Path.Combine(tempFolder, "Settings"));
                if (selection.DynamicBitmaps)
                    foreach (string bitmapFile in input.DyanamicBitmapFiles)
                        CopyFile(bitmapFile, Path.Combine(tempFolder, "DynamicBitmaps"));
                if (selection.PdfFiles)
                    foreach (string pdfFile in input.PdfFiles)
                        CopyFile(pdfFile, Path.Combine(tempFolder, "PDF"));
                if (selection.DatasourceSchema)
                    CopyFile(input.DataSourceSchemaFile, Path.Combine(tempFolder, "DataSource"));
                // Runs whatever DatasourceSchema says. WriteRecords checks RecordSelection itself
                // and shares the DataSource folder with the schema file.
                WriteRecords(Path.Combine(tempFolder, "DataSource"));

                // Logs are not tied to an include flag: each non-empty folder path is always
                // copied, up to MaximumlogFiles files.
                CopyLogs(input.LogFilesPath, Path.Combine(tempFolder, "Logs"));
                CopyLogs(input.ImagerDebugLogFilesPath, Path.Combine(tempFolder, "ImagerDebugLogs"));
                CopyLogs(input.TerminalModeLogFilesPath, Path.Combine(tempFolder, "TerminalModeLogs"));

                string summaryFile = Path.Combine(tempFolder, "Summary.txt");
                // Written inside the temp folder so it goes into the zip; afterwards it is copied
                // out next to the zip.
                WriteSummary(summaryFile);

                Directory.CreateDirectory(TechnicalSupportFolder);
                // Local time down to milliseconds in the pattern
                // HelpRequest_yyyyMMdd_HHmmss_fff.zip, so repeated runs get distinct names. The
                // summary copy takes the same name with .txt.
                string helpRequestFile = Path.Combine(TechnicalSupportFolder, "HelpRequest_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".zip");
                string helpRequestSummaryFile = Path.ChangeExtension(helpRequestFile, ".txt");
                // Recurses into subfolders, so the zip keeps the Job, Configuration, Logs and
                // other subfolders.
                new FastZip().CreateZip(helpRequestFile, tempFolder, true, null);
                File.Copy(summaryFile, helpRequestSummaryFile, true);

                // Set only after both files exist, so a failed run leaves the previous paths in
                // place.
                m_lastHelpRequestFile = helpRequestFile;
                m_lastHelpRequestSummaryFile = helpRequestSummaryFile;
            }
            finally
            {
                Utils.DeleteDirectory(tempFolder);
            }
            return true;
        }

        /// <summary>
        /// An empty path names no file, and nothing is copied.
        /// </summary>
        static void CopyFile(string file, string folder)
        {
            if (file.Length == 0)
                return;
            // Files are placed by name only. Two sources with the same file name, such as two PDFs
            // from different folders, end up as one file, with the later copy overwriting the
            // first.
            Directory.CreateDirectory(folder);
            File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
        }

        /// <summary>
        /// The application settings file when there is one, else the values and subkeys of the
        /// registry key as text.
        /// </summary>
        void WriteApplicationSettings(string folder)
        {
            string keyName = m_helpRequestInput.RegistryKey;
            // A settings file wins over the registry: when one is named, the key is not read at
            // all.
            if (m_helpRequestInput.ApplicationSettingsFile.Length > 0)
            {
                CopyFile(m_helpRequestInput.ApplicationSettingsFile, folder);
                return;
            }
            if (keyName.Length == 0)
                return;

            // The key is named with its hive, as in HKEY_CURRENT_USER\Software\Company.
            string hive = keyName.Split('\\')[0];
            // The first segment must be a root's full name. For example,
            // HKEY_LOCAL_MACHINE\Software\X matches Registry.LocalMachine and opens Software\X
            // below it. A short form such as HKLM matches no root, so nothing is written and no
            // error is raised.
            foreach (RegistryKey root in new RegistryKey[] { Registry.ClassesRoot, Registry.CurrentUser, Registry.LocalMachine, Registry.Users, Registry.CurrentConfig })
            {
                if (root.Name != hive)
                    continue;
                using (RegistryKey key = root.OpenSubKey(keyName.Substring(hive.Length).TrimStart('\\')))
                {
                    // A key that matches a hive but does not exist throws. That ends
                    // GenerateHelpRequest with this exception after the temp folder is removed.
                    if (key == null)
                        throw new IOException("Registry key not found: " + keyName);
                    Directory.CreateDirectory(folder);
                    using (StreamWriter sw = new StreamWriter(Path.Combine(folder, "Registry.txt")))
                        WriteRegistryKey(key, sw);
                }
            }
        }

        /// <summary>
        /// Writes a key depth-first: a [full name] line, one "name"=value line per value, a blank
        /// line, then each subkey in turn by recursion.
        /// </summary>
        static void WriteRegistryKey(RegistryKey key, StreamWriter sw)
        {
            sw.WriteLine("[{0}]", key.Name);
            foreach (string name in key.GetValueNames())
            {
                // The default value has an empty name and is written as ""=value.
                object value = key.GetValue(name);
                // Multi-string values are joined with the two characters backslash and 0. Binary
                // values become dash-separated hex, for example bytes 1 and 171 give 01-AB. Other
                // types print through ToString.
                if (value is string[])
                    value = string.Join("\\0", (string[])value);
                else if (value is byte[])
                    value = BitConverter.ToString((byte[])value);
                sw.WriteLine("\"{0}\"={1}", name, value);
            }
            sw.WriteLine();
            foreach (string name in key.GetSubKeyNames())
                using (RegistryKey subKey = key.OpenSubKey(name))
                    WriteRegistryKey(subKey, sw);
        }

        /// <summary>
        /// The records that RecordSelection names, cut from the data file by the request's record
        /// layout.
        /// </summary>
        void WriteRecords(string folder)
        {
            HelpRequestInput input = m_helpRequestInput;
            ComponentSelection.DataSourceRecordSelection recordSelection = m_componentSelection.RecordSelection;
            // None, or an empty DataFile path, writes nothing, whatever DatasourceSchema says.
            if (recordSelection == ComponentSelection.DataSourceRecordSelection.None || input.DataFile.Length == 0)
                return;

            byte[] data = File.ReadAllBytes(input.DataFile);
            // AllRecords copies the file byte for byte. Only the other two choices build a schema
            // from the request's layout settings and cut records.
            if (recordSelection != ComponentSelection.DataSourceRecordSelection.AllRecords)
            {
                RecordSourceSchema schema = new RecordSourceSchema();
                schema.RecordSourceType = input.RecordSourceType;
                schema.FieldDelimiter = input.FieldDelimiter;
                schema.RecordDelimiter = input.RecordDelimiter;
                schema.CustomFieldDelimiter = input.CustomFieldDelimiter;
                schema.CustomRecordDelimiter = input.CustomRecordDelimiter;
                schema.DataFieldCount = input.DataFieldCount;
                schema.RecordLength = input.RecordLength;

                // First20Records always asks for records 1 to 20 and ignores DataRecordsFrom and
                // DataRecordsTo.
                if (recordSelection == ComponentSelection.DataSourceRecordSelection.First20Records)
                    data = RecordExtractor.ExtractRecords(data, schema, 1, 20);
                else
                    data = RecordExtractor.ExtractRecords(data, schema, m_componentSelection.DataRecordsFrom, m_componentSelection.DataRecordsTo);
            }
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, Path.GetFileName(input.DataFile)), data);
        }

        /// <summary>
        /// The MaximumlogFiles newest files of the log folder; an empty path names no folder.
        /// </summary>
        void CopyLogs(string logFolder, string folder)
        {
            if (logFolder.Length == 0)
                return;
            // Only files directly in the folder are taken, not those in subfolders. A folder that
            // does not exist throws.
            FileInfo[] files = new DirectoryInfo(logFolder).GetFiles();
            Array.Sort(files, new CompareFileInfo());
            // The first MaximumlogFiles entries after sorting by CompareFileInfo are copied. For
            // example, with 25 files and a limit of 10, entries 0 to 9 are copied.
            for (int i = 0; i < files.Length && i < m_componentSelection.MaximumlogFiles; i++)
                CopyFile(files[i].FullName, folder);
        }

        void WriteSummary(string fileName)
        {
            // Sections go customer, issue, then request input, each separated by a blank line,
            // followed by the optional system part.
            using (StreamWriter sw = new StreamWriter(fileName))
            {
                m_customerInformation.WriteSummary(sw);
                sw.WriteLine();
                m_issueDescription.WriteSummary(sw);
                sw.WriteLine();
                m_helpRequestInput.WriteSummary(sw);
                // Returning here still closes the writer through using, which leaves a summary
                // without the system section.
                if (!m_componentSelection.SystemInformation)
                    return;

                sw.WriteLine();
                sw.WriteLine("[System Information]");
                sw.WriteLine("Processor: {0}", Utils.GetSystemInformation("Win32_Processor", "Name"));
                sw.WriteLine("Operating System: {0} {1}", Utils.GetSystemInformation("Win32_OperatingSystem", "Caption"), Utils.GetSystemInformation("Win32_OperatingSystem", "Version"));
                sw.WriteLine("Memory: {0} bytes", Utils.GetSystemInformation("Win32_ComputerSystem", "TotalPhysicalMemory"));
                // Adapters are numbered from 1 in the order Utils.GetNetworkAdapterInfo returns
                // them.
                int index = 1;
                foreach (NetworkAdapterInfo adapter in Utils.GetNetworkAdapterInfo())
                {
                    sw.WriteLine();
                    sw.WriteLine("[Network Adapter {0}]", index++);
                    sw.WriteLine("Description: {0}", adapter.Description);
                    sw.WriteLine("MAC Address: {0}", adapter.MacAddress);
                    sw.WriteLine("DHCP Enabled: {0}", adapter.DhcpEnabled);
                    sw.WriteLine("IP Address: {0}", adapter.IpAddress);
                    sw.WriteLine("Subnet Mask: {0}", adapter.IpSubnetMask);
                    sw.WriteLine("Default Gateway: {0}", adapter.IpDefaultGateway);
                }
            }
        }
    }
}
