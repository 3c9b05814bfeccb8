/*
 * Handler type for SigCap error events: three codes come in as input, and the handler can write
 * its answer back through pErrorResponse.
 */
using System.Runtime.InteropServices;

namespace OposSigCap_CCO
{
	[TypeIdentifier("ccb90190-b81e-11d2-ab74-0040054c3719", "OposSigCap_CCO._IOPOSSigCapEvents_ErrorEventEventHandler")]
	public delegate void _IOPOSSigCapEvents_ErrorEventEventHandler([In] int ResultCode, [In] int ResultCodeExtended, [In] int ErrorLocus, [In][Out] ref int pErrorResponse);
}
