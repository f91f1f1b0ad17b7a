/*
 * Drives the help request wizard end to end on the WinForms message loop. Each test writes its
 * inputs into a fresh temporary folder and builds the wizard from a saved request file through
 * Program.CreateWizard. It then fills controls found by name and presses Next, Back or Finish.
 * Events are pumped until the asynchronous ProcessingPage lands on CompletePage or back on
 * ComponentSelectionPage. The assertions check controls, the entries and texts of the generated
 * zip, the summary file, and choices remembered across runs. SetUp and TearDown bracket every
 * test, so each one starts without forms or files left by another.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using NUnit.Framework;

using jet.engine.help;
using jet.engine.help.Data;
using jet.engine.help.RecordSource;
using Wizard.UI;

[assembly: Apartment(ApartmentState.STA)]

namespace jet.engine.help.Tests
{
    /// <summary>
    /// Drives the wizard as Program builds it, on request input files written with
    /// HelpRequestInput.Save; each test has its own folder and configuration file.
    /// </summary>
    [TestFixture]
    public class WizardTests
    {
        /// <summary>
        /// The per-test folder. Every file that Write and WriteRequest create lives here, and
        /// TearDown deletes it.
        /// </summary>
        string m_folder;

        [SetUp]
        public void SetUp()
        {
            // A new GUID in N format (32 hex digits) gives each test a folder that no earlier run
            // left behind.
            m_folder = Path.Combine(Path.GetTempPath(), "jet.engine.help.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_folder);
            // Under Mono the user's application data folder follows XDG_CONFIG_HOME.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_folder);
        }

        [TearDown]
        public void TearDown()
        {
            // OpenForms is copied first, because disposing a form removes it from that collection
            // while it is being enumerated. This also closes wizards and message boxes a failed
            // test left open.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Directory.Delete(m_folder, true);
        }

        [Test]
        public void ADbfSourceOffersAllRecordsOnly()
        {
            HelpRequestInput input = Input(RecordSourceTypes.RecordSourceTypeDBF);
            WizardSheet wizard = Start(input);
            // Two presses of Next go from the first page, past the second, to
            // ComponentSelectionPage.
            Next(wizard, 2);

            Assert.That(Page(wizard, "ComponentSelectionPage").Visible);
            Assert.That(Find<TextBox>(wizard, "u_jobFilePath").Text, Is.EqualTo(input.JobFile));
            // For a DBF source only the all-records choice is offered. The first-20 and
            // record-range options are disabled.
            Assert.That(Find<RadioButton>(wizard, "u_dataSourceAllRecords").Checked);
            Assert.That(Find<RadioButton>(wizard, "u_dataSourceFirst20Records").Enabled, Is.False);
            Assert.That(Find<RadioButton>(wizard, "u_dataSourceSpecificRecords").Enabled, Is.False);
        }

        [Test]
        public void ARangeThatIsNoNumberKeepsTheUserOnThePage()
        {
            WizardSheet wizard = Start(Input(RecordSourceTypes.RecordSourceTypeTextV4));
            Next(wizard, 2);
            // PerformClick selects the option through its Click event, as a user click would.
            Find<RadioButton>(wizard, "u_dataSourceSpecificRecords").PerformClick();
            Find<TextBox>(wizard, "u_dataSourceRecordsFrom").Text = "abc";

            // MessageBox.Show blocks until the box is closed, so the Next press runs inside
            // CloseMessageBoxes, which closes the box and returns its caption.
            Assert.That(CloseMessageBoxes(wizard, () => Next(wizard, 1)), Is.EqualTo("Invalid data"));
            Assert.That(Page(wizard, "ComponentSelectionPage").Visible);
            // The bad range stops the wizard on ComponentSelectionPage, so ProcessingPage never
            // starts generating.
            Assert.That(Page(wizard, "ProcessingPage").Visible, Is.False);
        }

        [Test]
        public void TheChoicesAreThereAgainAtTheNextStart()
        {
            HelpRequestInput input = Input(RecordSourceTypes.RecordSourceTypeTextV4);
            WizardSheet wizard = Start(input);
            Find<TextBox>(wizard, "u_name").Text = "Ada Lovelace";
            Next(wizard, 2);
            Find<CheckBox>(wizard, "u_pdfFiles").Checked = false;
            Find<RadioButton>(wizard, "u_dataSourceSpecificRecords").PerformClick();
            Find<TextBox>(wizard, "u_dataSourceRecordsFrom").Text = "3";
            Find<TextBox>(wizard, "u_dataSourceRecordsTo").Text = "7";
            Find<NumericUpDown>(wizard, "u_maxLogFiles").Value = 25;
            Next(wizard, 1);
            // ProcessingPage's worker finishes asynchronously and moves to CompletePage by itself,
            // so the test pumps events until that page shows.
            WaitFor(() => Page(wizard, "CompletePage").Visible);
            wizard.Dispose();

            // The second wizard reads the same per-test configuration. The name, the unchecked PDF
            // box, the range 3 to 7 and the log count 25 must all come back, and u_jobFile, left
            // alone, stays checked.
            wizard = Start(input);
            Assert.That(Find<TextBox>(wizard, "u_name").Text, Is.EqualTo("Ada Lovelace"));
            Next(wizard, 2);
            Assert.That(Find<CheckBox>(wizard, "u_pdfFiles").Checked, Is.False);
            Assert.That(Find<CheckBox>(wizard, "u_jobFile").Checked);
            Assert.That(Find<RadioButton>(wizard, "u_dataSourceSpecificRecords").Checked);
            Assert.That(Find<TextBox>(wizard, "u_dataSourceRecordsFrom").Text, Is.EqualTo("3"));
            Assert.That(Find<TextBox>(wizard, "u_dataSourceRecordsTo").Text, Is.EqualTo("7"));
            Assert.That(Find<NumericUpDown>(wizard, "u_maxLogFiles").Value, Is.EqualTo(25));
        }

        [Test]
        public void WhatIsTypedOnTheFirstPagesIsInTheSummary()
        {
            WizardSheet wizard = Start(Input(RecordSourceTypes.RecordSourceTypeTextV4));
            Find<TextBox>(wizard, "u_name").Text = "Ada Lovelace";
            Find<TextBox>(wizard, "u_mobilePhoneNumber").Text = "555 0100";
            Next(wizard, 1);
            Find<TextBox>(wizard, "u_title").Text = "Printing stops";
            Find<TextBox>(wizard, "u_stepsToReproduce").Text = "Print 30 records";
            Find<CheckBox>(wizard, "u_canReproduce").Checked = true;
            // One press moves off the second page; the second press leaves ComponentSelectionPage
            // for ProcessingPage.
            Next(wizard, 2);
            WaitFor(() => Page(wizard, "CompletePage").Visible);

            string summary = File.ReadAllText(HelpRequestManager.Current.LastHelpRequestSummaryFile);
            StringAssert.Contains("Customer Name: Ada Lovelace", summary);
            StringAssert.Contains("Mobile Phone Number: 555 0100", summary);
            StringAssert.Contains("Title: Printing stops", summary);
            StringAssert.Contains("Reproducable: True", summary);
            StringAssert.Contains("Steps to reproduce: Print 30 records", summary);
        }

        [Test]
        public void NextThroughTheWizardMakesTheHelpRequestFile()
        {
            WizardSheet wizard = Start(Input(RecordSourceTypes.RecordSourceTypeTextV4));
            Next(wizard, 2);
            // Of the 12 logs only the 5 newest go into the zip, which is 12 - 5 + 1 = 8, so log08
            // through log12. Input spaces their writes so the modification times order them.
            Find<NumericUpDown>(wizard, "u_maxLogFiles").Value = 5;
            Next(wizard, 1);
            WaitFor(() => Page(wizard, "CompletePage").Visible);

            string zipFile = HelpRequestManager.Current.LastHelpRequestFile;
            Assert.That(Path.GetDirectoryName(zipFile), Is.EqualTo(HelpRequestManager.Current.TechnicalSupportFolder));
            // ZipEntries sorts the names, so the order the zip was written in does not matter. The
            // configuration subfolder keeps its path under Configuration.
            Assert.That(ZipEntries(zipFile), Is.EqualTo(new string[] {
                "Configuration/a.cfg", "Configuration/sub/b.cfg", "DataSource/data.sch", "DataSource/data.txt", "Job/job.job",
                "Logs/log08.txt", "Logs/log09.txt", "Logs/log10.txt", "Logs/log11.txt", "Logs/log12.txt", "Summary.txt" }));
            // The data file holds 30 records, but with the default data choice only records 1 to
            // 20 are zipped.
            Assert.That(ZipText(zipFile, "DataSource/data.txt"), Is.EqualTo(Records(1, 20)));
            string summary = ZipText(zipFile, "Summary.txt");
            StringAssert.Contains("[Help Request Input]", summary);
            StringAssert.Contains("[System Information]", summary);
            // The summary file on disk must equal the Summary.txt inside the zip.
            Assert.That(File.ReadAllText(HelpRequestManager.Current.LastHelpRequestSummaryFile), Is.EqualTo(summary));
            StringAssert.Contains(zipFile, Find<TextBox>(wizard, "u_instructions").Text);
            StringAssert.Contains(Properties.Resources.DORRIDEX_TECH_SUPPORT_INSTRUCTIONS, Find<TextBox>(wizard, "u_instructions").Text);
            StringAssert.Contains("[Help Request Input]", Find<TextBox>(wizard, "u_summary").Text);

            // Back skips ProcessingPage; an OEM instructions file replaces the built-in ones.
            wizard.PressButton(WizardButtons.Back);
            Assert.That(Page(wizard, "ComponentSelectionPage").Visible);
            Find<RadioButton>(wizard, "u_dataSourceSpecificRecords").PerformClick();
            Find<TextBox>(wizard, "u_dataSourceRecordsFrom").Text = "3";
            Find<TextBox>(wizard, "u_dataSourceRecordsTo").Text = "7";
            // The finally deletes the OEM file even when an assertion fails, so it does not
            // outlive this test.
            File.WriteAllText(HelpRequestManager.Current.OEMInstructionsFilePath, "Call your dealer");
            try
            {
                Next(wizard, 1);
                // Requiring a new LastHelpRequestFile makes sure the file checked next comes from
                // this second run, not the first.
                WaitFor(() => Page(wizard, "CompletePage").Visible && HelpRequestManager.Current.LastHelpRequestFile != zipFile);
                Assert.That(Find<TextBox>(wizard, "u_instructions").Text, Does.Contain("Call your dealer").And.Not.Contain(Properties.Resources.DORRIDEX_TECH_SUPPORT_INSTRUCTIONS));
            }
            finally
            {
                File.Delete(HelpRequestManager.Current.OEMInstructionsFilePath);
            }
            // The record range 3 to 7 now cuts exactly those five records out of the data file.
            Assert.That(ZipText(HelpRequestManager.Current.LastHelpRequestFile, "DataSource/data.txt"), Is.EqualTo(Records(3, 7)));

            // Finish opens the technical support folder with explorer.exe, here one that notes its argument.
            string explorer = Write("explorer.exe", "#!/bin/sh\necho \"$*\" > " + Path.Combine(m_folder, "opened") + "\n");
            // Needs a Unix chmod; without the execute bit the script could not be started.
            Process.Start("chmod", "+x " + explorer).WaitForExit();
            // The test folder is put first on PATH so that looking up explorer.exe finds the
            // script.
            Environment.SetEnvironmentVariable("PATH", m_folder + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            wizard.PressButton(WizardButtons.Finish);
            // The shell creates the file before echo writes to it, so the wait also requires it to
            // be non-empty.
            WaitFor(() => File.Exists(Path.Combine(m_folder, "opened")) && new FileInfo(Path.Combine(m_folder, "opened")).Length > 0);
            Assert.That(File.ReadAllText(Path.Combine(m_folder, "opened")).Trim(), Is.EqualTo(HelpRequestManager.Current.TechnicalSupportFolder));
            // After Finish the wizard must be closed or hidden.
            Assert.That(wizard.IsDisposed || !wizard.Visible);
        }

        [Test]
        public void AFailureIsShownAndLeadsBackToTheChoices()
        {
            HelpRequestInput input = Input(RecordSourceTypes.RecordSourceTypeTextV4);
            // A data file that does not exist makes generation fail.
            input.DataFile = Path.Combine(m_folder, "missing.txt");
            WizardSheet wizard = Start(input);
            Next(wizard, 2);

            // The captions of all the boxes, joined, must be exactly Help request.
            string captions = CloseMessageBoxes(wizard, delegate
            {
                Next(wizard, 1);
                WaitFor(() => Page(wizard, "ComponentSelectionPage").Visible);
            });
            Assert.That(captions, Is.EqualTo("Help request"));
            // After the failure no HelpRequest folder may remain in the temporary path.
            Assert.That(Directory.Exists(Path.Combine(Path.GetTempPath(), "HelpRequest")), Is.False);
        }

        [Test]
        public void ApplicationSettingsComeFromTheFileElseFromTheRegistryKey()
        {
            HelpRequestInput input = Input(RecordSourceTypes.RecordSourceTypeTextV4);
            // The request points at a test key, so its Printer subkey is the only settings data.
            input.RegistryKey = @"HKEY_CURRENT_USER\Software\jet.engine.help.Tests";
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\jet.engine.help.Tests\Printer"))
                key.SetValue("Port", "COM1");
            try
            {
                // The manager is driven directly here, without the wizard: Load the request file,
                // then GenerateHelpRequest, which must return true.
                HelpRequestManager.Current.Load(WriteRequest(input));
                Assert.That(HelpRequestManager.Current.GenerateHelpRequest());
                string settings = ZipText(HelpRequestManager.Current.LastHelpRequestFile, "Settings/Registry.txt");
                // Carriage returns are removed and case is ignored, so only the key line followed
                // by the Port value line is checked.
                Assert.That(settings.Replace("\r", ""), Does.Contain("[HKEY_CURRENT_USER\\Software\\jet.engine.help.Tests\\Printer]\n\"Port\"=COM1").IgnoreCase);

                // Input leaves ApplicationSettingsFile unset, which is why the first run above
                // dumped the registry key. With a file given, that file must be the only entry
                // under Settings.
                input.ApplicationSettingsFile = Write("settings.ini", "Port=COM1");
                HelpRequestManager.Current.Load(WriteRequest(input));
                Assert.That(HelpRequestManager.Current.GenerateHelpRequest());
                Assert.That(ZipEntries(HelpRequestManager.Current.LastHelpRequestFile).Where(name => name.StartsWith("Settings/")), Is.EqualTo(new string[] { "Settings/settings.ini" }));
            }
            finally
            {
                // The finally deletes the test key even when an assertion fails.
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\jet.engine.help.Tests");
            }
        }

        /// <summary>
        /// A job file, a CrLf data file of 30 records, a schema file, a configuration folder with
        /// a subfolder, and a log folder of 12 files, log01 the oldest.
        /// </summary>
        HelpRequestInput Input(RecordSourceTypes recordSourceType)
        {
            HelpRequestInput input = new HelpRequestInput();
            // The list properties are set to empty lists rather than left unset.
            input.JetEngineFirmwareVersions = new List<string> { "2.0" };
            input.DyanamicBitmapFiles = new List<string>();
            input.PdfFiles = new List<string>();
            input.RecordSourceType = recordSourceType;
            input.RecordDelimiter = RecordDelimiter.CrLf;
            input.JobFile = Write("job.job", "job");
            input.DataFile = Write("data.txt", Records(1, 30));
            input.DataSourceSchemaFile = Write("data.sch", "schema");
            Write(Path.Combine("config", "a.cfg"), "a");
            Write(Path.Combine("config", "sub", "b.cfg"), "b");
            input.ConfigurationFilesPath = Path.Combine(m_folder, "config");
            // Twelve logs, log01 to log12. The 20 ms pause between writes gives each a later
            // modification time, which the log count choice relies on.
            for (int i = 1; i <= 12; i++)
            {
                Write(Path.Combine("logs", string.Format("log{0:00}.txt", i)), "log");
                Thread.Sleep(20);
            }
            input.LogFilesPath = Path.Combine(m_folder, "logs");
            return input;
        }

        /// <summary>
        /// For example, Records(3, 7) gives five lines, record 3,field through record 7,field, each
        /// ending in CrLf. The same text builds both the data file and the expected zip contents.
        /// </summary>
        static string Records(int first, int last)
        {
            StringBuilder records = new StringBuilder();
            for (int i = first; i <= last; i++)
                records.AppendFormat("record {0},field\r\n", i);
            return records.ToString();
        }

        /// <summary>
        /// Takes a name relative to the test folder, creates any subfolders, and returns the full
        /// path.
        /// </summary>
        string Write(string name, string text)
        {
            string path = Path.Combine(m_folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Always writes request.xml, so each call replaces the previous request file.
        /// </summary>
        string WriteRequest(HelpRequestInput input)
        {
            Serializer serializer = new Serializer();
            input.Save(serializer);
            serializer.Save(Path.Combine(m_folder, "request.xml"));
            return Path.Combine(m_folder, "request.xml");
        }

        WizardSheet Start(HelpRequestInput input)
        {
            // Show, then DoEvents, lets the form load and activate its first page before the test
            // touches any control.
            WizardSheet wizard = Program.CreateWizard(WriteRequest(input));
            wizard.Show();
            Application.DoEvents();
            return wizard;
        }

        static WizardPage Page(WizardSheet wizard, string name)
        {
            // Pages are matched by Name, which InitializeComponent sets to the class name, as
            // ProcessingPage does.
            return wizard.Pages.Find(page => page.Name == name);
        }

        static T Find<T>(WizardSheet wizard, string name) where T : Control
        {
            // Searching all children reaches controls on every page, shown or not. First throws
            // when no control of type T has that name.
            return wizard.Controls.Find(name, true).OfType<T>().First();
        }

        static void Next(WizardSheet wizard, int times)
        {
            for (int i = 0; i < times; i++)
                wizard.PressButton(WizardButtons.Next);
        }

        static void WaitFor(Func<bool> condition)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            // Polls for up to 30 seconds, pumping messages so that the worker's RunWorkerCompleted
            // can run on this thread.
            while (!condition() && stopwatch.Elapsed.TotalSeconds < 30)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // The condition is checked once more, so a wait that ran out fails with timed out.
            Assert.That(condition(), "timed out");
        }

        /// <summary>
        /// Runs the action, closing each message box it opens; returns their captions.
        /// </summary>
        static string CloseMessageBoxes(WizardSheet wizard, Action action)
        {
            string captions = "";
            // A WinForms timer ticks on the UI thread even inside MessageBox.Show's modal loop.
            // That lets it close the box the action is blocked on, checking every 100 ms.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // Every open form except the wizard counts as a message box. The list is copied
                // because closing a form changes OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form != wizard).ToList())
                {
                    captions += form.Text;
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing the timer stops its ticks once the action returns or throws.
                timer.Dispose();
            }
            return captions;
        }

        static string[] ZipEntries(string zipFile)
        {
            using (ZipFile zip = new ZipFile(zipFile))
                return zip.Cast<ZipEntry>().Where(entry => entry.IsFile).Select(entry => entry.Name).OrderBy(name => name).ToArray();
        }

        static string ZipText(string zipFile, string entryName)
        {
            using (ZipFile zip = new ZipFile(zipFile))
            using (StreamReader reader = new StreamReader(zip.GetInputStream(zip.GetEntry(entryName))))
                return reader.ReadToEnd();
        }
    }
}
