using System;

namespace ValnoLia.Client.CreditChecks.Pull
{
    /// <summary>
    /// Event data that hands back the state the caller gave when it started the operation.
    /// </summary>
    public class EventArgsState : EventArgs
    {
        public EventArgsState(object state)
        {
            State = state;
        }

        /// <summary>The caller's state, as given.</summary>
        public object State { get; private set; }
    }
}
