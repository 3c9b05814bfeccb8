using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using MelreVex.Wireless.Client.Common.Forms;

namespace ValnoLia.Documents.SerialInventoryScanner
{
    /// <summary>
    /// The screen on which serial numbers of one product are scanned or typed for a document line.
    /// It holds no rules of its own: a driver (ISerialScannerDriver) gives it the serials table
    /// (SetDataSource), the on-hand count (SetAvailableCount) and the wording (SetMode), and listens
    /// to its grid and button events to check every serial.
    /// </summary>
    public partial class SerialScannerScreen : ModalForm
    {
        private int _product;
        private int _store;
        private string _productShortDescription = string.Empty;
        private string _modeVerb = string.Empty;
        private string _modePreposition = string.Empty;

        /// <summary>The OK button was pressed; the driver checks the serials and closes the screen.</summary>
        public event EventHandler OKClick;

        /// <summary>The Cancel button was pressed; the driver drops the serials and closes the screen.</summary>
        public event EventHandler CancelClick;

        /// <summary>Serials were pasted into the grid (Ctrl+V or the grid menu's Paste).</summary>
        public event EventHandler OnSerialPaste;

        /// <summary>Raised by the grid when its layout is built, so the driver can set up its columns.</summary>
        public event InitializeLayoutEventHandler InitializeLayout;

        /// <summary>Raised by the grid before a typed serial is stored in its cell.</summary>
        public event BeforeCellUpdateEventHandler BeforeCellUpdate;

        /// <summary>Raised by the grid after a serial was stored in its cell.</summary>
        public event CellEventHandler AfterCellUpdate;

        /// <summary>Raised by the grid when the button of a cell is clicked.</summary>
        public event CellEventHandler ClickCellButton;

        /// <summary>Raised by the grid before a cell is edited.</summary>
        public event CancelEventHandler BeforeEnterEditMode;

        /// <summary>Raised by the grid before the active cell is left.</summary>
        public event CancelEventHandler BeforeCellDeactivate;

        /// <param name="allowQuantityEdit">Whether the number of items may be changed on the screen.</param>
        /// <param name="receivingFromTransfer">A store receiving takes what the sending store shipped,
        /// so the receiving store's on-hand count is not shown.</param>
        public SerialScannerScreen(bool allowQuantityEdit, bool receivingFromTransfer)
        {
            InitializeComponent();
            this.txtQuantity.Enabled = allowQuantityEdit;
            this.lblAvailable.Visible = !receivingFromTransfer;
            this.txtQuantity.ValueChanged += (sender, e) => AddItemRows();
            _designedWidth = this.Width;
        }

        private readonly int _designedWidth;

        /// <summary>The drivers size the screen 225 pixels a serial column; it stays as wide as its
        /// caption, quantity, on-hand count and buttons are laid out.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, Math.Max(width, _designedWidth), height, specified);
        }

        public SerialScannerScreen(bool allowQuantityEdit)
            : this(allowQuantityEdit, false)
        {
        }

        /// <summary>The grid of serials, one row an item, one column a serial field.</summary>
        public UltraGrid Grid
        {
            get { return this.dgSerials; }
        }

        /// <summary>The menu the drivers attach to the grid (Paste).</summary>
        public ContextMenuStrip GridMenu
        {
            get { return this.gridMenu; }
        }

        /// <summary>The editor of the number of items.</summary>
        public UltraNumericEditor Editor
        {
            get { return this.txtQuantity; }
        }

        /// <summary>The label of the on-hand count, hidden where the count does not limit the scan.</summary>
        public Control AvailableQtyControl
        {
            get { return this.lblAvailable; }
        }

        /// <summary>The number of items (serial rows) the line asks for.</summary>
        public int NumberItems
        {
            get { return this.txtQuantity.Value == null || this.txtQuantity.Value == DBNull.Value ? 0 : Convert.ToInt32(this.txtQuantity.Value); }
            set { this.txtQuantity.Value = value; }
        }

        /// <summary>The product whose serials are scanned.</summary>
        public int Product
        {
            get { return _product; }
            set { _product = value; }
        }

        /// <summary>The store the serials are taken from or put in.</summary>
        public int Store
        {
            get { return _store; }
            set { _store = value; }
        }

        public string ProductShortDescription
        {
            get { return _productShortDescription; }
            set
            {
                _productShortDescription = value ?? string.Empty;
                UpdateCaption();
            }
        }

        /// <summary>Shows what the scan does with the serials, e.g. "Add".</summary>
        public void SetMode(string verb)
        {
            SetMode(verb, string.Empty);
        }

        /// <summary>Shows what the scan does with the serials and where, e.g. "Take" ... "from".</summary>
        public void SetMode(string verb, string preposition)
        {
            _modeVerb = verb ?? string.Empty;
            _modePreposition = preposition ?? string.Empty;
            UpdateCaption();
        }

        /// <summary>Shows how many items of the product the store holds.</summary>
        public void SetAvailableCount(int count)
        {
            this.lblAvailable.Text = string.Format("Available: {0}", count);
        }

        /// <summary>Binds the driver's serials table to the grid.</summary>
        public void SetDataSource(DataTable table)
        {
            this.dgSerials.DataSource = table;
            AddItemRows();
        }

        /// <summary>Gives each item the line asks for (NumberItems) its row of the serials table, in
        /// which its serial is typed or scanned; rows beyond it are left to the driver.</summary>
        private void AddItemRows()
        {
            DataTable table = this.dgSerials.DataSource as DataTable;
            while (table != null && table.Rows.Count < NumberItems)
                table.Rows.Add(table.NewRow());
        }

        private void UpdateCaption()
        {
            string text = _modeVerb.Length == 0
                ? string.Format("Serial numbers of {0}", _productShortDescription)
                : string.Format("{0} serial numbers of {1}", _modeVerb, _productShortDescription);
            if (_modePreposition.Length != 0)
                text = string.Format("{0} {1} the store", text, _modePreposition);
            this.lblMode.Text = text.Trim();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (OKClick != null)
                OKClick(this, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CancelClick != null)
                CancelClick(this, e);
        }

        private void menuPaste_Click(object sender, EventArgs e)
        {
            if (OnSerialPaste != null)
                OnSerialPaste(this, e);
        }

        private void dgSerials_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V and Shift+Insert paste a list of serials instead of one cell's text.
            if (((e.Control && e.KeyCode == Keys.V) || (e.Shift && e.KeyCode == Keys.Insert)) && OnSerialPaste != null)
            {
                OnSerialPaste(this, EventArgs.Empty);
                e.Handled = true;
            }
        }

        private void dgSerials_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            if (InitializeLayout != null)
                InitializeLayout(sender, e);
        }

        private void dgSerials_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (BeforeCellUpdate != null)
                BeforeCellUpdate(sender, e);
        }

        private void dgSerials_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (AfterCellUpdate != null)
                AfterCellUpdate(sender, e);
        }

        private void dgSerials_ClickCellButton(object sender, CellEventArgs e)
        {
            if (ClickCellButton != null)
                ClickCellButton(sender, e);
        }

        private void dgSerials_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            if (BeforeEnterEditMode != null)
                BeforeEnterEditMode(sender, e);
        }

        private void dgSerials_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            if (BeforeCellDeactivate != null)
                BeforeCellDeactivate(sender, e);
        }
    }
}
