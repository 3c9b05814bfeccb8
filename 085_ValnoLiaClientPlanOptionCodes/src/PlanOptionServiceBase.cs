/*
 * Gives each plan option service its owning control as Screen, which is null if the owner is
 * another type, along with that control's document.
 */
using Cursors = System.Windows.Forms.Cursors;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Client.PlanOptionCodes
{
  class PlanOptionServiceBase: ServiceBase
  {
    public PlanOptionCodesControl Screen
    {
      get { return OwnerControl as PlanOptionCodesControl; }
    }

    public Contract.PlanOptionCodes.PlanOptionCodeListDocument Document
    {
      get { return Screen.Document; }
    }
  }
}
