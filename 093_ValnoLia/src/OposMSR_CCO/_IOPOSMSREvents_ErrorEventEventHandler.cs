/*
 * Handler type for MSR error events: three codes come in as input, and the handler can write its
 * answer back through pErrorResponse.
 */
using System.Runtime.InteropServices;

namespace OposMSR_CCO
{
	[TypeIdentifier("ccb90120-b81e-11d2-ab74-0040054c3719", "OposMSR_CCO._IOPOSMSREvents_ErrorEventEventHandler")]
	public delegate void _IOPOSMSREvents_ErrorEventEventHandler([In] int ResultCode, [In] int ResultCodeExtended, [In] int ErrorLocus, [In][Out] ref int pErrorResponse);
}
