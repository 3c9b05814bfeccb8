/*
 * Handler type for PIN pad error events: three codes come in as input, and the handler can write
 * its answer back through pErrorResponse.
 */
using System.Runtime.InteropServices;

namespace OposPINPad_CCO
{
	[TypeIdentifier("ccb90130-b81e-11d2-ab74-0040054c3719", "OposPINPad_CCO._IOPOSPINPadEvents_ErrorEventEventHandler")]
	public delegate void _IOPOSPINPadEvents_ErrorEventEventHandler([In] int ResultCode, [In] int ResultCodeExtended, [In] int ErrorLocus, [In][Out] ref int pErrorResponse);
}
