/*
 * Public entry points that open the POS register, close it, or edit a closed register. Each one
 * fetches a document from Manager and shows the matching modal screen over the parent form.
 * Opening and closing first read the CashRegister.OnlyWhoOpenPOSEnabled setting. When it is on,
 * the user must pass the confirmation wizard and hold the open/close permission, and failures are
 * thrown as exceptions rather than returned. Both also fire the cash drawer before their screen
 * appears.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Client.POSClosing.Close;
using ValnoLia.Client.POSClosing.Open;

namespace ValnoLia.Client.POSClosing
{
    public class Facade
    {
        public static bool ShowOpeningScreen(Form parent)
        {


            // The unboxing cast throws if the setting is missing or is not a bool.
            bool onlywhopos = (bool) MelreVex.Wireless.Client.Config.GetConfigurationParameter("CashRegister.OnlyWhoOpenPOSEnabled");

            AuthenticationManager auth = new AuthenticationManager();

            if (onlywhopos)
            {
                if(!auth.DoAuthenticate())
                {
                    throw new MelreVex.Wireless.Exceptions.AutentificationFailedException();
                }

                // Read from the confirmed user, so this relies on DoAuthenticate having succeeded
                // just above.
                if(!auth.CRUCM.IsCloseOpenCashRegisterAllowed)
                {
                    throw new MelreVex.Wireless.Client.Exceptions.UserHasNotPermissionForThisObject();
                }
            }

            // check for existence of Tax Code for register
            if (!CheckCanOpenRegisterTaxCode(parent))
                return false;

            // Reached only after the tax-code check passed, so the drawer is not fired for a
            // register without tax codes.
            CashDrawerManager cdw = new CashDrawerManager();
            cdw.Open();

            // When the setting is off, DoAuthenticate never ran and CRUCM returns an empty
            // manager, so the account name comes from that empty instance.
            ValnoLia.Contract.POSClosing.OpenRegisterDocument doc = Manager.GetOpeningDocument(MelreVex.Wireless.Client.Config.CRRN,
                ValnoLia.Documents.UI.WorkspaceCore.GetCurrentLoginedStoreID(), auth.CRUCM.User.AccountName);
            // isStarter is true only when the item permission returns Accessible.TRUE; the value
            // is passed to the opening screen.
            bool isStarter = wscommon.Accessible.TRUE == WirelessClient.ApplicationClient.ItemPermission("M010A002S001F002F001");

            // The using block disposes the form once the modal dialog closes, whatever its result.
            using (Form frm = new OpenRegisterScreen(doc, isStarter))
            {
                frm.MdiParent = null; // Detach from MDI to prohibit their movie on top and behind of all MDI childrens.

                if (frm.ShowDialog(parent) == DialogResult.OK)
                {
                    return true;
                }
            }

            return false;
        }

        public static bool CheckCanOpenRegisterTaxCode(Form parent)
        {
            // RefreshTaxCode is called before ps_TaxCodes is counted. An empty table shows the
            // no-tax message and returns false.
            WirelessClient.Manage.Products.TaxCodeManager.RefreshTaxCode(null);

            bool result = (WirelessClient.ApplicationClient.dataset.ps_TaxCodes.Count != 0);

            if (!result)
            {
                MessageBox.Show(parent, 
                                Properties.Resources.NoTaxMessage, 
                                Properties.Resources.NoTaxTitle, 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Asterisk);
            }

            return result;
        }

        public static bool ShowClosingScreen(Form parent)
        {
            bool onlywhopos = (bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("CashRegister.OnlyWhoOpenPOSEnabled");
            ValnoLia.Contract.POSClosing.CloseRegisterDocument doc = null;

            AuthenticationManager auth = new AuthenticationManager();

            if (onlywhopos)
            {
                if (!auth.DoAuthenticate())
                {
                    throw new MelreVex.Wireless.Exceptions.AutentificationFailedException();
                }

                try
                {
                    // The closing document is fetched before the permission checks, because the
                    // ownership check below needs doc.PosOpened.UserName. A fetch failure shows a
                    // message, goes to the workspace handler and returns false.
                    doc = Manager.GetClosingDocument(
                        MelreVex.Wireless.Client.Config.CRRN,
                        ValnoLia.Documents.UI.WorkspaceCore.GetCurrentLoginedStoreID(),
                        auth.CRUCM.User.AccountName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(parent, string.Format(Properties.Resources.CloseErrorOpening, auth.CRUCM.User.AccountName), ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
                    return false;
                }

                // The super user, compared case-insensitively, skips both the permission check and
                // the rule that only the user who opened the register may close it. For example,
                // if one user opened the register, a different user with close permission still
                // gets the restriction message and an exception.
                if (string.Compare(wscommon.ApplicationConstants.SUPER_USER, auth.CRUCM.User.AccountName, true) != 0 && !auth.CRUCM.IsCloseOpenCashRegisterAllowed)
                {
                    throw new MelreVex.Wireless.Client.Exceptions.UserHasNotPermissionForThisObject();
                }

                // Unlike the super-user test, this name match is case-sensitive.
                if ((string.Compare(wscommon.ApplicationConstants.SUPER_USER, auth.CRUCM.User.AccountName, true) != 0) && (auth.CRUCM.User.AccountName != doc.PosOpened.UserName))
                {
                    MessageBox.Show(parent, 
                                    string.Format(Properties.Resources.ClosePosRestrictionInfo, auth.CRUCM.User.AccountName), 
                                    ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Asterisk);
                    throw new MelreVex.Wireless.Client.Exceptions.UserHasNotPermissionForThisObject();
                }
            }
            else
            {
                try
                {
                    // Without the setting, the document is requested for the workspace's logged-in
                    // user name and no permission check runs.
                    doc = Manager.GetClosingDocument(MelreVex.Wireless.Client.Config.CRRN,
                        ValnoLia.Documents.UI.WorkspaceCore.GetCurrentLoginedStoreID(),
                        ValnoLia.Documents.UI.WorkspaceCore.AppClient.UserName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(parent, string.Format(Properties.Resources.CloseErrorOpening, auth.CRUCM.User.AccountName), ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
                    return false;
                }
            }
            
            CashDrawerManager cdw = new CashDrawerManager();
            // The drawer fires before the closing screen is shown, whether or not the user then
            // confirms.
            cdw.Open();

            using (Form frm = new CloseRegisterScreen(doc))
            {
                frm.MdiParent = null; // Detach from MDI to prohibit their movie on top and behind of all MDI childrens.

                if (frm.ShowDialog(parent) != DialogResult.OK)
                {
                    return false;
                }
            }

            return true;
        }

        public static bool ShowEditScreen(Form parent, string batchId,string register, int location)
        {

            ValnoLia.Contract.POSClosing.EditRegisterDocument doc = null;
            
            try
            {
                // batchId, register and location identify an already closed register. If the edit
                // document cannot be loaded, the user sees a fixed English message and false is
                // returned.
                doc = Manager.GetClosedEditDocument(batchId, register, location);
            }
            catch(Exception ex)
            {
                MessageBox.Show(parent, "Register info wasn't received", ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
                return false;
            }

            using (Form frm = new EditRegisterScreen(doc))
            {
                frm.MdiParent = null; // Detach from MDI to prohibit their movie on top and behind of all MDI childrens.

                if (frm.ShowDialog(parent) != DialogResult.OK)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
