using System.ComponentModel;

using Infragistics.Win.UltraWinGrid;


namespace MelreVex.Wireless.Windows.Controls {
    public class PriceCheckInfoController : System.ComponentModel.Component {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        private UltraGrid _grid;
        /// <summary>
        /// Starts as an empty array, so a grid bound before any data shows no rows instead of
        /// failing.
        /// </summary>
        private PriceCheckInfo[] _coll = new PriceCheckInfo[0];

        public PriceCheckInfoController(IContainer container) {
            container.Add(this);
            InitializeComponent();
        }

        public PriceCheckInfoController() {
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

        /// <summary>
        /// The grid is bound when assigned. Assigning null only drops the reference and leaves the
        /// previous grid's DataSource in place.
        /// </summary>
        public UltraGrid Grid {
            get { return _grid; }
            set {
                _grid = value;
                if (_grid != null) {
                    _grid.DataSource = _coll;
                }

            }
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
    }
}
