/*
 * Handler type for MSR status update events, passing one int Data value.
 */
using System.Runtime.InteropServices;

namespace OposMSR_CCO
{
	[TypeIdentifier("ccb90120-b81e-11d2-ab74-0040054c3719", "OposMSR_CCO._IOPOSMSREvents_StatusUpdateEventEventHandler")]
	public delegate void _IOPOSMSREvents_StatusUpdateEventEventHandler([In] int Data);
}
