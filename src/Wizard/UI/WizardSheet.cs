/*
 * Runs a page-at-a-time dialog: OnLoad places every page in Pages into the page panel, hidden and
 * filling it, and shows the first. Button clicks, and PressButton calls from pages, go through
 * PressButton. Next and Back ask the active page's handler through MovePage, and SetActivePage
 * asks the new page before swapping visibility; m_activePage is the state they share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Wizard.UI
{
	/// <summary>
	/// The wizard's window: shows its Pages one at a time, in order, with Back, Next, Finish and
	/// Cancel buttons.
	/// </summary>
	public class WizardSheet : Form
	{
		/// <summary>
		/// Fill this before the form loads, because OnLoad places only the pages already in the
		/// list into the panel.
		/// </summary>
		private List<WizardPage> m_pages = new List<WizardPage>();
		private WizardPage m_activePage;

		private Panel u_pagePanel;
		private Panel u_buttonPanel;
		private Wizard.Controls.EtchedLine u_etchedLine;
		private Button u_backButton;
		private Button u_nextButton;
		private Button u_finishButton;
		private Button u_cancelButton;

		public List<WizardPage> Pages
		{
			get
			{
				return m_pages;
			}
		}

		public WizardSheet()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			foreach (WizardPage page in m_pages)
			{
				page.Visible = false;
				page.Dock = DockStyle.Fill;
				u_pagePanel.Controls.Add(page);
			}
			if (m_pages.Count > 0)
				SetActivePage(0);
		}

		public void SetWizardButtons(WizardButtons buttons)
		{
			u_backButton.Enabled = (buttons & WizardButtons.Back) != 0;
			u_nextButton.Enabled = (buttons & WizardButtons.Next) != 0;
			u_finishButton.Enabled = (buttons & WizardButtons.Finish) != 0;
			// Enter goes to Finish when it is enabled, else to Next.
			this.AcceptButton = u_finishButton.Enabled ? u_finishButton : u_nextButton;
		}

		/// <summary>
		/// Does what a click on the button does, whether it is enabled or not.
		/// </summary>
		public void PressButton(WizardButtons buttons)
		{
			// Only one action is taken when several flags are set, in the order Finish, Next,
			// Back. Finish closes the form unless the page's handler cancels.
			if ((buttons & WizardButtons.Finish) != 0)
			{
				CancelEventArgs e = new CancelEventArgs();
				m_activePage.OnWizardFinish(e);
				if (!e.Cancel)
					Close();
			}
			else if ((buttons & WizardButtons.Next) != 0)
				MovePage(1);
			else if ((buttons & WizardButtons.Back) != 0)
				MovePage(-1);
		}

		/// <summary>
		/// The page's handler sees the Name of the page in that direction, and may cancel the move
		/// or name another page.
		/// </summary>
		private void MovePage(int step)
		{
			// Example: with three pages and the second active, Next gives index 2, so NewPage is
			// the third page's Name. From the last page, index 3 is out of range, NewPage is null,
			// and nothing moves unless the handler names a page.
			int index = m_pages.IndexOf(m_activePage) + step;
			WizardPageEventArgs e = new WizardPageEventArgs();
			e.NewPage = index >= 0 && index < m_pages.Count ? m_pages[index].Name : null;
			if (step > 0)
				m_activePage.OnWizardNext(e);
			else
				m_activePage.OnWizardBack(e);

			// The target is found by Name, so with duplicate names the first match is shown.
			if (!e.Cancel && e.NewPage != null)
				SetActivePage(m_pages.FindIndex(page => page.Name == e.NewPage));
		}

		private void SetActivePage(int index)
		{
			// Buttons are set before the page's SetActive handler runs, so a handler that calls
			// SetWizardButtons has the last word. Finish stays disabled unless a handler enables
			// it.
			SetWizardButtons(index == 0 ? WizardButtons.Next : WizardButtons.Back | WizardButtons.Next);
			CancelEventArgs e = new CancelEventArgs();
			m_pages[index].OnSetActive(e);
			// A cancelled activation leaves the old page showing and m_activePage unchanged.
			if (e.Cancel)
				return;

			if (m_activePage != null)
				m_activePage.Visible = false;
			m_activePage = m_pages[index];
			m_activePage.Visible = true;
		}

		private void u_backButton_Click(object sender, EventArgs e)
		{
			PressButton(WizardButtons.Back);
		}

		private void u_nextButton_Click(object sender, EventArgs e)
		{
			PressButton(WizardButtons.Next);
		}

		private void u_finishButton_Click(object sender, EventArgs e)
		{
			PressButton(WizardButtons.Finish);
		}

		/// <summary>
		/// Closes without raising any page event.
		/// </summary>
		private void u_cancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			this.u_pagePanel = new System.Windows.Forms.Panel();
			this.u_buttonPanel = new System.Windows.Forms.Panel();
			this.u_etchedLine = new Wizard.Controls.EtchedLine();
			this.u_backButton = new System.Windows.Forms.Button();
			this.u_nextButton = new System.Windows.Forms.Button();
			this.u_finishButton = new System.Windows.Forms.Button();
			this.u_cancelButton = new System.Windows.Forms.Button();
			this.u_buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// u_pagePanel
			// 
			this.u_pagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.u_pagePanel.Name = "u_pagePanel";
			this.u_pagePanel.TabIndex = 0;
			// 
			// u_buttonPanel
			// 
			this.u_buttonPanel.Controls.Add(this.u_etchedLine);
			this.u_buttonPanel.Controls.Add(this.u_backButton);
			this.u_buttonPanel.Controls.Add(this.u_nextButton);
			this.u_buttonPanel.Controls.Add(this.u_finishButton);
			this.u_buttonPanel.Controls.Add(this.u_cancelButton);
			this.u_buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.u_buttonPanel.Name = "u_buttonPanel";
			this.u_buttonPanel.Size = new System.Drawing.Size(650, 48);
			this.u_buttonPanel.TabIndex = 1;
			// 
			// u_etchedLine
			// 
			this.u_etchedLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.u_etchedLine.Edge = Wizard.Controls.EtchEdge.Top;
			this.u_etchedLine.Name = "u_etchedLine";
			this.u_etchedLine.Size = new System.Drawing.Size(650, 2);
			// 
			// u_backButton
			// 
			this.u_backButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.u_backButton.Location = new System.Drawing.Point(305, 13);
			this.u_backButton.Name = "u_backButton";
			this.u_backButton.Size = new System.Drawing.Size(75, 23);
			this.u_backButton.TabIndex = 0;
			this.u_backButton.Text = "< &Back";
			this.u_backButton.Click += new System.EventHandler(this.u_backButton_Click);
			// 
			// u_nextButton
			// 
			this.u_nextButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.u_nextButton.Location = new System.Drawing.Point(386, 13);
			this.u_nextButton.Name = "u_nextButton";
			this.u_nextButton.Size = new System.Drawing.Size(75, 23);
			this.u_nextButton.TabIndex = 1;
			this.u_nextButton.Text = "&Next >";
			this.u_nextButton.Click += new System.EventHandler(this.u_nextButton_Click);
			// 
			// u_finishButton
			// 
			this.u_finishButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.u_finishButton.Location = new System.Drawing.Point(467, 13);
			this.u_finishButton.Name = "u_finishButton";
			this.u_finishButton.Size = new System.Drawing.Size(75, 23);
			this.u_finishButton.TabIndex = 2;
			this.u_finishButton.Text = "&Finish";
			this.u_finishButton.Click += new System.EventHandler(this.u_finishButton_Click);
			// 
			// u_cancelButton
			// 
			this.u_cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.u_cancelButton.Location = new System.Drawing.Point(563, 13);
			this.u_cancelButton.Name = "u_cancelButton";
			this.u_cancelButton.Size = new System.Drawing.Size(75, 23);
			this.u_cancelButton.TabIndex = 3;
			this.u_cancelButton.Text = "Cancel";
			this.u_cancelButton.Click += new System.EventHandler(this.u_cancelButton_Click);
			// 
			// WizardSheet
			// 
			this.CancelButton = this.u_cancelButton;
			this.ClientSize = new System.Drawing.Size(650, 598);
			this.Controls.Add(this.u_pagePanel);
			this.Controls.Add(this.u_buttonPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WizardSheet";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Help Request Wizard";
			this.u_buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
