/*
 * Wraps a SimpleSecurityManager so sales screens can ask whether the current cash-register user
 * may perform specific actions. Create either reuses the helper's default security manager or
 * prompts the user to sign in and builds a manager from the returned access token, reporting a
 * cancelled or failed sign-in through an out flag. CreateEmpty always uses the default manager.
 * Each permission property checks one fixed signature and, while IsAccessDeniedMessageEnabled is
 * true, shows an access-denied box when the answer is no.
 */
using System.Windows.Forms;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business2.Permissions;

namespace WirelessClient.Manage.Sales
{
    public class CashRegisterUserConfirmationManager
    {
        SimpleSecurityManager _simpleSecurityManager;

        /// <summary>
        /// Private, so instances come only from Create or CreateEmpty; the denial message starts
        /// out enabled.
        /// </summary>
        private CashRegisterUserConfirmationManager()
        {
            IsAccessDeniedMessageEnabled = true;
        }

        /// <summary>
        /// The returned instance is never null, but after a null token its security manager is
        /// still unset, so callers must check isCancel before using User or any permission
        /// property.
        /// </summary>
        public static CashRegisterUserConfirmationManager Create(out bool isCancel, bool doTender)
        {
            isCancel = false;
            CashRegisterUserConfirmationManager deleteLimitSecurityManager = new CashRegisterUserConfirmationManager();

            // The interactive sign-in is skipped only when tendering and the helper says
            // confirmation is not required; every other combination prompts for credentials.
            if (doTender && !CashRegisterSecurityManagerHelper.IsUserCongfirmationRequered)
            {
                deleteLimitSecurityManager._simpleSecurityManager = CashRegisterSecurityManagerHelper.CreateCashRegisterSecurityManager();
            }
            else
            {
                string accessToken = SimpleInjectorContainer.Instance.GetInstance<ValnoLia.Client.Interfaces.IOidcClient>().Authenticate((Form)null, ValnoLia.Client.Interfaces.LoginChoice.FremontSecurity);
                if (accessToken == null)
                {
                    isCancel = true;
                    return deleteLimitSecurityManager;
                }
                deleteLimitSecurityManager._simpleSecurityManager = CashRegisterSecurityManagerHelper.CreateCashRegisterSecurityManager(accessToken);
                // The wrong-login flag is read from the SimpleSecurityManager type rather than
                // from the instance just built; the instance is still returned, with isCancel set
                // to true.
                if (SimpleSecurityManager.IsWrongLogin)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.WrongUserNameOrPassword), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    isCancel = true;
                }
            }

            return deleteLimitSecurityManager;
        }

        public static CashRegisterUserConfirmationManager CreateEmpty()
        {
            return new CashRegisterUserConfirmationManager { _simpleSecurityManager = CashRegisterSecurityManagerHelper.CreateCashRegisterSecurityManager() };
        }

        public MelreVex.Wireless.Contract.Security.Messages.WirelessUser User
        {
            get { return _simpleSecurityManager.User; }
        }

        public bool IsTenderAllowed
        {
            get { return IsActionAllowed("M010A002S001F001"); }
        }

        public bool IsChangeCriditCardProviderAllowed
        {
            get { return IsActionAllowed("M010A002S001F004"); }
        }

        public bool IsCloseOpenCashRegisterAllowed
        {
            get { return IsActionAllowed("M010A002S001F002"); }
        }

        public bool IsDropMoneyAllowed
        {
            get { return IsActionAllowed("M010A002S001F003"); }
        }

        public bool IsPickUpMoneyAllowed
        {
            get { return IsActionAllowed("M010A002S027"); }
        }

        public bool IsAcceptPaymentAllowed
        {
            get { return IsActionAllowed("M010A002S001F007"); }
        }

        public bool IsIssueRefundAllowed
        {
            get { return IsActionAllowed("M010A002S001F008"); }
        }

        public bool IsReturnOperationAllowed
        {
            get { return IsActionAllowed("M010A002S001F005"); }
        }

        /// <summary>
        /// Unlike the private IsActionAllowed, this never shows the access-denied message, whatever
        /// IsAccessDeniedMessageEnabled says.
        /// </summary>
        public bool IsActionAllowedSimple(string signature)
        {
            return _simpleSecurityManager.IsActionAllowed(signature) == wscommon.Accessible.YES;
        }

        /// <summary>
        /// Only wscommon.Accessible.YES counts as allowed; any other value is treated as a denial.
        /// </summary>
        private bool IsActionAllowed(string signature)
        {
            bool isAccessAllowed = _simpleSecurityManager.IsActionAllowed(signature) == wscommon.Accessible.YES;
            if (!isAccessAllowed && IsAccessDeniedMessageEnabled)
                MessageBoxEx.ShowAccessDeniedException();

            return isAccessAllowed;
        }

        /// <summary>
        /// Setting this to false lets callers read the permission properties silently.
        /// </summary>
        public bool IsAccessDeniedMessageEnabled { get; set; }
    }
}
