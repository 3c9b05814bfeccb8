/*
 * Event data holding one connection state, fixed at construction. GroupChannels raises it only
 * when the state actually changes.
 */
using System;

namespace MelreVex.Wireless.Security.Client
{
	public class ConnectionStateChangedEventArgs: EventArgs
	{
		private readonly ConnectionStateType _connectionState;

		public ConnectionStateChangedEventArgs(ConnectionStateType connectionState)
		{
			_connectionState = connectionState;
		}

		public ConnectionStateType ConnectionState
		{
			get { return _connectionState; }
		}
	}
}
