using System.Security.Principal;
using System.Threading;

namespace ValnoLia.Document.Base.Security {

    /// <summary>
    /// The context the business objects run in.
    /// </summary>
    public static class ApplicationContext {

        /// <summary>
        /// The user the business objects check roles against: the principal of the current
        /// thread.
        /// </summary>
        public static IPrincipal User {
            get { return Thread.CurrentPrincipal; }
            set { Thread.CurrentPrincipal = value; }
        }
    }
}
