/*
 * Shows the current user's commission total from the first day of the current month to today on a
 * fixed-size widget. The designer labels lbUserName and lbTimeFrame start hidden and only lend
 * their fonts. OnPaint draws the user name and date range itself, at x offsets that
 * RecalcLabelPositions computes. RefreshMyCommissions runs when descriptor data is loaded and
 * picks one of three sources. If neither online nor reporting data is available, the widget
 * switches to a red warning message. SetVisibility hides the panel and the painted text while the
 * widget is being moved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WirelessClient;
using wscommon;
using System.Xml.Serialization;
using ValnoLia.Client.Widgets.Core.Resources;
using Infragistics.Win.Misc;

namespace ValnoLia.Client.Widgets.Core.Controls {
    public partial class WidgetMyCommission : WidgetBase {
        public static int defaultWidth = 205;
        public static int defaultHeight = 175;

        public string UserName {
            get { return userName; }
            set {                
                userName = value;
            }
        }        

        /// <summary>
        /// Centres each string across the width of the panel rectangle. For example, a panel 205
        /// wide and text 105 wide give x = (205 - 105) / 2 = 50. The amount panel is centred the
        /// same way.
        /// </summary>
        private void RecalcLabelPositions() {
            using(Graphics gr = this.CreateGraphics()){
                Rectangle panelRect = this.GetPanelRectangle(this.CreateBackgroundRectangle());
                Size userNameSz = gr.MeasureString(this.userName, this.lbUserName.Font).ToSize();
                this.userNameX = (panelRect.Width - userNameSz.Width) / 2;                
                Size dateTimeStringSz = gr.MeasureString(this.dateTimeString, this.lbTimeFrame.Font).ToSize();
                this.dateTimeStringX = (panelRect.Width - dateTimeStringSz.Width) / 2;
                this.ultraPanel1.Left = (panelRect.Width - this.ultraPanel1.Width) / 2;
            }
        }

        /// <summary>
        /// The widget owns this brush. RefreshMyCommissions may replace it with a red one, and the
        /// Disposed handler releases whichever brush is current.
        /// </summary>
        Brush blkBrush = new SolidBrush(Color.Black);

        private int dateTimeStringX;
        private int userNameX;

        string dateTimeString = String.Empty;
        string userName = String.Empty;        

        /// <summary>
        /// When false, OnPaint skips drawing the user name and date range.
        /// </summary>
        bool labelsVisible = true;

        public WidgetMyCommission() {
            InitializeComponent();            
            this.Size = new Size(defaultWidth, defaultHeight);
            minWidth = defaultWidth;
            minHeight = defaultHeight;
            this.PanelColor = Color.LightGray;
            this.minWidth = defaultWidth;
            this.minHeight = defaultHeight;
            this.lbTimeFrame.Text = String.Format(Messages.WMC_FromToMask, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortDateString());
            this.mResizeMode = ResizeModeEn.None;
            this.InitGDICash();
            this.Disposed += (sender, e) => this.blkBrush.Dispose();
        }        

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            Graphics gr = e.Graphics;

            if(labelsVisible) {
                // The y values 34 and 60 match the designer positions of lbUserName and
                // lbTimeFrame, so the painted text sits where those labels would be.
                gr.DrawString(userName, this.lbUserName.Font, blkBrush, userNameX, 34);
                gr.DrawString(dateTimeString, this.lbTimeFrame.Font, blkBrush, dateTimeStringX, 60);
            }
        }

        /// <summary>
        /// The widget never resizes, and assigning a mode is ignored.
        /// </summary>
        public override ResizeModeEn ResizeMode {
            get {
                return ResizeModeEn.None;
            }
            set { }
        }

        public override void OnStartMove() {
            base.OnStartMove();

            this.SetVisibility(false);
        }

        public override void OnEndMove() {
            base.OnEndMove();

            this.SetVisibility(true);
            // Forces a repaint so the text hidden during the move is drawn again.
            this.Invalidate();
        }

        protected override void OnResize(EventArgs e) {
            base.OnResize(e);

            // Resize events can arrive before InitializeComponent has created the panel, and
            // recalculating then would touch a null control.
            if(ultraPanel1 != null) {
                this.RecalcLabelPositions();
            }
        }

        public override void LoadDataFromDescriptor(WidgetDescriptor descriptor) {
            base.LoadDataFromDescriptor(descriptor);
            // Runs after the base call. RefreshMyCommissions reads widgetDescriptor.manager.
            this.RefreshMyCommissions();
        }

        public void SetVisibility(bool value) {
            this.ultraPanel1.Visible = value;
            labelsVisible = value;
        }

        private void RefreshMyCommissions() {
            this.UserName = widgetDescriptor.manager.CurrentUserFullName;

            var now = DateTime.Now;
            // Day 17 of a month gives day 1 of that same month as the range start.
            var startMonth = new DateTime(now.Year, now.Month, 1);
            dateTimeString = String.Format(Messages.WMC_FromToMask, startMonth.ToShortDateString(), now.ToShortDateString());            
            this.RecalcLabelPositions();
            var useOLR = MelreVex.Wireless.Client.Config.GetConfigurationParameter("Administration.OLRDisabled");
            // Online data counts as enabled only when the parameter exists and is false. A missing
            // parameter sends control to the reporting-service branch.
            bool OLREnabled = useOLR != null && !(bool)useOLR;

            if (OLREnabled) {
                var value = widgetDescriptor.manager.GetMyCommissions(startMonth, now, false);
                // A null result shows the not-set message. Otherwise the amount is formatted as
                // currency in the current culture.
                if (value != null) {
                    var commissions = value.Value;
                    this.lbMyCommissions.Text = commissions.ToString("c");
                } else {
                    this.lbMyCommissions.Text = Messages.WMC_NotSet;
                }
            } else {
                // The reporting service is used only if it is both activated and installed.
                var useReportingService = WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceActivated(ApplicationProtocol.SERVICE_REPORTING) && WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled(ApplicationProtocol.SERVICE_REPORTING);
                if (useReportingService) {
                    // The same query as the online branch, but with the last argument true.
                    var value = widgetDescriptor.manager.GetMyCommissions(startMonth, now, true);
                    if (value != null) {
                        var commissions = value.Value;
                        this.lbMyCommissions.Text = commissions.ToString("c");
                    } else {
                        this.lbMyCommissions.Text = Messages.WMC_NotSet;
                    }
                } else {
                    this.UserName = String.Empty;
                    // A new font is created only when the current one is not already 10.5 pt bold,
                    // so repeated refreshes reuse it.
                    if (!this.lbTimeFrame.Font.Bold || this.lbTimeFrame.Font.Size != 10.5F) {
                        this.lbTimeFrame.Font = new Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                    }
                    // The warning text is drawn where the date range normally appears, and the
                    // amount and panel background are hidden.
                    this.dateTimeString = Messages.WMC_WSRIsNotActivated;
                    this.lbMyCommissions.Visible = false;
                    ultraPanel1.Appearance.ImageBackground = null;
                    if (this.blkBrush != null) {
                        this.blkBrush.Dispose();
                    }
                    this.blkBrush = new SolidBrush(Color.Red);
                    // Recalculated because both the drawn text and its font have changed.
                    this.RecalcLabelPositions();
                }
            }
        }
    }
}
