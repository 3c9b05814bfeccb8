/*
 * Serves as the base for wizard pages. It passes button presses from the form's thread to a worker
 * thread waiting in WaitForResponse. ClickButton writes the pressed button into a single shared
 * slot under a lock, and WaitForResponse polls that slot, takes the value and resets it to None.
 * Subclasses supply SetData and GetData and can veto a press through OnBeforeButtonPressed.
 */
using System;
using Infragistics.Win.Misc;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using ValnoLia.Localization;
using System.Linq;

namespace ValnoLia.Client.Modules.TIO
{
    internal class WizardPageBase : LocalizationUserControlBase, IWizardPage
    {
        #region Variable Declaration

        private string _key = string.Empty;

        private object _syncObject = new object();

        /// <summary>
        /// Acts as a one-value mailbox, where None means empty. A second press before the waiter
        /// reads the first one overwrites it.
        /// </summary>
        private volatile WizardButtons _button = WizardButtons.None;

        /// <summary>
        /// The managed thread ID of the thread that constructed the page. IsTheSameThread compares
        /// against it.
        /// </summary>
        private int _creatorThreadID = -1;

        private IContainer components = null;

        #endregion

        #region Constructor

        public WizardPageBase()
        {
            InitializeComponent();

            _creatorThreadID = Thread.CurrentThread.ManagedThreadId;
        }

        #endregion

        #region Virtual Functions

        /// <summary>
        /// Subclasses must override this. The base version throws, naming the concrete page type.
        /// </summary>
        public virtual void SetData(object data)
        {
            throw new NotImplementedException(this.GetType().ToString());
        }

        /// <summary>
        /// Pages that offer a list to choose from override this; the others take the data only.
        /// </summary>
        public virtual void SetData(object data, object list)
        {
            SetData(data);
        }

        public virtual object GetData()
        {
            throw new NotImplementedException(this.GetType().ToString());
        }

        /// <summary>
        /// Polls every 10 ms and hands each recorded press to exactly one caller, because it resets
        /// the slot under the same lock that ClickButton uses.
        /// </summary>
        [Browsable(false)]
        public virtual WizardButtons WaitForResponse()
        {
            if (IsTheSameThread())
            {
                throw new InvalidOperationException("You can not use this method in the thread that has created the wizard.");
            }

            while (true)
            {
                Thread.Sleep(10);
                Application.DoEvents();

                lock (_syncObject)
                {
                    if (_button != WizardButtons.None)
                    {
                        WizardButtons result = _button;
                        _button = WizardButtons.None;

                        return result;
                    }
                }
            }
        }

        #endregion

        #region Events

        protected delegate void BeforeButtonPressedDelegate(WizardButtons button, CancelEventArgs args);

        protected event BeforeButtonPressedDelegate OnBeforeButtonPressed = null;

        #endregion

        #region Public Methods

        /// <summary>
        /// If any handler sets Cancel, the press is dropped and the waiting thread never sees it.
        /// </summary>
        public void ClickButton(WizardButtons button)
        {
            if (OnBeforeButtonPressed != null)
            {
                CancelEventArgs args = new CancelEventArgs();
                OnBeforeButtonPressed(button, args);

                if (args.Cancel)
                {
                    return;
                }
            }

            lock (_syncObject)
            {
                _button = button;
            }
        }

        #endregion

        #region Accessor

        [Browsable(true)]
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Positions visible children in TabIndex order using the keys 1, 2, 3 and so on. For
        /// example, if the visible children have tab indices 4, 2 and 7, they get loc[1], loc[2]
        /// and loc[3] in the order 2, 4, 7. The loc dictionary needs keys 1 to n for n visible
        /// children. Two visible children with the same TabIndex make Add throw.
        /// </summary>
        protected void resizeGroupBox(UltraGroupBox gb, Dictionary<int, System.Drawing.Point> loc)
        {
            Dictionary<int, Control> visibleChildren = new Dictionary<int, Control>();
            foreach (Control child in gb.Controls)
            {
                if (child.Visible)
                {
                    visibleChildren.Add(child.TabIndex, child);
                }
            }

            int i = 1;
            visibleChildren = visibleChildren.OrderBy(kpv => kpv.Key).ToDictionary(kpv => kpv.Key, kpv => kpv.Value);
            loc = loc.OrderBy(kpv => kpv.Key).ToDictionary(kpv => kpv.Key, kpv => kpv.Value);
            foreach (Control child in visibleChildren.Values)
            {
                child.Location = loc[i];
                i++;
            }
        }

        protected bool IsTheSameThread()
        {
            return _creatorThreadID == Thread.CurrentThread.ManagedThreadId;
        }

        #endregion

        #region Component Designer generated code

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
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        #endregion
    }
}
