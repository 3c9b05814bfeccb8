/*
 * Debug form that shows a given DataTable in a grid and sizes each column of its first band to fit
 * its content.
 */
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.CRM.FilterScreen
{
    internal partial class SaveFilterDebugForm : Form
    {

        public SaveFilterDebugForm(DataTable table)
        {
            this.InitializeComponent();
            gridSlip.DataSource = table;
            // Runs after binding, as the band's columns come from the data source.
            foreach (UltraGridColumn uc in gridSlip.DisplayLayout.Bands[0].Columns)
            {
                uc.PerformAutoResize();
            }
        }
    }
}
