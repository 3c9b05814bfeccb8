/*
 * Opens the permission administration forms as MDI children of the main application window, but
 * only after a permission check on each form's item code passes.
 */
using System.Windows.Forms;


namespace MelreVex.Wireless.Client.PermissionsEngine
{
    /// <summary>
    /// Acciones del motor de permisos.
    /// </summary>
    public class PermissionsEngineActions
    {
        #region Actions

        /// <summary>
        /// Muestra el Mantenimiento de Perfiles de Permisos
        /// </summary>
        public void ShowRolePermissionManager()
        {
            // When this check fails there is no else branch here, so the form is simply not opened
            // and this method shows no message.
            if (WirelessClient.ApplicationClient.CheckPermission("M909A002S001", true))
            {
                RolePermissionManager fRolePermissionManager = new RolePermissionManager();
                // Making the form an MDI child keeps it inside the main window instead of opening
                // a separate top-level window.
                fRolePermissionManager.MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
                fRolePermissionManager.Show();
            }
        }

        /// <summary>
        /// Muestra las Relaciones de Roles de Usuarios
        /// </summary>
        public void ShowUserRoleStoreManager()
        {
            // Any access level other than None is enough to open the form. The other two actions
            // use CheckPermission with a flag instead of testing the level.
            if (WirelessClient.ApplicationClient.ItemPermission("M909A002S002") != wscommon.Accessible.None)
            {
                UserRoleStoreManager fUserRoleStoreManager = new UserRoleStoreManager();
                fUserRoleStoreManager.MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
                fUserRoleStoreManager.Show();
            }
            else
            {
                // The access denied text comes from the resource manager, so the message follows
                // the application's resources.
                MessageBox.Show(ResManager.GetString(ResourceMessage.AccessDenied), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Muestra los Permisos de Usuario
        /// </summary>
        public void ShowUserPermissionManager()
        {
            if (WirelessClient.ApplicationClient.ItemPermission("M909A002S003") != wscommon.Accessible.None)
            {
                UserPermissionManager fUserPermissionManager = new UserPermissionManager();
                fUserPermissionManager.MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
                fUserPermissionManager.Show();
            }
            else
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.AccessDenied), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
 
        #endregion

    }
}
