/*
 * Holds the two channel groups a SessionManager uses, one for authentication calls and one for
 * business calls. Each group is created with a reference back to this context, and the context
 * keeps its owning manager so the groups can reach it. Only the business group is a
 * BusinessServiceGroupChannels, and only it has rotation turned on.
 */
namespace MelreVex.Wireless.Security.Client
{
    public class TransportContext
    {
        private GroupChannels _authenticationServiceGroup;
        private GroupChannels _businessServiceGroup;
        private readonly SessionManager _ownerSessionManager;

        internal TransportContext(SessionManager ownerSessionManager)
        {
            _ownerSessionManager = ownerSessionManager;
            _authenticationServiceGroup = new GroupChannels(this);
            _businessServiceGroup = new BusinessServiceGroupChannels(this);
            _businessServiceGroup.NeedRotate = true;
        }
        
        internal SessionManager OwnerSessionManager
        {
            get { return _ownerSessionManager; }
        }

        public GroupChannels AuthenticationServices
        {
            get { return _authenticationServiceGroup; }
        }

        public GroupChannels BusinessServiceGroup
        {
            get { return _businessServiceGroup; }
        }
    }
}
