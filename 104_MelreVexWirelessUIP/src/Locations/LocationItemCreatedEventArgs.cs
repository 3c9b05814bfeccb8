/*
 * Hands event handlers a LocationItem paired with an UltraTreeNode; both are set once in the
 * constructor and are read-only afterwards.
 */
using System;
using Infragistics.Win.UltraWinTree;
using MelreVex.Wireless.Business;

namespace MelreVex.Wireless.UIP.Locations {
    public class LocationItemCreatedEventArgs : EventArgs {
        private LocationItem _locationItem;
        private UltraTreeNode _treeNode;
        /// <summary>
        /// Neither argument is null-checked, so handlers may receive null from either property.
        /// </summary>
        public LocationItemCreatedEventArgs(LocationItem locItem, UltraTreeNode treeNode) {
            _locationItem = locItem;
            _treeNode = treeNode;
        }
        public LocationItem Location {
            get { return _locationItem; }
        }
        public UltraTreeNode TreeNode {
            get { return _treeNode; }
        }

    }
}
