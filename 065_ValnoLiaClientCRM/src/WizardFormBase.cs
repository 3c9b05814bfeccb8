using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Client.CRM
{
	/// <summary>
	/// Base of the CRM wizards. The form hosts WizardPageBase pages (found by their Key), a top
	/// panel with the title and subtitle and a row of buttons. A controller thread drives it
	/// through IWizard: it picks the page and the buttons, passes the page its data, waits for
	/// the button the user pressed and reads the page's data back. Every call from that thread
	/// is carried over to the thread that created the form.
	/// </summary>
	internal class WizardFormBase : FormBase, IWizard
	{
		private readonly List<WizardPageBase> _pages = new List<WizardPageBase>();
		private WizardPageBase _activePage;
		private object _document;
		private int _objectID;
		private bool _closingByWizard;

		private Panel panelTop;
		private Label labelTitle;
		private Label labelSubTitle;
		private Panel panelPages;
		private FlowLayoutPanel panelButtons;
		private Button buttonCancel;
		private Button buttonFinish;
		private Button buttonNext;
		private Button buttonPrev;
		private Button buttonRetry;

		public WizardFormBase()
		{
			InitializeComponent();
		}

		#region Pages

		/// <summary>
		/// Adds a page to the wizard. Pages stay hidden until SetActivePage shows them.
		/// </summary>
		protected void AddPage(WizardPageBase page)
		{
			if (page == null)
				throw new ArgumentNullException("page");

			page.Visible = false;
			page.Dock = DockStyle.Fill;
			panelPages.Controls.Add(page);
			_pages.Add(page);
		}

		/// <summary>
		/// The page whose Key is the given key, or null.
		/// </summary>
		protected WizardPageBase FindPage(string key)
		{
			foreach (WizardPageBase page in _pages)
			{
				if (page.Key == key)
					return page;
			}
			return null;
		}

		/// <summary>
		/// The top panel with the title and subtitle; a wizard without titles hides it.
		/// </summary>
		protected Panel PanelTop
		{
			get { return panelTop; }
		}

		/// <summary>
		/// The row of buttons, where a derived wizard adds its own.
		/// </summary>
		protected FlowLayoutPanel PanelButtons
		{
			get { return panelButtons; }
		}

		/// <summary>
		/// The page shown now, or null before the first SetActivePage.
		/// </summary>
		protected WizardPageBase ActivePage
		{
			get { return _activePage; }
		}

		#endregion

		#region IWizard

		/// <summary>
		/// Shows exactly the given buttons.
		/// </summary>
		public void SetupButtons(params WizardButtons[] buttons)
		{
			RunOnFormThread(delegate
			{
				WizardButtons shown = WizardButtons.None;
				foreach (WizardButtons button in buttons)
					shown |= button;

				buttonPrev.Visible = (shown & WizardButtons.Prev) != 0;
				buttonNext.Visible = (shown & WizardButtons.Next) != 0;
				buttonFinish.Visible = (shown & WizardButtons.Finish) != 0;
				buttonRetry.Visible = (shown & WizardButtons.Retry) != 0;
				buttonCancel.Visible = (shown & WizardButtons.Cancel) != 0;
			});
		}

		public IWizardPage GetActivePage()
		{
			return _activePage;
		}

		/// <summary>
		/// Shows the page with the given key, hides the others and calls the page's OnShowPage.
		/// An unknown key throws.
		/// </summary>
		public IWizardPage SetActivePage(string key)
		{
			WizardPageBase page = FindPage(key);
			if (page == null)
				throw new ArgumentException(string.Format("There is no wizard page '{0}'.", key), "key");

			RunOnFormThread(delegate
			{
				foreach (WizardPageBase other in _pages)
				{
					if (other != page)
						other.Visible = false;
				}
				page.Visible = true;
				page.BringToFront();
				_activePage = page;
				page.OnShowPage();
			});
			return page;
		}

		/// <summary>
		/// Closes the wizard; the controller calls it when its flow ends.
		/// </summary>
		void IWizard.Close()
		{
			RunOnFormThread(delegate
			{
				_closingByWizard = true;
				Close();
			});
		}

		/// <summary>
		/// Takes the object the wizard works on, as Document does.
		/// </summary>
		public virtual void InitializeWizard(object state)
		{
			_document = state;
		}

		/// <summary>
		/// The id of the object the wizard edits (for example the filter id).
		/// </summary>
		public int ObjectID
		{
			get { return _objectID; }
			set { _objectID = value; }
		}

		#endregion

		#region IWizardPage

		/// <summary>
		/// The wizard itself has nothing to do when shown.
		/// </summary>
		public virtual void OnShowPage()
		{
		}

		/// <summary>
		/// Passes data to the active page.
		/// </summary>
		public void SetData(object data)
		{
			WizardPageBase page = RequireActivePage();
			RunOnFormThread(delegate { page.SetData(data); });
		}

		/// <summary>
		/// Passes data to the page with the given key.
		/// </summary>
		public void SetPageData(string key, object data)
		{
			WizardPageBase page = FindPage(key);
			if (page == null)
				throw new ArgumentException(string.Format("There is no wizard page '{0}'.", key), "key");
			RunOnFormThread(delegate { page.SetPageData(key, data); });
		}

		/// <summary>
		/// The data of the page with the given key.
		/// </summary>
		public object GetPageData(string key)
		{
			WizardPageBase page = FindPage(key);
			if (page == null)
				throw new ArgumentException(string.Format("There is no wizard page '{0}'.", key), "key");
			object data = null;
			RunOnFormThread(delegate { data = page.GetPageData(key); });
			return data;
		}

		/// <summary>
		/// The data of the active page.
		/// </summary>
		public object GetData()
		{
			WizardPageBase page = RequireActivePage();
			object data = null;
			RunOnFormThread(delegate { data = page.GetData(); });
			return data;
		}

		/// <summary>
		/// Waits, on the controller thread, for the button the user presses on the active page.
		/// </summary>
		public WizardButtons WaitForResponse()
		{
			return RequireActivePage().WaitForResponse();
		}

		public void SetWizardTitle(string title)
		{
			RunOnFormThread(delegate { labelTitle.Text = title; });
		}

		public void SetWizardSubTitle(string title)
		{
			RunOnFormThread(delegate { labelSubTitle.Text = title; });
		}

		/// <summary>
		/// The object the wizard's pages work on.
		/// </summary>
		public object Document
		{
			get { return _document; }
			set { _document = value; }
		}

		#endregion

		#region Helpers

		private WizardPageBase RequireActivePage()
		{
			WizardPageBase page = _activePage;
			if (page == null)
				throw new InvalidOperationException("No wizard page is active.");
			return page;
		}

		/// <summary>
		/// Runs the action on the thread that created the form, waiting for it to end.
		/// </summary>
		protected void RunOnFormThread(MethodInvoker action)
		{
			if (InvokeRequired)
				Invoke(action);
			else
				action();
		}

		/// <summary>
		/// Passes a pressed button to the active page, where WaitForResponse picks it up.
		/// </summary>
		protected void PressButton(WizardButtons button)
		{
			WizardPageBase page = _activePage;
			if (page != null)
				page.ClickButton(button);
		}

		/// <summary>
		/// Closing the window while a page waits counts as Cancel: the controller gets Cancel
		/// and closes the wizard itself, so it never waits for a page that is gone.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (!_closingByWizard && _activePage != null && e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				PressButton(WizardButtons.Cancel);
				return;
			}
			base.OnFormClosing(e);
		}

		private void buttonPrev_Click(object sender, EventArgs e)
		{
			PressButton(WizardButtons.Prev);
		}

		private void buttonNext_Click(object sender, EventArgs e)
		{
			PressButton(WizardButtons.Next);
		}

		private void buttonFinish_Click(object sender, EventArgs e)
		{
			PressButton(WizardButtons.Finish);
		}

		private void buttonRetry_Click(object sender, EventArgs e)
		{
			PressButton(WizardButtons.Retry);
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			PressButton(WizardButtons.Cancel);
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.panelTop = new System.Windows.Forms.Panel();
			this.labelSubTitle = new System.Windows.Forms.Label();
			this.labelTitle = new System.Windows.Forms.Label();
			this.panelPages = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonFinish = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonPrev = new System.Windows.Forms.Button();
			this.buttonRetry = new System.Windows.Forms.Button();
			this.panelTop.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.White;
			this.panelTop.Controls.Add(this.labelSubTitle);
			this.panelTop.Controls.Add(this.labelTitle);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(650, 60);
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.labelTitle.Location = new System.Drawing.Point(12, 8);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(620, 20);
			this.labelTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			// 
			// labelSubTitle
			// 
			this.labelSubTitle.Location = new System.Drawing.Point(24, 30);
			this.labelSubTitle.Name = "labelSubTitle";
			this.labelSubTitle.Size = new System.Drawing.Size(608, 26);
			this.labelSubTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			// 
			// panelPages
			// 
			this.panelPages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPages.Name = "panelPages";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.buttonCancel);
			this.panelButtons.Controls.Add(this.buttonFinish);
			this.panelButtons.Controls.Add(this.buttonNext);
			this.panelButtons.Controls.Add(this.buttonPrev);
			this.panelButtons.Controls.Add(this.buttonRetry);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Padding = new System.Windows.Forms.Padding(6);
			this.panelButtons.Size = new System.Drawing.Size(650, 42);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(85, 25);
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonFinish
			// 
			this.buttonFinish.Name = "buttonFinish";
			this.buttonFinish.Size = new System.Drawing.Size(85, 25);
			this.buttonFinish.Text = "Finish";
			this.buttonFinish.Visible = false;
			this.buttonFinish.Click += new System.EventHandler(this.buttonFinish_Click);
			// 
			// buttonNext
			// 
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(85, 25);
			this.buttonNext.Text = "Next >";
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// buttonPrev
			// 
			this.buttonPrev.Name = "buttonPrev";
			this.buttonPrev.Size = new System.Drawing.Size(85, 25);
			this.buttonPrev.Text = "< Back";
			this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
			// 
			// buttonRetry
			// 
			this.buttonRetry.Name = "buttonRetry";
			this.buttonRetry.Size = new System.Drawing.Size(85, 25);
			this.buttonRetry.Text = "Retry";
			this.buttonRetry.Visible = false;
			this.buttonRetry.Click += new System.EventHandler(this.buttonRetry_Click);
			// 
			// WizardFormBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(650, 350);
			this.Controls.Add(this.panelPages);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.panelTop);
			this.Name = "WizardFormBase";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.panelTop.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
