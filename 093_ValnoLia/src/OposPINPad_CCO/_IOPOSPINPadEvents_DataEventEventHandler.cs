/*
 * Handler type for PIN pad data events, taking a single int Status.
 */
using System.Runtime.InteropServices;

namespace OposPINPad_CCO
{
	[TypeIdentifier("ccb90130-b81e-11d2-ab74-0040054c3719", "OposPINPad_CCO._IOPOSPINPadEvents_DataEventEventHandler")]
	public delegate void _IOPOSPINPadEvents_DataEventEventHandler([In] int Status);
}
