using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using ValnoLia.Client.CRM.Properties;
using ValnoLia.Documents.UI;
using ValnoLia.CRM.Contract;
using ValnoLia.Client.CRM.MainScreen;

namespace ValnoLia.Client.CRM
{
    /// <summary>
    /// Base for wizard pages. A page that receives or returns data must override SetData and
    /// GetData, because the base versions throw.
    /// </summary>
    internal class WizardPageBase : ValnoLia.Localization.LocalizationUserControlBase, IWizardPage
    {
        public WizardPageBase()
        {
            InitializeComponent();

            // UserPaint, AllPaintingInWmPaint and DoubleBuffer work together to paint off-screen
            // and cut flicker. UpdateStyles applies them to the existing control.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            UpdateStyles();

            // Remembers the creating thread so WaitForResponse can refuse to block it.
            _creatorThreadID = Thread.CurrentThread.ManagedThreadId;

        }

        /// <summary>
        /// This method will be called after the page is shown.
        /// </summary>
        public virtual void OnShowPage()
        {
        }

        /// <summary>
        /// Passes the pre-input-data for this page.
        /// </summary>
        /// <param name="data">The data to be presented.</param>
        public virtual void SetData(object data)
        {
            // The message carries the concrete page type, so a page that was never given an
            // override is easy to identify.
            throw new NotImplementedException(GetType().ToString());
        }

        /// <summary>
        /// Passes the pre-input-data for this page.
        /// </summary>
        /// <param name="key">The key of the data to be presented.</param>
        /// <param name="data">The data to be presented.</param>
        [Browsable(false)]
        public virtual void SetPageData(string key, object data)
        {
            // The key is ignored by default, so single-data pages only need to override SetData.
            SetData(data);
        }

        /// <summary>
        /// Retrieves the page data stored with a key.
        /// </summary>
        /// <param name="key">The key of the data to consult.</param>
        /// <returns>The input data of this page.</returns>
        [Browsable(false)]
        public virtual object GetPageData(string key)
        {
            return GetData();
        }

        /// <summary>
        /// Retrieves the page data.
        /// </summary>
        /// <returns>The input data of this page.</returns>
        public virtual object GetData()
        {
            throw new NotImplementedException(GetType().ToString());
        }

        /// <summary>
        /// Waits for the user to push a button.
        /// </summary>
        [Browsable(false)]
        public virtual WizardButtons WaitForResponse()
        {
            // The creating thread is the one that runs ClickButton, so waiting on it would leave
            // nobody to set the button. Only the controller thread may wait here.
            if (IsTheSameThread())
                throw new InvalidOperationException("You can not use this method in the thread that has created the wizard.");

            while (true)
            {
                // Polls every 10 ms and pumps this thread's messages between checks.
                Thread.Sleep(10);
                Application.DoEvents();

                lock (_syncObject)
                {
                    if (_button != WizardButtons.None)
                    {
                        // Reading resets the slot to None, so each press is returned once. A press
                        // made before the previous one was read overwrites it.
                        WizardButtons ret = _button;
                        _button = WizardButtons.None;
                        return ret;
                    }
                }
            }                    
        }


        public void SetWizardTitle(string title)
        {
            WizardForm.SetWizardTitle(title);
        }

        public void SetWizardSubTitle(string title)
        {
            WizardForm.SetWizardSubTitle(title);
        }

        /// <summary>
        /// Gets and sets the assigned document to the wizard
        /// </summary>
        [Browsable(false)]
        public object Document
        {
            get
            {
                // WizardForm returns null only in design mode; otherwise its getter throws.
                if (WizardForm == null)
                {
                    return null;
                }
                return ((IWizardPage)WizardForm).Document;
            }
            set
            {
                ((IWizardPage)WizardForm).Document = value;
            }
        }
        protected delegate void BeforeButtonPressedDelegate(WizardButtons button, CancelEventArgs args);
        protected event BeforeButtonPressedDelegate OnBeforeButtonPressed;
            

        /// <summary>
        /// Simulates a next button click, like a user does.
        /// </summary>
        public void ClickButton(WizardButtons button)
        {
            // A handler can cancel the press. Then neither the DialogResult nor the pending button
            // changes.
            if (OnBeforeButtonPressed != null)
            {
                CancelEventArgs e = new CancelEventArgs();
                OnBeforeButtonPressed(button, e);
                if (e.Cancel)
                {
                    return;
                }
            }

            // Finish maps to OK, Cancel to Cancel and every other button to Ignore. CRMComponent
            // callers check this value for OK after the controller thread ends.
            if (button == WizardButtons.Finish)
                FindForm().DialogResult = DialogResult.OK;
            else if (button == WizardButtons.Cancel)
                FindForm().DialogResult = DialogResult.Cancel;
            else
                FindForm().DialogResult = DialogResult.Ignore;

            // The DialogResult is set before the button is published, so a waiter that sees the
            // button also sees the result.
            lock (_syncObject)
            {
                _button = button;
            }
        }

        /// <summary>
        /// Gets the wizard from where this page belongs.
        /// </summary>
        [Browsable(false)]
        public WizardFormBase WizardForm
        {
            get 
            {
                WizardFormBase wizForm = FindForm() as WizardFormBase;
                // Outside the designer, a page not hosted in a WizardFormBase throws. In the
                // designer it returns null so the control can still be laid out.
                if (wizForm == null && !DesignMode)
                    throw new NullReferenceException("There is no wizard created (yet).");
                return wizForm;
            }
        }

        /// <summary>
        /// Page identification key. Usually, the page key is the same of this user control class name.
        /// </summary>
        [Browsable(true)]            
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }
        protected string _key = String.Empty;
        /// <summary>
        /// Written under _syncObject. Volatile keeps reads from another thread current.
        /// </summary>
        private volatile WizardButtons _button;


        #region Thread help techniques

        private object _syncObject = new object();

        /// <summary>
        /// Stays -1 until the constructor runs. Managed thread ids are positive, so -1 matches no
        /// thread.
        /// </summary>
        private int _creatorThreadID = -1;

        protected bool IsTheSameThread()
        {
            return (_creatorThreadID == Thread.CurrentThread.ManagedThreadId);
        }


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Dispose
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
