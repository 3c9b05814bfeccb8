/*
 * Plain data holder for one product's price-check figures: on-hand, on-order and in-transit
 * counts, the product ID and a description. PriceCheckInfoController binds an array of these to
 * its grid.
 */
using System.ComponentModel;

using Infragistics.Win.UltraWinGrid;


namespace MelreVex.Wireless.Windows.Controls {
    public class PriceCheckInfo {
        private int _onHand;
        private int _onOrder;
        private int _inTransit;
        private int _productID;
        private string _description;

        public int OnHand {
            get { return _onHand; }
            set { _onHand = value; }
        }

        public int OnOrder {
            get { return _onOrder; }
            set { _onOrder = value; }
        }

        public int InTransit {
            get { return _inTransit; }
            set { _inTransit = value; }
        }

        public int ProductID {
            get { return _productID; }
            set { _productID = value; }
        }

        public string Description {
            get { return _description; }
            set { _description = value; }
        }
    }
}
