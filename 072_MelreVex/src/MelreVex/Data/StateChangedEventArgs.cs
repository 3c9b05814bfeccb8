/*
 * Event data for a state change that carries nothing beyond EventArgs.
 */
using System;

namespace MelreVex.Data
{
	/// <summary>
    /// Classe StateChangedEventArgs.
    /// </summary>
    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs()
        {
        }
	}
}
