/*
 * Drives the user's create, edit and delete actions for commission profiles. Creation runs a modal
 * dialog and passes the entered data to a caller-supplied callback. Editing opens a modeless
 * editor wired to a product searcher. Deletion asks for confirmation and then calls the profile
 * service with the row id. Callback and delete failures go to WorkspaceCore.HandleException, while
 * a null row or an unobtainable service is thrown to the caller.
 */
using System;
using System.Windows.Forms;
using DaldeNo.Api;
using ValnoLia.Contract.ComissionReconciliation.ProfileManager;
using ProfileListSchema = ValnoLia.Contract.DiscountManager.ProfileListSchema;
using ValnoLia.Documents.UI;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.ComissionReconciliation.ProfileManager
{
    internal class ProfileEditorManager
    {
        internal void CreateProfile(ProfileType mgr, IsProfileExist profExist, ProfileChange onChange)
        {
            NewCommissionProfileForm p = new NewCommissionProfileForm();

            // onChange is reached only on an OK result; a cancelled dialog or a null callback
            // changes nothing.
            if (p.ShowDialog() == DialogResult.OK)
            {
                if (onChange != null)
                {
                    try
                    {
                        onChange(p.ProfileData);
                    }
                    catch (Exception ex)
                    {
                        WorkspaceCore.HandleException(ex);
                    }
                }
            }
        }

        internal void EditProfile(ProfileData profileRow, IsProfileExist profExist, ProfileChange onCreate, ProfileChange onChange)
        {
            if (profileRow == null)
            {
                throw new ArgumentNullException("profileRow", "Profile row does not specified.");
            }

            ProfileEditorForm eform = new ProfileEditorForm(profileRow, profExist, onCreate, onChange);
            // The searcher is subscribed to the form's OnGetProducts event through the
            // IProfileEditor interface before Show, so product requests from the open form reach
            // it.
            ProfileProductsSearcher prSearcher = new ProfileProductsSearcher(eform);
            ((IProfileEditor)eform).OnGetProducts += prSearcher.GetProducts;
            // Show is modeless, so this method returns at once while the form stays open.
            eform.Show();
        }

        internal bool DeleteProfile(ProfileListSchema.ProfileListRow profileRow)
        {
            if (profileRow == null)
            {
                throw new ArgumentNullException("profileRow", "Profile row does not specified.");
            }

            DialogResult res = MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                               ResManager.GetString(ResourceMessage.ComRecProfileDelConfirmation), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo,
                                               MessageBoxIcon.Question);

            // Returning false on No tells the caller that no deletion happened.
            if (DialogResult.No == res)
            {
                return false;
            }

            // If obtaining the client fails or yields null, NotImplementedException is thrown and
            // not handled here, unlike a failed delete below.
            WirelessSvcClient<IProfileLoaderService> service;
            try
            {
                service = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IProfileLoaderService>();
            }
            catch
            {
                throw new NotImplementedException("IProfileLoaderService doe not implemented.");
            }

            if (service == null)
            {
                throw new NotImplementedException("IProfileLoaderService doe not implemented.");
            }

            try
            {
                service.ServiceOperation(o => o.DeleteProfile(profileRow.Id));
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
                // A failed delete is reported and yields false; true means the delete call
                // returned without error.
                return false;
            }

            return true;
        }
    }

}
