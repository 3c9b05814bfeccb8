using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using ValnoLia.Localization;
using WirelessClient.UIProcess;
using WW.Common.Data;
using wscommon;

namespace WirelessClient
{
	/// <summary>
	/// Base form of the client's screens. It holds the application client and the screen's own
	/// dataset, sends requests through the client's communication manager and checks the answers,
	/// checks the screen's permission signature, shows child screens semi-modally and checks the
	/// controls the ControlRequirements table marks as required.
	/// </summary>
	public class WirelessBaseForm : LocalizationFormBase, IInitializeForm
	{
		#region Delegates
		/// <summary>
		/// Called on the UI thread with the server's answer to a request sent by SendRequest, or
		/// with "CONNECTION_LOST" when the request failed.
		/// </summary>
		public delegate void onResponseFunctionPointer(string message);

		private delegate void DoModalDelegate(Form childForm);
		#endregion

		#region Private Variables
		/// <summary>
		/// The form's AcceptButton: Enter clicks it, and a screen hooks its Click for what Enter
		/// does there. Screens place it, tiny, behind their own controls.
		/// </summary>
		protected System.Windows.Forms.Button btnAccept;

		/// <summary>
		/// The screen's own dataset; screens bind to it through <see cref="dataset"/>.
		/// </summary>
		protected WirelessDataSet dataset_internal;

		/// <summary>
		/// The child shown by DoModal; while it is set this form is disabled.
		/// </summary>
		private Form modalChildForm;

		/// <summary>
		/// Signature whose denial was last reported, so that the check in the constructor and the
		/// caller's check of the same screen do not both show the message.
		/// </summary>
		private string deniedSignatureReported;

		private bool isGenerating;
		#endregion

		#region Public Variables
		/// <summary>
		/// The application client the screen was opened for.
		/// </summary>
		public ApplicationClient applicationClient;
		#endregion

		#region Constructor Methods
		public WirelessBaseForm()
		{
			InitializeComponent();
		}

