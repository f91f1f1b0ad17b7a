/*
 * Generates the help request file in the background while the page is shown, then presses Next or
 * Back itself. When the wizard activates the page, SetActive disables every wizard button and
 * starts the worker. DoWork runs GenerateHelpRequest on a worker thread. RunWorkerCompleted then
 * runs back on the UI thread: it restores the cursor, reports any thrown error and picks the
 * button.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace jet.engine.help.UI
{
    /// <summary>
    /// Wizard page that makes the help request file while it is shown, then moves on to
    /// CompletePage by itself, or back to ComponentSelectionPage when making the file failed.
    /// </summary>
    public class ProcessingPage : Wizard.UI.InternalWizardPage
    {
        private System.Windows.Forms.Label u_status;
        private System.Windows.Forms.ProgressBar u_progress;
        private System.ComponentModel.BackgroundWorker u_worker;
        private System.ComponentModel.IContainer components = null;

        public ProcessingPage()
        {
            this.InitializeComponent();
        }

        #region Form Events

        private void ProcessingPage_SetActive(object sender, CancelEventArgs e)
        {
            // With no buttons enabled, the user cannot leave the page or trigger another run while
            // the worker is still busy.
            SetWizardButtons(Wizard.UI.WizardButtons.None);
            this.Cursor = Cursors.WaitCursor;
            this.u_worker.RunWorkerAsync();
        }

        private void u_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = HelpRequestManager.Current.GenerateHelpRequest();
        }

        /// <summary>
        /// A failure that GenerateHelpRequest threw is shown here; one it returned false for has
        /// already been reported.
        /// </summary>
        private void u_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Default;
            if (e.Error != null)
                MessageBox.Show(string.Format("Unable to generate the help request file. {0}", e.Error.Message), "Help request");
            // Next needs both no exception and a true result. The && keeps e.Result unread when an
            // error was thrown, because reading Result in that case rethrows.
            PressButton(e.Error == null && (bool)e.Result ? Wizard.UI.WizardButtons.Next : Wizard.UI.WizardButtons.Back);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.u_status = new System.Windows.Forms.Label();
            this.u_progress = new System.Windows.Forms.ProgressBar();
            this.u_worker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(621, 81);
            this.Banner.Title = "Generating the help request file";
            // 
            // u_status
            // 
            this.u_status.AutoSize = true;
            this.u_status.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.u_status.Location = new System.Drawing.Point(10, 120);
            this.u_status.Name = "u_status";
            this.u_status.Size = new System.Drawing.Size(400, 18);
            this.u_status.TabIndex = 0;
            this.u_status.Text = "Please wait while the selected components are collected and zipped...";
            // 
            // u_progress
            // 
            this.u_progress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.u_progress.Location = new System.Drawing.Point(13, 150);
            this.u_progress.Name = "u_progress";
            this.u_progress.Size = new System.Drawing.Size(594, 23);
            this.u_progress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.u_progress.TabIndex = 1;
            // 
            // u_worker
            // 
            this.u_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.u_worker_DoWork);
            this.u_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.u_worker_RunWorkerCompleted);
            // 
            // ProcessingPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.u_progress);
            this.Controls.Add(this.u_status);
            this.Name = "ProcessingPage";
            this.Size = new System.Drawing.Size(621, 550);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.ProcessingPage_SetActive);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.u_status, 0);
            this.Controls.SetChildIndex(this.u_progress, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
