/*
 * Final step of the help-request wizard. Each time the page becomes active it sets a fixed success
 * heading, fills an instructions box and a summary box from files whose paths come from
 * HelpRequestManager.Current, and enables the Back and Finish buttons. The instructions start with
 * the path of the generated help request file. They continue with an OEM instructions file if one
 * exists, or with a built-in resource text if not. Finish opens the technical-support folder in
 * Windows Explorer, and Back is redirected so that it skips the processing page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace jet.engine.help
{
    public class CompletePage : Wizard.UI.ExternalWizardPage
    {
        /// <summary>
        /// Designer container that Dispose releases, but only when disposing is true and only if
        /// the container was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CompletePage()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.u_heading = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.u_summary = new System.Windows.Forms.TextBox();
            this.u_instructions = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Sidebar
            // 
            this.Sidebar.BackgroundImage = global::jet.engine.help.Properties.Resources.Complete;
            this.Sidebar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Sidebar.Size = new System.Drawing.Size(141, 550);
            // 
            // u_heading
            // 
            this.u_heading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.u_heading.Location = new System.Drawing.Point(150, 10);
            this.u_heading.Name = "u_heading";
            this.u_heading.Size = new System.Drawing.Size(487, 51);
            this.u_heading.TabIndex = 0;
            this.u_heading.Text = "CompletePage";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.HotTrack;
            this.panel2.Location = new System.Drawing.Point(235, 293);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(309, 1);
            this.panel2.TabIndex = 30;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label4.Location = new System.Drawing.Point(150, 284);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 18);
            this.label4.TabIndex = 29;
            this.label4.Text = "Summary   ";
            // 
            // u_summary
            // 
            this.u_summary.AcceptsReturn = true;
            this.u_summary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.u_summary.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.u_summary.Location = new System.Drawing.Point(154, 307);
            this.u_summary.Multiline = true;
            this.u_summary.Name = "u_summary";
            this.u_summary.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.u_summary.Size = new System.Drawing.Size(459, 217);
            this.u_summary.TabIndex = 31;
            // 
            // u_instructions
            // 
            this.u_instructions.AcceptsReturn = true;
            this.u_instructions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.u_instructions.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.u_instructions.Location = new System.Drawing.Point(154, 91);
            this.u_instructions.Multiline = true;
            this.u_instructions.Name = "u_instructions";
            this.u_instructions.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.u_instructions.Size = new System.Drawing.Size(459, 168);
            this.u_instructions.TabIndex = 32;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.HotTrack;
            this.panel1.Location = new System.Drawing.Point(235, 77);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(309, 1);
            this.panel1.TabIndex = 34;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.Location = new System.Drawing.Point(150, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 18);
            this.label1.TabIndex = 33;
            this.label1.Text = "Instructions";
            // 
            // CompletePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.u_instructions);
            this.Controls.Add(this.u_summary);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.u_heading);
            this.Name = "CompletePage";
            this.Size = new System.Drawing.Size(650, 550);
            this.WizardBack += new Wizard.UI.WizardPageEventHandler(this.CompletePage_WizardBack);
            this.Load += new System.EventHandler(this.CompletePage_Load);
            this.WizardFinish += new System.ComponentModel.CancelEventHandler(this.CompletePage_WizardFinish);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.CompletePage_SetActive);
            this.Controls.SetChildIndex(this.Sidebar, 0);
            this.Controls.SetChildIndex(this.u_heading, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.u_summary, 0);
            this.Controls.SetChildIndex(this.u_instructions, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
            
        }

        #endregion

        private System.Windows.Forms.Label u_heading;
        /// <summary>
        /// panel1 and panel2 are 309x1 coloured strips, which draw thin rules beside the
        /// Instructions and Summary captions.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox u_summary;
        private System.Windows.Forms.TextBox u_instructions;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Both text boxes are refilled on every activation, so coming back to the page shows the
        /// current file contents. The wait cursor covers the file reads.
        /// </summary>
        private void CompletePage_SetActive(object sender, CancelEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            u_heading.Text = "Successfully generated help request file\n";
            u_heading.Text += "Please follow the instructions below to get technical support";

            FillInstructions();
            FillSummary();

            SetWizardButtons(Wizard.UI.WizardButtons.Back | Wizard.UI.WizardButtons.Finish);
            this.Cursor = Cursors.Default;
        }

        private void FillInstructions()
        {
            // Assigning Text here, instead of appending, discards text from an earlier visit
            // before the path and a blank line are added.
            u_instructions.Text = "Help request file: \r\n";
            u_instructions.Text += HelpRequestManager.Current.LastHelpRequestFile;
            u_instructions.Text += "\r\n";
            u_instructions.Text += "\r\n";
            string oemInstructionsFile = HelpRequestManager.Current.OEMInstructionsFilePath;
            if (File.Exists(oemInstructionsFile))
            {
                StreamReader streamReader = new StreamReader(oemInstructionsFile);
                String line;
                // ReadLine strips each line ending, so appending "\r\n" gives every line the CRLF
                // break a multiline TextBox needs, whatever line endings the file used.
                while ((line = streamReader.ReadLine()) != null)
                {
                    u_instructions.Text += line;
                    u_instructions.Text += "\r\n";
                }

                streamReader.Close();
                streamReader.Dispose();
            }
            else
            {
                // Fallback used when File.Exists is false for the OEM instructions path.
                u_instructions.Text += Properties.Resources.DORRIDEX_TECH_SUPPORT_INSTRUCTIONS;
            }
        }

        private void FillSummary()
        {
            // Cleared first so that a missing summary file leaves the box empty instead of showing
            // an earlier summary.
            u_summary.Text = "";

            string summaryFile = HelpRequestManager.Current.LastHelpRequestSummaryFile;

            if (File.Exists(summaryFile))
            {
                StreamReader streamReader = new StreamReader(summaryFile);
                String line;
                while ((line = streamReader.ReadLine()) != null)
                {
                    u_summary.Text += line;
                    u_summary.Text += "\r\n";
                }

                streamReader.Close();
                streamReader.Dispose();
            }
        }

        private void CompletePage_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens Explorer on the support folder. This handler leaves e uncancelled, so the wizard
        /// still finishes.
        /// </summary>
        private void CompletePage_WizardFinish(object sender, CancelEventArgs e)
        {
            System.Diagnostics.ProcessStartInfo proc = new System.Diagnostics.ProcessStartInfo();
            proc.FileName = @"explorer.exe"; // Specify exe name.
            proc.Arguments = HelpRequestManager.Current.TechnicalSupportFolder;

            System.Diagnostics.Process.Start(proc);
        }

        private void CompletePage_WizardBack(object sender, Wizard.UI.WizardPageEventArgs e)
        {
            // Back from this page would otherwise go to ProcessingPage. Retargeting it to
            // ComponentSelectionPage steps over that page.
            if(e.NewPage == "ProcessingPage")
                e.NewPage = "ComponentSelectionPage";

        }

    }
}