		public WirelessBaseForm(ApplicationClient applicationClient) : this()
		{
			this.applicationClient = applicationClient;
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.btnAccept = new System.Windows.Forms.Button();
			this.dataset_internal = new WW.Common.Data.WirelessDataSet();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
			this.SuspendLayout();
			// 
			// btnAccept
			// 
			this.btnAccept.Location = new System.Drawing.Point(0, 0);
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Size = new System.Drawing.Size(10, 12);
			this.btnAccept.TabIndex = 0;
			this.btnAccept.TabStop = false;
			// 
			// dataset_internal
			// 
			this.dataset_internal.DataSetName = "WirelessDataSet";
			this.dataset_internal.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// WirelessBaseForm
			// 
			this.AcceptButton = this.btnAccept;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Controls.Add(this.btnAccept);
			this.Name = "WirelessBaseForm";
			this.Text = "WirelessBaseForm";
			this.Activated += new System.EventHandler(this.WirelessBaseForm_Activated);
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Tab pages
		// Mono's autoscale of the form (its AutoScaleBaseSize, before Load) resizes a tab page with
		// its tab control before it scales the page's controls, so a right-anchored control was
		// moved by the page's growth, then scaled, out past the page's right edge: the layout of
		// the pages added before the form's window is made waits until Load.
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (!IsHandleCreated)
			{
				ForEachTabPage(e.Control, page => page.SuspendLayout());
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			ForEachTabPage(this, page => page.ResumeLayout());
			base.OnLoad(e);
		}

		private static void ForEachTabPage(Control control, Action<TabPage> action)
		{
			if (control is TabPage)
			{
				action((TabPage)control);
			}
			foreach (Control child in control.Controls)
			{
				ForEachTabPage(child, action);
			}
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// The screen's dataset. Screens may replace it with their own or a shared one.
		/// </summary>
		public virtual WirelessDataSet dataset
		{
			get
			{
				// Created again if a screen cleared it, so readers never get null.
				if (dataset_internal == null)
				{
					dataset_internal = new WirelessDataSet();
				}
				return dataset_internal;
			}
			set
			{
				dataset_internal = value;
			}
		}

		/// <summary>
		/// Permission signature of the screen (for example "M010A015"), which isAccessAllowed()
		/// checks.
		/// </summary>
		public string Signature { get; set; } = string.Empty;
		#endregion

		#region Permissions
		/// <summary>
		/// The user's access to the screen's Signature in the current store; a denial is reported
		/// to the user.
		/// </summary>
		public Accessible isAccessAllowed()
		{
			return isAccessAllowed(this.Signature, false, true);
		}

		/// <summary>
		/// The user's access to the screen's Signature. closeIfDenied closes the form when access
		/// is not granted; showMessage reports a denial to the user.
		/// </summary>
		public Accessible isAccessAllowed(bool closeIfDenied, bool showMessage)
		{
			return isAccessAllowed(this.Signature, closeIfDenied, showMessage);
		}

		/// <summary>
		/// The user's access to the given signature in the current store; a denial is reported to
		/// the user.
		/// </summary>
		public Accessible isAccessAllowed(string signature)
		{
			return isAccessAllowed(signature, false, true);
		}

		/// <summary>
		/// The user's access to the given signature in the current store. closeIfDenied closes
		/// the form when access is not granted; showMessage reports a denial to the user.
		/// </summary>
		public Accessible isAccessAllowed(string signature, bool closeIfDenied, bool showMessage)
		{
			Accessible permission = ApplicationClient.ItemPermission(signature);
			return OnAccessChecked(signature, permission, closeIfDenied, showMessage);
		}

		/// <summary>
		/// The user's access to the given signature in the given store; a denial is reported to
		/// the user.
		/// </summary>
		public Accessible isAccessAllowed(string signature, int storeID)
		{
			Accessible permission = ApplicationClient.ItemPermission(signature, storeID);
			return OnAccessChecked(signature, permission, false, true);
		}

		private Accessible OnAccessChecked(string signature, Accessible permission, bool closeIfDenied, bool showMessage)
		{
			if (permission == Accessible.ACCESS_GRANTED)
			{
				return permission;
			}

			if (showMessage && signature != deniedSignatureReported)
			{
				deniedSignatureReported = signature;
				if (permission == Accessible.ACCESS_PACKAGE_DENIED)
				{
					MessageBox.Show(ResManager.GetString(ResourceMessage.WBFRM_ERR_ACCESS_PACKAGEDENIED),
						ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					MessageBox.Show(ResManager.GetString(ResourceMessage.WBFRM_ERR_ACCESS_DENIED),
						ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}

			if (closeIfDenied)
			{
				// Before the form is shown this disposes it, so the caller's Show is never reached
				// with a usable screen.
				this.Close();
			}
			return permission;
		}
		#endregion

		#region Requests
		/// <summary>
		/// Sends the message to the server through the client's communication manager; callback
		/// later receives the answer on the UI thread. False when the request could not be handed
		/// over, in which case callback is not called.
		/// </summary>
		public bool SendRequest(Delegate callback, string message)
		{
			return SendRequest(callback, message, false);
		}

		/// <summary>
		/// As SendRequest(callback, message); with inThisThread the request goes to the server on
		/// the calling thread (whatever the manager's IsMultiThreaded says), otherwise the manager
		/// sends it as it is set up to. The callback still arrives through the main form's
		/// message loop.
		/// </summary>
		public bool SendRequest(Delegate callback, string message, bool inThisThread)
		{
			try
			{
				ApplicationClient client = applicationClient ?? ApplicationClient.Instance;
				if (inThisThread)
				{
					client.cltCommunicationManager.RequestInThisThread(callback, message);
				}
				else
				{
					client.cltCommunicationManager.Request(callback, message);
				}
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
				return false;
			}
			return true;
		}

		/// <summary>
		/// True when the answer carries status 0.
		/// </summary>
		public bool TryResponse(string response)
		{
			return TryResponse(response, 0);
		}

		/// <summary>
		/// True when the answer carries status 0, or the non-zero ignoreErrorCode. Otherwise the
		/// failure is reported: statuses 50001 to 60000 carry a message for the user, other
		/// statuses open the application error screen. A lost connection returns false silently.
		/// </summary>
		public virtual bool TryResponse(string response, int ignoreErrorCode)
		{
			if (response == null || response.Equals("SILENT_CONNECTION_LOST") || response.Equals("CONNECTION_LOST"))
			{
				return false;
			}

			try
			{
				ResponseMessage rMessage = ResponseMessage.RestoreObject(response);

				if (rMessage.Status == 0 || (ignoreErrorCode != 0 && rMessage.Status == ignoreErrorCode))
				{
					return true;
				}

				if ((rMessage.Status >= 50001) && (rMessage.Status <= 60000))
				{
					MessageBox.Show(rMessage.StatusDetails, ResManager.DefaultMessageCaption,
						MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}

				ApplicationError error = ApplicationProtocol.getErrorbyCode(rMessage.Status);
				using (ApplicationErrorScreen errorScreen = new ApplicationErrorScreen(
					applicationClient ?? ApplicationClient.Instance,
					error != null ? error.ErrorDescription : rMessage.Status.ToString(),
					rMessage.StatusDetails))
				{
					// The screen makes itself an MDI child; a modal dialog must be top-level.
					errorScreen.MdiParent = null;
					errorScreen.ShowDialog(ApplicationClient.ApplicationMainForm);
				}
			}
			catch (System.Xml.XmlException ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
				MessageBox.Show(ResManager.GetString(ResourceMessage.WBFRM_ERR_PROCESS_RESPONCE),
					ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
			}
			return false;
		}
		#endregion

		#region Modal children
		/// <summary>
		/// The child shown by DoModal, or null when none holds this screen.
		/// </summary>
		protected Form ModalChild
		{
			get { return modalChildForm; }
		}

		/// <summary>
		/// Shows childForm in front of this screen and disables this screen until the child
		/// closes (or UnlockDock). It returns at once; the caller learns of the result through the
		/// child's events.
		/// </summary>
		public void DoModal(Form childForm)
		{
			if (childForm == null)
			{
				throw new ArgumentNullException("childForm");
			}

			if (this.InvokeRequired)
			{
				this.BeginInvoke(new DoModalDelegate(DoModal), childForm);
				return;
			}

			UnlockDock();

			modalChildForm = childForm;
			childForm.Closed += new EventHandler(ModalChildForm_Closed);

			// A top-level child stays in front of the window this screen lives in; an MDI child
			// (its MdiParent set by the caller or its constructor) is shown in the MDI area.
			if (childForm.MdiParent == null && childForm.Owner == null && childForm.TopLevel)
			{
				childForm.Owner = this.MdiParent ?? this.FindForm();
			}

			this.Enabled = false;
			childForm.Show();
			childForm.Activate();
		}

		/// <summary>
		/// Ends the hold of DoModal before its child closes: the screen is enabled again and no
		/// longer follows the child.
		/// </summary>
		public void UnlockDock()
		{
			if (modalChildForm != null)
			{
				modalChildForm.Closed -= new EventHandler(ModalChildForm_Closed);
				modalChildForm = null;
			}
			this.Enabled = true;
		}

		private void ModalChildForm_Closed(object sender, EventArgs e)
		{
			if (sender != modalChildForm)
			{
				return;
			}

			UnlockDock();
			if (!this.IsDisposed && this.Visible)
			{
				this.Activate();
			}
		}

		private void WirelessBaseForm_Activated(object sender, EventArgs e)
		{
			// While a child is shown by DoModal, activating this screen brings the child forward.
			if (modalChildForm != null && !modalChildForm.IsDisposed && modalChildForm.Visible)
			{
				modalChildForm.Activate();
			}
		}
		#endregion

		#region Screen data
		/// <summary>
		/// Start-up values given by the form manager or the opener; each screen reads its own
		/// items. The base screen takes none.
		/// </summary>
		public virtual void SetData(object[] objs)
		{
		}

		/// <summary>
		/// Empties the screen's own dataset, so that a screen taken again from the form manager's
		/// pool does not show the previous record's rows.
		/// </summary>
		public virtual void ClearControl()
		{
			if (dataset_internal != null)
			{
				dataset_internal.Clear();
			}
		}

		/// <summary>
		/// True when the screen holds edits the user has not saved; the form manager then keeps
		/// the screen open instead of hiding it. Screens that edit data override it. The base
		/// screen's dataset is no guide: rows merged in from the server's answers stay in the
		/// Added state, so DataSet.HasChanges() is true on any screen that has loaded data.
		/// </summary>
		public virtual bool HasChanges()
		{
			return false;
		}
		#endregion

		#region Bindings
		/// <summary>
		/// Makes the controls bound to dataSourceToRefresh show its current values again, keeping
		/// the current row.
		/// </summary>
		public virtual void RefreshBinding(object dataSourceToRefresh)
		{
			BindingManagerBase manager = this.BindingContext[dataSourceToRefresh];
			int position = manager.Position;
			manager.SuspendBinding();
			manager.ResumeBinding();
			manager.Position = position;
			CurrencyManager currencyManager = manager as CurrencyManager;
			if (currencyManager != null)
			{
				currencyManager.Refresh();
			}
		}
		#endregion

		#region Reports
		/// <summary>
		/// Starts building the screen's report: the screen shows the wait cursor and a second
		/// request is ignored until FinishGenerated is called.
		/// </summary>
		protected void GenerateReport()
		{
			if (isGenerating)
			{
				return;
			}

			isGenerating = true;
			this.Cursor = Cursors.WaitCursor;
			try
			{
				StartGetReport();
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
				FinishGenerated();
			}
		}

		/// <summary>
		/// Report screens override this to fetch and show their report, and call FinishGenerated
		/// when it is shown or has failed; the base screen has no report and finishes at once.
		/// </summary>
		protected virtual void StartGetReport()
		{
			FinishGenerated();
		}

		/// <summary>
		/// Ends the report building started by GenerateReport. It may be called from the thread
		/// that received the answer.
		/// </summary>
		protected void FinishGenerated()
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new MethodInvoker(FinishGenerated));
				return;
			}

			isGenerating = false;
			this.Cursor = Cursors.Default;
		}
		#endregion

		#region Busy window
		/// <summary>
		/// Marks the screen busy while an operation that must not be interrupted runs: the wait
		/// cursor is shown until UnlockWindow.
		/// </summary>
		protected void LockWindow()
		{
			this.UseWaitCursor = true;
		}

		/// <summary>
		/// Ends LockWindow; calling it on a screen that is not locked does nothing.
		/// </summary>
		protected void UnlockWindow()
		{
			this.UseWaitCursor = false;
		}
		#endregion

		#region External services
		/// <summary>
		/// True when the company has the external service (for example "BILLPAYMENT_RETINT")
		/// installed.
		/// </summary>
		protected bool IsExternalServiceInstalled(string serviceCode)
		{
			ApplicationClient client = applicationClient ?? ApplicationClient.Instance;
			return client.workingWithExternalServices != null
				&& client.workingWithExternalServices.isServiceInstalled(serviceCode);
		}
		#endregion

		#region Required controls
		/// <summary>
		/// The descriptions of the required controls of this screen (ControlRequirements rows with
		/// this screen's Name) that are left empty, joined with ", "; an empty string when all are
		/// filled. The first empty control gets the focus.
		/// </summary>
		public virtual string CheckRequirements()
		{
			if (ApplicationClient.dataset == null)
			{
				return string.Empty;
			}

			DataTable requirements = ApplicationClient.dataset.ControlRequirements;
			StringBuilder missing = new StringBuilder();
			Control firstMissing = null;

			foreach (DataRow req in requirements.Select(
				string.Format("ScreenName='{0}' AND IsRequired='true'", this.Name.Replace("'", "''"))))
			{
				Control control = FindControlByName(Convert.ToString(req["ControlName"]), this.Controls);
				if (control == null || !OnCkeckControlBelongToActiveGroup(control))
				{
					continue;
				}

				if (control.Text.Trim().Length == 0 || OnCheckControl(control).Trim().Length == 0)
				{
					if (missing.Length > 0)
					{
						missing.Append(", ");
					}
					missing.Append(Convert.ToString(req["Description"]));
					if (firstMissing == null)
					{
						firstMissing = control;
					}
				}
			}

			if (firstMissing != null)
			{
				firstMissing.Focus();
			}
			return missing.ToString();
		}

		/// <summary>
		/// The value of a required control as the screen wants it checked, for controls whose Text
		/// is not empty when no value is entered (masked fields). An empty string marks the control
		/// as not filled; the base screen adds no check of its own.
		/// </summary>
		protected virtual string OnCheckControl(Control control)
		{
			return control.Text;
		}

		/// <summary>
		/// False for a required control of a group that is not in use on the screen (for example
		/// the business fields of a personal account); such controls are not checked.
		/// </summary>
		protected virtual bool OnCkeckControlBelongToActiveGroup(Control control)
		{
			return true;
		}

		private static Control FindControlByName(string controlName, Control.ControlCollection controls)
		{
			foreach (Control control in controls)
			{
				if (control.Name == controlName)
				{
					return control;
				}
				if (control.Controls.Count > 0)
				{
					Control found = FindControlByName(controlName, control.Controls);
					if (found != null)
					{
						return found;
					}
				}
			}
			return null;
		}
		#endregion
	}
}
