/*
 * Opens the request manager window and connects it to the service-side managers. After a
 * permission check, it brings an already open RequestManagerForm to the front if there is one
 * among the main form's MDI children. Otherwise it creates the form and subscribes its search,
 * vendor lookup, post, save and product update events to the matching manager methods. The fields
 * hold the managers for the most recently created window.
 */
using System.Text;
using MelreVex.Wireless.Client;
using WirelessClient;
using System.Windows.Forms;
using MelreVex.Wireless.UIP.CommissionTool;
using ValnoLia.Contract.SOS;

namespace ValnoLia.Client.SOS
{
    public class RequestManager
    {
        #region - Fields -
        IProductFilter searchEditor;
        ProductFilterManager filterMgr;
        ProductRequestManager requestManager;
        ProductUpdaterManager productUpdaterManager;
        #endregion

        #region - Implementation -
        public void ShowSORManager()
        {
            // Partial access and no access each show an error and stop; any other result goes on
            // to open the window.
            switch (ApplicationClient.ItemPermission("M033A005"))
            {
                case wscommon.Accessible.PartialAccess:
                    MessageBox.Show(ResManager.GetString(ResourceMessage.MessagePartialAccessToSOR), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                case wscommon.Accessible.NotAccessible:
                    MessageBox.Show(ResManager.GetString(ResourceMessage.MessageNotAccessToSOR), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
            }

            // Reuses an existing window by restoring and raising it, and wires no new managers.
            foreach (Form frm in ApplicationClient._MainForm.MdiChildren)
            {
                if (frm is RequestManagerForm)
                {
                    frm.BringToFront();
                    frm.WindowState = FormWindowState.Normal;
                    return;
                }
            }
            // The form is shown before its handlers are attached and before the manager
            // constructors run, and those constructors throw if the session has no service client.
            RequestManagerForm requestManagerForm = new RequestManagerForm(ApplicationClient.Instance);
            requestManagerForm.Show();
            searchEditor = requestManagerForm;
            filterMgr = new ProductFilterManager(searchEditor);
            searchEditor.OnStartSearch += filterMgr.StartSearch;
			searchEditor.OnGetVendorListSearch += filterMgr.GetVendorListSearch;

			requestManager = new ProductRequestManager();
            ((IProductRequest)requestManagerForm).OnPost += requestManager.PostRequest;
            ((IProductRequest)requestManagerForm).OnSave += requestManager.SaveDraftRequest;

            productUpdaterManager = new ProductUpdaterManager();
            ((IProductDataUpdater)requestManagerForm).ProductUpdateOn += productUpdaterManager.ProductUpdate;
        }
        #endregion
    }
}
