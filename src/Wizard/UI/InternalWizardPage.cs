/*
 * Docks a WizardBanner across the top of the page and exposes it through Banner for setting its
 * title and picture.
 */
namespace Wizard.UI
{
	/// <summary>
	/// A page inside the wizard's steps, with a banner across its top.
	/// </summary>
	public class InternalWizardPage : WizardPage
	{
		private WizardBanner u_banner;

		public WizardBanner Banner
		{
			get
			{
				return u_banner;
			}
		}

		public InternalWizardPage()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.u_banner = new WizardBanner();
			this.SuspendLayout();
			// 
			// u_banner
			// 
			this.u_banner.Dock = System.Windows.Forms.DockStyle.Top;
			this.u_banner.Location = new System.Drawing.Point(0, 0);
			this.u_banner.Name = "u_banner";
			this.u_banner.Size = new System.Drawing.Size(621, 81);
			this.u_banner.TabIndex = 0;
			// 
			// InternalWizardPage
			// 
			this.Controls.Add(this.u_banner);
			this.Name = "InternalWizardPage";
			this.Size = new System.Drawing.Size(621, 550);
			this.ResumeLayout(false);
		}
	}
}
