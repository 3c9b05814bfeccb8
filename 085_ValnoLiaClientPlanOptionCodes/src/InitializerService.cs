/*
 * Reads the plan option codes on a thread-pool thread, then marshals back to the UI thread either
 * to bind the grid through the SetupSource service and hide the loading panel, or to report the
 * error. Return is also mapped to move to the next cell, as Tab does.
 */
using System;
using System.Windows.Forms;
using Threading = System.Threading;

using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.PlanOptionCodes
{
  class InitializerService: PlanOptionServiceBase
  {
    public override void Invoke()
    {
      Threading.ThreadPool.QueueUserWorkItem(LoadData);
      var keyAction = new GridKeyActionMapping(Keys.Return, UltraGridAction.NextCellByTab, 0, 0, 0, 0);
      Screen.gridPlanOptionCodes.KeyActionMappings.Add(keyAction);
    }
		private void LoadData(object state)
    {
      try
			{
        // This runs on the worker thread. A null list makes SetDocument throw, which sends control
        // to the error path.
        Screen.SetDocument(Manager.ReadList(Document.PlanOptionId));

        // Invoke cannot marshal without a window handle, so in that case the loading panel stays
        // visible.
        if (Screen.IsHandleCreated)
        {
          Screen.Invoke(new MethodInvoker(SetupSource));
        }
			}
			catch(Exception error)
			{
        if (Screen.IsHandleCreated)
        {
          Screen.Invoke(new MethodInvoker(delegate
          {
            System.Windows.Forms.MessageBox.Show(Screen, Properties.Resources.ErrorLoadCodes, ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            ValnoLia.Documents.UI.WorkspaceCore.HandleException(error);
            Screen.tableLayoutProgress.Visible = false;
          }));
        }
      }
		}
    
    void SetupSource()
    {
      Services["SetupSource"].Invoke();
      Screen.tableLayoutProgress.Visible = false;
    }

  }
}
