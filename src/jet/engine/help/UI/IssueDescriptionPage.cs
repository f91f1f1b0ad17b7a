/*
 * Shows and edits the user's account of a problem in an IssueDescription object. Load copies the
 * title, date and time, description, reproducible flag and steps into the controls, and WizardNext
 * copies them back. Unlike the contact page, it saves nothing, so the change stays in memory.
 */
using System;

using jet.engine.help.Data;

namespace jet.engine.help.UI
{
    /// <summary>
    /// Wizard page that shows an IssueDescription in its controls, and writes the user's account
    /// of the problem back into it when the user moves on.
    /// </summary>
    public class IssueDescriptionPage : Wizard.UI.InternalWizardPage
    {
        /// <summary>
        /// This is the object passed in by the caller, and the page edits it in place.
        /// </summary>
        private IssueDescription m_issueDescription;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox u_title;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker u_dateTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox u_description;
        private System.Windows.Forms.CheckBox u_canReproduce;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox u_stepsToReproduce;
        private System.ComponentModel.IContainer components = null;

        public IssueDescriptionPage(IssueDescription info)
        {
            this.InitializeComponent();
            this.m_issueDescription = info;
        }

        #region Form Events

        private void IssueDescriptionPage_Load(object sender, EventArgs e)
        {
            this.u_title.Text = this.m_issueDescription.Title;
            // Setting Value throws ArgumentOutOfRangeException when the date lies outside the
            // picker's MinDate to MaxDate range, so an unset DateTime would stop the page from
            // loading.
            this.u_dateTime.Value = this.m_issueDescription.DateTime;
            this.u_description.Text = this.m_issueDescription.Description;
            this.u_canReproduce.Checked = this.m_issueDescription.CanReproduce;
            this.u_stepsToReproduce.Text = this.m_issueDescription.StepsToReproduce;
        }

        private void IssueDescriptionPage_WizardNext(object sender, Wizard.UI.WizardPageEventArgs e)
        {
            this.m_issueDescription.Title = this.u_title.Text;
            // The picker's format hides seconds but does not drop them, so Value keeps the seconds
            // of the time it was given.
            this.m_issueDescription.DateTime = this.u_dateTime.Value;
            this.m_issueDescription.Description = this.u_description.Text;
            // The steps are stored whatever the check box says, so text typed while it is
            // unchecked is kept.
            this.m_issueDescription.CanReproduce = this.u_canReproduce.Checked;
            this.m_issueDescription.StepsToReproduce = this.u_stepsToReproduce.Text;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The two multiline boxes set AcceptsReturn, so Enter starts a new line in them instead of
        /// pressing the wizard's default button.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.u_title = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.u_dateTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.u_description = new System.Windows.Forms.TextBox();
            this.u_canReproduce = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.u_stepsToReproduce = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(621, 81);
            this.Banner.Title = "Describe the problem";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 103);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Title:";
            // 
            // u_title
            // 
            this.u_title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.u_title.Location = new System.Drawing.Point(180, 100);
            this.u_title.Name = "u_title";
            this.u_title.Size = new System.Drawing.Size(427, 25);
            this.u_title.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 139);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Date/Time:";
            // 
            // u_dateTime
            // 
            this.u_dateTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.u_dateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.u_dateTime.Location = new System.Drawing.Point(180, 136);
            this.u_dateTime.Name = "u_dateTime";
            this.u_dateTime.Size = new System.Drawing.Size(200, 25);
            this.u_dateTime.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 175);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Description:";
            // 
            // u_description
            // 
            this.u_description.AcceptsReturn = true;
            this.u_description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.u_description.Location = new System.Drawing.Point(180, 172);
            this.u_description.Multiline = true;
            this.u_description.Name = "u_description";
            this.u_description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.u_description.Size = new System.Drawing.Size(427, 140);
            this.u_description.TabIndex = 5;
            // 
            // u_canReproduce
            // 
            this.u_canReproduce.AutoSize = true;
            this.u_canReproduce.Location = new System.Drawing.Point(180, 324);
            this.u_canReproduce.Name = "u_canReproduce";
            this.u_canReproduce.TabIndex = 6;
            this.u_canReproduce.Text = "Can reproduce";
            this.u_canReproduce.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 357);
            this.label4.Name = "label4";
            this.label4.TabIndex = 7;
            this.label4.Text = "Steps to reproduce:";
            // 
            // u_stepsToReproduce
            // 
            this.u_stepsToReproduce.AcceptsReturn = true;
            this.u_stepsToReproduce.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.u_stepsToReproduce.Location = new System.Drawing.Point(180, 354);
            this.u_stepsToReproduce.Multiline = true;
            this.u_stepsToReproduce.Name = "u_stepsToReproduce";
            this.u_stepsToReproduce.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.u_stepsToReproduce.Size = new System.Drawing.Size(427, 140);
            this.u_stepsToReproduce.TabIndex = 8;
            // 
            // IssueDescriptionPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.u_title);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.u_dateTime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.u_description);
            this.Controls.Add(this.u_canReproduce);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.u_stepsToReproduce);
            this.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "IssueDescriptionPage";
            this.Size = new System.Drawing.Size(621, 550);
            this.Load += new System.EventHandler(this.IssueDescriptionPage_Load);
            this.WizardNext += new Wizard.UI.WizardPageEventHandler(this.IssueDescriptionPage_WizardNext);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
