using System;
using System.Windows.Forms;

using jet.engine.help.UI;
using Wizard.UI;

namespace jet.engine.help
{
    static class Program
    {
        /// <summary>
        /// The calling application passes its request input file, written with
        /// HelpRequestInput.Save, as the only argument.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length != 1)
            {
                MessageBox.Show("Usage: jet.engine.help.exe <help request input file>", "Help request");
                return;
            }
            Application.Run(CreateWizard(args[0]));
        }

        /// <summary>
        /// Loads the run into HelpRequestManager.Current and builds the wizard's pages on it.
        /// </summary>
        internal static WizardSheet CreateWizard(string helpRequestInputFile)
        {
            HelpRequestManager manager = HelpRequestManager.Current;
            manager.Load(helpRequestInputFile);

            WizardSheet wizard = new WizardSheet();
            wizard.Pages.Add(new CustomerInformationPage(manager.CustomerInformation));
            wizard.Pages.Add(new IssueDescriptionPage(manager.IssueDescription));
            wizard.Pages.Add(new ComponentSelectionPage(manager.ComponentSelection));
            wizard.Pages.Add(new ProcessingPage());
            wizard.Pages.Add(new CompletePage());
            return wizard;
        }
    }
}
