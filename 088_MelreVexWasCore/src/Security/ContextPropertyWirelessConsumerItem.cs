/*
 * A remoting context property that carries one wireless consumer item under the fixed name
 * WirelessConsumer, so code holding the context can read the consumer back through the
 * WirelessConsumer property.
 */
using System;
using System.Runtime.Remoting.Contexts;

namespace MelreVex.Was.Core.Security
{
    internal class ContextPropertyWirelessConsumerItem : IContextProperty
    {
        /// <summary>
        /// Set only in the constructor and returned as given, so a null item is stored and returned
        /// as null.
        /// </summary>
        private readonly WirelessConsumerItem _wirelessConsumerItem;

        internal const string ContextPropertyName = "WirelessConsumer";

        public ContextPropertyWirelessConsumerItem(WirelessConsumerItem wirelessConsumerItem)
        {
            this._wirelessConsumerItem = wirelessConsumerItem;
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



        public WirelessConsumerItem WirelessConsumer
        {
            get { return _wirelessConsumerItem; }
        }
    }

}
