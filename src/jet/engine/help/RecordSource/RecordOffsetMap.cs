/*
 * Maps each record number to an offset and a length, held together in a small struct. Lookups
 * report a missing number with a false result instead of an exception.
 */
using System.Collections.Generic;

namespace jet.engine.help.RecordSource
{
    public class RecordOffsetMap
    {
        private struct ENTRY
        {
            public int offset;
            public int length;
        }
        Dictionary<int, ENTRY> m_map;

        public RecordOffsetMap()
        {
            m_map = new Dictionary<int, ENTRY>();
        }

        public void Clear()
        {
            m_map.Clear();
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if the record number is already present, so
        /// Clear must run before the same numbers are added again.
        /// </summary>
        public void AddRecord(int recordNumber, int offset, int length)
        {
            ENTRY entry;
            entry.offset = offset;
            entry.length = length;

            m_map.Add(recordNumber, entry);
        }

        /// <summary>
        /// Returns false, with offset and length both 0, when the number was never added.
        /// </summary>
        public bool GetRecord(int recordNumber, out int offset, out int length)
        {
            bool ret = false;
            offset = 0;
            length = 0;

            ENTRY entry;
            if (m_map.TryGetValue(recordNumber, out entry))
            {
                offset = entry.offset;
                length = entry.length;
                ret = true;
            }
            return ret;
        }
    }
}
