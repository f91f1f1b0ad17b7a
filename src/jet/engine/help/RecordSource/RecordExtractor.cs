using System;
using System.IO;
using System.Text;

namespace jet.engine.help.RecordSource
{
    /// <summary>
    /// Splits the bytes of a data file into records by a RecordSourceSchema, and cuts a range of
    /// records out of it with the file's own bytes and delimiters.
    /// </summary>
    public static class RecordExtractor
    {
        /// <summary>
        /// Maps each record, numbered from 1, to its offset and length, its closing delimiter
        /// included. Returns the number of records.
        /// </summary>
        public static int MapRecords(byte[] data, RecordSourceSchema schema, RecordOffsetMap map)
        {
            map.Clear();
            // A Count layout splits at its field delimiter, the others at their record delimiter.
            bool byFieldCount = schema.RecordDelimiter == RecordDelimiter.Count;
            byte[] delimiter = Encoding.Default.GetBytes(byFieldCount ? FieldDelimiterText(schema) : RecordDelimiterText(schema));
            bool quoted = byFieldCount && (schema.FieldDelimiter == FieldDelimiter.QoutedComma || schema.FieldDelimiter == FieldDelimiter.QoutedTab);
            int records = 0;
            int offset = 0;
            while (offset < data.Length)
            {
                int end = RecordEnd(data, offset, schema, delimiter, quoted);
                if (end <= offset)
                    throw new InvalidDataException(string.Format("The record layout (record delimiter {0}, field delimiter {1}) cannot split the data file into records.", schema.RecordDelimiter, schema.FieldDelimiter));
                map.AddRecord(++records, offset, end - offset);
                offset = end;
            }
            return records;
        }

        /// <summary>
        /// The records from firstRecord to lastRecord, both included, ending at the last record of
        /// the file; empty when none of them is there.
        /// </summary>
        public static byte[] ExtractRecords(byte[] data, RecordSourceSchema schema, int firstRecord, int lastRecord)
        {
            RecordOffsetMap map = new RecordOffsetMap();
            lastRecord = Math.Min(lastRecord, MapRecords(data, schema, map));
            int firstOffset, lastOffset, length;
            if (firstRecord > lastRecord || !map.GetRecord(Math.Max(firstRecord, 1), out firstOffset, out length) || !map.GetRecord(lastRecord, out lastOffset, out length))
                return new byte[0];

            byte[] records = new byte[lastOffset + length - firstOffset];
            Array.Copy(data, firstOffset, records, 0, records.Length);
            return records;
        }

        static int RecordEnd(byte[] data, int offset, RecordSourceSchema schema, byte[] delimiter, bool quoted)
        {
            switch (schema.RecordDelimiter)
            {
                case RecordDelimiter.Fixed:
                    return Math.Min(data.Length, offset + Math.Max(schema.RecordLength, 0));
                case RecordDelimiter.Count:
                    int end = offset;
                    for (int field = 0; field < schema.DataFieldCount && end < data.Length; field++)
                        end = DelimiterEnd(data, end, delimiter, quoted);
                    return end;
                default:
                    return DelimiterEnd(data, offset, delimiter, quoted);
            }
        }

        /// <summary>
        /// The index just past the first delimiter at or after offset, or the end of the data. In
        /// quoted mode a delimiter between double quotes does not count.
        /// </summary>
        static int DelimiterEnd(byte[] data, int offset, byte[] delimiter, bool quoted)
        {
            if (delimiter.Length == 0)
                return offset;
            bool inQuotes = false;
            for (int i = offset; i < data.Length; i++)
            {
                if (quoted && data[i] == '"')
                    inQuotes = !inQuotes;
                else if (!inQuotes && i + delimiter.Length <= data.Length && StartsWith(data, i, delimiter))
                    return i + delimiter.Length;
            }
            return data.Length;
        }

        static bool StartsWith(byte[] data, int offset, byte[] delimiter)
        {
            for (int i = 0; i < delimiter.Length; i++)
                if (data[offset + i] != delimiter[i])
                    return false;
            return true;
        }

        static string RecordDelimiterText(RecordSourceSchema schema)
        {
            switch (schema.RecordDelimiter)
            {
                case RecordDelimiter.CrLf:
                    return "\r\n";
                case RecordDelimiter.Lf:
                    return "\n";
                case RecordDelimiter.FormFeed:
                    return "\f";
                case RecordDelimiter.FormFeedCrLf:
                    return "\f\r\n";
                case RecordDelimiter.Custom:
                    return schema.CustomRecordDelimiter;
                default:
                    return "";
            }
        }

        static string FieldDelimiterText(RecordSourceSchema schema)
        {
            switch (schema.FieldDelimiter)
            {
                case FieldDelimiter.Tab:
                case FieldDelimiter.QoutedTab:
                    return "\t";
                case FieldDelimiter.CrLf:
                    return "\r\n";
                case FieldDelimiter.Lf:
                    return "\n";
                case FieldDelimiter.Space:
                    return " ";
                case FieldDelimiter.SemiColon:
                    return ";";
                case FieldDelimiter.Comma:
                case FieldDelimiter.QoutedComma:
                    return ",";
                case FieldDelimiter.Custom:
                    return schema.CustomFieldDelimiter;
                default:
                    return "";
            }
        }
    }
}
