/*
 * Handler type for SigCap data events, taking a single int Status.
 */
using System.Runtime.InteropServices;

namespace OposSigCap_CCO
{
	[TypeIdentifier("ccb90190-b81e-11d2-ab74-0040054c3719", "OposSigCap_CCO._IOPOSSigCapEvents_DataEventEventHandler")]
	public delegate void _IOPOSSigCapEvents_DataEventEventHandler([In] int Status);
}
