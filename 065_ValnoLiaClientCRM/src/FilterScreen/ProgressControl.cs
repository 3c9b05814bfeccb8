/*
 * Progress-bar user control; its constructor builds five panels of step labels.
 */
using System.Windows.Forms;

namespace ValnoLia.Client.CRM.FilterScreen
{
    internal partial class ProgressControl : UserControl
    {
        public ProgressControl()
        {
            // Creates the panels and labels that SetCurrentPage shows and bolds.
            InitializeComponent();
        }
    }
}
