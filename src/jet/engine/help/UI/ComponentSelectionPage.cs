/*
 * Shows a ComponentSelection on a wizard page and writes the user's changes back into it. The Load
 * handler copies the stored flags, record mode, record range and log-file limit into the controls,
 * and reads the job file path from HelpRequestManager.Current. The WizardNext handler calls
 * ValidateAndSave, which copies the controls back into the stored selection. If a range value
 * fails to parse, it cancels the move; otherwise it calls SaveConfiguration. All four record radio
 * buttons share one Click handler that turns the From/To boxes on or off.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using jet.engine.help.Data;

namespace jet.engine.help.UI
{
    public class ComponentSelectionPage : Wizard.UI.InternalWizardPage 
    {
        /// <summary>
        /// Set by the constructor, read by the Load handler and written by ValidateAndSave.
        /// </summary>
        private ComponentSelection m_componentSelection;   

        private System.Windows.Forms.TextBox u_jobFilePath;
        private System.Windows.Forms.CheckBox u_jobFile;
        private System.Windows.Forms.CheckBox u_configurationFiles;
        private System.Windows.Forms.CheckBox u_registrySettings;
        private System.Windows.Forms.CheckBox u_systemInformation;
        private System.Windows.Forms.CheckBox u_dynamicBitmapFiles;
        private System.Windows.Forms.CheckBox u_pdfFiles;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox u_dataSourceSchema;
        private System.Windows.Forms.RadioButton u_dataSourceRecordsNone;
        private System.Windows.Forms.RadioButton u_dataSourceAllRecords;
        private System.Windows.Forms.RadioButton u_dataSourceFirst20Records;
        private System.Windows.Forms.RadioButton u_dataSourceSpecificRecords;
        private System.Windows.Forms.Label label1;
        private EnterToTabTextbox u_dataSourceRecordsFrom;
        private EnterToTabTextbox u_dataSourceRecordsTo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.NumericUpDown u_maxLogFiles;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs before the selection is stored; the Load handler reads
        /// m_componentSelection afterwards, so info must not be null by then.
        /// </summary>
        public ComponentSelectionPage(ComponentSelection info)
        {
            this.InitializeComponent();
            this.m_componentSelection = info;
        }

        #region Form Events

        private void ComponentSelectionPage_Load(object sender, EventArgs e)
        {
            this.u_jobFile.Checked = this.m_componentSelection.JobFile;
            this.u_jobFilePath.Text = HelpRequestManager.Current.HelpRequestInput.JobFile;

            this.u_configurationFiles.Checked = this.m_componentSelection.ConfigurationFiles;
            this.u_registrySettings.Checked = this.m_componentSelection.RegistrySettings;
            this.u_systemInformation.Checked = this.m_componentSelection.SystemInformation;
            this.u_dynamicBitmapFiles.Checked = this.m_componentSelection.DynamicBitmaps;
            this.u_pdfFiles.Checked = this.m_componentSelection.PdfFiles;
            
            this.u_dataSourceSchema.Checked = this.m_componentSelection.DatasourceSchema;
            // Any mode other than None, AllRecords or SpecificRange, such as First20Records, falls
            // to the default case and checks the First 20 records radio button.
            switch (this.m_componentSelection.RecordSelection)
            {
                case ComponentSelection.DataSourceRecordSelection.None:
                    this.u_dataSourceRecordsNone.Checked = true;
                    break;
                case ComponentSelection.DataSourceRecordSelection.AllRecords:
                    this.u_dataSourceAllRecords.Checked = true;
                    break;
                case ComponentSelection.DataSourceRecordSelection.SpecificRange:
                    this.u_dataSourceSpecificRecords.Checked = true;
                    break;
                default:
                    this.u_dataSourceFirst20Records.Checked = true;
                    break;
            }

            //Select Records option - we have only Specific Range option available for Oracle/ODBC data sources
            switch (HelpRequestManager.Current.HelpRequestInput.RecordSourceType)
            {
                // Only the DBF and Access source types get here. They disable the Specific and
                // First 20 choices and force All records, overriding what the switch above chose.
                // Every other source type keeps the radio buttons as set above.
                case jet.engine.help.RecordSource.RecordSourceTypes.RecordSourceTypeDBF:
                case jet.engine.help.RecordSource.RecordSourceTypes.RecordSourceTypeAccess:
                    this.u_dataSourceSpecificRecords.Enabled = false;
                    this.u_dataSourceFirst20Records.Enabled = false;
                    this.u_dataSourceAllRecords.Checked = true;
                    break;
            }

            // The boxes are enabled only when Specific range is both enabled and checked. After
            // the DBF/Access case both stay disabled, even if the stored mode was SpecificRange.
            this.u_dataSourceRecordsFrom.Enabled = this.u_dataSourceSpecificRecords.Enabled && this.u_dataSourceSpecificRecords.Checked;
            this.u_dataSourceRecordsTo.Enabled = this.u_dataSourceSpecificRecords.Enabled && this.u_dataSourceSpecificRecords.Checked;
            // Both range values are filled in whatever the mode, so they are already present if
            // the user later picks Specific range.
            this.u_dataSourceRecordsFrom.Text = this.m_componentSelection.DataRecordsFrom.ToString();
            this.u_dataSourceRecordsTo.Text = this.m_componentSelection.DataRecordsTo.ToString();

            // NumericUpDown throws when Value is outside Minimum..Maximum, which
            // InitializeComponent sets to 1..99.
            this.u_maxLogFiles.Value = this.m_componentSelection.MaximumlogFiles;
        }

        private void ComponentSelectionPage_WizardNext(object sender, Wizard.UI.WizardPageEventArgs e)
        {
            // Setting Cancel keeps the wizard on this page. SaveConfiguration runs only after
            // every value has been accepted.
            if (!this.ValidateAndSave())
                e.Cancel = true;
            else
                HelpRequestManager.Current.SaveConfiguration();
        }

        //Save data
        private bool ValidateAndSave()
        {
            // Only the Specific range branch can clear this flag; every other mode returns true.
            bool validated = true;

            // These checkbox values are stored before any validation, so they stay saved even when
            // the method returns false.
            this.m_componentSelection.JobFile = this.u_jobFile.Checked;
            this.m_componentSelection.ConfigurationFiles = this.u_configurationFiles.Checked;
            this.m_componentSelection.RegistrySettings = this.u_registrySettings.Checked;
            this.m_componentSelection.SystemInformation = this.u_systemInformation.Checked;
            this.m_componentSelection.DynamicBitmaps = this.u_dynamicBitmapFiles.Checked;
            this.m_componentSelection.PdfFiles = this.u_pdfFiles.Checked;
            this.m_componentSelection.DatasourceSchema = this.u_dataSourceSchema.Checked;

            int number;
            // If no radio button is checked, none of these branches runs and RecordSelection keeps
            // its old value.
            if (this.u_dataSourceRecordsNone.Checked)
            {
                this.m_componentSelection.RecordSelection = ComponentSelection.DataSourceRecordSelection.None;
            }
            else if (this.u_dataSourceAllRecords.Checked)
            {
                this.m_componentSelection.RecordSelection = ComponentSelection.DataSourceRecordSelection.AllRecords;
            }
            else if (this.u_dataSourceSpecificRecords.Checked)
            {
                this.m_componentSelection.RecordSelection = ComponentSelection.DataSourceRecordSelection.SpecificRange;

                // From is checked first. If it fails to parse (for example empty, "abc" or larger
                // than int.MaxValue), To is neither parsed nor stored, so only one message box
                // appears. Example: From "5" and To "x" stores DataRecordsFrom = 5, shows the
                // message for To and returns false.
                if (!int.TryParse(this.u_dataSourceRecordsFrom.Text, out number))
                {
                    MessageBox.Show("Please enter valid integer number.", "Invalid data");
                    this.u_dataSourceRecordsFrom.SelectAll();
                    this.u_dataSourceRecordsFrom.Focus();
                    validated = false;
                }
                else
                    this.m_componentSelection.DataRecordsFrom = number;

                if (validated && !int.TryParse(this.u_dataSourceRecordsTo.Text, out number))
                {
                    MessageBox.Show("Please enter valid integer number.", "Invalid data");
                    this.u_dataSourceRecordsTo.SelectAll();
                    this.u_dataSourceRecordsTo.Focus();
                    validated = false;
                }
                else if (validated)
                    this.m_componentSelection.DataRecordsTo = number;
            }
            else if (this.u_dataSourceFirst20Records.Checked)
            {
                this.m_componentSelection.RecordSelection = ComponentSelection.DataSourceRecordSelection.First20Records;
            }

            // This comes after the record chain, so the log-file limit is stored even when
            // validation failed.
            this.m_componentSelection.MaximumlogFiles = (int)this.u_maxLogFiles.Value;

            return validated;
        }

        //Enable or disable data source specific records
        private void u_dataSourceRecordsSelection_Click(object sender, EventArgs e)
        {
            // Unlike the Load handler, this ignores whether Specific range is enabled and looks
            // only at Checked.
            this.u_dataSourceRecordsFrom.Enabled = this.u_dataSourceSpecificRecords.Checked;
            this.u_dataSourceRecordsTo.Enabled = this.u_dataSourceSpecificRecords.Checked;
        }

        private void ComponentSelectionPage_SetActive(object sender, CancelEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Disposes the designer components container when one was created, then lets the base page
        /// clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control. The schema checkbox starts checked and disabled, but
        /// the Load handler overwrites its Checked state. The log-file spinner is limited to 1..99
        /// and starts at 10. Load, WizardNext and SetActive are hooked up near the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.u_jobFilePath = new System.Windows.Forms.TextBox();
            this.u_jobFile = new System.Windows.Forms.CheckBox();
            this.u_configurationFiles = new System.Windows.Forms.CheckBox();
            this.u_registrySettings = new System.Windows.Forms.CheckBox();
            this.u_systemInformation = new System.Windows.Forms.CheckBox();
            this.u_dynamicBitmapFiles = new System.Windows.Forms.CheckBox();
            this.u_pdfFiles = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.u_dataSourceSchema = new System.Windows.Forms.CheckBox();
            this.u_dataSourceRecordsNone = new System.Windows.Forms.RadioButton();
            this.u_dataSourceAllRecords = new System.Windows.Forms.RadioButton();
            this.u_dataSourceFirst20Records = new System.Windows.Forms.RadioButton();
            this.u_dataSourceSpecificRecords = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.u_dataSourceRecordsFrom = new EnterToTabTextbox();
            this.u_dataSourceRecordsTo = new EnterToTabTextbox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.u_maxLogFiles = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.u_maxLogFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.BannerImage = jet.engine.help.Properties.Resources.ComponentSelection;
            this.Banner.BannerImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Banner.Size = new System.Drawing.Size(621, 81);
            this.Banner.Title = "Select the components to include in the zip file";
            // 
            // u_jobFilePath
            // 
            this.u_jobFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.u_jobFilePath.Font = new System.Drawing.Font("Calibri", 11F);
            this.u_jobFilePath.Location = new System.Drawing.Point(93, 98);
            this.u_jobFilePath.Name = "u_jobFilePath";
            this.u_jobFilePath.ReadOnly = true;
            this.u_jobFilePath.Size = new System.Drawing.Size(514, 25);
            this.u_jobFilePath.TabIndex = 1;
            // 
            // u_jobFile
            // 
            this.u_jobFile.AutoSize = true;
            this.u_jobFile.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.u_jobFile.Location = new System.Drawing.Point(13, 98);
            this.u_jobFile.Name = "u_jobFile";
            this.u_jobFile.Size = new System.Drawing.Size(71, 22);
            this.u_jobFile.TabIndex = 0;
            this.u_jobFile.Text = "Job file";
            this.u_jobFile.UseVisualStyleBackColor = true;
            // 
            // u_configurationFiles
            // 
            this.u_configurationFiles.AutoSize = true;
            this.u_configurationFiles.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.u_configurationFiles.Location = new System.Drawing.Point(13, 138);
            this.u_configurationFiles.Name = "u_configurationFiles";
            this.u_configurationFiles.Size = new System.Drawing.Size(139, 22);
            this.u_configurationFiles.TabIndex = 2;
            this.u_configurationFiles.Text = "Configuration files";
            this.u_configurationFiles.UseVisualStyleBackColor = true;
            // 
            // u_registrySettings
            // 
            this.u_registrySettings.AutoSize = true;
            this.u_registrySettings.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.u_registrySettings.Location = new System.Drawing.Point(13, 166);
            this.u_registrySettings.Name = "u_registrySettings";
            this.u_registrySettings.Size = new System.Drawing.Size(148, 22);
            this.u_registrySettings.TabIndex = 3;
            this.u_registrySettings.Text = "Application settings";
            this.u_registrySettings.UseVisualStyleBackColor = true;
            // 
            // u_systemInformation
            // 
            this.u_systemInformation.AutoSize = true;
            this.u_systemInformation.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.u_systemInformation.Location = new System.Drawing.Point(13, 194);
            this.u_systemInformation.Name = "u_systemInformation";
            this.u_systemInformation.Size = new System.Drawing.Size(486, 22);
            this.u_systemInformation.TabIndex = 4;
            this.u_systemInformation.Text = "System information (Processor, Operating System, Memory, Network Card)";
            this.u_systemInformation.UseVisualStyleBackColor = true;
            // 
            // u_dynamicBitmapFiles
            // 
            this.u_dynamicBitmapFiles.AutoSize = true;
            this.u_dynamicBitmapFiles.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.u_dynamicBitmapFiles.Location = new System.Drawing.Point(13, 222);
            this.u_dynamicBitmapFiles.Name = "u_dynamicBitmapFiles";
            this.u_dynamicBitmapFiles.Size = new System.Drawing.Size(456, 22);
            this.u_dynamicBitmapFiles.TabIndex = 5;
            this.u_dynamicBitmapFiles.Text = "Dynamic bitmap files (if any Dynamic Bitmap object is used in the job)";
            this.u_dynamicBitmapFiles.UseVisualStyleBackColor = true;
            // 
            // u_pdfFiles
            // 
            this.u_pdfFiles.AutoSize = true;
            this.u_pdfFiles.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.u_pdfFiles.Location = new System.Drawing.Point(13, 250);
            this.u_pdfFiles.Name = "u_pdfFiles";
            this.u_pdfFiles.Size = new System.Drawing.Size(197, 22);
            this.u_pdfFiles.TabIndex = 6;
            this.u_pdfFiles.Text = "PDF files (if used in the job)";
            this.u_pdfFiles.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.HotTrack;
            this.panel2.Location = new System.Drawing.Point(150, 318);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(457, 1);
            this.panel2.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label4.Location = new System.Drawing.Point(10, 309);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(145, 18);
            this.label4.TabIndex = 8;
            this.label4.Text = "Data Source Records    ";
            // 
            // u_dataSourceSchema
            // 
            this.u_dataSourceSchema.AutoSize = true;
            this.u_dataSourceSchema.Checked = true;
            this.u_dataSourceSchema.CheckState = System.Windows.Forms.CheckState.Checked;
            this.u_dataSourceSchema.Enabled = false;
            this.u_dataSourceSchema.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.u_dataSourceSchema.Location = new System.Drawing.Point(13, 278);
            this.u_dataSourceSchema.Name = "u_dataSourceSchema";
            this.u_dataSourceSchema.Size = new System.Drawing.Size(149, 22);
            this.u_dataSourceSchema.TabIndex = 7;
            this.u_dataSourceSchema.Text = "Data source schema";
            this.u_dataSourceSchema.UseVisualStyleBackColor = true;
            // 
            // u_dataSourceRecordsNone
            // 
            this.u_dataSourceRecordsNone.AutoSize = true;
            this.u_dataSourceRecordsNone.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.u_dataSourceRecordsNone.Location = new System.Drawing.Point(53, 337);
            this.u_dataSourceRecordsNone.Name = "u_dataSourceRecordsNone";
            this.u_dataSourceRecordsNone.Size = new System.Drawing.Size(565, 22);
            this.u_dataSourceRecordsNone.TabIndex = 10;
            this.u_dataSourceRecordsNone.TabStop = true;
            this.u_dataSourceRecordsNone.Text = "None (No data records will be included. Choose this option if you have propritory data.)";
            this.u_dataSourceRecordsNone.UseVisualStyleBackColor = true;
            this.u_dataSourceRecordsNone.Click += new System.EventHandler(this.u_dataSourceRecordsSelection_Click);
            // 
            // u_dataSourceAllRecords
            // 
            this.u_dataSourceAllRecords.AutoSize = true;
            this.u_dataSourceAllRecords.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.u_dataSourceAllRecords.Location = new System.Drawing.Point(53, 365);
            this.u_dataSourceAllRecords.Name = "u_dataSourceAllRecords";
            this.u_dataSourceAllRecords.Size = new System.Drawing.Size(92, 22);
            this.u_dataSourceAllRecords.TabIndex = 11;
            this.u_dataSourceAllRecords.TabStop = true;
            this.u_dataSourceAllRecords.Text = "All records";
            this.u_dataSourceAllRecords.UseVisualStyleBackColor = true;
            this.u_dataSourceAllRecords.Click += new System.EventHandler(this.u_dataSourceRecordsSelection_Click);
            // 
            // u_dataSourceFirst20Records
            // 
            this.u_dataSourceFirst20Records.AutoSize = true;
            this.u_dataSourceFirst20Records.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.u_dataSourceFirst20Records.Location = new System.Drawing.Point(53, 390);
            this.u_dataSourceFirst20Records.Name = "u_dataSourceFirst20Records";
            this.u_dataSourceFirst20Records.Size = new System.Drawing.Size(119, 22);
            this.u_dataSourceFirst20Records.TabIndex = 12;
            this.u_dataSourceFirst20Records.TabStop = true;
            this.u_dataSourceFirst20Records.Text = "First 20 records";
            this.u_dataSourceFirst20Records.UseVisualStyleBackColor = true;
            this.u_dataSourceFirst20Records.Click += new System.EventHandler(this.u_dataSourceRecordsSelection_Click);
            // 
            // u_dataSourceSpecificRecords
            // 
            this.u_dataSourceSpecificRecords.AutoSize = true;
            this.u_dataSourceSpecificRecords.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.u_dataSourceSpecificRecords.Location = new System.Drawing.Point(53, 418);
            this.u_dataSourceSpecificRecords.Name = "u_dataSourceSpecificRecords";
            this.u_dataSourceSpecificRecords.Size = new System.Drawing.Size(111, 22);
            this.u_dataSourceSpecificRecords.TabIndex = 13;
            this.u_dataSourceSpecificRecords.TabStop = true;
            this.u_dataSourceSpecificRecords.Text = "Specific range";
            this.u_dataSourceSpecificRecords.UseVisualStyleBackColor = true;
            this.u_dataSourceSpecificRecords.Click += new System.EventHandler(this.u_dataSourceRecordsSelection_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(193, 420);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 18);
            this.label1.TabIndex = 14;
            this.label1.Text = "From:";
            // 
            // u_dataSourceRecordsFrom
            // 
            this.u_dataSourceRecordsFrom.Font = new System.Drawing.Font("Calibri", 11F);
            this.u_dataSourceRecordsFrom.Location = new System.Drawing.Point(240, 417);
            this.u_dataSourceRecordsFrom.Name = "u_dataSourceRecordsFrom";
            this.u_dataSourceRecordsFrom.Size = new System.Drawing.Size(91, 25);
            this.u_dataSourceRecordsFrom.TabIndex = 15;
            // 
            // u_dataSourceRecordsTo
            // 
            this.u_dataSourceRecordsTo.Font = new System.Drawing.Font("Calibri", 11F);
            this.u_dataSourceRecordsTo.Location = new System.Drawing.Point(394, 417);
            this.u_dataSourceRecordsTo.Name = "u_dataSourceRecordsTo";
            this.u_dataSourceRecordsTo.Size = new System.Drawing.Size(91, 25);
            this.u_dataSourceRecordsTo.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(365, 420);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 18);
            this.label2.TabIndex = 16;
            this.label2.Text = "To:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(10, 488);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(193, 18);
            this.label3.TabIndex = 19;
            this.label3.Text = "Maximum number of log files:";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.HotTrack;
            this.panel1.Location = new System.Drawing.Point(10, 462);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(601, 1);
            this.panel1.TabIndex = 18;
            // 
            // u_maxLogFiles
            // 
            this.u_maxLogFiles.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.u_maxLogFiles.Location = new System.Drawing.Point(209, 485);
            this.u_maxLogFiles.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.u_maxLogFiles.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.u_maxLogFiles.Name = "u_maxLogFiles";
            this.u_maxLogFiles.Size = new System.Drawing.Size(54, 26);
            this.u_maxLogFiles.TabIndex = 20;
            this.u_maxLogFiles.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // ComponentSelectionPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.u_maxLogFiles);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.u_dataSourceRecordsTo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.u_dataSourceRecordsFrom);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.u_dataSourceSpecificRecords);
            this.Controls.Add(this.u_dataSourceFirst20Records);
            this.Controls.Add(this.u_dataSourceAllRecords);
            this.Controls.Add(this.u_dataSourceRecordsNone);
            this.Controls.Add(this.u_dataSourceSchema);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.u_pdfFiles);
            this.Controls.Add(this.u_dynamicBitmapFiles);
            this.Controls.Add(this.u_systemInformation);
            this.Controls.Add(this.u_registrySettings);
            this.Controls.Add(this.u_configurationFiles);
            this.Controls.Add(this.u_jobFile);
            this.Controls.Add(this.u_jobFilePath);
            this.Name = "ComponentSelectionPage";
            this.Size = new System.Drawing.Size(621, 550);
            this.Load += new System.EventHandler(this.ComponentSelectionPage_Load);
            this.WizardNext += new Wizard.UI.WizardPageEventHandler(this.ComponentSelectionPage_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.ComponentSelectionPage_SetActive);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.u_jobFilePath, 0);
            this.Controls.SetChildIndex(this.u_jobFile, 0);
            this.Controls.SetChildIndex(this.u_configurationFiles, 0);
            this.Controls.SetChildIndex(this.u_registrySettings, 0);
            this.Controls.SetChildIndex(this.u_systemInformation, 0);
            this.Controls.SetChildIndex(this.u_dynamicBitmapFiles, 0);
            this.Controls.SetChildIndex(this.u_pdfFiles, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.u_dataSourceSchema, 0);
            this.Controls.SetChildIndex(this.u_dataSourceRecordsNone, 0);
            this.Controls.SetChildIndex(this.u_dataSourceAllRecords, 0);
            this.Controls.SetChildIndex(this.u_dataSourceFirst20Records, 0);
            this.Controls.SetChildIndex(this.u_dataSourceSpecificRecords, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.u_dataSourceRecordsFrom, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.u_dataSourceRecordsTo, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.u_maxLogFiles, 0);
            ((System.ComponentModel.ISupportInitialize)(this.u_maxLogFiles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
