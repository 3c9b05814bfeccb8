/*
 * Opens the profile manager form in two ways: as a modal picker that returns the chosen profile
 * id, or as a non-modal window that needs a permission and reuses an already open copy among the
 * main form's MDI children. Both paths build a ProfileEditorManager and pass its create, edit and
 * delete methods to the form. They then attach a ProfileLoader to the form's profile events before
 * showing it. A separate static method reads the active profile list straight from the loader
 * service.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ValnoLia.Contract.ComissionReconciliation.ProfileManager;
using ProfileListSchema = ValnoLia.Contract.DiscountManager.ProfileListSchema;
namespace ValnoLia.Client.ComissionReconciliation.ProfileManager.ProfileEditors
{
    public class ProfileManager
    {

        /// <summary>
        /// Получить список активных профилей.
        /// </summary>
        /// <returns>Список активных профилей.</returns>
        public static DataTable GetProfileActiveList()
        {
            DaldeNo.Api.WirelessSvcClient<IProfileLoaderService> service;
            try
            {
                // If getting the client fails for any reason, the error is replaced with
                // NotImplementedException, so callers never see the original exception type.
                service = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IProfileLoaderService>();
            }
            catch
            {
                throw new NotImplementedException("IProfileLoaderService does not implemented.");
            }

            // Passing true asks for the active profiles only; the result is the ProfileList table
            // of the returned schema.
            return service.ServiceOperation<ProfileListSchema>(o => o.GetProfileList(true)).ProfileList;
        }

        public static int ShowSubDialerCommissionProfileManagerList()
        {
            ProfileEditorManager editorManager = new ProfileEditorManager();

            ProfileManagerForm profileManager = new ProfileManagerForm(WirelessClient.ApplicationClient.Instance, editorManager.CreateProfile, editorManager.EditProfile, editorManager.DeleteProfile);
            // The picker uses the short mode; the standalone window at the other call site uses
            // full mode.
            profileManager.IsShortMode = true;

            // подключаем общий функционал
            ProfileLoader profileLoader = new ProfileLoader(profileManager);
            ((IProfileLoader)profileManager).OnGetProfile += profileLoader.OnGetProfile;
            ((IProfileLoader)profileManager).OnGetActiveProfile += profileLoader.OnGetProfileActive;

            // The form is made a top-level window, because WinForms does not allow an MDI child to
            // be shown modally.
            profileManager.MdiParent = null;
            profileManager.StartPosition = FormStartPosition.CenterScreen;

            try
            {
                // Only OK yields the selected id; Cancel, closing the window or any other result
                // gives -1.
                if (profileManager.ShowDialog() == DialogResult.OK)
                {
                    return profileManager.SelectedProfileId;
                }
                else
                    return -1;
            }
            finally
            {
                // ShowDialog does not dispose the form, so it is released here even if showing it
                // throws.
                profileManager.Dispose();
            }
        }


        // открыть список профилей
        public static void ShowSubDialerCommissionProfileManager()
        {
            // Without the permission the window is not opened at all.
            if (!WirelessClient.ApplicationClient.CheckPermission("M014A008", true))
                return;
            // The first open profile manager is brought forward and restored; if it is visible it
            // is reused, and if it is hidden the loop stops and a new window is created.
            foreach (Form mdiChild in WirelessClient.ApplicationClient._MainForm.MdiChildren)
            {
                if (mdiChild is ProfileManagerForm)
                {
                    mdiChild.BringToFront();
                    mdiChild.WindowState = FormWindowState.Normal;
                    if (mdiChild.Visible)
                        return;
                    break;
                }
            }

            ProfileEditorManager editorManager = new ProfileEditorManager();

            ProfileManagerForm profileManager = new ProfileManagerForm(WirelessClient.ApplicationClient.Instance, editorManager.CreateProfile, editorManager.EditProfile, editorManager.DeleteProfile);
            profileManager.IsShortMode = false;

            // подключаем общий функционал
            ProfileLoader profileLoader = new ProfileLoader(profileManager);
            ((IProfileLoader)profileManager).OnGetProfile += profileLoader.OnGetProfile;
            ((IProfileLoader)profileManager).OnGetActiveProfile += profileLoader.OnGetProfileActive;

            // Show returns at once and the method does not keep the form, so the window lives on
            // its own until the user closes it.
            profileManager.Show();
        }

        

    }
}
