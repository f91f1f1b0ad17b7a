/*
 * Lets the user review and edit the contact details held in a CustomerInformation object. The Load
 * handler copies its seven values into text boxes, and the WizardNext handler copies the edited
 * text back and then has the shared HelpRequestManager.Current save its configuration. Edits reach
 * the object only through the WizardNext handler.
 */
using System;

using jet.engine.help.Data;

namespace jet.engine.help.UI
{
    /// <summary>
    /// Wizard page that shows a CustomerInformation in text boxes, and writes the user's details
    /// back into it, and into the saved configuration, when the user moves on.
    /// </summary>
    public class CustomerInformationPage : Wizard.UI.InternalWizardPage
    {
        /// <summary>
        /// This is the object passed in by the caller, and the page edits it in place.
        /// </summary>
        private CustomerInformation m_customerInformation;

        /// <summary>
        /// Each label and text box pair forms one row, and the tab indexes run from 0 to 13 down
        /// the page, so Tab moves through the rows in screen order.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox u_name;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox u_company;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox u_jobTitle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox u_address;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox u_email;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox u_businessPhoneNumber;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox u_mobilePhoneNumber;
        private System.ComponentModel.IContainer components = null;

        public CustomerInformationPage(CustomerInformation info)
        {
            this.InitializeComponent();
            // The field is set after InitializeComponent without harm, because the Load handler
            // that reads it runs when the page is first shown, not during construction.
            this.m_customerInformation = info;
        }

        #region Form Events

        private void CustomerInformationPage_Load(object sender, EventArgs e)
        {
            // UserControl.Load fires once, before the page first becomes visible, so later changes
            // to the object made elsewhere do not show up in these boxes.
            this.u_name.Text = this.m_customerInformation.Name;
            this.u_company.Text = this.m_customerInformation.Company;
            this.u_jobTitle.Text = this.m_customerInformation.JobTitle;
            this.u_address.Text = this.m_customerInformation.Address;
            this.u_email.Text = this.m_customerInformation.Email;
            this.u_businessPhoneNumber.Text = this.m_customerInformation.BusinessPhoneNumber;
            this.u_mobilePhoneNumber.Text = this.m_customerInformation.MobilePhoneNumber;
        }

        private void CustomerInformationPage_WizardNext(object sender, Wizard.UI.WizardPageEventArgs e)
        {
            // Every field is overwritten, so a box left blank stores an empty string.
            this.m_customerInformation.Name = this.u_name.Text;
            this.m_customerInformation.Company = this.u_company.Text;
            this.m_customerInformation.JobTitle = this.u_jobTitle.Text;
            this.m_customerInformation.Address = this.u_address.Text;
            this.m_customerInformation.Email = this.u_email.Text;
            this.m_customerInformation.BusinessPhoneNumber = this.u_businessPhoneNumber.Text;
            this.m_customerInformation.MobilePhoneNumber = this.u_mobilePhoneNumber.Text;
            // The save comes after the copy, so the saved configuration holds the new details;
            // Program builds this page on HelpRequestManager.Current.CustomerInformation.
            HelpRequestManager.Current.SaveConfiguration();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// This hooks up Load and WizardNext, so neither handler runs without these lines; the
        /// boxes are anchored left and right so they stretch with the page width.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.u_name = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.u_company = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.u_jobTitle = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.u_address = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.u_email = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.u_businessPhoneNumber = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.u_mobilePhoneNumber = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(621, 81);
            this.Banner.Title = "Enter your contact details";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 103);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Customer name:";
            // 
            // u_name
            // 
            this.u_name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.u_name.Location = new System.Drawing.Point(180, 100);
            this.u_name.Name = "u_name";
            this.u_name.Size = new System.Drawing.Size(427, 25);
            this.u_name.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 139);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Company name:";
            // 
            // u_company
            // 
            this.u_company.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.u_company.Location = new System.Drawing.Point(180, 136);
            this.u_company.Name = "u_company";
            this.u_company.Size = new System.Drawing.Size(427, 25);
            this.u_company.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 175);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Job title:";
            // 
            // u_jobTitle
            // 
            this.u_jobTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.u_jobTitle.Location = new System.Drawing.Point(180, 172);
            this.u_jobTitle.Name = "u_jobTitle";
            this.u_jobTitle.Size = new System.Drawing.Size(427, 25);
            this.u_jobTitle.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 211);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Address:";
            // 
            // u_address
            // 
            this.u_address.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.u_address.Location = new System.Drawing.Point(180, 208);
            this.u_address.Name = "u_address";
            this.u_address.Size = new System.Drawing.Size(427, 25);
            this.u_address.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 247);
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "e-mail address:";
            // 
            // u_email
            // 
            this.u_email.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.u_email.Location = new System.Drawing.Point(180, 244);
            this.u_email.Name = "u_email";
            this.u_email.Size = new System.Drawing.Size(427, 25);
            this.u_email.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 283);
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            this.label6.Text = "Business phone number:";
            // 
            // u_businessPhoneNumber
            // 
            this.u_businessPhoneNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.u_businessPhoneNumber.Location = new System.Drawing.Point(180, 280);
            this.u_businessPhoneNumber.Name = "u_businessPhoneNumber";
            this.u_businessPhoneNumber.Size = new System.Drawing.Size(427, 25);
            this.u_businessPhoneNumber.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 319);
            this.label7.Name = "label7";
            this.label7.TabIndex = 12;
            this.label7.Text = "Mobile phone number:";
            // 
            // u_mobilePhoneNumber
            // 
            this.u_mobilePhoneNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.u_mobilePhoneNumber.Location = new System.Drawing.Point(180, 316);
            this.u_mobilePhoneNumber.Name = "u_mobilePhoneNumber";
            this.u_mobilePhoneNumber.Size = new System.Drawing.Size(427, 25);
            this.u_mobilePhoneNumber.TabIndex = 13;
            // 
            // CustomerInformationPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.u_name);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.u_company);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.u_jobTitle);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.u_address);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.u_email);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.u_businessPhoneNumber);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.u_mobilePhoneNumber);
            this.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CustomerInformationPage";
            this.Size = new System.Drawing.Size(621, 550);
            this.Load += new System.EventHandler(this.CustomerInformationPage_Load);
            this.WizardNext += new Wizard.UI.WizardPageEventHandler(this.CustomerInformationPage_WizardNext);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
