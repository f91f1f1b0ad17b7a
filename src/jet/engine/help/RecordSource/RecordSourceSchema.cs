/*
 * Describes how a record source is laid out: its type, its field and record delimiters with
 * optional custom delimiter strings, a field count and a record length. All of these are plain
 * settable values.
 */
namespace jet.engine.help.RecordSource
{
    /// <summary>
    /// Holds values only. No setter validates the fields or relates them to one another; for
    /// example, a custom delimiter can be set while the delimiter enum stays Unknown.
    /// </summary>
    public class RecordSourceSchema 
    {
        RecordSourceTypes m_recordSourceType;
        FieldDelimiter m_fieldDelimiter;
        RecordDelimiter m_recordDelimiter;
        string m_customFieldDelimiter;
        string m_customRecordDelimiter;
        int m_dataFieldCount;
        int m_recordLength;

        public RecordSourceTypes RecordSourceType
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

        public FieldDelimiter FieldDelimiter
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

        public RecordDelimiter RecordDelimiter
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
        
        /// <summary>
        /// Stored as a string, so it is not limited to one character. The default is an empty
        /// string.
        /// </summary>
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
        /// Defaults are an invalid source type, unknown delimiters, empty custom strings and zero
        /// counts. HelpRequestInput uses the same defaults for its copy of these settings.
        /// </summary>
        public RecordSourceSchema()
        {
            m_recordSourceType = RecordSourceTypes.RecordSourceTypeInvalid;
            m_fieldDelimiter = FieldDelimiter.Unknown;
            m_recordDelimiter = RecordDelimiter.Unknown;
            m_customFieldDelimiter = "";
            m_customRecordDelimiter = "";
            m_dataFieldCount = 0;
            m_recordLength = 0;
        }
    }
}
