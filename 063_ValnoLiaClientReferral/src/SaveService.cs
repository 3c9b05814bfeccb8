/*
 * Sends the document to the manager to be saved, replaces the screen's document with the returned
 * list, rebinds the grid through the SetupSource service and reports success. Wireless errors are
 * shown with their own message and rethrown for callers such as save-and-close; other errors get a
 * generic message and are logged. The Save button handler swallows whatever is rethrown.
 */
using System;
using System.Windows.Forms;

namespace ValnoLia.Client.Referral
{
  internal class SaveService : ReferralServiceBase
  {
    protected override void OnInitialized()
    {
      Screen.buttonSave.Click += buttonSave_Click;
    }

    public override void Invoke()
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        Screen.SetDocument(Manager.SaveList(Document));
        // The first referral of the returned list is dropped and the rest marked unchanged, the
        // same steps the initial load takes.
        Screen.Document.Referrals.RemoveAt(0);
        Screen.Document.AcceptChanges();
        Services["SetupSource"].Invoke();
        Cursor.Current = Cursors.Default;
        MessageBox.Show(Properties.Resources.SavedOK, ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
      }
      catch (MelreVex.Wireless.WirelessException ex)
      {
        Cursor.Current = Cursors.Default;
        MessageBox.Show(Screen, ex.Message, ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        throw;
      }
      catch (Exception ex)
      {
        Cursor.Current = Cursors.Default;
        if (ex is MelreVex.Wireless.WirelessException || ex.GetType().IsSubclassOf(typeof(MelreVex.Wireless.WirelessException)))
          throw;

        // Catch unforeseen errors
        MessageBox.Show(Properties.Resources.SaveError, ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
      }
    }

    private void buttonSave_Click(object sender, EventArgs e)
    {
      try
      {
        Invoke();
      }
      catch
      {
      }
    }
  }
}
