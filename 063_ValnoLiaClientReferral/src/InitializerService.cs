using System;
using System.Threading;

using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;

namespace ValnoLia.Client.Referral
{
  internal class InitializerService : ReferralServiceBase
  {
    public override void Invoke()
    {
      // Loading runs on a thread-pool thread so the form stays responsive; only grid binding and
      // focus work are marshalled back to the UI thread.
      ThreadPool.QueueUserWorkItem(LoadData);

      // KeyActionMapping
      var gridKeyActionMapping = new GridKeyActionMapping(Keys.Enter, UltraGridAction.NextCellByTab, 0, 0, 0, 0);
      // Enter acts like Tab inside the grid, moving to the next cell instead of committing the
      // row.
      Screen.gridReferrals.KeyActionMappings.Add(gridKeyActionMapping);
    }

    private void LoadData(object state)
    {
      try
      {
        Screen.SetDocument(Manager.ReadList());
        // The first entry is dropped before AcceptChanges, so its removal never counts as a
        // pending change.
        Screen.Document.Referrals.RemoveAt(0);
        Screen.Document.AcceptChanges();
        // Without a window handle, Invoke would throw, so binding is skipped.
        if (Screen.IsHandleCreated)
          Screen.Invoke(new MethodInvoker(SetupSource));
      }
      catch (Exception ex)
      {
        if (Screen.IsHandleCreated)
          Screen.Invoke(new MethodInvoker(delegate
          {
            MessageBox.Show(Screen, Properties.Resources.ErrorLoadReferrals, ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            //Log the exception
            ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
            Screen.tableLayoutProgress.Visible = false;
          }));
      }
    }

    private void SetupSource()
    {
      // Runs on the UI thread; binding must precede the focus and tab steps below.
      Services["SetupSource"].Invoke();

      // Ocultar Splash
      Screen.tableLayoutProgress.Visible = false;

      // dar el foco al posible control que este apto en la pantalla
      Screen.buttonClose.Focus();

      // Forzar los eventos inmediatos (Update de cambios en grid, etc.)
      Application.DoEvents();

      // Posicionar la primera casilla editable
      Screen.ProcessTabKey();

      // Forzar los eventos inmediatos (Apertura de AutoLOVs, etc.)
      Application.DoEvents();
    }


  }
}
