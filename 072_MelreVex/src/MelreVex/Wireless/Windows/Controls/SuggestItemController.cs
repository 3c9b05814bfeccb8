/*
 * Fetches the suggested sale items for a product and store through TransportFacade, keeps them in
 * one FLCollection, and binds that collection to an optional UltraGrid. DataSourceUpdated is
 * raised after each refresh or grid assignment. Update replaces the contents, while
 * SetSuggestItemsPreselected only marks existing items and neither rebinds nor raises the event.
 */
using System;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Business.Entities.Product;
using BusinessBase;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using System.ComponentModel;

namespace MelreVex.Wireless.Windows.Controls
{
    public class SuggestItemController : System.ComponentModel.Component
    {
        public event EventHandler DataSourceUpdated;

        private System.ComponentModel.Container components = null;

        private UltraGrid _itemGrid;

        /// <summary>
        /// Created once and refilled in place by Update, so the grid and any caller holding
        /// SaleSuggestItems keep seeing the same object.
        /// </summary>
        private FLCollection _saleSuggestItems = new FLCollection(typeof(SuggestSaleItem));

        public int siCount
        {
            get { return _saleSuggestItems.Count; }
        }


        public SuggestItemController(System.ComponentModel.IContainer container)
        {
            // Required when directly put to container
            container.Add(this);

            InitializeComponent();
        }

        public SuggestItemController()
        {
            // Required when drop on the container
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        public void Update(int productID, int storeID)
        {
            // Same as calling the three-argument overload with withPlan false.
            Update(productID, storeID, false);
        }

        public void Update(int productID, int storeID, bool withPlan)
        {
            // The query and the reply both use the key "SuggestSaleItems"; the request object is a
            // SuggestSaleItem built from the product, the store and the plan flag.
            ServiceMessage message = new ServiceMessage();
            message.AddQuery("SuggestSaleItems", new SuggestSaleItem(productID, storeID, withPlan));
            message = TransportFacade.GetItems(message, null);
            _saleSuggestItems.Clear();
            _saleSuggestItems.Merge((FLCollection)message.GetValue("SuggestSaleItems"));

            // Items the reply marks Selected stay selected only when they are available, so
            // Selected true with Availability false ends up unselected; unselected items are left
            // alone.
            foreach (SuggestSaleItem item in _saleSuggestItems)
            {
                if (item.Selected)
                {
                    item.Selected = item.Availability;
                }
            }

            UpdateItemGridSource();
        }

        public void SetSuggestItemsPreselected(int[] items)
        {
            foreach (int i in items)
            {
                // Numbers that GetItem cannot resolve are skipped without error.
                SuggestSaleItem item = (SuggestSaleItem)_saleSuggestItems.GetItem(i);
                if (item != null)
                {
                    item.Selected = true;
                }
            }
        }

        private void UpdateItemGridSource()
        {
            if (_itemGrid != null)
            {
                _itemGrid.DataSource = _saleSuggestItems;
            }

            if (DataSourceUpdated != null)
            {
                // Raised with null EventArgs, and also when no grid is attached.
                DataSourceUpdated(this, null);
            }
        }

        public UltraGrid SaleSuggestItemGrid
        {
            get
            {
                return _itemGrid;
            }
            set
            {
                // Assigning a grid binds the current items at once and raises DataSourceUpdated.
                _itemGrid = value;
                UpdateItemGridSource();
            }
        }

        public FLCollection SaleSuggestItems
        {
            get
            {
                return _saleSuggestItems;
            }
        }

    }
}
