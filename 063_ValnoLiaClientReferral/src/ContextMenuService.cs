/*
 * Makes a right mouse press on the referrals grid select the row under the pointer, using a grid
 * helper created once when the service initializes.
 */
using System.Windows.Forms;

namespace ValnoLia.Client.Referral
{
  internal class ContextMenuService : ReferralServiceBase
  {
    private ValnoLia.Documents.UI.Core.GridHelper _helper;

    protected override void OnInitialized()
    {
      _helper = new ValnoLia.Documents.UI.Core.GridHelper(Screen.gridReferrals);
      Screen.gridReferrals.MouseDown += Grid_MouseDown;
    }

    private void Grid_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
        _helper.SelectRowUnderCursor(e.Location);
    }
  }
}
