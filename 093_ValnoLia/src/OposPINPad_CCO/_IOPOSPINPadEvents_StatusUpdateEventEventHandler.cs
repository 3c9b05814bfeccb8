/*
 * Handler type for PIN pad status update events, passing one int Data value in.
 */
using System.Runtime.InteropServices;

namespace OposPINPad_CCO
{
	[TypeIdentifier("ccb90130-b81e-11d2-ab74-0040054c3719", "OposPINPad_CCO._IOPOSPINPadEvents_StatusUpdateEventEventHandler")]
	public delegate void _IOPOSPINPadEvents_StatusUpdateEventEventHandler([In] int Data);
}
