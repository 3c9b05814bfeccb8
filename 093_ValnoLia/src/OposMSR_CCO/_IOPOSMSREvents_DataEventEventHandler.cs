/*
 * Handler type for MSR data events, taking a single int Status.
 */
using System.Runtime.InteropServices;

namespace OposMSR_CCO
{
	[TypeIdentifier("ccb90120-b81e-11d2-ab74-0040054c3719", "OposMSR_CCO._IOPOSMSREvents_DataEventEventHandler")]
	public delegate void _IOPOSMSREvents_DataEventEventHandler([In] int Status);
}
