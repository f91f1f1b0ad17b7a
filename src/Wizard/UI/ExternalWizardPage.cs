namespace Wizard.UI
{
	/// <summary>
	/// A page that opens or closes the wizard, with a picture down its left side.
	/// </summary>
	public class ExternalWizardPage : WizardPage
	{
		private System.Windows.Forms.Panel u_sidebar;

		public System.Windows.Forms.Panel Sidebar
		{
			get
			{
				return u_sidebar;
			}
		}

		public ExternalWizardPage()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.u_sidebar = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// u_sidebar
			// 
			this.u_sidebar.Dock = System.Windows.Forms.DockStyle.Left;
			this.u_sidebar.Location = new System.Drawing.Point(0, 0);
			this.u_sidebar.Name = "u_sidebar";
			this.u_sidebar.Size = new System.Drawing.Size(141, 550);
			this.u_sidebar.TabIndex = 0;
			// 
			// ExternalWizardPage
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.u_sidebar);
			this.Name = "ExternalWizardPage";
			this.Size = new System.Drawing.Size(650, 550);
			this.ResumeLayout(false);
		}
	}
}
