/*
 * Service states, each a distinct power of two from 1 to 16.
 */
namespace ValnoLia.Client.Referral
{
  internal enum ServiceStatuses
  {
    Enable = 1,
    Disable = 2,
    Hidden = 2 * 2,
    Checked = 2 * 2 * 2,
    Unchecked = 2 * 2 * 2 * 2
  }
}
