using System;
using ValnoLia.Contract.TradeIn;

namespace ValnoLia.Client.TradeIn.UI.FRU
{
    /// <summary>
    /// One service of the FRU (refund and replace) screen: it hooks the screen's controls and the
    /// document's events in OnInitialized and does its work in Invoke.
    /// </summary>
    internal abstract class FRUProcessServiceBase
    {
        private string _key = String.Empty;
        private ServiceCollection _collection;
        private FRUProcessScreen _screen;

        /// <summary>
        /// ServiceCollection.Add calls this before it stores the service; OnInitialized runs last,
        /// so overrides already see the key, the collection and the screen.
        /// </summary>
        public void Init(string key, ServiceCollection collection, FRUProcessScreen screen)
        {
            _key = key;
            _collection = collection;
            _screen = screen;
            OnInitialized();
        }

        /// <summary>The key the service was added under.</summary>
        public string Key
        {
            get { return _key; }
        }

        /// <summary>The services of the same screen.</summary>
        protected ServiceCollection Services
        {
            get { return _collection; }
        }

        /// <summary>The screen the service works on.</summary>
        protected FRUProcessScreen Screen
        {
            get { return _screen; }
        }

        /// <summary>The screen's document (the returned and new products and the account date).</summary>
        protected FRUProcessDocument Document
        {
            get { return _screen == null ? null : _screen.Document; }
        }

        /// <summary>Hooks the service to the screen and the document.</summary>
        protected virtual void OnInitialized()
        {
        }

        /// <summary>Does the service's work.</summary>
        public abstract void Invoke();
    }
}
