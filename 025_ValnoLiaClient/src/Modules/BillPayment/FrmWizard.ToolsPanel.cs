/*
 * Supplies the bill-payment wizard's tools panel and helper members. It covers toggling the tools
 * panel, navigating the embedded browser from a URL box, and mirroring the browser's busy state
 * into a progress indicator on a timer. It also splits pipe-delimited file lists for the cache
 * manager, sizes and repositions the wizard window, and reports whether a service provider is
 * active.
 */
using System;
using System.Windows.Forms;
using MelreVex.Wireless.Client.Common;
using ExtendedWebBrowser2;
using MelreVex.Wireless.Documents.Sales;
using Newtonsoft.Json.Linq;
using Microsoft.Win32;
using MelreVex.Wireless.Client.Common.Forms;
using System.Drawing;
using ValnoLia.Client.Modules.BillPayment;
using System.Web;
using ValnoLia.Client.BillPayment;
using CefSharp.WinForms;
using CefSharp;
using ValnoLia.Client.Chromium;

namespace ValnoLia.Client.Modules.BillPayment
{
    public partial class FrmWizard : MelreVex.Wireless.Client.Common.Forms.ModalForm
    {
        public bool IsDebugVersion()
        {
            // Returns a constant, so callers always get false.
            return false;
        }

        public void ShowToolsPanel(bool v)
        {
            pnTools.Visible = v;
        }

        private void pnTools_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A double-click flips the panel's current visibility.
            pnTools.Visible = !pnTools.Visible;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            return base.ProcessDialogKey(keyData);
        }

        private void btGo_Click(object sender, System.EventArgs e)
        {
            webBrowser1.Navigate(edNavUrl.Text);
        }

        private void btPropertiesEditor_Click(object sender, System.EventArgs e)
        {
        }

        private void btExecuteJS_Click(object sender, System.EventArgs e)
        {
        }

        private void timer2_Tick(object sender, System.EventArgs e)
        {
            // Each tick copies the browser's busy flag into the indicator, so it follows page
            // loads by polling.
            SetProcessIndicator(webBrowser1.IsBusy);
        }

        private void FrmWizard_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        public void DownloadFile(string fileNames)
        {
            // A value such as "a.pdf|b.pdf" becomes two file names.
            cacheManager.DownloadFiles(fileNames.Split('|'), true);
        }

        public void SetMinFormSize(int width, int height)
        {
            MinimumSize = new Size(width, height);
            // The height becomes the larger of the requested height and the current form height,
            // while the width is taken as given. For example, a 600-pixel form with a request of
            // 500 stays at 600.
            int minHeight = pos.GetForm().Height;
            minHeight = minHeight > height ? pos.GetForm().Height : height;
            Size = new Size(width, minHeight);
        }

        public bool IsServiceProviderActive(string serviceCode)
        {
            try
            {
                // A missing provider or any exception from the lookup gives false.
                ServiceProvider sp = GetServiceProvider(serviceCode, string.Empty);

                if (sp != null) return sp.IsActive;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void SetSize(int width, int height)
        {
            WizardForm.Size = new System.Drawing.Size(width, height);
        }

        /// <summary>
        /// Moves the wizard's form (the Chromium wizard or this form) outside every screen.
        /// </summary>
        public void MakeWizardOffscreen()
        {
            WizardForm.MakeOffscreen();
        }

        public void MakeWizardVisible()
        {
            // Undoes MakeOffscreen: centres the form on the working area of the screen nearest
            // to it.
            ModalForm form = WizardForm;
            Rectangle area = Screen.FromControl(form).WorkingArea;
            // For a working area starting at 0 that is 1920 wide and a form 800 wide, the left
            // edge becomes (1920 - 800) / 2 = 560.
            form.Location = new Point(area.Left + (area.Width - form.Width) / 2, area.Top + (area.Height - form.Height) / 2);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal and only when it
            // exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
