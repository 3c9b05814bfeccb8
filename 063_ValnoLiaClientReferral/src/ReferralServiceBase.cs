namespace ValnoLia.Client.Referral {
    using ValnoLia.Contract.Referral;

    /// <summary>
    /// Base class for services working on the referral list screen.
    /// </summary>
    internal class ReferralServiceBase : ServiceBase {

        #region Properties

        public ReferralManagerScreen Screen {
            get { return OwnerControl as ReferralManagerScreen; }
        }

        /// <summary>
        /// Throws if the owner is not a ReferralManagerScreen, because Screen is then null.
        /// </summary>
        public ReferralListDocument Document { get { return Screen.Document; } }

        #endregion
    }
}
