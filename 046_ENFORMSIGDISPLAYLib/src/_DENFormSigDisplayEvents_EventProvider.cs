using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace ENFORMSIGDISPLAYLib
{
	/// <summary>
	///The class contains methods that are used to connect/unconnect all types of event sinks to the object.
	/// </summary>
	internal sealed partial class _DENFormSigDisplayEvents_EventProvider : _DENFormSigDisplayEvents_Event, IDisposable
 {
		//Connection point container
		private IConnectionPointContainer m_ConnectionPointContainer;
		//Array for the event sink helper.
		private System.Collections.ArrayList m_aEventSinkHelpers;
		//Connection point instance
		private IConnectionPoint m_ConnectionPoint;

		//Initializes the class.
		private void Init() 
		{
			IConnectionPoint tmp = null;
			// Event interface ID passed to FindConnectionPoint.
			Guid tmpGuid = new Guid(new byte[] { 0x97,0x9a,4,0x5c,0x2b,0x7e,0xd2,0x11,0xa5,0xcc,0,0x60,0x97,0x92,0xd,0x12 } /* {5C049A97-7E2B-11D2-A5CC-006097920D12} */ );

			//Locate the IConnectionPoint
			
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmp);
			m_ConnectionPoint = (IConnectionPoint) tmp;
			m_aEventSinkHelpers = new ArrayList();
		}

		//Constructor accepting the connection point container.
		public _DENFormSigDisplayEvents_EventProvider (object obj) 
		{
			// Throws InvalidCastException when obj is not a connection point container.
			m_ConnectionPointContainer = (IConnectionPointContainer) obj;
			return;
		}

		//Called by user code when disposing the connection.
		public void Dispose() 
		{
			// C# cannot call Finalize directly, so it is invoked by reflection to run the cleanup
			// now.
			GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			// The cleanup has already run, so stop the finalizer from running it a second time.
			GC.SuppressFinalize(this); 
		}
	}
}
