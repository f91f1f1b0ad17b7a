/*
 * Holds the user's choices for one help request: seven include flags, which data records to copy,
 * and a cap on log files. HelpRequestManager reads these while building the zip, writes them with
 * Save, and fills them with Load. It uses a Serializer shared with CustomerInformation, so these
 * keys sit under one XML root with that class's keys. Load overwrites only values whose keys are
 * present, so the constructor's defaults cover anything the saved file lacks.
 */
namespace jet.engine.help.Data
{
    /// <summary>
    /// What the user chose to put into the help request file. The choices are kept between runs
    /// through Save and Load.
    /// </summary>
    public class ComponentSelection : ISerializer
    {
        /// <summary>
        /// Saved as its number (None 0, AllRecords 1, First20Records 2, SpecificRange 3), so
        /// reordering or inserting members changes what saved files mean. None skips the data file,
        /// AllRecords copies it whole, and the other two cut records from it.
        /// </summary>
        public enum DataSourceRecordSelection
        {
            None,
            AllRecords,
            First20Records,
            SpecificRange
        }

        bool m_jobFile;
        bool m_configurationFiles;
        /// <summary>
        /// Covers the application settings file or, when there is none, the registry key dump.
        /// </summary>
        bool m_registrySettings;
        /// <summary>
        /// Decides only whether the system and network section is appended to the summary; it adds
        /// no file of its own.
        /// </summary>
        bool m_systemInformation;
        bool m_dynamicBitmaps;
        bool m_pdfFiles;
        /// <summary>
        /// Controls only the schema file; whether data records are copied depends on
        /// RecordSelection alone.
        /// </summary>
        bool m_datasourceSchema;
        DataSourceRecordSelection m_recordSelection;
        /// <summary>
        /// Record numbers passed to RecordExtractor.ExtractRecords only when RecordSelection is
        /// SpecificRange. First20Records passes 1 and 20 itself and ignores these.
        /// </summary>
        int m_dataRecordsFrom;
        int m_dataRecordsTo;
        /// <summary>
        /// The limit applies to each of the three log folders separately, so 10 can mean up to 30
        /// files in all. Zero or less copies none.
        /// </summary>
        int m_maximumlogFiles;

        public bool JobFile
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

        public bool ConfigurationFiles
        {
            get
            {
                return m_configurationFiles;
            }
            set
            {
                m_configurationFiles = value;
            }
        }

        public bool RegistrySettings
        {
            get
            {
                return m_registrySettings;
            }
            set
            {
                m_registrySettings = value;
            }
        }

        public bool SystemInformation
        {
            get
            {
                return m_systemInformation;
            }
            set
            {
                m_systemInformation = value;
            }
        }

        public bool DynamicBitmaps
        {
            get
            {
                return m_dynamicBitmaps;
            }
            set
            {
                m_dynamicBitmaps = value;
            }
        }

        public bool PdfFiles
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

        public bool DatasourceSchema
        {
            get
            {
                return m_datasourceSchema;
            }
            set
            {
                m_datasourceSchema = value;
            }
        }

        public DataSourceRecordSelection RecordSelection
        {
            get
            {
                return m_recordSelection;
            }
            set
            {
                m_recordSelection = value;
            }
        }

        public int DataRecordsFrom
        {
            get
            {
                return m_dataRecordsFrom;
            }
            set
            {
                m_dataRecordsFrom = value;
            }
        }

        public int DataRecordsTo
        {
            get
            {
                return m_dataRecordsTo;
            }
            set
            {
                m_dataRecordsTo = value;
            }
        }

        public int MaximumlogFiles
        {
            get
            {
                return m_maximumlogFiles;
            }
            set
            {
                m_maximumlogFiles = value;
            }
        }

        /// <summary>
        /// Everything is included, with the first 20 records and the 10 newest log files of each
        /// log folder.
        /// </summary>
        public ComponentSelection()
        {
            m_jobFile = true;
            m_configurationFiles = true;
            m_registrySettings = true;
            m_systemInformation = true;
            m_dynamicBitmaps = true;
            m_pdfFiles = true;
            m_datasourceSchema = true;
            m_recordSelection = DataSourceRecordSelection.First20Records;
            m_dataRecordsFrom = 1;
            m_dataRecordsTo = 20;
            m_maximumlogFiles = 10;
        }

        /// <summary>
        /// Choices are stored as numbers, true as 1.
        /// </summary>
        public void Save(Serializer serializer)
        {
            // Each Write replaces the element for its key if one exists, so saving twice into the
            // same Serializer still leaves one element per key.
            serializer.Write("includeJobFile", m_jobFile ? 1 : 0);
            serializer.Write("includeConfigurationFiles", m_configurationFiles ? 1 : 0);
            serializer.Write("includeRegistrySettings", m_registrySettings ? 1 : 0);
            serializer.Write("includeSystemInformation", m_systemInformation ? 1 : 0);
            serializer.Write("includeDynamicBitmaps", m_dynamicBitmaps ? 1 : 0);
            serializer.Write("includePdfFiles", m_pdfFiles ? 1 : 0);
            serializer.Write("includeDatasourceSchema", m_datasourceSchema ? 1 : 0);
            serializer.Write("recordSelection", (int)m_recordSelection);
            serializer.Write("dataRecordsFrom", m_dataRecordsFrom);
            serializer.Write("dataRecordsTo", m_dataRecordsTo);
            serializer.Write("maximumlogFiles", m_maximumlogFiles);
        }

        /// <summary>
        /// A missing key keeps the value the object already holds.
        /// </summary>
        public void Load(Serializer serializer)
        {
            // Each read passes the current value as the default, converted the same way Save
            // writes it. Example: with JobFile true, a missing or non-numeric includeJobFile
            // yields 1 and stays true, "0" makes it false, and any other whole number such as 2
            // makes it true.
            m_jobFile = serializer.Read("includeJobFile", m_jobFile ? 1 : 0) != 0;
            m_configurationFiles = serializer.Read("includeConfigurationFiles", m_configurationFiles ? 1 : 0) != 0;
            m_registrySettings = serializer.Read("includeRegistrySettings", m_registrySettings ? 1 : 0) != 0;
            m_systemInformation = serializer.Read("includeSystemInformation", m_systemInformation ? 1 : 0) != 0;
            m_dynamicBitmaps = serializer.Read("includeDynamicBitmaps", m_dynamicBitmaps ? 1 : 0) != 0;
            m_pdfFiles = serializer.Read("includePdfFiles", m_pdfFiles ? 1 : 0) != 0;
            m_datasourceSchema = serializer.Read("includeDatasourceSchema", m_datasourceSchema ? 1 : 0) != 0;
            m_recordSelection = (DataSourceRecordSelection)serializer.Read("recordSelection", (int)m_recordSelection);
            m_dataRecordsFrom = serializer.Read("dataRecordsFrom", m_dataRecordsFrom);
            m_dataRecordsTo = serializer.Read("dataRecordsTo", m_dataRecordsTo);
            m_maximumlogFiles = serializer.Read("maximumlogFiles", m_maximumlogFiles);
        }
    }
}
