/*
 * Builds a white strip with three parts: the title label filling it, an 81-pixel square image
 * panel docked right, and an etched line along its bottom edge. Title, BannerImage and
 * BannerImageLayout read and write the label text and the panel's background image directly.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Wizard.UI
{
	/// <summary>
	/// The title and picture across the top of an InternalWizardPage.
	/// </summary>
	public class WizardBanner : UserControl
	{
		private Label u_title;
		private Panel u_image;
		private Wizard.Controls.EtchedLine u_etchedLine;

		public string Title
		{
			get
			{
				return u_title.Text;
			}
			set
			{
				u_title.Text = value;
			}
		}

		public Image BannerImage
		{
			get
			{
				return u_image.BackgroundImage;
			}
			set
			{
				u_image.BackgroundImage = value;
			}
		}

		public ImageLayout BannerImageLayout
		{
			get
			{
				return u_image.BackgroundImageLayout;
			}
			set
			{
				u_image.BackgroundImageLayout = value;
			}
		}

		public WizardBanner()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.u_title = new System.Windows.Forms.Label();
			this.u_image = new System.Windows.Forms.Panel();
			this.u_etchedLine = new Wizard.Controls.EtchedLine();
			this.SuspendLayout();
			// 
			// u_title
			// 
			this.u_title.Dock = System.Windows.Forms.DockStyle.Fill;
			this.u_title.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
			this.u_title.Name = "u_title";
			this.u_title.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.u_title.TabIndex = 0;
			this.u_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// u_image
			// 
			this.u_image.Dock = System.Windows.Forms.DockStyle.Right;
			this.u_image.Name = "u_image";
			this.u_image.Size = new System.Drawing.Size(81, 81);
			this.u_image.TabIndex = 1;
			// 
			// u_etchedLine
			// 
			this.u_etchedLine.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.u_etchedLine.Edge = Wizard.Controls.EtchEdge.Bottom;
			this.u_etchedLine.Name = "u_etchedLine";
			this.u_etchedLine.Size = new System.Drawing.Size(621, 2);
			// 
			// WizardBanner
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.u_title);
			this.Controls.Add(this.u_image);
			this.Controls.Add(this.u_etchedLine);
			this.Name = "WizardBanner";
			this.Size = new System.Drawing.Size(621, 81);
			this.ResumeLayout(false);
		}
	}
}
