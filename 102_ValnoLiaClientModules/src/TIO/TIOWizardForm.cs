/*
 * Runs a tabbed wizard whose pages are WizardPageBase controls, one per tab, and lets another
 * thread drive it. Every public method uses Invoke to run a matching private *Internal method on
 * the form's thread, and that method acts on the page behind the selected tab. The bottom buttons
 * and the window's close command do not change pages. Instead, they pass a WizardButtons value to
 * the active page, and a caller blocked in WaitForResponse picks it up. Pages are added on Load,
 * and only then can SetActivePage find them by key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoLia.Documents.UI;
using ValnoLia.Localization;

namespace ValnoLia.Client.Modules.TIO
{
    internal partial class TIOWizardForm : LocalizationFormBase, IWizard, IWizardPage
    {
        #region Variable Declaration

        /// <summary>
        /// Set to true when the wizard is ended by Close, or when the user confirms a cancel
        /// through the Cancel button or the window's close command.
        /// </summary>
        private bool _doClose = false;

        #endregion

        #region Constructor

        public TIOWizardForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Can be called from any thread. Buttons left out of the list end up disabled or hidden.
        /// </summary>
        public void SetupButtons(params WizardButtons[] buttons)
        {
            Invoke(new SetupButtonsInternalDelegate(SetupButtonsInternal), new object[] { buttons });
        }

        public IWizardPage SetActivePage(string key)
        {
            return Invoke(new SetActivePageInternalDelegate(SetActivePageInternal), new object[] { key }) as IWizardPage;
        }

        public IWizardPage GetActivePage()
        {
            return Invoke(new GetActivePageInternalDelegate(GetActivePageInternal)) as IWizardPage;
        }

        /// <summary>
        /// Only the lookup of the active page runs on the form's thread. The wait itself runs on
        /// the calling thread, because the page's WaitForResponse throws InvalidOperationException
        /// on the thread that created it.
        /// </summary>
        public WizardButtons WaitForResponse()
        {
            WizardPageBase page = null;
            Invoke(new MethodInvoker(delegate { page = GetActivePageControl(); }));
            return page.WaitForResponse();
        }

        public void SetData(object data)
        {
            Invoke(new SetDataInternalDelegate(SetDataInternal), new object[] { data });
        }

        public void SetData(object data, object list)
        {
            Invoke(new SetDataListInternalDelegate(SetDataListInternal), new object[] { data, list });
        }

        public object GetData()
        {
            return Invoke(new GetDataInternalDelegate(GetDataInternal));
        }

        public void Close()
        {
            Invoke(new CloseWizardInternalDelegate(CloseWizardInternal));
        }

        #endregion

        #region Implementation

        /// <summary>
        /// For example, (Prev, Finish) shows Finish, hides Next, enables Prev, disables Next, hides
        /// Retry and makes Finish the accept button. Finish and Next share the same position, so
        /// showing one hides the other.
        /// </summary>
        private void SetupButtonsInternal(params WizardButtons[] buttons)
        {
            bool prev = false, next = false, finish = false, retry = false;

            foreach (WizardButtons button in buttons)
            {
                if(button == WizardButtons.Prev)
                {
                    prev = true;
                }

                if (button == WizardButtons.Next)
                {
                    next = true;
                }

                if (button == WizardButtons.Finish)
                {
                    finish = true;
                }

                if (button == WizardButtons.Retry)
                {
                    retry = true;
                }
            }

            buttonFinish.Visible = finish;
            buttonNext.Visible = !finish;

            buttonPrev.Enabled = prev;
            buttonNext.Enabled = next;

            buttonRetry.Visible = retry;

            // The accept button is cleared first so an earlier page's choice does not carry over.
            // Next is checked after Finish, and Prev becomes the accept button only when neither
            // Next nor Finish is listed.
            AcceptButton = null;

            if (finish)
            {
                AcceptButton = buttonFinish;
            }

            if (next)
            {
                AcceptButton = buttonNext;
            }

            if (!next && prev && !finish)
            {
                AcceptButton = buttonPrev;
            }

            if(AcceptButton != null)
            {
                (AcceptButton as Control).Focus();
            }

            // Processes pending messages so the new button state is drawn before Invoke returns to
            // the caller.
            Application.DoEvents();
        }

        private IWizardPage SetActivePageInternal(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException();
            }

            if (key.Length == 0)
            {
                throw new ArgumentException();
            }

            // The key has to match a tab key. AddPage sets each tab key from its page's Key.
            tabControl.Tabs[key].Selected = true;

            return tabControl.SelectedTab.Tag as IWizardPage;
        }

        private IWizardPage GetActivePageInternal()
        {
            return tabControl.SelectedTab.Tag as IWizardPage;
        }

        private void SetDataInternal(object data)
        {
            GetActivePageInternal().SetData(data);
        }

        /// <summary>
        /// Goes through the WizardPageBase control because the two-argument SetData is defined
        /// there.
        /// </summary>
        private void SetDataListInternal(object data, object list)
        {
            GetActivePageControl().SetData(data, list);
        }

        private object GetDataInternal()
        {
            return GetActivePageInternal().GetData();
        }

        /// <summary>
        /// The flag is set even when the window has no handle yet. In that case the method returns
        /// without closing anything. Any exception from closing goes to
        /// WorkspaceCore.HandleException instead of back through Invoke.
        /// </summary>
        private void CloseWizardInternal()
        {
            _doClose = true;

            if (!IsHandleCreated)
            {
                return;
            }

            try
            {
                base.Close();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// The pages are added in this order. Each AddPage selects its new tab, so when loading
        /// finishes, InitializePage is the active page until a caller picks another by key. A null
        /// page throws an ArgumentNullException, which is handled here, and any pages added before
        /// it stay in place.
        /// </summary>
        private void TIOWizardForm_Load(object sender, EventArgs e)
        {
            try
            {
                AddPage(new WebServiceProgressPage());
                AddPage(new SelectServicePage());
                AddPage(new CustomerInquirePage());
                AddPage(new CustomerInformationPage());
                AddPage(new CustomerNotFoundPage());
                AddPage(new ErrorPage());
                AddPage(new InitializePage());
            }
            catch (ArgumentNullException ex)
            {
                WorkspaceCore.HandleException(ex);
            }

            Application.DoEvents();
        }

        private void buttonPrev_Click(object sender, EventArgs e)
        {
            if (GetActivePageControl() != null)
            {
                GetActivePageControl().ClickButton(WizardButtons.Prev);
            }
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (GetActivePageControl() != null)
            {
                GetActivePageControl().ClickButton(WizardButtons.Next);
            }
        }

        private void buttonFinish_Click(object sender, EventArgs e)
        {
            if (GetActivePageControl() != null)
            {
                GetActivePageControl().ClickButton(WizardButtons.Finish);
            }
        }

        /// <summary>
        /// Asks before cancelling. Nothing is flagged or sent unless the user answers Yes and a
        /// page is active.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.TIOAskToExit, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if(GetActivePageControl() != null)
                {
                    _doClose = true;

                    GetActivePageControl().ClickButton(WizardButtons.Cancel);
                }
            }
        }

        private void buttonRetry_Click(object sender, EventArgs e)
        {
            if (GetActivePageControl() != null)
            {
                GetActivePageControl().ClickButton(WizardButtons.Retry);
            }
        }

        /// <summary>
        /// For this one message and parameter pair, the form asks the user to confirm and then
        /// returns without calling base.WndProc, so the form does not close itself here. On Yes,
        /// the active page only records Cancel, in the same way as the Cancel button.
        /// </summary>
        protected override void WndProc(ref Message msg)
        {
            if (msg.Msg == 0x0112 && msg.WParam == new IntPtr(0xF060))
            {
                if (MessageBox.Show(Resources.TIOAskToExit, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    _doClose = true;

                    if (GetActivePageControl() != null)
                    {
                        GetActivePageControl().ClickButton(WizardButtons.Cancel);
                    }

                    Application.DoEvents();
                }

                return;
            }

            base.WndProc(ref msg);
        }

        /// <summary>
        /// Each page gets its own tab page control and tab. The tab's Tag holds the page, which
        /// GetActivePageControl reads back. Its Key, also used as its text, comes from the page, so
        /// keys must be set before the page is added.
        /// </summary>
        private void AddPage(WizardPageBase page)
        {
            if (page == null)
            {
                throw new ArgumentNullException("Page must be valid non-null reference to a wizard page control.");
            }

            Infragistics.Win.UltraWinTabControl.UltraTabPageControl pageControl
                = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();

            Infragistics.Win.UltraWinTabControl.UltraTab tab
                = new Infragistics.Win.UltraWinTabControl.UltraTab();           

            tab.TabPage = pageControl;

            this.tabControl.Controls.Add(pageControl);
            this.tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { tab});

            pageControl.Controls.Add(page);
            page.Dock = DockStyle.Fill;
            tabControl.Refresh();

            tab.Selected = true;
            tab.Tag = page;
            tab.Key = page.Key;
            tab.Text = page.Key;
        }

        /// <summary>
        /// Returns null when no tab is selected or when the selected tab's Tag is not a
        /// WizardPageBase.
        /// </summary>
        private WizardPageBase GetActivePageControl()
        {
            if (tabControl.SelectedTab == null)
            {
                return null;
            }

            return tabControl.SelectedTab.Tag as WizardPageBase;
        }

        #endregion

        #region Delegates

        /// <summary>
        /// Control.Invoke accepts any Delegate, so each *Internal method has a matching delegate
        /// type here.
        /// </summary>
        private delegate void CloseWizardInternalDelegate();

        private delegate IWizardPage SetActivePageInternalDelegate(string key);

        private delegate IWizardPage GetActivePageInternalDelegate();

        private delegate void SetupButtonsInternalDelegate(params WizardButtons[] buttons);

        private delegate void SetDataInternalDelegate(object data);

        private delegate object GetDataInternalDelegate();

        private delegate void SetDataListInternalDelegate(object data, object list);

        #endregion
    }
}
