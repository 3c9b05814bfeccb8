/*
 * Runs a modal wizard that fills a customer schema dataset and returns it only when the dialog
 * ends with OK, otherwise null. ExecuteWizard seeds one request row, builds the pages (each
 * registers itself in pages), shows the inquiry page, then disposes every page and the form. Only
 * one page sits in pnPageContainer at a time. Activating a page swaps it in, shows the buttons
 * named by its Buttons flags, pushes the page being left onto pageHistory if it allows history,
 * and calls its OnAfterActivate. Every button click is forwarded to the current page, which
 * decides whether to navigate or close.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using ServiceReferenceProtocol = ValnoLia.Modules.Contract.JalneLor;

using ValnoLia.Documents.UI;
using LocalValueListButton = Infragistics.Win.Misc.UltraButton;
using LocalPictureBox = Infragistics.Win.UltraWinEditors.UltraPictureBox;
using ValnoLia.Localization;

#endregion

namespace ValnoLia.Client.Modules.JalneLor
{
	public class JalneLorWizardForm : LocalizationFormBase
	{

		#region public members
		/// <summary>
		/// ServiceID for the JalneLor Service
		/// </summary>
		public const string ServiceID_SELTAVO = "65855177-41EB-4685-B304-7E8DFF5C019D";

		/// <summary>
		/// Each key is a single flag, so a combined JalneLorWizardButtons value can be tested
		/// against every button.
		/// </summary>
		internal Dictionary<JalneLorWizardButtons, LocalValueListButton> Buttons = new Dictionary<JalneLorWizardButtons, LocalValueListButton>(5);
		/// <summary>
		/// Maps each page's runtime Type to its one instance, filled by the WizardPageBase
		/// constructor. A second page of the same type would throw on Add.
		/// </summary>
		internal Hashtable pages = new Hashtable();
		/// <summary>
		/// Holds pages the user left with HistoryEnabled set. GoBack pops from here without
		/// pushing, so the page being left is not recorded.
		/// </summary>
		internal Stack<WizardPageBase> pageHistory = new Stack<WizardPageBase>();
		#endregion
		#region protected members
		internal System.Windows.Forms.Form frmKassa;
		/// <summary>
		/// Shared with the pages and returned by ExecuteWizard on OK.
		/// </summary>
		internal ServiceReferenceProtocol.JalneLorServiceSchema customerData = null;
		/// <summary>
		/// These keep their defaults only until ExecuteWizard overwrites them.
		/// </summary>
		internal int storeId = -1;
		internal string terminalId = "N/A";
		internal int receiptId = -1;
		#endregion
		#region constructor
		/// <summary>
		/// Private so instances come only from ExecuteWizard. InitializeComponent must run first
		/// because the button fields are null until it creates them.
		/// </summary>
		private JalneLorWizardForm()
		{
			this.InitializeComponent();

			// Main Buttons
			this.Buttons.Add(JalneLorWizardButtons.Cancel, this.buttonCancel);
			this.Buttons.Add(JalneLorWizardButtons.Finish, this.buttonFinish);
			this.Buttons.Add(JalneLorWizardButtons.Next, this.buttonNext);
			this.Buttons.Add(JalneLorWizardButtons.Prev, this.buttonPrev);
			this.Buttons.Add(JalneLorWizardButtons.Retry, this.buttonRetry);
		}
		#endregion
		public static ServiceReferenceProtocol.JalneLorServiceSchema ExecuteWizard(System.Windows.Forms.Form parent, string phone, int storeId, string terminalId, int receiptId
			)
		{
			JalneLorWizardForm frmTioWizard = new JalneLorWizardForm();

			frmTioWizard.frmKassa = parent;
			frmTioWizard.storeId = storeId;
			frmTioWizard.terminalId = terminalId;
			frmTioWizard.receiptId = receiptId;

			// Setup Master table
			ServiceReferenceProtocol.JalneLorServiceSchema.CustomerInquiryRequestRow r;
			frmTioWizard.customerData = new ServiceReferenceProtocol.JalneLorServiceSchema();
			// Adds one request row with an empty phone number so pages always have a row to read
			// and write.
			r = frmTioWizard.customerData.CustomerInquiryRequest.NewCustomerInquiryRequestRow();
			r.MobilePhoneNumber = "";
			frmTioWizard.customerData.CustomerInquiryRequest.Rows.Add(r);

			// Register Pages
			new JalneLorCustomerInquirePage(frmTioWizard);
			new JalneLorCustomerNotFoundPage(frmTioWizard);
			new CDRaptorCustomerInformationPage(frmTioWizard);
			new ErrorPage(frmTioWizard);
			new WebServiceProgressPage(frmTioWizard);

			// No page is hosted yet, so nothing is pushed onto the history.
			frmTioWizard.ActivatePage(typeof(JalneLorCustomerInquirePage));

			bool hasData;
			try
			{
				hasData = frmTioWizard.ShowDialog() == DialogResult.OK;
			}
			finally
			{
				// Pages not currently hosted are not children of the form, so the form's own
				// Dispose would not reach them.
				foreach (WizardPageBase page in frmTioWizard.pages.Values) page.Dispose();
				frmTioWizard.Dispose();
			}
			// Cancel, closing the window or any other result besides OK yields null.
			if (!hasData) return null;

			return frmTioWizard.customerData;
		}

		#region Wizard Control Code
		/// <summary>
		/// Returns the first page found among the container's children, or null before any page is
		/// activated.
		/// </summary>
		private WizardPageBase GetCurrentPage()
		{
			foreach (Control ctrl in this.pnPageContainer.Controls)
			{
				if (ctrl is WizardPageBase) return ctrl as WizardPageBase;
			}
			return null;
		}
		private void AddPageControl(WizardPageBase page)
		{
			this.pnPageContainer.Controls.Add(page);
		}
		private void RemovePageControl(WizardPageBase page)
		{
			if (page == null) return;
			this.pnPageContainer.Controls.Remove(page);
		}
		/// <summary>
		/// A button is visible when its flag is in the page's mask. With the default Next|Cancel =
		/// 2|8 = 10, Next (2&amp;10=2) and Cancel (8) show, while Prev (1&amp;10=0), Finish and
		/// Retry stay hidden.
		/// </summary>
		private void SetButtonsVisibility(WizardPageBase page)
		{
			foreach (KeyValuePair<JalneLorWizardButtons, LocalValueListButton> kvp in this.Buttons)
			{
				kvp.Value.Visible = (kvp.Key & page.Buttons) > 0;
			}
		}
		/// <summary>
		/// Sets Enabled on every button whose flag is in the mask and leaves the others unchanged.
		/// </summary>
		internal void SetButtonEnable(JalneLorWizardButtons buttons, bool value)
		{
			foreach (KeyValuePair<JalneLorWizardButtons, LocalValueListButton> kvp in this.Buttons)
			{
				if ((kvp.Key & buttons) > 0)
				{
					kvp.Value.Enabled = value;
				}
			}
		}
		/// <summary>
		/// Swaps pages without touching the history; both ActivatePage and GoBack use it.
		/// </summary>
		private void ActivatePage_Internal(WizardPageBase page)
		{
			this.RemovePageControl(this.GetCurrentPage());
			this.AddPageControl(page);
			this.SetButtonsVisibility(page);
		}
		private void ActivatePage(WizardPageBase page)
		{
			// Push existing page onto stack
			WizardPageBase prevPage = GetCurrentPage();
			// Must run before the swap, since afterwards GetCurrentPage returns the new page.
			// Pages with HistoryEnabled false can never be reached again through GoBack.
			if (prevPage != null && prevPage.HistoryEnabled) this.pageHistory.Push(prevPage);

			this.ActivatePage_Internal(page);
			page.OnAfterActivate();
		}
		public WizardPageBase GetPage(Type pageType)
		{
			// Returns null for an unregistered type, because the Hashtable indexer yields null for
			// a missing key.
			return this.pages[pageType] as WizardPageBase;
		}
		public void ActivatePage(Type pageType)
		{
			ActivatePage(this.GetPage(pageType));
		}
		public void GoBack()
		{
			if (this.pageHistory.Count == 0)
			{
				// No valid history. Exit.
				return;
			}

			// Restores the most recent page, and OnAfterActivate clears its old error icons.
			WizardPageBase page = this.pageHistory.Pop();

			this.ActivatePage_Internal(page);
			page.OnAfterActivate();
		}
		#endregion

		#region Event handlers
		private void buttonPrev_Click(object sender, System.EventArgs e)
		{
			// Each handler passes its button's flag to the current page, which alone decides what
			// happens.
			GetCurrentPage().OnButtonClicked(JalneLorWizardButtons.Prev);
		}

		private void buttonRetry_Click(object sender, System.EventArgs e)
		{
			GetCurrentPage().OnButtonClicked(JalneLorWizardButtons.Retry);
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			GetCurrentPage().OnButtonClicked(JalneLorWizardButtons.Cancel);
		}

		private void buttonNext_Click(object sender, System.EventArgs e)
		{
			GetCurrentPage().OnButtonClicked(JalneLorWizardButtons.Next);
		}

		private void buttonFinish_Click(object sender, System.EventArgs e)
		{
			GetCurrentPage().OnButtonClicked(JalneLorWizardButtons.Finish);
		}
		#endregion
		private void JalneLorWizardForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancel is both set by the page's Cancel button and given by Windows Forms when the
			// user closes a modal dialog. Both ask for confirmation, while Finish (OK) closes
			// without asking.
			if (this.DialogResult == DialogResult.Cancel)
			{
				DialogResult result = System.Windows.Forms.MessageBox.Show(Resources.TIOAskToExit, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo);
				if (result != DialogResult.Yes)
				{
					// Answering No keeps the wizard open on the current page.
					e.Cancel = true;

					return;
				}

				e.Cancel = false;
			}
			else
				e.Cancel = false;


		}

		#region Designer Generated Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The flow panel runs right to left, so Cancel, added first, appears rightmost. Pages are
		/// docked into pnPageContainer, which fills the space between the header and the button
		/// bar.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JalneLorWizardForm));
			this.panelBottom = new System.Windows.Forms.Panel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
			this.buttonFinish = new Infragistics.Win.Misc.UltraButton();
			this.buttonRetry = new Infragistics.Win.Misc.UltraButton();
			this.buttonNext = new Infragistics.Win.Misc.UltraButton();
			this.buttonPrev = new Infragistics.Win.Misc.UltraButton();
			this.labelLine = new Infragistics.Win.Misc.UltraLabel();
			this.panelTop = new System.Windows.Forms.Panel();
			this.labelSubTitle = new Infragistics.Win.Misc.UltraLabel();
			this.labelTitle = new Infragistics.Win.Misc.UltraLabel();
			this.pictureBoxLogo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.labelLine2 = new Infragistics.Win.Misc.UltraLabel();
			this.pnPageContainer = new System.Windows.Forms.Panel();
			this.panelBottom.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.panelTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.flowLayoutPanel1);
			this.panelBottom.Controls.Add(this.labelLine);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 474);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(712, 38);
			this.panelBottom.TabIndex = 0;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.Controls.Add(this.buttonCancel);
			this.flowLayoutPanel1.Controls.Add(this.buttonFinish);
			this.flowLayoutPanel1.Controls.Add(this.buttonRetry);
			this.flowLayoutPanel1.Controls.Add(this.buttonNext);
			this.flowLayoutPanel1.Controls.Add(this.buttonPrev);
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(236, 3);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(477, 29);
			this.flowLayoutPanel1.TabIndex = 5;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(399, 3);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonFinish
			// 
			this.buttonFinish.Location = new System.Drawing.Point(301, 3);
			this.buttonFinish.Name = "buttonFinish";
			this.buttonFinish.Size = new System.Drawing.Size(92, 23);
			this.buttonFinish.TabIndex = 2;
			this.buttonFinish.Text = "&Finish";
			this.buttonFinish.Click += new System.EventHandler(this.buttonFinish_Click);
			// 
			// buttonRetry
			// 
			this.buttonRetry.Location = new System.Drawing.Point(203, 3);
			this.buttonRetry.Name = "buttonRetry";
			this.buttonRetry.Size = new System.Drawing.Size(92, 23);
			this.buttonRetry.TabIndex = 3;
			this.buttonRetry.Text = "&Retry";
			this.buttonRetry.Click += new System.EventHandler(this.buttonRetry_Click);
			// 
			// buttonNext
			// 
			this.buttonNext.Location = new System.Drawing.Point(105, 3);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(92, 23);
			this.buttonNext.TabIndex = 1;
			this.buttonNext.Text = "&Next >>";
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// buttonPrev
			// 
			this.buttonPrev.Location = new System.Drawing.Point(7, 3);
			this.buttonPrev.Name = "buttonPrev";
			this.buttonPrev.Size = new System.Drawing.Size(92, 23);
			this.buttonPrev.TabIndex = 0;
			this.buttonPrev.Text = "<< &Prev";
			this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
			// 
			// labelLine
			// 
			this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelLine.Location = new System.Drawing.Point(0, 0);
			this.labelLine.Name = "labelLine";
			this.labelLine.Size = new System.Drawing.Size(712, 2);
			this.labelLine.TabIndex = 0;
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.SystemColors.Window;
			this.panelTop.Controls.Add(this.labelSubTitle);
			this.panelTop.Controls.Add(this.labelTitle);
			this.panelTop.Controls.Add(this.pictureBoxLogo);
			this.panelTop.Controls.Add(this.labelLine2);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(712, 58);
			this.panelTop.TabIndex = 1;
			// 
			// labelSubTitle
			// 
			this.labelSubTitle.Location = new System.Drawing.Point(11, 26);
			this.labelSubTitle.Name = "labelSubTitle";
			this.labelSubTitle.Size = new System.Drawing.Size(520, 14);
			this.labelSubTitle.TabIndex = 6;
			this.labelSubTitle.Text = "Complete the following steps to process a payment for a customer";
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelTitle.Location = new System.Drawing.Point(12, 8);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(499, 15);
			this.labelTitle.TabIndex = 5;
			this.labelTitle.Text = "JalneLor Network Payment Service Interface";
			// 
			// pictureBoxLogo
			// 
			this.pictureBoxLogo.BorderShadowColor = System.Drawing.Color.Empty;
			this.pictureBoxLogo.Image = ((object)(resources.GetObject("pictureBoxLogo.Image")));
			this.pictureBoxLogo.Location = new System.Drawing.Point(576, 3);
			this.pictureBoxLogo.Name = "pictureBoxLogo";
			this.pictureBoxLogo.Size = new System.Drawing.Size(133, 47);
			this.pictureBoxLogo.TabIndex = 3;
			// 
			// labelLine2
			// 
			this.labelLine2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.labelLine2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelLine2.Location = new System.Drawing.Point(0, 56);
			this.labelLine2.Name = "labelLine2";
			this.labelLine2.Size = new System.Drawing.Size(712, 2);
			this.labelLine2.TabIndex = 1;
			// 
			// pnPageContainer
			// 
			this.pnPageContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnPageContainer.Location = new System.Drawing.Point(0, 58);
			this.pnPageContainer.Name = "pnPageContainer";
			this.pnPageContainer.Size = new System.Drawing.Size(712, 416);
			this.pnPageContainer.TabIndex = 2;
			// 
			// JalneLorWizardForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(712, 512);
			this.Controls.Add(this.pnPageContainer);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.panelBottom);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(720, 450);
			this.Name = "JalneLorWizardForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "JalneLor Service Wizard";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JalneLorWizardForm_FormClosing);
			this.panelBottom.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.panelTop.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelBottom;
		private Infragistics.Win.Misc.UltraLabel labelLine;
		private System.Windows.Forms.Panel panelTop;
		private Infragistics.Win.Misc.UltraLabel labelLine2;
		private System.Windows.Forms.Panel pnPageContainer;
		private Infragistics.Win.Misc.UltraLabel labelSubTitle;
		private Infragistics.Win.Misc.UltraLabel labelTitle;
		private LocalPictureBox pictureBoxLogo;
		private LocalValueListButton buttonPrev;
		private LocalValueListButton buttonNext;
		private LocalValueListButton buttonCancel;
		private LocalValueListButton buttonFinish;
		private LocalValueListButton buttonRetry;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		#endregion

	}
}
