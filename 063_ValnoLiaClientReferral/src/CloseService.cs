using System;
using System.Windows.Forms;

namespace ValnoLia.Client.Referral
{
  internal class CloseService : ReferralServiceBase
  {
    protected override void OnInitialized()
    {
      Screen.buttonClose.Click += buttonClose_Click;
      Screen.FormClosing += Screen_FormClosing;
    }

    public override void Invoke()
    {
      try
      {
        Screen.Close();
      }
      catch
      {
      }
    }

    private void buttonClose_Click(object sender, EventArgs e)
    {
      Invoke();
    }

    private void Screen_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Ya no hay control
      if (!Screen.IsHandleCreated)
        return;

      // Document no se ha podido cargar:
      if (Document == null)
        return;

      // Forzar la salida de la edición, a pesar de cerrar la pantalla estando la cuadrícula en edición:
      Screen.gridReferrals.UpdateData();

      if (Document.IsChanged)
        switch (MessageBox.Show(Properties.Resources.ExitConfirmation, ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
        {
          case DialogResult.Yes:
            // This close is cancelled and SaveClose calls Close again; after AcceptChanges that
            // second pass has no changes to ask about.
            e.Cancel = true;
            Services["SaveClose"].Invoke();
            break;
          // Cancel keeps the screen open; No falls through and closes, discarding changes.
          case DialogResult.Cancel:
            e.Cancel = true;
            break;
        }
    }
  }
}
