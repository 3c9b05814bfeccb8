/*
 * Delegate for line display status update events: it passes one int, and its attribute keys COM
 * type equivalence.
 */
using System.Runtime.InteropServices;

namespace OposLineDisplay_CCO
{
	[TypeIdentifier("ccb90100-b81e-11d2-ab74-0040054c3719", "OposLineDisplay_CCO._IOPOSLineDisplayEvents_StatusUpdateEventEventHandler")]
	public delegate void _IOPOSLineDisplayEvents_StatusUpdateEventEventHandler([In] int Data);
}
