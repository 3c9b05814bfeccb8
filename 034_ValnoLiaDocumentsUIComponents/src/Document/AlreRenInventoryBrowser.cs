/*
 * Hosts an embedded Chromium browser that opens a store-specific inventory web app, signs in on
 * its own and pushes serial numbers or a branch ID into the page. The constructor creates the
 * browser, reads the per-store settings and then navigates. Each finished frame load is checked in
 * ChromiumWebBrowser_FrameLoadEnd: the login page gets the stored credentials and a submit, and
 * the receiving view triggers PasteSerials. The toolbar buttons run the same paste routines by
 * hand. Closing asks for confirmation and disposes the browser.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using WirelessClient;
using MelreVex.Wireless.Client;
using System.ComponentModel;

namespace ValnoLia.Documents.UI.Components.Document
{
    public class AlreRenInventoryBrowser : Form
    {
        ChromiumWebBrowser chromiumWebBrowser;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonPaste;
        private System.Windows.Forms.ToolStripButton toolStripButtonPasteBranchId;
        /// <summary>
        /// Filled by the caller before the receiving page loads; PasteSerials reads it whenever
        /// that page finishes loading or the paste button is clicked.
        /// </summary>
        public List<string> Serials { get; set; } = new List<string>();
        string Username { get; set; }
        string Password { get; set; }
        string Url { get; set; }
        string LoginUrl { get; set; }
        /// <summary>
        /// Only the branch-ID button reads this; when it is null, that button does nothing.
        /// </summary>
        public int? StoreId { get; set; }

        public AlreRenInventoryBrowser()
        {
            InitializeComponent();

            // Hidden by default. While it is hidden, reaching the receiving view pastes serials
            // automatically; once shown, that auto-paste is turned off.
            IsPasteBrancheIdVisible = false;

            chromiumWebBrowser = new ChromiumWebBrowser(Url);

            this.Controls.Add(chromiumWebBrowser);

            chromiumWebBrowser.FrameLoadEnd += ChromiumWebBrowser_FrameLoadEnd;

            LoadSettings();

            // Url is filled only by LoadSettings above, so this call does the real navigation to
            // the configured address.
            chromiumWebBrowser.LoadUrl(Url);

            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_Event);
        }

        
        /// <summary>
        /// CefSharp raises this on a browser thread rather than the UI thread, so any WinForms or
        /// clipboard work must be marshalled back.
        /// </summary>
        private void ChromiumWebBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            if (e.Browser.IsDisposed)
                return;

            // Fills the fields with ids Username and Password and submits the first form, only
            // when both credentials are non-blank. JavaScriptStringEncode escapes quotes, so each
            // value stays inside its single-quoted script literal.
            if (e.Frame.Url.Equals(LoginUrl, StringComparison.InvariantCultureIgnoreCase) && !String.IsNullOrWhiteSpace(Username) && !String.IsNullOrWhiteSpace(Password))
            {
                chromiumWebBrowser.ExecuteScriptAsync("document.getElementById('Username').value ='" + HttpUtility.JavaScriptStringEncode(Username) + "'");
                chromiumWebBrowser.ExecuteScriptAsync("document.getElementById('Password').value = '" + HttpUtility.JavaScriptStringEncode(Password) + "'");

                chromiumWebBrowser.ExecuteScriptAsync("document.forms[0].submit()");
            }

            // The receiving view is a hash route on the base address: a Url ending in /app must
            // load as .../app#/receiving, compared without regard to case.
            if (e.Frame.Url.Equals(Url + "#" + "/receiving", StringComparison.InvariantCultureIgnoreCase) && !IsPasteBrancheIdVisible)
            {
                // BeginInvoke runs PasteSerials on the UI thread, which Clipboard requires.
                this.BeginInvoke((Action)PasteSerials);
            }
        }

        private void FormClosing_Event(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Any answer other than OK cancels the close and keeps the browser alive.
            if (MessageBox.Show("Are you really sure that you want to close this window?", ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
            {
                e.Cancel = true;
                return;
            }

            chromiumWebBrowser.Dispose();
        }

        public bool IsPasteBrancheIdVisible
        {
            get { return toolStripButtonPasteBranchId.Visible; }
            set { toolStripButtonPasteBranchId.Visible = value; }
        }

        private void LoadSettings()
        {
            // The credentials and both addresses are looked up for the current store identity, so
            // each store can point at its own account.
            Username = ApplicationClient.Instance.workingWithExternalServices.GetByStore("QPAYINVENTORY", "Username", ApplicationClient.GetCurrentStoreIdentity());
            Password = ApplicationClient.Instance.workingWithExternalServices.GetByStore("QPAYINVENTORY", "Password", ApplicationClient.GetCurrentStoreIdentity());
            Url = ApplicationClient.Instance.workingWithExternalServices.GetByStore("QPAYINVENTORY", "Navigate.Url", ApplicationClient.GetCurrentStoreIdentity());
            LoginUrl = ApplicationClient.Instance.workingWithExternalServices.GetByStore("QPAYINVENTORY", "LoginUrl", ApplicationClient.GetCurrentStoreIdentity());

            // Width and Height are read without a store key. A missing or non-numeric value leaves
            // the designer size unchanged.
            if (int.TryParse(ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("QPAYINVENTORY", "Width"), out var width))
            {
                this.Width = width;
            }

            if (int.TryParse(ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("QPAYINVENTORY", "Height"), out var height))
            {
                this.Height = height;
            }

        }

        public static bool IsServiceActive()
        {
            return ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("QPAYINVENTORY")
                    && ApplicationClient.Instance.workingWithExternalServices.isServiceActivated("QPAYINVENTORY");
        }

        private void toolStripButtonPaste_Click(object sender, EventArgs e)
        {
            PasteSerials();
        }

        private void PasteSerials()
        {
            string SerialsToPaste = string.Empty;

            // Each entry is trimmed and blank ones are skipped; every kept serial ends with a
            // newline. For example [" A1 ", "", "B2"] gives "A1\nB2\n", and with no usable entries
            // nothing is pasted.
            foreach (var item in Serials)
            {
                if (!string.IsNullOrEmpty(item.Trim()))
                {
                    SerialsToPaste += item.Trim() + Environment.NewLine;
                }
            }

            if (!string.IsNullOrEmpty(SerialsToPaste))
            {
                Clipboard.SetText(SerialsToPaste);

                if (this.chromiumWebBrowser != null)
                {
                    // The field with id magicScanBox is focused and given the text, and a keydown
                    // event is dispatched so the page reacts. Paste then inserts the clipboard
                    // copy into the focused element.
                    chromiumWebBrowser.ExecuteScriptAsync("document.getElementById('magicScanBox').focus()");
                    chromiumWebBrowser.ExecuteScriptAsync("document.getElementById('magicScanBox').value = '" + HttpUtility.JavaScriptStringEncode(SerialsToPaste) + "'");
                    chromiumWebBrowser.ExecuteScriptAsync("document.getElementById('magicScanBox').dispatchEvent(new Event('keydown'))");
                    chromiumWebBrowser.Paste();
                }
            }
        }

        private void toolStripButtonPasteBranchId_Click(object sender, EventArgs e)
        {
            if (this.StoreId != null)
            {
                if (this.chromiumWebBrowser != null)
                {
                    // Uses the store in StoreId, not the current store identity that LoadSettings
                    // uses.
                    var BranchId = ApplicationClient.Instance.workingWithExternalServices.GetByStore("QPAYINVENTORY", "BranchId", this.StoreId.Value);

                    if (string.IsNullOrEmpty(BranchId))
                    {
                        // An empty branch ID puts the text "Not configured" on the clipboard and
                        // in the searchValue field instead.
                        Clipboard.SetText("Not configured");

                        chromiumWebBrowser.ExecuteScriptAsync("document.getElementById('searchValue').value = 'Not configured'");
                    }
                    else
                    {
                        Clipboard.SetText(BranchId);

                        chromiumWebBrowser.ExecuteScriptAsync("document.getElementById('searchValue').value = '" + HttpUtility.JavaScriptStringEncode(BranchId) + "'");
                    }
                }
            }
        }

        /// <summary>
        /// Frees only the designer components; the browser is disposed in FormClosing_Event.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlreRenInventoryBrowser));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPasteBranchId = new System.Windows.Forms.ToolStripButton();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonPaste,
            this.toolStripButtonPasteBranchId});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(642, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // toolStripButtonPaste
            // 
            this.toolStripButtonPaste.Name = "toolStripButtonPaste";
            this.toolStripButtonPaste.Size = new System.Drawing.Size(75, 22);
            this.toolStripButtonPaste.Text = "Paste Serials";
            this.toolStripButtonPaste.Click += new System.EventHandler(this.toolStripButtonPaste_Click);
            // 
            // toolStripButtonPasteBranchId
            // 
            this.toolStripButtonPasteBranchId.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonPasteBranchId.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPasteBranchId.Image")));
            this.toolStripButtonPasteBranchId.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPasteBranchId.Name = "toolStripButtonPasteBranchId";
            this.toolStripButtonPasteBranchId.Size = new System.Drawing.Size(93, 22);
            this.toolStripButtonPasteBranchId.Text = "Paste Branch ID";
            this.toolStripButtonPasteBranchId.Click += new System.EventHandler(this.toolStripButtonPasteBranchId_Click);
            // 
            // AlreRenInventoryBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 330);
            this.Controls.Add(this.toolStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AlreRenInventoryBrowser";
            this.Text = "AlreRen Inventory Browser";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
