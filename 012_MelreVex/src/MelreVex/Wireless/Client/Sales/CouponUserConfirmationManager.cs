using System;
using System.Linq;
using System.Windows.Forms;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Client.Sales.Renovated.Coupons.Flow;
using ValnoLia.Client.Interfaces;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// Confirms that a coupon limited to user (discount) groups may be applied: the session user
    /// when he belongs to one of the coupon's groups, otherwise another user who signs in through
    /// the client's identity sign-in (IOidcClient), or a postponed approval left to the manager
    /// override.
    /// </summary>
    public class CouponUserConfirmationManager
    {
        /// <summary>
        /// IsUserInGroup result: the user's discount group is one of the coupon's groups.
        /// </summary>
        public const int InGroup = 0;
        /// <summary>
        /// IsUserInGroup result: the user has a discount group, but not one of the coupon's.
        /// </summary>
        public const int NotInGroup = 1;
        /// <summary>
        /// IsUserInGroup result: the user has no discount group at all.
        /// </summary>
        public const int NoGroup = 2;
        /// <summary>
        /// IsUserInGroup result: no active user was found.
        /// </summary>
        public const int UserNotFound = -1;

        private CouponUserConfirmationManager(string userLogin)
        {
            UserLogin = userLogin;
        }

        /// <summary>
        /// Login of the user who confirmed the coupon; null when nobody did (cancelled, refused
        /// or postponed).
        /// </summary>
        public string UserLogin { get; private set; }

        /// <summary>
        /// Asks for the confirmation of the coupon. The session user confirms it silently when he
        /// belongs to one of its groups; otherwise the cashier chooses to let another user sign in
        /// now (Yes), to postpone the approval (No) or to cancel.
        /// </summary>
        public static CouponUserConfirmationManager Create(out Confirmation confirmation, Coupon coupon)
        {
            if (coupon == null)
                throw new ArgumentNullException("coupon");

            var sessionUser = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User;
            if (InGroup == IsUserInGroup(sessionUser.OldID, coupon.UserIDs))
            {
                confirmation = Confirmation.Ok;
                return new CouponUserConfirmationManager(WirelessClient.ApplicationClient.Instance.cltCommunicationManager.UserName);
            }

            DialogResult choice = MessageBox.Show(
                "This discount needs the confirmation of a user of its user groups.\n\n" +
                "Yes: another user signs in now.\nNo: postpone the approval to a manager.\nCancel: do not apply the discount.",
                ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (DialogResult.No == choice)
            {
                confirmation = Confirmation.Postponed;
                return new CouponUserConfirmationManager(null);
            }
            if (DialogResult.Yes != choice)
            {
                confirmation = Confirmation.Cancel;
                return new CouponUserConfirmationManager(null);
            }

            // The login comes only from the identity sign-in; a null name is a cancelled sign-in.
            var oidcClient = SimpleInjectorContainer.Instance.GetInstance<IOidcClient>();
            string login = oidcClient.Authenticate((Form)null, default(LoginChoice));
            if (string.IsNullOrEmpty(login))
            {
                confirmation = Confirmation.Cancel;
                return new CouponUserConfirmationManager(null);
            }

            User user = FindUser(new User { Name = login, Active = true },
                u => string.Equals(u.Name, login, StringComparison.OrdinalIgnoreCase));
            int result = user == null ? UserNotFound : IsInGroup(user, coupon.UserIDs);
            switch (result)
            {
                case InGroup:
                    confirmation = Confirmation.Ok;
                    return new CouponUserConfirmationManager(user.Name);
                case NoGroup:
                    confirmation = Confirmation.IsDontBelongAnyGroups;
                    break;
                default:
                    confirmation = Confirmation.IsWrongLogin;
                    break;
            }
            return new CouponUserConfirmationManager(null);
        }

        /// <summary>
        /// Whether the active user with the old (int) ID belongs to one of the groups of the comma
        /// list: InGroup (0), NotInGroup, NoGroup or UserNotFound.
        /// </summary>
        public static int IsUserInGroup(int userOldID, string userIDs)
        {
            User user = FindUser(new User { ID = userOldID, Active = true }, u => u.ID == userOldID);
            return user == null ? UserNotFound : IsInGroup(user, userIDs);
        }

        private static int IsInGroup(User user, string userIDs)
        {
            object discountGroupId = user.GetValue("DiscountGroupID");
            if (discountGroupId == null || discountGroupId == DBNull.Value || user.DiscountGroupID < 0)
                return NoGroup;

            string groupId = user.DiscountGroupID.ToString();
            bool listed = (userIDs ?? string.Empty).Split(',').Any(g => g.Trim() == groupId);
            return listed ? InGroup : NotInGroup;
        }

        /// <summary>
        /// The first active user the server returns for the filter that also matches it here.
        /// </summary>
        private static User FindUser(User filter, Func<User, bool> matches)
        {
            var request = new MelreVex.Wireless.Service.ServiceMessage();
            request.AddQuery("Users", filter);
            var response = TransportFacade.GetItems(request);
            var users = response == null ? null : response.GetValue("Users") as BusinessBase.FLCollection;
            if (users == null)
                return null;
            foreach (User user in users)
                if (matches(user))
                    return user;
            return null;
        }
    }
}
