#region Using Directives

using System.Windows.Forms;

using ValnoLia.Documents.UI;
using ValnoLia.Client.POSClosing.Properties;

#endregion

namespace ValnoLia.Client.POSClosing.Close
{
  /// <summary>
  /// Class CancelService.
  /// </summary>
  internal class CancelService : CloseRegisterServiceBase
  {
    /// <summary>
    /// This method is invoked when and instance of the service has been initialized.
    /// </summary>
    protected override void OnInitialized()
    {
      // Every close of the window passes through this handler, including the title-bar close
      // button, not just the Cancel button.
      Screen.FormClosing += new FormClosingEventHandler(Screen_FormClosing);
    }

    /// <summary>
    /// This method is invoked when users press the Cancel button.
    /// </summary>
    public override void Invoke()
    {
      Screen.DialogResult = DialogResult.Cancel;
      Screen.Close();
    }

    #region Private Methods

    private void Screen_FormClosing(object sender, FormClosingEventArgs e)
    {
      // A close that follows a successful OK is let through without asking.
      if (Screen.DialogResult == DialogResult.OK) return;

      if (MessageBox.Show(Screen, Resources.ClosingPrompt, WorkspaceCore.MessageBoxCaption,
        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
      {
        // Answering No keeps the window open.
        e.Cancel = true;
        return;
      }
    }

    #endregion
  }
}
