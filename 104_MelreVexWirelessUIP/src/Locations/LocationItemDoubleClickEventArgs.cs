/*
 * Hands event handlers one LocationItem, set once by the constructor and read-only afterwards;
 * unlike the created-event arguments, it carries no tree node.
 */
using System;
using Infragistics.Win.UltraWinTree;
using MelreVex.Wireless.Business;

namespace MelreVex.Wireless.UIP.Locations {
    public class LocationItemDoubleClickEventArgs : EventArgs {
        private LocationItem _locationItem;
        /// <summary>
        /// A null locItem is stored unchanged.
        /// </summary>
        public LocationItemDoubleClickEventArgs(LocationItem locItem) {
            _locationItem = locItem;
        }
        public LocationItem Location {
            get { return _locationItem; }
        }
    }
}
