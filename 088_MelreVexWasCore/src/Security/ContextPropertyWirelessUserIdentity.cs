/*
 * A remoting context property that carries one wireless user identity under its fixed property
 * name, so code holding the context can read the user back through WirelessUser.
 */
using System;
using System.Runtime.Remoting.Contexts;

namespace MelreVex.Was.Core.Security
{
    public class ContextPropertyWirelessUserIdentity : IContextProperty
    {
        /// <summary>
        /// Set only in the constructor and returned as given, so a null identity is stored and
        /// returned as null.
        /// </summary>
        private readonly WirelessUserIdentity _wirelessUser;

        internal const string ContextPropertyName = "ContextPropertyWirelessUserIdentity";

        public ContextPropertyWirelessUserIdentity(WirelessUserIdentity wirelessUser)
        {
            this._wirelessUser = wirelessUser;
        }

        public WirelessUserIdentity WirelessUser
        {
            get { return _wirelessUser; }
        }

        #region IContextProperty Members

        void IContextProperty.Freeze(Context newContext)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        bool IContextProperty.IsNewContextOK(Context newCtx)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        string IContextProperty.Name
        {
            get { return ContextPropertyName; }
        }

        #endregion
    }
}
