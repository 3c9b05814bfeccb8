/*
 * Opens one of three tool windows, each behind a permission check. Each public method asks the
 * application client for the access level of its own item key, and shows a message box and stops
 * when access is NotApplicable or None. Otherwise it searches the main form's MDI children for an
 * open instance of the target form type, and brings the first match forward and restores it
 * instead of opening a second copy. A new form is created and shown only when no match exists. The
 * class keeps no state of its own; everything it reads comes from
 * WirelessClient.ApplicationClient.
 */
using System.Text;
using MelreVex.Wireless.Client;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.BinMenuManager
{
    public class BinMenuManager
    {
        /// <summary>
        /// Opens the bin and grade codes window, or reuses the open one, when the user has access.
        /// </summary>
        public void ShowBinAndCodes()
        {
            wscommon.Accessible access;
            // The string key chooses which permission is checked; each method uses its own key.
            access = WirelessClient.ApplicationClient.ItemPermission("M033A003");
            // The two denial levels show different resource messages. Any other Accessible value
            // falls through, and the window is opened.
            if (wscommon.Accessible.NotApplicable == access)
            {
                System.Windows.Forms.MessageBox.Show(ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.M033A001Error_NoPermissionAccess), (ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            else if (wscommon.Accessible.None == access)
            {
                System.Windows.Forms.MessageBox.Show(ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.M029A001Error_NoPermissionIn), (ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            // Only one instance of this form type is opened this way: the first matching child is
            // reused, and the method returns.
            foreach (System.Windows.Forms.Form frm in WirelessClient.ApplicationClient._MainForm.MdiChildren)
            {

                if (frm is ValnoLia.Client.BinAndGradeCodes.BinAndGradeCodesForm)
                {
                    frm.BringToFront();
                    // BringToFront alone would leave a minimized child minimized, so the window
                    // state is reset to Normal as well.
                    frm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    return;
                }
            }
            // Reached only when no open instance was found above.
            ValnoLia.Client.BinAndGradeCodes.BinAndGradeCodesForm frm1 = new ValnoLia.Client.BinAndGradeCodes.BinAndGradeCodesForm();
            frm1.Show();

        }
        /// <summary>
        /// Same permission check, reuse and open flow as ShowBinAndCodes, with its own key and the
        /// rule manager form.
        /// </summary>
        public void ShowBinRuleManager()
        {
            wscommon.Accessible access;
            access = WirelessClient.ApplicationClient.ItemPermission("M033A004");
            if (wscommon.Accessible.NotApplicable == access)
            {
                System.Windows.Forms.MessageBox.Show(ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.M033A001Error_NoPermissionAccess), (ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            else if (wscommon.Accessible.None == access)
            {
                System.Windows.Forms.MessageBox.Show(ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.M029A001Error_NoPermissionIn), (ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            foreach (System.Windows.Forms.Form frm in WirelessClient.ApplicationClient._MainForm.MdiChildren)
            {

                if (frm is ValnoLia.Client.BinRuleManager.BinRuleManagerForm)
                {
                    frm.BringToFront();
                    frm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    return;
                }
            }
            ValnoLia.Client.BinRuleManager.BinRuleManagerForm frm1 = new ValnoLia.Client.BinRuleManager.BinRuleManagerForm();
            frm1.Show();

        }
		/// <summary>
		/// Same flow again for the transfer tool, with its own key.
		/// </summary>
		public void ShowBinTransferTool()
		{
			wscommon.Accessible access;
			access = WirelessClient.ApplicationClient.ItemPermission("M033A002");
			if (wscommon.Accessible.NotApplicable == access)
			{
				System.Windows.Forms.MessageBox.Show(ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.M033A001Error_NoPermissionAccess), (ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				return;
			}
			else if (wscommon.Accessible.None == access)
			{
				System.Windows.Forms.MessageBox.Show(ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.M029A001Error_NoPermissionIn), (ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				return;
			}

			foreach (System.Windows.Forms.Form frm in WirelessClient.ApplicationClient._MainForm.MdiChildren)
			{

				if (frm is ValnoLia.Client.BinTransferTool.BinTransferToolForm)
				{
					frm.BringToFront();
					frm.WindowState = System.Windows.Forms.FormWindowState.Normal;
					return;
				}
			}
			// Unlike the other two forms, this constructor takes the application client's
			// Instance.
			ValnoLia.Client.BinTransferTool.BinTransferToolForm frm1 = new ValnoLia.Client.BinTransferTool.BinTransferToolForm(WirelessClient.ApplicationClient.Instance);
			frm1.Show();

		}
	}

}
