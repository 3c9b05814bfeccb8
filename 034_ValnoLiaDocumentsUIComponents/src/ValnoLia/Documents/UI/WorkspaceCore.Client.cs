// Part of WorkspaceCore that needs WirelessClient.ApplicationClient (072, pending: waits for WW.Common.Data,
// wscommon.UserAccessControl.PermissionManager and WirelessDataSet): rename it to WorkspaceCore.Client.cs
// when ApplicationClient compiles. The full-diagnostics checker finds no error in it.
using System.Windows.Forms;

using WirelessClient;

namespace ValnoLia.Documents.UI
{
    /// <summary>
    /// The members of WorkspaceCore read from the running client (ApplicationClient): the main
    /// form, the signed-in user and store.
    /// </summary>
    public static partial class WorkspaceCore
    {
        /// <summary>
        /// The application's main form. It is the MDI container, so documents screens set it as
        /// their MdiParent and own their dialogs with it. Null before the main form is created.
        /// </summary>
        public static Form MdiParent
        {
            get { return ApplicationClient.ApplicationMainForm; }
        }

        /// <summary>
        /// The application's main form, used as the owner of message boxes.
        /// </summary>
        public static Form MainForm
        {
            get { return ApplicationClient.ApplicationMainForm; }
        }

        /// <summary>
        /// The running client: signed-in user, permissions and the connection to the server.
        /// </summary>
        public static ApplicationClient AppClient
        {
            get { return ApplicationClient.Instance; }
        }

        /// <summary>
        /// The ID of the store (location) the user is signed in to.
        /// </summary>
        public static int GetCurrentLoginedStoreID()
        {
            return ApplicationClient.GetCurrentStoreIdentity();
        }

        /// <summary>
        /// The ID of the signed-in user; 0 when no user profile is loaded.
        /// </summary>
        public static int GetCurrentLoginedUserID()
        {
            return ApplicationClient.Instance.UserId;
        }
    }
}
