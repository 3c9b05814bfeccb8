/*
 * A form that shows a widget screen in user mode and refreshes it on a timer or when F5 is
 * pressed. The screen is bound to the shared manager when the form loads. When the form is closed
 * for the first time, the widget bar is pinned.
 */
using ValnoLia.Client.Widgets.Core.Controls;
using ValnoLia.Client.Widgets.Core.Resources;
using System;
using System.Windows.Forms;
using WirelessClient;

namespace ValnoLia.Client.Widgets.Core.Forms
{
    public partial class UserWelcomeScreen : Form
    {
        public UserWelcomeScreen(int refreshIntervalInSeconds)
        {
            InitializeComponent();
            this.Icon = ApplicationClient.ApplicationMainForm.Icon;
            // A null or empty company name falls back to "Company".
            string companyName = string.IsNullOrEmpty(WidgetUIHelper.manager.CompanyName) ? "Company" : WidgetUIHelper.manager.CompanyName;
            this.Text = string.Format(Messages.WelcomeScreenTitle, companyName);
            // This overrides the AdminMode that the designer sets.
            widgetScreen1.ScreenMode = WidgetScreen.WidgetScreenMode.UserMode;
            // Seconds become milliseconds, so 30 gives 30000; 0 or less throws, because a WinForms
            // timer needs an interval of at least 1.
            RefreshTimer.Interval = refreshIntervalInSeconds * 1000;
            RefreshTimer.Enabled = true;
        }

        void RefreshScreen()
        {
            widgetScreen1.RefreshScreen();
        }

        private void UserWelcomeScreen_Load(object sender, EventArgs e)
        {
            widgetScreen1.Init(WidgetUIHelper.manager, false);
        }

        private void UserWelcomeScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Masking off the modifier bits makes Shift+F5 and Ctrl+F5 refresh too; the key still
            // goes to the base handling afterwards.
            if ((keyData & Keys.KeyCode) == Keys.F5)
            {
                SuspendLayout();
                RefreshScreen();
                ResumeLayout();
            }
            return base.ProcessDialogKey(keyData);
        }

        private void UserWelcomeScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The flag is shared across the process, so only the first welcome screen to close
            // pins the bar.
            if (!WidgetUIHelper.FirstWelcomeScreenClosed)
            {
                WidgetUIHelper.PinWidgetBar(true);
                WidgetUIHelper.FirstWelcomeScreenClosed = true;
            }
        }

        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            RefreshScreen();
        }
    }
}
