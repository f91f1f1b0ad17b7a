/*
 * Bit flags for wizard buttons. Each value is its own bit, so Back | Next gives 3 and None means
 * no button.
 */
using System;

namespace Wizard.UI
{
	[Flags]
	public enum WizardButtons
	{
		None = 0,
		Back = 1,
		Next = 2,
		Finish = 4
	} 
}
