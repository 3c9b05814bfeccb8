/*
 * Binds the grid to the document's code list after InitializerService has loaded it.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.PlanOptionCodes
{
  class SetupSourceService: PlanOptionServiceBase
  {
    public override void Invoke()
    {
      Screen.gridPlanOptionCodes.DataSource = Screen.Document.PlanOptionCodes;
    }
  }
}
