/*
 * Gates the chart-of-accounts screens behind one permission check and opens them, either as a
 * free-standing manager window or as a modal picker that hands back the chosen account row, and it
 * also plugs accounting tabs into the product, department and category editors. Each of the four
 * chart entry points asks ItemPermission for the same item key and stops, after a message over the
 * main form, when the answer is no access or read-only. The three SelectAccount overloads differ
 * only in the constructor arguments they pass to ChartOfAccountsManagerForm, then run the same
 * show, read Selected, dispose sequence and return null on any outcome but OK. The Load methods
 * build a tab control around the supplied editor and dock it into the given page, while the cash
 * register method leaves form creation to TaskManager.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MelreVex.Manage.Product;
using CashRegisterManagement = WirelessClient.Manage.Admin.CashRegisterManagement;

namespace ValnoLia.Client.QBIntegration
{
    /// <summary>
    /// Entry points for the chart of accounts and accounting tabs.
    /// </summary>
    public class ChartOfAccountsComponent
    {
        /// <summary>
        /// Show the chart of accounts manager
        /// </summary>
        public void ShowChartOfAccountsManager()
        {
            // Determine permission.

            wscommon.Accessible nResult = WirelessClient.ApplicationClient.ItemPermission("M072CHA1");

            // Only these two results are refused; any other value returned by ItemPermission falls
            // through and opens the manager.
            if (wscommon.Accessible.NO_ACCESSIBLE == nResult)
            {
                // The message is owned by the application main form so it appears over it; text
                // and caption both come from the shared resource manager.
                MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.Not_Acess_Permission_Message),
                                     MelreVex.Wireless.Client.ResManager.DefaultMessageCaption);
                return;
            }
            else if (wscommon.Accessible.READ_ACCESIBLE == nResult)
            {
                // Read-only access is refused too, with its own message, so opening the manager
                // needs more than read access under this check.
                MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.Read_Acess_Permission_Message),
                                MelreVex.Wireless.Client.ResManager.DefaultMessageCaption);
                return;
            }


            // Shown modeless with Show, so this method returns at once and neither disposes the
            // form nor touches MdiParent, unlike the select paths below.
            ChartOfAccountsManagerForm chartOfAccountsManagerForm = new ChartOfAccountsManagerForm();
            chartOfAccountsManagerForm.Show();
        }


        /// <summary>
        /// Select a chart account
        /// </summary>
        /// <returns>A row in datatable</returns>
        public static DataRow SelectAccount()
        {
            // Same item key and same two refusals as the manager entry point; the caller gets null
            // both when access is refused and when the picker is cancelled, so null alone cannot
            // tell the two apart.
            wscommon.Accessible nResult = WirelessClient.ApplicationClient.ItemPermission("M072CHA1");

            if (wscommon.Accessible.NO_ACCESSIBLE == nResult)
            {
                MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.Not_Acess_Permission_Message),
                                     MelreVex.Wireless.Client.ResManager.DefaultMessageCaption);
                return null;
            }
            else if (wscommon.Accessible.READ_ACCESIBLE == nResult)
            {
                MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.Read_Acess_Permission_Message),
                                    MelreVex.Wireless.Client.ResManager.DefaultMessageCaption);
                return null;
            }

            // The true argument is what these three selection overloads add over the plain manager
            // constructor used above.
            ChartOfAccountsManagerForm chartOfSelectManagerForm = new ChartOfAccountsManagerForm(true);
            // Clearing MdiParent keeps the picker a top-level window, so ShowDialog can run it
            // modally over the main form.
            chartOfSelectManagerForm.MdiParent = null;

            // Blocks until the picker closes; only DialogResult.OK yields a row, while Cancel or
            // closing the window falls to the null return below.
            DialogResult dialogResult = chartOfSelectManagerForm.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);

            if (DialogResult.OK == dialogResult)
            {
                // Selected is read before Dispose so the row is taken while the form is still
                // alive; a form shown with ShowDialog is not disposed when it closes, hence the
                // explicit Dispose on both paths.
                DataRow selected = chartOfSelectManagerForm.Selected;
                chartOfSelectManagerForm.Dispose();
                return selected;
            }

            chartOfSelectManagerForm.Dispose();
            return null;
        }
        /// <summary>
        /// Select account with special type
        /// </summary>
        /// <param name="accType">Type account</param>
        /// <returns>A DataRow object containing Account</returns>
        public static DataRow SelectAccount(int accType)
        {
            // Same as the parameterless overload except accType is forwarded, e.g.
            // SelectAccount(3) builds the picker with (true, 3); how the type narrows the list is
            // up to the form.
            wscommon.Accessible nResult = WirelessClient.ApplicationClient.ItemPermission("M072CHA1");

            if (wscommon.Accessible.NO_ACCESSIBLE == nResult)
            {
                MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.Not_Acess_Permission_Message),
                                     MelreVex.Wireless.Client.ResManager.DefaultMessageCaption);
                return null;
            }
            else if (wscommon.Accessible.READ_ACCESIBLE == nResult)
            {
                MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.Read_Acess_Permission_Message),
                                    MelreVex.Wireless.Client.ResManager.DefaultMessageCaption);
                return null;
            }

            ChartOfAccountsManagerForm chartOfSelectManagerForm = new ChartOfAccountsManagerForm(true, accType);
            chartOfSelectManagerForm.MdiParent = null;

            DialogResult dialogResult = chartOfSelectManagerForm.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);

            if (DialogResult.OK == dialogResult)
            {
                DataRow selected = chartOfSelectManagerForm.Selected;
                chartOfSelectManagerForm.Dispose();
                return selected;
            }

            // Reached on any dialog result other than OK.
            chartOfSelectManagerForm.Dispose();
            return null;
        }

        /// <summary>
        /// Select account with special type and account, account is assigned to appear as default
        /// </summary>
        /// <param name="accType">Type account</param>
        /// <param name="account">The account appear as default</param>
        /// <returns>A Datarow object containing account</returns>
        public static DataRow SelectAccount(int accType, int account)
        {
            // Both accType and the default account are forwarded; the permission and dispose logic
            // is repeated in all three overloads, so a change to one has to be made in the others
            // as well.
            wscommon.Accessible nResult = WirelessClient.ApplicationClient.ItemPermission("M072CHA1");

            if (wscommon.Accessible.NO_ACCESSIBLE == nResult)
            {
                MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.Not_Acess_Permission_Message),
                                     MelreVex.Wireless.Client.ResManager.DefaultMessageCaption);
                return null;
            }
            else if (wscommon.Accessible.READ_ACCESIBLE == nResult)
            {
                MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.Read_Acess_Permission_Message),
                                    MelreVex.Wireless.Client.ResManager.DefaultMessageCaption);
                return null;
            }

            ChartOfAccountsManagerForm chartOfSelectManagerForm = new ChartOfAccountsManagerForm(true, accType, account);
            chartOfSelectManagerForm.MdiParent = null;

            DialogResult dialogResult = chartOfSelectManagerForm.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);

            if (DialogResult.OK == dialogResult)
            {
                DataRow selected = chartOfSelectManagerForm.Selected;
                chartOfSelectManagerForm.Dispose();
                return selected;
            }

            // Any result other than OK ends here with the form disposed and null returned.
            chartOfSelectManagerForm.Dispose();
            return null;
        }
        /// <summary>
        /// Show the Manager form for cash register
        /// </summary>
        public void ShowCashRegisterListManager()
        {
            // Only the form type is handed over, so construction and showing are left to
            // TaskManager, and no permission check is made on this path.
            MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(typeof(CashRegisterManagement.CashRegisterListForm));
        }

        /// <summary>
        /// Load product tab for product editor
        /// </summary>
        /// <param name="page">Tab page control</param>
        /// <param name="editor">Product editor</param>
        public void LoadProductAccounts(TabPage page, MelreVex.Manage.Product.ProductEditor editor)
        {
            // A new tab control is created on every call, so calling this twice for the same page
            // adds a second tab control to it.
            ProductEditor.AccountingTab accenting = new ValnoLia.Client.QBIntegration.ProductEditor.AccountingTab(editor);
            // Fill docking sizes the tab to the whole page and keeps it resized with the page.
            accenting.Dock = DockStyle.Fill;
            page.Controls.Add(accenting);
        }

        /// <summary>
        /// Load account tab for department editor
        /// </summary>
        /// <param name="page">Tab page control</param>
        /// <param name="editor">department editor</param>
        public void LoadDepartmentAccounts(TabPage page, WirelessClient.Manage.Products.DepartmentEditor editor)
        {
            // Same pattern as the product tab, with the department editor's own AccountingTab
            // picked by full namespace because several classes share that name.
            ValnoLia.Client.QBIntegration.DepartmentEditor.AccountingTab accenting = new ValnoLia.Client.QBIntegration.DepartmentEditor.AccountingTab(editor);
            accenting.Dock = DockStyle.Fill;
            page.Controls.Add(accenting);
        }

        /// <summary>
        /// Load account tab for category editor
        /// </summary>
        /// <param name="page">Tab page control</param>
        /// <param name="editor">category editor</param>
        public void LoadCategoryAccounts(TabPage page, WirelessClient.Manage.Products.CategoryEditor editor)
        {
            // Category variant of the same build, dock and add sequence.
            ValnoLia.Client.QBIntegration.CategoryEditor.AccountingTab accenting = new ValnoLia.Client.QBIntegration.CategoryEditor.AccountingTab(editor);
            accenting.Dock = DockStyle.Fill;
            page.Controls.Add(accenting);
        }
    }
}
