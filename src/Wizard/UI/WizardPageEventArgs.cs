using System.ComponentModel;

namespace Wizard.UI
{
	/// <summary>
	/// Raised before the wizard leaves a page. NewPage holds the Name of the page it goes to; a
	/// handler may change it, or set Cancel to stay on the page.
	/// </summary>
	public class WizardPageEventArgs : CancelEventArgs
	{
		private string m_newPage;

		public string NewPage
		{
			get
			{
				return m_newPage;
			}
			set
			{
				m_newPage = value;
			}
		}
	}
}
