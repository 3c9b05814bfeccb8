using System;
using System.Data;
using System.Windows.Forms;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Documents.Sales;

namespace ValnoLia.Client.CreditChecks
{
    /// <summary>
    /// Entry point of the credit checks for the screens that list or open the check sites.
    /// </summary>
    public static class CreditCheckComponent
    {
        /// <summary>Permission key of the credit checks; without it no site opens.</summary>
        private const string CreditCheckSignature = "M010A002S008";

        /// <summary>Setting that switches a site on; the site ID is padded to two digits.</summary>
        private const string CheckSiteSetting = "CreditChecks.CreditCheckSite_{0:00}";

        /// <summary>The window of a check site: a browser on the carrier's site, made for the site's name.</summary>
        private const string CheckSiteFormType = "WirelessClient.Manage.Accounts.CustomerCreditCheck";
        private const string CheckSiteFormAssembly = "ClientLibrary";

        /// <summary>
        /// The credit check sites (columns ID and Name) as the server lists them.
        /// </summary>
        public static DataTable GetCheckSites()
        {
            return CreditChecksManager.GetCreditCheckListStatic().Tables["CheckSites"];
        }

        /// <summary>
        /// The credit check process of the cash register: the user picks one of the sites the
        /// store may open (the only one opens at once), and that site opens beside the register.
        /// Nothing opens when no site is available or the user cancels.
        /// </summary>
        /// <param name="owner">The window that owns the messages and the site chooser.</param>
        /// <param name="cashRegister">The cash register the check is run from.</param>
        public static void OpenCreditCheckProcess(IWin32Window owner, ICashRegister cashRegister)
        {
            DataTable sites = GetAllowedCheckSites();

            if (sites.Rows.Count == 0)
            {
                MessageBox.Show(owner, "No credit check site is available.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            int siteID;
            if (sites.Rows.Count == 1)
            {
                siteID = Convert.ToInt32(sites.Rows[0]["ID"]);
            }
            else
            {
                using (CheckSiteChooserForm chooser = new CheckSiteChooserForm(sites))
                {
                    if (chooser.ShowDialog(owner) != DialogResult.OK || chooser.SelectedSiteID < 0)
                    {
                        return;
                    }
                    siteID = chooser.SelectedSiteID;
                }
            }

            OpenCheckSiteById(siteID, cashRegister.GetForm());
        }

        /// <summary>
        /// Opens the check site with the given ID in its own window. A site that isn't listed, is
        /// switched off, or lacks the credit check permission shows a message and opens nothing.
        /// </summary>
        /// <param name="id">The site ID (column ID of GetCheckSites).</param>
        /// <param name="owner">The form that owns the message.</param>
        public static void OpenCheckSiteById(int id, Form owner)
        {
            DataRow site = null;
            foreach (DataRow row in GetAllowedCheckSites().Rows)
            {
                if (Convert.ToInt32(row["ID"]) == id)
                {
                    site = row;
                    break;
                }
            }

            if (site == null)
            {
                MessageBox.Show(owner, "The credit check site is not available.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The window takes the application (added by CreateFormInstance), the customer screen
            // it fills from (none: the check starts from the register, not a customer screen) and
            // the site's name, which picks the carrier.
            Form checkSite = (Form)TaskManager.Instance.CreateFormInstance(CheckSiteFormType, CheckSiteFormAssembly,
                null, Convert.ToString(site["Name"]));
            checkSite.Show();
        }

        /// <summary>
        /// The check sites the store may open: those switched on in the settings, and none without
        /// the credit check permission (the rule the register's site buttons follow).
        /// </summary>
        private static DataTable GetAllowedCheckSites()
        {
            DataTable sites = GetCheckSites();
            DataTable allowed = sites.Clone();

            if (WirelessClient.ApplicationClient.ItemPermission(CreditCheckSignature) != wscommon.Accessible.Y)
            {
                return allowed;
            }

            foreach (DataRow row in sites.Rows)
            {
                if (ValnoLia.Documents.UI.WorkspaceCore.GetConfigurationParameterBool(string.Format(CheckSiteSetting, row["ID"])))
                {
                    allowed.ImportRow(row);
                }
            }
            return allowed;
        }
    }
}
