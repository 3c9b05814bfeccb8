/*
 * Keeps one FLCollection for each product-related entity type and binds it to an UltraGrid as soon
 * as that grid is assigned through the matching property, so each grid displays a collection this
 * component owns. The collections are created once along with the component and are never
 * replaced, so a grid assigned later gets the same instance. The main Collection is instead
 * created lazily from GetEntityType the first time it is read; assigning Grid binds to it, and
 * assigning null unbinds the current grid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

using bs = BusinessBase;
using bt = MelreVex.Business;
using ewp = MelreVex.Wireless.Business.Entities.Product;

namespace MelreVex.Wireless.Windows.Controls {
    public class PMControl : System.ComponentModel.Component {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Each collection is typed by the entity class passed to its constructor; the grid
        /// properties below only point grids at these instances.
        /// </summary>
        private bs.FLCollection m_SuggestItemCollection = new bs.FLCollection(typeof(ewp.SuggestItem));
        private bs.FLCollection m_StoreProductCollection = new bs.FLCollection(typeof(bt.Ps_Stores_ProductsItem));
        private bs.FLCollection m_StoreCarrierCollection = new bs.FLCollection(typeof(bt.Ps_Stores_Product_CarrierItem));
        private bs.FLCollection _upcAliasCollection = new bs.FLCollection(typeof(ewp.ProductAlias));
        private bs.FLCollection _productVendors = new bs.FLCollection(typeof(ewp.ProductVendor));
        private bs.FLCollection _productSerial = new bs.FLCollection(typeof(ewp.ProductSerialInfo));
        private bs.FLCollection _productFeatures = new bs.FLCollection(typeof(ewp.ProductFeatures));

        UltraGrid m_SuggestItemGrid;
        UltraGrid m_StoreProductGrid;
        UltraGrid m_StoreCarrierGrid;
        UltraGrid _upcAliasGrid;
        UltraGrid _productVendorsGrid;
        UltraGrid _productSerialGrid;
        UltraGrid _productFeaturesGrid;

        /// <summary>
        /// Adding itself to the container lets the container dispose this component along with its
        /// other components.
        /// </summary>
        public PMControl(System.ComponentModel.IContainer container) {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }
        public PMControl() {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///

            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }

        #endregion

        /// <summary>
        /// Supplies the entity type for the lazily created main Collection, so changing it changes
        /// what Grid shows.
        /// </summary>
        protected Type GetEntityType() {
            return typeof(bt.Ps_ProductsItem);
        }
        /// <summary>
        /// A non-null grid is stored and bound to the suggest-item collection; null is ignored and
        /// the previous grid is kept, and the StoreProduct, StoreCarrier, UPCAlias and
        /// ProductVendors setters behave the same way.
        /// </summary>
        public UltraGrid SuggestItemGrid {
            get {
                return m_SuggestItemGrid;
            }
            set {
                if (value != null) {
                    m_SuggestItemGrid = value;
                    m_SuggestItemGrid.DataSource = m_SuggestItemCollection;
                }

            }

        }
        public UltraGrid StoreProductGrid {
            get {
                return m_StoreProductGrid;
            }
            set {
                if (value != null) {
                    m_StoreProductGrid = value;
                    m_StoreProductGrid.DataSource = m_StoreProductCollection;
                }

            }

        }
        public UltraGrid StoreCarrierGrid {
            get {
                return m_StoreCarrierGrid;
            }
            set {
                if (value != null) {
                    m_StoreCarrierGrid = value;
                    m_StoreCarrierGrid.DataSource = m_StoreCarrierCollection;
                }

            }

        }
        public UltraGrid UPCAliasGrid {
            get {
                return _upcAliasGrid;
            }
            set {
                if (value != null) {
                    _upcAliasGrid = value;
                    _upcAliasGrid.DataSource = _upcAliasCollection;
                }

            }

        }
        public UltraGrid ProductVendorsGrid {
            get {
                return _productVendorsGrid;
            }
            set {
                if (value != null) {
                    _productVendorsGrid = value;
                    _productVendorsGrid.DataSource = _productVendors;
                }

            }

        }
        /// <summary>
        /// Unlike the setters above, this one and ProductFeaturesGrid also store null, and the grid
        /// that was bound before keeps its DataSource.
        /// </summary>
        public UltraGrid ProductSerialGrid {
            get {
                return _productSerialGrid;
            }
            set {
                _productSerialGrid = value;
                if (value != null) {
                    _productSerialGrid.DataSource = _productSerial;
                }

            }

        }
        public UltraGrid ProductFeaturesGrid {
            get {
                return _productFeaturesGrid;
            }
            set {
                _productFeaturesGrid = value;
                if (value != null) {
                    _productFeaturesGrid.DataSource = _productFeatures;
                }

            }

        }

        private bs.FLCollection m_Collection;
        /// <summary>
        /// Created on first read with the type from GetEntityType; every later read returns the
        /// same instance, so the null check in Grid's setter always passes.
        /// </summary>
        public bs.FLCollection Collection {
            get {
                if (m_Collection == null)
                    m_Collection = new bs.FLCollection(GetEntityType());
                return m_Collection;
            }
        }

        private UltraGrid m_Grid;
        /// <summary>
        /// A non-null grid is bound to Collection, and reading Collection in the check creates it
        /// if needed. Null clears the current grid's DataBindings and forgets that grid; null when
        /// no grid is set does nothing.
        /// </summary>
        public UltraGrid Grid {
            get {
                return m_Grid;
            }
            set {
                if (value != null && Collection != null) {
                    m_Grid = value;
                    m_Grid.DataSource = Collection;
                }
                if (value == null && m_Grid != null) {
                    m_Grid.DataBindings.Clear();
                    m_Grid = null;
                }
            }
        }
    }
}
