/*
 * Runs the inherited save and then closes the screen; a wireless error, which the save rethrows,
 * skips the close and is swallowed here.
 */
using System;
using System.Windows.Forms;

namespace ValnoLia.Client.Referral
{
  internal class SaveCloseService : SaveService
  {
    protected override void OnInitialized()
    {
      Screen.buttonSaveClose.Click += buttonSaveClose_Click;
    }

    public override void Invoke()
    {
      try
      {
        base.Invoke();
        Screen.Close();
      }
      catch
      {
      }
    }

    private void buttonSaveClose_Click(object sender, EventArgs e)
    {
      Invoke();
    }
  }
}
