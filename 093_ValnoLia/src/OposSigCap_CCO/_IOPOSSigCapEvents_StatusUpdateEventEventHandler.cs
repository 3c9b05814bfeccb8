/*
 * Handler type for SigCap status update events, passing one int Data value in.
 */
using System.Runtime.InteropServices;

namespace OposSigCap_CCO
{
	[TypeIdentifier("ccb90190-b81e-11d2-ab74-0040054c3719", "OposSigCap_CCO._IOPOSSigCapEvents_StatusUpdateEventEventHandler")]
	public delegate void _IOPOSSigCapEvents_StatusUpdateEventEventHandler([In] int Data);
}
