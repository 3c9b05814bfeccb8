/*
 * Shows a time-clock widget with the current user's name, the last clock action and its time, a
 * large current-time readout, and a button that switches the user's clock status. Status comes
 * from WidgetTimeClockDescriptor, which calls the employee service. InitView pulls that status,
 * stores the formatted strings and recomputes their positions, and OnPaint draws them straight
 * onto the widget; the hidden designer labels lend only their fonts. A button click calls
 * ChangeStatus and then InitView again, so the display shows what the service recorded. During a
 * drag, SetVisibility hides the content and restores it afterwards.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;
using wscommon;

using MelreVex.Wireless.Business;
using MelreVex.Wireless.Client;
using Infragistics.Win.Misc;


using ValnoLia.Client.Widgets.Core.Resources;
using WirelessClient;

namespace ValnoLia.Client.Widgets.Core.Controls
{
    public class WidgetTimeClock : WidgetBase
    {
        /// <summary>
        /// Also read by WidgetTimeClockDescriptor for its default size, so the control and its
        /// descriptor agree.
        /// </summary>
        public static int defaultWidth = 234;
        public static int defaultHeight = 246;
        /// <summary>
        /// Fixed vertical pixel offsets for the painted text; the horizontal offsets userNameX and
        /// LastActionX are recomputed by RecalcLabelPositions.
        /// </summary>
        const int UserNameY = 34;
        int userNameX;
        const int LastActionY = 67;
        int LastActionX;
        const int DateTimeY = 83;
        /// <summary>
        /// How far the action and date text starts to the left of the time panel's left edge.
        /// </summary>
        const int dataLablesShift = 35;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel lbUserName;
        private Infragistics.Win.Misc.UltraLabel lbLastAction;
        private Infragistics.Win.Misc.UltraLabel lbDate;
        private Infragistics.Win.Misc.UltraLabel lbCurTime;
        private Infragistics.Win.Misc.UltraButton btClockIn;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private Infragistics.Win.Misc.UltraLabel lbOtherUser;

        /// <summary>
        /// Uses the same dark grey as the designer labels; released in Dispose.
        /// </summary>
        Brush lblBrush = new SolidBrush(Color.FromArgb(33,33,33));
        string UserNameString = string.Empty;
        string LastActionString = "";
        string DateTimeString = "";

        /// <summary>
        /// Cleared while the widget is being moved so OnPaint skips the text.
        /// </summary>
        bool labelsVisible = true;

        public WidgetTimeClock()
        {
            InitializeComponent();
            this.Size = new System.Drawing.Size(defaultWidth, defaultHeight);
            this.minWidth = defaultWidth;
            this.minHeight = defaultHeight;

            linkLabel1.Visible = false;
            // Both link controls get the same prompt naming the signed-in user; only lbOtherUser
            // stays visible.
            lbOtherUser.Text = linkLabel1.Text = "If you are not <" + WirelessClient.ApplicationClient.Instance.UserName + "> click here";
            PanelColor = Color.LightGray;
            mResizeMode = ResizeModeEn.None;

            InitGDICash();

            // Fills the time label at once instead of waiting for the first timer tick.
            SetCurrentTime();

            WidgetUIHelper.FormatStdButton(btClockIn);
            timer1.Enabled = true;

        }

        /// <summary>
        /// Centres the user name, the time panel and the button across the panel rectangle's width.
        /// For example, a width of 214 and a panel width of 127 give a panel Left of 43, so
        /// LastActionX is 43 - 35 = 8; a panel Left of 35 or less pins the text to 0.
        /// </summary>
        private void RecalcLabelPositions()
        {
            using (Graphics g = this.CreateGraphics())
            {
                // Calculate userName place
                Rectangle widgetRect = CreateBackgroundRectangle();
                Rectangle showRect = GetPanelRectangle(widgetRect);

                Size nameSize = g.MeasureString(UserNameString, lbUserName.Font).ToSize();
                userNameX = (showRect.Width - nameSize.Width) / 2;

                // Calculate actionValue and controls place
                ultraPanel1.Left = (showRect.Width - ultraPanel1.Width) / 2;
                btClockIn.Left = (showRect.Width - btClockIn.Width) / 2;

                LastActionX = ultraPanel1.Left > dataLablesShift ? ultraPanel1.Left - dataLablesShift : 0 ;
                
            }
        }

        /// <summary>
        /// Always reports None and ignores assignments, keeping the widget at a fixed size.
        /// </summary>
        public override ResizeModeEn ResizeMode
        {
            get
            {
                return ResizeModeEn.None;
            }
            set
            {
            }
        }

        public override void LoadDataFromDescriptor(WidgetDescriptor descriptor)
        {
            base.LoadDataFromDescriptor(descriptor);
            // Fix discriptor
            this.Height = defaultHeight;
            // Reloads status from the service now that the descriptor is set; InitView needs it to
            // be a WidgetTimeClockDescriptor.
            InitView();
        }

        public override void OnStartMove()
        {
            // Set auto hide window
            base.OnStartMove();
            // Hides the controls and painted text while dragging; OnEndMove shows them again and
            // invalidates so the text is repainted.
            SetVisibility(false);
        }

        public override void OnEndMove()
        {
            // Set auto hide window
            base.OnEndMove();
            SetVisibility(true);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            if (labelsVisible)
            {
                g.DrawString(UserNameString, lbUserName.Font, lblBrush, userNameX, UserNameY);
                g.DrawString(LastActionString, lbLastAction.Font, lblBrush, LastActionX, LastActionY);
                g.DrawString(DateTimeString, lbDate.Font, lblBrush, LastActionX, DateTimeY);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Resize can arrive before InitializeComponent has created the child controls, so
            // positions are recalculated only once they exist.
            if (ultraPanel1 != null && btClockIn != null && lbDate != null && lbLastAction != null)
            {
                RecalcLabelPositions();
            }
        }

        public void SetVisibility(bool value)
        {
            lbCurTime.Visible = value;         
            // The clock button stays hidden in the admin screen container even when the rest of
            // the content is shown.
            btClockIn.Visible = value && WidgetContainer != EnWidgetContainer.AdminScreen;
            ultraPanel1.Visible = value;
            labelsVisible = value;
            lbOtherUser.Visible = value;
        }

        void SetCurrentTime()
        {
            // Uses the current culture's short time pattern; the timer refreshes it every 5000 ms.
            lbCurTime.Text = DateTime.Now.ToString("t");
        }

        string GetActionTime(object EmployeeActionTime)
        {
            DateTime time = (DateTime)EmployeeActionTime;
            // Years before 1900 mean no recorded action, so a default DateTime of year 1 yields
            // WTC_NA. Other times are converted to local time and shown in the general short
            // pattern.
            if (time.Year < 1900)
            {
                return Messages.WTC_NA;
            }
            else
            {
                return time.ToLocalTime().ToString("g");
            }
        }

        string GetStatusAsText(EmployeeStatus status)
        {
            // Any status other than ClockedIn reads as the clock-out text.
            return (status != EmployeeStatus.ClockedIn) ? Messages.WTC_Clockout : Messages.WTC_Clockin;
        }

        public void InitView()
        {
            WidgetTimeClockDescriptor wtcDescriptor = this.widgetDescriptor as WidgetTimeClockDescriptor;
            EmployeeWorkTime workTime = wtcDescriptor.GetUserStatus(
                        wtcDescriptor.manager.CurrentStoreId, wtcDescriptor.manager.CurrentUserID);

            // When the user is clocked in the login time is shown, otherwise the logoff time; both
            // follow the current status text.
            if (workTime.GetEmployeeStatusCurrent() == EmployeeStatus.ClockedIn)
            {
                LastActionString = string.Format(Messages.WTC_LastAction, GetStatusAsText(workTime.GetEmployeeStatusCurrent()));
                DateTimeString = string.Format(Messages.WTC_DateTime, GetActionTime(workTime.LoginDateTime));
            }
            else
            {
                LastActionString = string.Format(Messages.WTC_LastAction, GetStatusAsText(workTime.GetEmployeeStatusCurrent()));
                DateTimeString = string.Format(Messages.WTC_DateTime, GetActionTime(workTime.LogoffDateTime));
            }

            UserNameString = wtcDescriptor.manager.CurrentUserFullName;

            // The button names the next status, so pressing it moves the user there.
            btClockIn.Text = GetStatusAsText(workTime.GetEmployeeStatusNext());

            btClockIn.Visible = WidgetContainer != EnWidgetContainer.AdminScreen;

            RecalcLabelPositions();

            // Refresh repaints at once so the new strings show without waiting for the next paint.
            Refresh();
        }

        void timer1_Tick(object sender, EventArgs e)
        {
            SetCurrentTime();
        }

        private void btClockIn_Click(object sender, EventArgs e)
        {

            // Without full access to this permission item, a stop message is shown and the status
            // is left unchanged.
            if (ApplicationClient.ItemPermission("M020A009") != Accessible.Full)
            {
                MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.E_NoPermissionEmployeesTimeManager), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            WidgetTimeClockDescriptor wtcDescriptor = this.widgetDescriptor as WidgetTimeClockDescriptor;
            // Sends empty notes. InitView then rereads the status, so the labels and button text
            // follow whatever the service recorded, even after a failed change.
            wtcDescriptor.ChangeStatus(
                        wtcDescriptor.manager.CurrentStoreId, wtcDescriptor.manager.CurrentUserID, "");
            InitView();

            Invalidate();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link label and the lbOtherUser label both fire this same action.
            ActionManager.Instance.FireAction("ShowEmployeeTimeClockNewUser");
        }
        private void linkLabel1_Clicked(object sender, EventArgs e)
        {
            ActionManager.Instance.FireAction("ShowEmployeeTimeClockNewUser");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The shared brush is released once and set to null, so a repeated Dispose skips it.
            if (disposing && (lblBrush != null))
            {
                lblBrush.Dispose();
                lblBrush = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. The panel holds the large current-time label, the three
        /// hidden labels only supply fonts for OnPaint, the timer ticks every 5000 ms, and both
        /// link controls route clicks to the new-user action.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WidgetTimeClock));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lbCurTime = new Infragistics.Win.Misc.UltraLabel();
            this.btClockIn = new Infragistics.Win.Misc.UltraButton();
            this.lbDate = new Infragistics.Win.Misc.UltraLabel();
            this.lbLastAction = new Infragistics.Win.Misc.UltraLabel();
            this.lbUserName = new Infragistics.Win.Misc.UltraLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lbOtherUser = new Infragistics.Win.Misc.UltraLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.ultraPanel1.Appearance = appearance4;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lbCurTime);
            this.ultraPanel1.Location = new System.Drawing.Point(54, 107);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(127, 56);
            this.ultraPanel1.TabIndex = 6;
            // 
            // lbCurTime
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.FontData.BoldAsString = "True";
            appearance1.FontData.SizeInPoints = 19F;
            appearance1.ForeColor = System.Drawing.Color.White;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.lbCurTime.Appearance = appearance1;
            this.lbCurTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCurTime.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbCurTime.Location = new System.Drawing.Point(0, 0);
            this.lbCurTime.Name = "lbCurTime";
            this.lbCurTime.Size = new System.Drawing.Size(127, 56);
            this.lbCurTime.TabIndex = 0;
            this.lbCurTime.Text = "5:26 PM";
            this.lbCurTime.UseAppStyling = false;
            this.lbCurTime.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.lbCurTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // btClockIn
            // 
            this.btClockIn.AcceptsFocus = false;
            appearance2.BackColor = System.Drawing.Color.Black;
            appearance2.ForeColor = System.Drawing.Color.White;
            this.btClockIn.Appearance = appearance2;
            this.btClockIn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btClockIn.Location = new System.Drawing.Point(75, 167);
            this.btClockIn.Name = "btClockIn";
            this.btClockIn.Size = new System.Drawing.Size(90, 30);
            this.btClockIn.TabIndex = 4;
            this.btClockIn.TabStop = false;
            this.btClockIn.Text = "Clock In";
            this.btClockIn.UseAppStyling = false;
            this.btClockIn.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.btClockIn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btClockIn.Click += new System.EventHandler(this.btClockIn_Click);
            // 
            // lbDate
            // 
            this.lbDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.FontData.BoldAsString = "False";
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.lbDate.Appearance = appearance3;
            this.lbDate.Location = new System.Drawing.Point(12, 84);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(214, 18);
            this.lbDate.TabIndex = 2;
            this.lbDate.Text = "Date: {0} {1}";
            this.lbDate.Visible = false;
            // 
            // lbLastAction
            // 
            this.lbLastAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.FontData.BoldAsString = "False";
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.lbLastAction.Appearance = appearance5;
            this.lbLastAction.Location = new System.Drawing.Point(12, LastActionY);
            this.lbLastAction.Name = "lbLastAction";
            this.lbLastAction.Size = new System.Drawing.Size(214, 17);
            this.lbLastAction.TabIndex = 1;
            this.lbLastAction.Text = "Last Action: {0} -{1}";
            this.lbLastAction.Visible = false;
            // 
            // lbUserName
            // 
            this.lbUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.FontData.BoldAsString = "True";
            appearance6.FontData.SizeInPoints = 12F;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            appearance6.TextHAlignAsString = "Center";
            this.lbUserName.Appearance = appearance6;
            this.lbUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbUserName.Location = new System.Drawing.Point(12, 40);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.Size = new System.Drawing.Size(214, 23);
            this.lbUserName.TabIndex = 0;
            this.lbUserName.Text = "Jane Sample";
            this.lbUserName.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbOtherUser
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.ForeColor = System.Drawing.Color.Blue;
            appearance7.FontData.UnderlineAsString = "True";
            appearance7.TextHAlignAsString = "Center";
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisPath;
            this.lbOtherUser.Appearance = appearance7;
            this.lbOtherUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbOtherUser.Location = new System.Drawing.Point(22, 205);
            this.lbOtherUser.Name = "lbOtherUser";
            this.lbOtherUser.Size = new System.Drawing.Size(193, 25);
            this.lbOtherUser.TabIndex = 7;
            this.lbOtherUser.Text = "If you are not {0} click here";
            this.lbOtherUser.Click += new System.EventHandler(this.linkLabel1_Clicked);
            // 
            // linkLabel1
            // 
            this.linkLabel1.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.linkLabel1.Location = new System.Drawing.Point(4, 200);
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(227, 24);
            this.linkLabel1.TabIndex = 7;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "If you are not <currentUser> click here";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // WidgetTimeClock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbOtherUser);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.btClockIn);
            this.Controls.Add(this.lbDate);
            this.Controls.Add(this.lbLastAction);
            this.Controls.Add(this.lbUserName);
            this.Name = "WidgetTimeClock";
            this.Size = new System.Drawing.Size(236, 246);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
