/*
 * When the plan option codes grid gets a right mouse press, the row under the cursor is selected
 * through a GridHelper that is created once the service is initialized.
 */
using System.Windows.Forms;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Client.PlanOptionCodes
{
  class ContextMenuService: PlanOptionServiceBase
  {
    GridHelper _helper;

    protected override void OnInitialized()
    {
      _helper = new GridHelper(Screen.gridPlanOptionCodes);
      Screen.gridPlanOptionCodes.MouseDown += Grid_MouseDown;
    }

		void Grid_MouseDown( object sender, MouseEventArgs e )
		{
			if(e.Button == MouseButtons.Right)
				_helper.SelectRowUnderCursor(e.Location);
		}

  }
}
