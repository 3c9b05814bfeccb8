/*
 * Shows printer driver setup help in an embedded Chromium browser that fills the form. The help is
 * HTML built as one string, and its Close button runs script that calls hostWindow.Close. In the
 * constructor, ExternalObject is registered under the name hostWindow. After each main-frame load,
 * the FrameLoadEnd handler removes and rebinds that object. A script call then goes through
 * ExternalObject.Close to CloseAction, which moves to the UI thread before it closes the form.
 */
using System;
using System.ComponentModel;
using System.Text;
using ValnoLia.Client.Chromium;
using ValnoLia.Client.Chromium.Handler;
using MelreVex.Wireless.Client;
using cfg.core;
using CefSharp;
using CefSharp.ModelBinding;
using CefSharp.WinForms;

namespace WirelessClient
{
    /// <summary>
    /// The Receipt Printer Setup help form that shows when Printer Driver is not found in OS
    /// </summary>
    public class POSEquipmentPrinterHelpWebForm : WirelessBaseForm
    {
        #region private fields
        private IContainer components;
        #endregion
        #region constructor
        /// <summary>
        /// Constructor that set up control
        /// </summary>
        public POSEquipmentPrinterHelpWebForm()
        {
            InitializeComponent();
            // Set after InitializeComponent, so these sizes replace any size the designer code
            // sets.
            Width = 800;
            Height = 630;

            // The markup is fixed text with no user input. Its only script is closeWin, at the
            // end, which needs the hostWindow object bound in the page to work.
            StringBuilder htmlText = new StringBuilder("<!DOCTYPE html><html><head><meta charset=\"utf-8\"/>" +
                                                       "<meta http-equiv = \"X-UA-Compatible\" content = \"IE=Edge\"/>" +
                                                       "<title> Hello </title></head>");
            htmlText.Append("<body style=\"font-family: Calibri, Candara, Segoe, Segoe UI, Optima, Arial, sans-serif;\">");
            htmlText.Append("<h2><center>If Your Printer is NOT LISTED, Please Follow These Steps</h2><ol><li><strong>Check Connection:</strong></li><ul>");
            htmlText.Append("<li>Please check the connection between the printer and your computer.</li>");
            htmlText.Append("<li>If they are not connected, please connect.</li></ul><br/><li><strong>Download Drivers:</strong></li><ul>");
            htmlText.Append("<li>Once you verified that the printer is connected, please find the manufacturer and model of your printer.</li>");
            htmlText.Append("<li>If your printer is from one of these manufacturers below please use the suggested links to download:</li><ul>");
            htmlText.Append("<table><tr><td><li>Epson</li></td><td><a href=\"https://epson.com/Support/Printers/sh/s1\" target =\"_blank\">https://epson.com/Support/Printers/sh/s1</a></td></tr><tr><td><li>Star</li>");
            htmlText.Append("</td><td><a href=\"http://www.starmicronics.com/support/default.aspx\" target =\"_blank\">http://www.starmicronics.com/support/default.aspx</a></td></tr><tr><td><li>Citizen</li></td>");
            htmlText.Append("<td><a href=\"https://www.citizen-systems.com/us/support/drivers-and-tools/\" target =\"_blank\">https://www.citizen-systems.com/us/support/drivers-and-tools/</a></td></tr></table></ul>");
            htmlText.Append("<li>If your printer is not on this list, go to the manufacturer web site and download the printer drivers.</li></ul><br/>");
            htmlText.Append("<li><strong>Install and Configure:</strong></li><ul><li>Install the printer drivers on your computer.</li>");
            htmlText.Append("<li>Go to MS Windows \"Settings\" application, then Devices then Printers & Scanners.</li><li>Click on Add Printer and follow MS Windows instructions.</li>");
            htmlText.Append("</ul><br/><li><strong>Select Your Printer in POS:</strong></li><ul>");
            htmlText.Append("<li>Once printer is installed, please return to POS Configuration screen and press \"Refresh list of devices\" button.</li>");
            htmlText.Append("<li>You should see your printer in the list of available printers.</li><li>Select the printer and Press \"Print Test Page\" button ");
            htmlText.Append("to verify the printer is connected and everything works.</li></ul></ol>");
            htmlText.Append("<center><button onclick=\"closeWin()\">Close</button>");
            htmlText.Append("<script>function closeWin(){hostWindow.Close();}</script></body></html>");

            ChromiumWebBrowser webBrowser = new ChromiumWebBrowser();
            webBrowser.Dock= System.Windows.Forms.DockStyle.Fill;
            Controls.Add(webBrowser);
            
            // The load starts before the object is registered. The FrameLoadEnd handler then binds
            // hostWindow once the main frame finishes, so the binding doesn't depend on this
            // order.
            webBrowser.LoadHtml(htmlText.ToString(),requiresPostMessageSupport: false);
            webBrowser.LifeSpanHandler = new WirelessLifeSpanHandler();
            webBrowser.FrameLoadEnd += webBrowser_FrameLoadEnd;

            // The repository and the binder are both given a CustomNameConverter, so member names
            // seen by script and argument binding use the same conversion.
            webBrowser.JavascriptObjectRepository.NameConverter = new CustomNameConverter();
            // The script can reach the form only through this delegate, not through the form
            // itself.
            var socket = new ExternalObject(CloseAction);
            BindingOptions bo = new BindingOptions
            {
                Binder = new DefaultBinder(new CustomNameConverter())
            };
            // The third argument registers the object for async binding. Its methods are then
            // called from a browser thread rather than the UI thread.
            webBrowser.JavascriptObjectRepository.Register("hostWindow", socket, true, bo);
        }
        /// <summary>
        /// This is use to close Help form web page.
        /// </summary>
        private void CloseAction()
        {
            // When the call arrives from the browser thread, InvokeRequired is true. Invoke runs
            // CloseAction again on the UI thread, where the else branch closes the form, and the
            // browser thread waits until that returns.
            if (InvokeRequired)
            {
                Invoke((Action) (CloseAction));
            }
            else
            {
                Close();
            }
        }
        /// <summary>
        /// This is use to bind Help form web page.
        /// </summary>
        private void webBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs args)
        {
            // Sub-frames are skipped, so the object is rebound only once for each page load.
            if (args.Frame.IsMain)
            {
                // The old binding is deleted before binding again, so hostWindow in the newly
                // loaded page points to the registered object. The async wrapper runs the two
                // awaits in order without blocking the page.
                args.Frame.EvaluateScriptAsync(@"(async function() {
                    await cefSharp.deleteBoundObject('hostWindow');
                    await cefSharp.bindObjectAsync('hostWindow');
                    })();");
            }
        }
        #endregion

        #region Initialize Component
        /// <summary>
        /// Disposes resources used by this form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds any designer-created components, and it is null when
            // there are none.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the layout of the setup process help form
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(dataset_internal)).BeginInit();
            SuspendLayout();
            // 
            // btnAccept
            // 
            btnAccept.Location = new System.Drawing.Point(30, 383);
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Name = "PrinterSetupProcess";
            Text = "Printer Setup Process";
            Controls.SetChildIndex(btnAccept, 0);
            ((ISupportInitialize)(dataset_internal)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// External Object refer to new action
        /// </summary>
        public class ExternalObject
        {
            /// <summary>
            /// Set once in the constructor; Close calls it every time the page's script calls
            /// hostWindow.Close.
            /// </summary>
            private readonly Action _closeAction;

            public ExternalObject(Action close)
            {
                _closeAction = close;
            }

            public void Close()
            {
                // Invoke throws NullReferenceException if the object was built with a null action.
                _closeAction.Invoke();
            }
        }
        #endregion
    }
}
