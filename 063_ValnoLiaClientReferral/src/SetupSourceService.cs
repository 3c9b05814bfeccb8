/*
 * Binds the referrals grid to the screen document's current referral list.
 */
namespace ValnoLia.Client.Referral
{
  internal class SetupSourceService : ReferralServiceBase
  {
    public override void Invoke()
    {
      Screen.gridReferrals.DataSource = Screen.Document.Referrals;
    }
  }
}
