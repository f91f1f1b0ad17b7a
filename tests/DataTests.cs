/*
 * Tests the data side of the help tool. A HelpRequestInput saved to disk through Serializer must
 * load back equal in every property. RecordExtractor.ExtractRecords must cut the asked-for record
 * range out of raw bytes for each delimiter layout, and throw InvalidDataException when the layout
 * cannot split the data. Utils.GetSystemInformation and GetNetworkAdapterInfo must give values
 * that fit what System.Net.NetworkInformation reports for this machine.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using NUnit.Framework;

using jet.engine.help.Data;
using jet.engine.help.RecordSource;
using jet.engine.help.Utilities;

namespace jet.engine.help.Tests
{
    [TestFixture]
    public class DataTests
    {
        [Test]
        public void ARequestInputFileLoadsBackWhole()
        {
            HelpRequestInput input = new HelpRequestInput();
            input.GuiVersion = "5.1";
            input.JetEngineFirmwareVersions = new List<string> { "2.0", "2.1" };
            input.JobFile = "job.job";
            input.DataFile = "data.txt";
            input.DataSourceSchemaFile = "data.sch";
            input.ConfigurationFilesPath = "config";
            input.ApplicationSettingsFile = "settings.ini";
            input.RegistryKey = @"HKEY_CURRENT_USER\Software\Printer";
            input.LogFilesPath = "logs";
            input.ImagerDebugLogFilesPath = "imager";
            input.TerminalModeLogFilesPath = "terminal";
            input.RecordSourceType = RecordSourceTypes.RecordSourceTypeQuotedTab;
            input.FieldDelimiter = FieldDelimiter.Custom;
            input.RecordDelimiter = RecordDelimiter.Count;
            input.CustomFieldDelimiter = "|";
            input.CustomRecordDelimiter = "##";
            input.DataFieldCount = 4;
            input.RecordLength = 80;
            input.DyanamicBitmapFiles = new List<string> { "a.bmp", "b.bmp" };
            input.PdfFiles = new List<string> { "c.pdf" };
            // A temporary file makes the round trip go through Serializer.Save and Load on disk,
            // not only through memory.
            string file = Path.GetTempFileName();
            Serializer serializer = new Serializer();
            input.Save(serializer);
            serializer.Save(file);

            serializer = new Serializer();
            serializer.Load(file);
            HelpRequestInput loaded = new HelpRequestInput();
            loaded.Load(serializer);
            // The raw text is read before the file is deleted. It shows each bitmap file written
            // as its own dyanamicBitmapFile element.
            StringAssert.Contains("<dyanamicBitmapFile>a.bmp</dyanamicBitmapFile>", File.ReadAllText(file));
            File.Delete(file);
            // Every public property is compared by reflection, so a property that Save or Load
            // skips fails under its own name. NUnit compares the lists item by item.
            foreach (PropertyInfo property in typeof(HelpRequestInput).GetProperties())
                Assert.That(property.GetValue(loaded), Is.EqualTo(property.GetValue(input)), property.Name);

            // Missing keys give the defaults, and empty lists rather than none.
            loaded.Load(new Serializer());
            Assert.That(loaded.GuiVersion, Is.EqualTo("Unknown"));
            Assert.That(loaded.JobFile, Is.Empty);
            Assert.That(loaded.RecordLength, Is.EqualTo(0));
            Assert.That(loaded.DyanamicBitmapFiles, Is.Empty);
        }

        /// <summary>
        /// Each case gives, in order: the record delimiter, the field delimiter, the text used for
        /// both custom delimiters, the field count, the record length, the data, the first and last
        /// record asked for, and the bytes expected. Records count from 1 and keep their
        /// delimiters. A last record past the end runs to the end of the data: in the Lf case, 2 to
        /// 9 of three records gives b and c. A first record past the end gives nothing, as the last
        /// case shows.
        /// </summary>
        [TestCase(RecordDelimiter.CrLf, FieldDelimiter.Unknown, "", 0, 0, "a\r\nb\r\nc\r\n", 2, 3, "b\r\nc\r\n")]
        [TestCase(RecordDelimiter.Lf, FieldDelimiter.Unknown, "", 0, 0, "a\nb\nc", 2, 9, "b\nc")]
        [TestCase(RecordDelimiter.FormFeed, FieldDelimiter.Unknown, "", 0, 0, "a\fb\fc\f", 0, 1, "a\f")]
        [TestCase(RecordDelimiter.FormFeedCrLf, FieldDelimiter.Unknown, "", 0, 0, "a\f\r\nb\r\nc\f\r\n", 2, 2, "b\r\nc\f\r\n")]
        [TestCase(RecordDelimiter.Custom, FieldDelimiter.Unknown, "##", 0, 0, "a##b##c", 2, 2, "b##")]
        [TestCase(RecordDelimiter.Fixed, FieldDelimiter.Unknown, "", 0, 3, "abcdefgh", 2, 3, "defgh")]
        [TestCase(RecordDelimiter.Count, FieldDelimiter.Comma, "", 2, 0, "a,b,c,d,e", 2, 3, "c,d,e")]
        [TestCase(RecordDelimiter.Count, FieldDelimiter.CrLf, "", 2, 0, "a\r\nb\r\nc\r\nd\r\n", 2, 2, "c\r\nd\r\n")]
        [TestCase(RecordDelimiter.Count, FieldDelimiter.QoutedComma, "", 2, 0, "\"a,b\",c,d,e,", 1, 1, "\"a,b\",c,")]
        [TestCase(RecordDelimiter.Count, FieldDelimiter.QoutedTab, "", 1, 0, "\"a\tb\"\tc\t", 2, 2, "c\t")]
        [TestCase(RecordDelimiter.Count, FieldDelimiter.Custom, "|", 2, 0, "a|b|c|d|", 2, 2, "c|d|")]
        [TestCase(RecordDelimiter.CrLf, FieldDelimiter.Unknown, "", 0, 0, "a\r\nb\r\n", 3, 5, "")]
        public void RecordsAreCutByTheLayout(RecordDelimiter recordDelimiter, FieldDelimiter fieldDelimiter, string custom, int fieldCount, int recordLength, string data, int first, int last, string expected)
        {
            RecordSourceSchema schema = new RecordSourceSchema();
            schema.RecordDelimiter = recordDelimiter;
            schema.FieldDelimiter = fieldDelimiter;
            // One custom text serves both custom delimiters, since each case uses at most one of
            // them.
            schema.CustomRecordDelimiter = custom;
            schema.CustomFieldDelimiter = custom;
            schema.DataFieldCount = fieldCount;
            schema.RecordLength = recordLength;

            // Fixed length 3 splits abcdefgh into abc, def and gh, so records 2 to 3 give defgh.
            // Count 2 with commas makes a,b, then c,d, then e. A comma inside quotes does not end
            // a field, so the quoted a,b counts as one field. With FormFeedCrLf only a form feed
            // followed by CrLf ends a record, so b, CrLf, c, form feed, CrLf is a single record. A
            // first of 0 adds nothing: 0 to 1 gives only a and its form feed.
            byte[] records = RecordExtractor.ExtractRecords(Encoding.ASCII.GetBytes(data), schema, first, last);
            Assert.That(Encoding.ASCII.GetString(records), Is.EqualTo(expected));
        }

        [Test]
        public void ALayoutThatCannotSplitTheFileIsAnError()
        {
            RecordSourceSchema schema = new RecordSourceSchema();
            // A schema left at its defaults has no layout to split by. A Count layout whose field
            // count was never set cannot split either, and both throw rather than return data.
            Assert.Throws<InvalidDataException>(() => RecordExtractor.ExtractRecords(Encoding.ASCII.GetBytes("a,b"), schema, 1, 20));
            schema.RecordDelimiter = RecordDelimiter.Count;
            schema.FieldDelimiter = FieldDelimiter.Comma;
            Assert.Throws<InvalidDataException>(() => RecordExtractor.ExtractRecords(Encoding.ASCII.GetBytes("a,b"), schema, 1, 20));
        }

        [Test]
        public void SystemInformationDescribesThisMachine()
        {
            // Each of these values must be present on any machine that runs the tests.
            Assert.That(Utils.GetSystemInformation("Win32_Processor", "Name"), Is.Not.Empty);
            Assert.That(Utils.GetSystemInformation("Win32_OperatingSystem", "Caption"), Is.Not.Empty);
            Assert.That(Utils.GetSystemInformation("Win32_OperatingSystem", "Version"), Is.Not.Empty);
            // The memory value goes through Convert.ToUInt64 whatever type it comes back as.
            // Requiring more than 1,000,000 only checks that a plausible byte count came back.
            Assert.That(System.Convert.ToUInt64(Utils.GetSystemInformation("Win32_ComputerSystem", "TotalPhysicalMemory")), Is.GreaterThan(1000000));
            // An unknown class gives null, not an empty string.
            Assert.That(Utils.GetSystemInformation("Win32_NoSuchClass", "Name"), Is.Null);

            // The expected list holds every unicast address of every adapter except loopback ones,
            // taken straight from System.Net.NetworkInformation.
            string[] addresses = NetworkInterface.GetAllNetworkInterfaces().Where(adapter => adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(adapter => adapter.GetIPProperties().UnicastAddresses).Select(address => address.Address.ToString()).ToArray();
            List<NetworkAdapterInfo> adapters = Utils.GetNetworkAdapterInfo();
            // Adapters are reported exactly when the machine has some such address.
            Assert.That(adapters.Count > 0, Is.EqualTo(addresses.Length > 0));
            foreach (NetworkAdapterInfo adapter in adapters)
            {
                // Each reported adapter has a single IpAddress, which must be one of the expected
                // addresses.
                Assert.That(addresses, Does.Contain(adapter.IpAddress));
                Assert.That(adapter.MacAddress, Is.Not.Null);
            }
        }
    }
}
