/*
 * Form whose read-only grid, record labels and export toolbar are all built by
 * InitializeComponent; its Load handler adds nothing.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Client.POSClosing.UI;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.POSClosing.UI
{
    public partial class ErrorTransactionViewer : Form
    {
        public ErrorTransactionViewer()
        {
            InitializeComponent();
        }

        private void ErrorTransactionViewer_Load(object sender, EventArgs e)
        {

        }
    }
}
