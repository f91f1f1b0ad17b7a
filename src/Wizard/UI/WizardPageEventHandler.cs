/*
 * Signature for handlers that take a sender and a WizardPageEventArgs for a wizard page event.
 */
using System;

namespace Wizard.UI
{
	public delegate void WizardPageEventHandler(Object sender, WizardPageEventArgs e);
}
