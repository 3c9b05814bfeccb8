/*
 * Hosts an embedded Chromium browser in a widget and loads the URL held by a WidgetWebDescriptor.
 * An optional cookie given at construction is set in the global cookie store before the page
 * loads. Each resize fits the browser panel to the widget's panel rectangle, and the panel is
 * hidden while the widget is dragged.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using ValnoLia.Client.Chromium.ChromiumControls;

using ValnoLia.Client.Widgets.Core.Resources;
using CefSharp;
using Infragistics.Win.UltraWinDock;

namespace ValnoLia.Client.Widgets.Core.Controls
{
    public class WidgetWeb : WidgetBase
    {
        public static int defaultWidth = 300;
        public static int defaultHeight = 300;


        private readonly Cookie _cookie;
        public const string RunTemplate = "evo.showmypc";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel webPanel;
        private WirelessChromiumWebBrowser web;

        /// <summary>
        /// Caps the bar height at MaxWidgetBarHeight: a Height of 300 yields 300, and one of 600
        /// yields 450.
        /// </summary>
        internal override int WidgetBarHeight
        {
            get
            {
                if (Height <= MaxWidgetBarHeight)
                {
                    return Height;
                }
                return MaxWidgetBarHeight;
            }
        }

        protected override void OnResize(System.EventArgs e) 
        {
            System.Drawing.Rectangle widgetRect = CreateBackgroundRectangle();
            System.Drawing.Rectangle showRect = GetPanelRectangle(widgetRect);

            // Calc place of subControls
            if (web != null)
            {
                // Skipped until InitializeComponent has created the browser, because the
                // constructor assigns Size before that call and resize can fire then.
                webPanel.Location = showRect.Location;
                webPanel.Size = showRect.Size;
            }
            

            base.OnResize(e);
        }

        public static int MaxWidgetBarHeight = 450;

        public WidgetWeb() : this(null)
        {
        }

        public WidgetWeb(Cookie cookies = null)
        {
            _cookie = cookies;
            Size = new System.Drawing.Size(defaultWidth, defaultHeight);            
            InitializeComponent();

            minWidth = 200;
            minHeight = 150;

            // Each browser instance gets the RunTemplate constant.
            web.RunTemplate = RunTemplate;
        }

        public override void LoadDataFromDescriptor(WidgetDescriptor descriptor)
        {
            base.LoadDataFromDescriptor(descriptor);

            widgetDescriptor = descriptor;

            WidgetWebDescriptor type = descriptor as WidgetWebDescriptor;
            // Any other descriptor type, or null, stops loading with an ArgumentException.
            if (type == null)
                throw new System.ArgumentException("Invalid type or null parameter, Expected WidgetRtfDescriptor.", "descriptor");


            // The cookie is set asynchronously and the page is loaded once setting it completes.
            if (_cookie != null)
                Cef.GetGlobalCookieManager().SetCookieAsync(type.url, _cookie)
                    .ContinueWith(task => {
                        // The outcome of setting the cookie is only written to the console.
                        if (task.Status == System.Threading.Tasks.TaskStatus.RanToCompletion && task.Result)
                            System.Console.WriteLine("Cookie set successfully.");
                        else
                            System.Console.WriteLine("Failed to set cookie.");
                        // The continuation runs on the synchronization context captured here, so
                        // the browser is used from the UI thread. This needs
                        // LoadDataFromDescriptor to be called on a thread that has such a context.
                        web.LoadUrl(type.url);
                    }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
            else
                web.LoadUrl(type.url);
       }

        public override void OnStartMove()
        {
            base.OnStartMove();
            // Hidden during a move and shown again in OnEndMove.
            webPanel.Visible = false;
        }

        public override void OnEndMove()
        {
            base.OnEndMove();
            webPanel.Visible = true;
        }
    

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            web.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.webPanel = new System.Windows.Forms.Panel();
            this.web = new WirelessChromiumWebBrowser();
            this.SuspendLayout();
            // 
            // webPanel
            // 
            this.webPanel.Location = new System.Drawing.Point(9, 38);
            this.webPanel.MinimumSize = new System.Drawing.Size(20, 20);
            this.webPanel.Name = "web";
            this.webPanel.Size = new System.Drawing.Size(350, 216);
            this.webPanel.TabIndex = 0;
            // 
            // WidgetWeb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.webPanel.Controls.Add(this.web);
            this.Controls.Add(this.webPanel);
            this.Name = "WidgetWeb";
            this.ResumeLayout(false);
        }

    }
}
