/*
 * Shows a marquee while a background lookup runs and switches to NextPage once told the work is
 * done. OnProcessCompleted only sets a flag, which the worker thread calls. A one-second timer
 * started in the constructor polls that flag, so the page change happens on the UI thread within
 * about a second.
 */
using System;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win;
using System.Windows.Forms;
using ValnoLia.Modules.Contract.JalneLor;

namespace ValnoLia.Client.Modules.JalneLor
{
    partial class WebServiceProgressPage : WizardPageBase
    {
        /// <summary>
        /// Activated by its type, not by this instance.
        /// </summary>
        public WizardPageBase NextPage;
        bool IsProcessCompleted;

        public WebServiceProgressPage()
        {
            InitializeComponent();
        }

        public WebServiceProgressPage(JalneLorWizardForm wizard)
            : base(wizard)
        {
            InitializeComponent();
            HistoryEnabled = false;
            labelTitle.Text = GetLocalizedString("labelTitle_Text");
            Buttons = JalneLorWizardButtons.Cancel;

            IsProcessCompleted = false;
            timer1.Start();
        }

        public void OnProcessCompleted(object sender, EventArgs e)
        {
            IsProcessCompleted = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (IsProcessCompleted && NextPage != null)
            {
                // The flag is reset first, so each completion causes only one page switch.
                IsProcessCompleted = false;
                wizardForm.ActivatePage(NextPage.GetType());   
            }
        }

    }
}
