/*
 * Carries the inputs of a help request: GUI and engine firmware versions, job, data and schema
 * file paths, configuration and log folders, the settings file or registry key, the record-source
 * layout, and lists of bitmap and PDF files. Save and Load move all of it through the Serializer
 * under fixed keys, with enums stored as ints and the three lists stored as named collections.
 * WriteSummary prints it as the "[Help Request Input]" section of a text summary. The lists start
 * as null and become real lists only through Load or a setter.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;

namespace jet.engine.help.Data
{
    public class HelpRequestInput : ISerializer
    {
        string m_guiVersion;
        /// <summary>
        /// Null until Load or the setter assigns it. WriteSummary treats null the same as an empty
        /// list.
        /// </summary>
        List<string> m_jetEngineFirmwareVersions;
        string m_jobFile;
        /// <summary>
        /// Paths are stored and printed as given; nothing in this class checks that the files or
        /// folders exist.
        /// </summary>
        string m_dataFile;
        string m_dataSourceSchemaFile;
        string m_configurationFilesPath;
        /// <summary>
        /// When this is non-empty, the summary reports it and leaves out m_registryKey. When it is
        /// empty, the summary reports the registry key instead.
        /// </summary>
        string m_applicationSettingsFile;
        string m_registryKey;
        string m_logFilesPath;
        string m_imagerDebugLogFilesPath;
        string m_terminalModeLogFilesPath;


        /// <summary>
        /// These seven fields have the same shape and defaults as RecordSourceSchema. The summary
        /// prints them as a tab-indented group under the schema file line.
        /// </summary>
        jet.engine.help.RecordSource.RecordSourceTypes m_recordSourceType;
        jet.engine.help.RecordSource.FieldDelimiter m_fieldDelimiter;
        jet.engine.help.RecordSource.RecordDelimiter m_recordDelimiter;
        string m_customFieldDelimiter;
        string m_customRecordDelimiter;
        int m_dataFieldCount;
        int m_recordLength;

        /// <summary>
        /// Null until Load or the setter assigns it. Unlike the firmware list, a null or empty list
        /// prints nothing at all in the summary.
        /// </summary>
        List<string> m_dyanamicBitmapFiles;
        /// <summary>
        /// Same rules as m_dyanamicBitmapFiles, but printed in its own PDF section of the summary.
        /// </summary>
        List<string> m_pdfFiles;

        public string GuiVersion
        {
            get
            {
                return m_guiVersion;
            }
            set
            {
                m_guiVersion = value;
            }
        }

        /// <summary>
        /// Returns the stored list itself, so items a caller adds show up in later Save and
        /// WriteSummary output.
        /// </summary>
        public List<string> JetEngineFirmwareVersions
        {
            get
            {
                return m_jetEngineFirmwareVersions;
            }
            set
            {
                m_jetEngineFirmwareVersions = value;
            }
        }

        public string JobFile
        {
            get
            {
                return m_jobFile;
            }
            set
            {
                m_jobFile = value;
            }
        }

        public string DataFile
        {
            get
            {
                return m_dataFile;
            }
            set
            {
                m_dataFile = value;
            }
        }

        public string DataSourceSchemaFile
        {
            get
            {
                return m_dataSourceSchemaFile;
            }
            set
            {
                m_dataSourceSchemaFile = value;
            }
        }

        public string ConfigurationFilesPath
        {
            get
            {
                return m_configurationFilesPath;
            }
            set
            {
                m_configurationFilesPath = value;
            }
        }

        public string ApplicationSettingsFile
        {
            get
            {
                return m_applicationSettingsFile;
            }
            set
            {
                m_applicationSettingsFile = value;
            }
        }

        public string RegistryKey
        {
            get
            {
                return m_registryKey;
            }
            set
            {
                m_registryKey = value;
            }
        }

        /// <summary>
        /// The getter and setter share the stored list with the caller, as
        /// JetEngineFirmwareVersions does.
        /// </summary>
        public List<string> DyanamicBitmapFiles
        {
            get
            {
                return m_dyanamicBitmapFiles;
            }
            set
            {
                m_dyanamicBitmapFiles = value;
            }
        }

        public List<string> PdfFiles
        {
            get
            {
                return m_pdfFiles;
            }
            set
            {
                m_pdfFiles = value;
            }
        }

        public string LogFilesPath
        {
            get
            {
                return m_logFilesPath;
            }
            set
            {
                m_logFilesPath = value;
            }
        }

        public string ImagerDebugLogFilesPath
        {
            get
            {
                return m_imagerDebugLogFilesPath;
            }
            set
            {
                m_imagerDebugLogFilesPath = value;
            }
        }

        public string TerminalModeLogFilesPath
        {
            get
            {
                return m_terminalModeLogFilesPath;
            }
            set
            {
                m_terminalModeLogFilesPath = value;
            }
        }

        /// <summary>
        /// The record-source values below are plain storage. Save and WriteSummary use them as they
        /// are, without checking them against each other.
        /// </summary>
        public jet.engine.help.RecordSource.RecordSourceTypes RecordSourceType
        {
            get
            {
                return m_recordSourceType;
            }
            set
            {
                m_recordSourceType = value;
            }
        }
        public jet.engine.help.RecordSource.FieldDelimiter FieldDelimiter
        {
            get
            {
                return m_fieldDelimiter;
            }
            set
            {
                m_fieldDelimiter = value;
            }
        }
        public jet.engine.help.RecordSource.RecordDelimiter RecordDelimiter
        {
            get
            {
                return m_recordDelimiter;
            }
            set
            {
                m_recordDelimiter = value;
            }
        }
        public string CustomFieldDelimiter
        {
            get
            {
                return m_customFieldDelimiter;
            }
            set
            {
                m_customFieldDelimiter = value;
            }
        }
        public string CustomRecordDelimiter
        {
            get
            {
                return m_customRecordDelimiter;
            }
            set
            {
                m_customRecordDelimiter = value;
            }
        }
        public int DataFieldCount
        {
            get
            {
                return m_dataFieldCount;
            }
            set
            {
                m_dataFieldCount = value;
            }
        }
        public int RecordLength
        {
            get
            {
                return m_recordLength;
            }
            set
            {
                m_recordLength = value;
            }
        }


        /// <summary>
        /// String fields start empty and the three lists start null. Each list must be given a
        /// value before Save, because Save enumerates all three.
        /// </summary>
        public HelpRequestInput()
        {
            m_guiVersion = "";
            m_jetEngineFirmwareVersions = null;
            m_jobFile = "";
            m_dataFile = "";
            m_dataSourceSchemaFile = "";
            m_configurationFilesPath = "";
            m_applicationSettingsFile = "";
            m_registryKey = "";
            m_logFilesPath = "";
            m_imagerDebugLogFilesPath = "";
            m_terminalModeLogFilesPath = "";

            m_recordSourceType = jet.engine.help.RecordSource.RecordSourceTypes.RecordSourceTypeInvalid;
            m_fieldDelimiter = jet.engine.help.RecordSource.FieldDelimiter.Unknown;
            m_recordDelimiter = jet.engine.help.RecordSource.RecordDelimiter.Unknown;
            m_customFieldDelimiter = "";
            m_customRecordDelimiter = "";
            m_dataFieldCount = 0;
            m_recordLength = 0;

            m_dyanamicBitmapFiles = null;
            m_pdfFiles = null;
        }

        /// <summary>
        /// Every key must equal the key Load reads, and collection and item names must match in
        /// pairs, for example "pdfFiles" and "pdfFile".
        /// </summary>
        public void Save(Serializer serializer)
        {
            serializer.Write("guiVersion", m_guiVersion);
            serializer.WriteCollection("jetEngineFirmwareVersions", "jetEngineFirmwareVersion", m_jetEngineFirmwareVersions.GetEnumerator());
            serializer.Write("jobFile", m_jobFile);
            serializer.Write("dataFile", m_dataFile);
            serializer.Write("dataSourceSchemaFile", m_dataSourceSchemaFile);
            serializer.Write("configurationFilesPath", m_configurationFilesPath);
            serializer.Write("applicationSettingsFile", m_applicationSettingsFile);
            serializer.Write("registryKey", m_registryKey);
            serializer.Write("logFilesPath", m_logFilesPath);
            serializer.Write("imagerDebugLogFilesPath", m_imagerDebugLogFilesPath);
            serializer.Write("terminalModeLogFilesPath", m_terminalModeLogFilesPath);
            // Enums are stored as their int values, which Load casts back. A stored number keeps
            // its meaning only while the enum members' values stay the same.
            serializer.Write("recordSourceType", (int)m_recordSourceType);
            serializer.Write("fieldDelimiter", (int)m_fieldDelimiter);
            serializer.Write("recordDelimiter", (int)m_recordDelimiter);
            serializer.Write("customFieldDelimiter", m_customFieldDelimiter);
            serializer.Write("customRecordDelimiter", m_customRecordDelimiter);
            serializer.Write("dataFieldCount", m_dataFieldCount);
            serializer.Write("recordLength", m_recordLength);
            serializer.WriteCollection("dyanamicBitmapFiles", "dyanamicBitmapFile", m_dyanamicBitmapFiles.GetEnumerator());
            serializer.WriteCollection("pdfFiles", "pdfFile", m_pdfFiles.GetEnumerator());
        }

        /// <summary>
        /// Replaces every field, including the lists, so nothing from the previous state survives.
        /// Missing string keys fall back to empty strings and missing numbers fall back to 0.
        /// </summary>
        public void Load(Serializer serializer)
        {
            // Only the GUI version defaults to "Unknown" instead of an empty string, so the
            // summary still shows a word when the key is missing.
            m_guiVersion = serializer.Read("guiVersion", "Unknown");

            // The serializer returns an untyped ArrayList. Copying it into a new List<string>
            // gives the typed list the property exposes, and the foreach casts each item to
            // string.
            ArrayList jetEngineFirmwareVersions = serializer.ReadStringCollection("jetEngineFirmwareVersions", "jetEngineFirmwareVersion");

            m_jetEngineFirmwareVersions = new List<string>();
            foreach (string firmwareVersion in jetEngineFirmwareVersions)
            {
                m_jetEngineFirmwareVersions.Add(firmwareVersion);
            }

            m_jobFile = serializer.Read("jobFile", "");
            m_dataFile = serializer.Read("dataFile", "");
            m_dataSourceSchemaFile = serializer.Read("dataSourceSchemaFile", "");
            m_configurationFilesPath = serializer.Read("configurationFilesPath", "");
            m_applicationSettingsFile = serializer.Read("applicationSettingsFile", "");
            m_registryKey = serializer.Read("registryKey", "");
            m_logFilesPath = serializer.Read("logFilesPath", "");
            m_imagerDebugLogFilesPath = serializer.Read("imagerDebugLogFilesPath", "");
            m_terminalModeLogFilesPath = serializer.Read("terminalModeLogFilesPath", "");
            // A missing key yields 0 cast to the enum, the same Invalid/Unknown value the
            // constructor sets.
            m_recordSourceType = (jet.engine.help.RecordSource.RecordSourceTypes)serializer.Read("recordSourceType", 0);
            m_fieldDelimiter = (jet.engine.help.RecordSource.FieldDelimiter)serializer.Read("fieldDelimiter", 0);
            m_recordDelimiter = (jet.engine.help.RecordSource.RecordDelimiter)serializer.Read("recordDelimiter", 0);
            m_customFieldDelimiter = serializer.Read("customFieldDelimiter", "");
            m_customRecordDelimiter = serializer.Read("customRecordDelimiter", "");
            // A missing count or length reads as 0, the same value the constructor sets.
            m_dataFieldCount = serializer.Read("dataFieldCount", 0);
            m_recordLength = serializer.Read("recordLength", 0);

            // Read with the same collection and item names that Save writes. The list is rebuilt
            // from scratch, not appended to.
            ArrayList dynamicBitmapFiles = serializer.ReadStringCollection("dyanamicBitmapFiles", "dyanamicBitmapFile");

            m_dyanamicBitmapFiles = new List<string>();
            foreach (string bmpFile in dynamicBitmapFiles)
            {
                m_dyanamicBitmapFiles.Add(bmpFile);
            }

            ArrayList pdfFiles = serializer.ReadStringCollection("pdfFiles", "pdfFile");

            m_pdfFiles = new List<string>();
            foreach (string pdfFile in pdfFiles)
            {
                m_pdfFiles.Add(pdfFile);
            }
        }

        /// <summary>
        /// Prints one labeled line per field. List items are numbered from 1, and the record-source
        /// settings are tab-indented under the schema file line.
        /// </summary>
        internal void WriteSummary(StreamWriter sw)
        {
            sw.WriteLine("[Help Request Input]");
            sw.WriteLine(String.Format("GUI Version: {0}", m_guiVersion));
            // Null and empty lists both produce a single "Unknown" line. Otherwise each version
            // gets its own numbered, tab-indented line; for example, two versions give "jet Engine
            // 1: <first>" and "jet Engine 2: <second>".
            if (m_jetEngineFirmwareVersions != null && m_jetEngineFirmwareVersions.Count>0)
            {
                sw.WriteLine("jet Engine Firmware Version");
                int index = 1;
                foreach (string firmwareVersion in m_jetEngineFirmwareVersions)
                {
                    // index++ passes the value before incrementing, so numbering starts at 1.
                    sw.WriteLine(String.Format("\tjet Engine {0}: {1}",index++, firmwareVersion));
                }                
            }
            else
                sw.WriteLine("jet Engine Firmware Version: Unknown");
            sw.WriteLine(String.Format("Job file: {0}", m_jobFile));
            sw.WriteLine(String.Format("Data source file: {0}", m_dataFile));
            sw.WriteLine(String.Format("Data source schema file: {0}", m_dataSourceSchemaFile));
            // Enum ToString prints the member name, for example RecordSourceTypeInvalid while the
            // constructor default is still in place.
            sw.WriteLine(String.Format("\tRecordsource Type: {0}", m_recordSourceType.ToString()));
            sw.WriteLine(String.Format("\tField Delimiter: {0}", m_fieldDelimiter.ToString()));
            sw.WriteLine(String.Format("\tRecord Delimiter: {0}", m_recordDelimiter.ToString()));
            sw.WriteLine(String.Format("\tCustom Field Delimiter: {0}", m_customFieldDelimiter));
            sw.WriteLine(String.Format("\tCustom Record Delimiter: {0}", m_customRecordDelimiter));
            sw.WriteLine(String.Format("\tRecord Field Count: {0}", m_dataFieldCount));
            sw.WriteLine(String.Format("\tRecord Length: {0}", m_recordLength));
            sw.WriteLine(String.Format("Configurations folder: {0}", m_configurationFilesPath));

            // Exactly one of the settings file and the registry key is reported. For example, an
            // empty settings file path prints "Registry key: " followed by m_registryKey.
            if (m_applicationSettingsFile.Length > 0)
                sw.WriteLine(String.Format("Application Settings File: {0}", m_applicationSettingsFile));
            else
                sw.WriteLine(String.Format("Registry key: {0}", m_registryKey));

            sw.WriteLine(String.Format("Logs folder: {0}", m_logFilesPath));
            sw.WriteLine(String.Format("Imager debug logs folder: {0}", m_imagerDebugLogFilesPath));
            sw.WriteLine(String.Format("Terminal mode logs folder: {0}", m_terminalModeLogFilesPath));
            // Unlike the firmware versions, a null or empty list leaves this section out entirely,
            // header included.
            if (m_dyanamicBitmapFiles != null && m_dyanamicBitmapFiles.Count>0)
            {
                sw.WriteLine("Dynamic bitmap files");
                int index = 1;
                foreach (string dynamicBmpFile in m_dyanamicBitmapFiles)
                {
                    sw.WriteLine(String.Format("Dynamic bitmap file {0}: {1}", index++, dynamicBmpFile));
                }
            }
            // Same as the bitmap section: no PDF header is written when the list is null or empty.
            if (m_pdfFiles != null && m_pdfFiles.Count>0)
            {
                sw.WriteLine("PDF files");
                int index = 1;
                foreach (string pdfFile in m_pdfFiles)
                {
                    sw.WriteLine(String.Format("PDF file {0}: {1}", index++, pdfFile));
                }
            }
        }
    }
}
