/*
 * Hosts CompetitorForm in a WinForms MDI child window that only ShowCompetitorList creates, and a
 * denied or view-only permission shows a warning instead of the window. On load it subscribes to
 * FormClosing and to the form's OnClose, then calls Initialize, which the form needs before use. A
 * user close asks the form's CanClose, and OnClose just closes the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using WirelessClient;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.Coupons.Competitors
{
    public partial class CompetitorWindow : WirelessBaseForm
    {
        /// <summary>
        /// Competitor Window to manage competitors. The way to show the window is to call the static method ShowCompetitorList
        /// </summary>
        CompetitorWindow()
        {
            // This is skipped at design time, and at run time the window opens as a child of the
            // main application form.
            if(LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                MdiParent = ApplicationClient.ApplicationMainForm;
                Icon = ApplicationClient.ApplicationMainForm.Icon;
            }
            InitializeComponent();
        }

        public static void ShowCompetitorList()
        {
            switch (ApplicationClient.ItemPermission("M008F001F005"))
            {
                case wscommon.Accessible.Deny:
                    MessageBox.Show(ResManager.GetString(ResourceMessage.FunctionAccessDeny), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                case wscommon.Accessible.View:
                    MessageBox.Show(ResManager.GetString(ResourceMessage.FunctionViewOnly), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                default:
                    break;
            }
                CompetitorWindow win = new CompetitorWindow();
                win.Show();
        }

        private void CompetitorWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close started by the user is checked, so other close reasons close without
            // asking about unsaved data.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = !competitorForm1.CanClose();
            }
        }

        private void competitorForm1_OnClose(object sender, EventArgs e)
        {
            Close();
        }

        private void CompetitorWindow_Load(object sender, EventArgs e)
        {
            this.FormClosing += new FormClosingEventHandler(CompetitorWindow_FormClosing);
            competitorForm1.OnClose += new EventHandler(competitorForm1_OnClose);
            competitorForm1.Initialize();
        }
    }
}
