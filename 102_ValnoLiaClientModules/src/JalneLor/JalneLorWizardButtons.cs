/*
 * Single-bit flags naming wizard buttons, so pages can combine them into one value.
 */
namespace ValnoLia.Client.Modules.JalneLor
{
    using System;

	[Flags]
	public enum JalneLorWizardButtons
	{
		None = 0,
		Prev = 1,
		Next = 2,
		Finish = 4,
		Cancel = 8,
		Retry = 16
	}
}
