/*
 * A fingerprint punch form: it watches for a reader, captures prints, asks a remote service which
 * user matches, records a punch for that user and shows the outcome in the group box. When the
 * form is shown it starts capture if a reader is open, starts a 5-second polling timer, and loads
 * the user list on a pool thread. That list is merged into Users on the UI thread. OnCaptured runs
 * each capture through feature extraction, identification, a lookup in Users and the punch call.
 * Users is locked both when merged and when searched. Closing the form cancels capture, closes the
 * reader and stops the timer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using MelreVex.Wireless.Business;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Service.Facade.Interfaces;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common.Dialogs;
using MelreVex.Wireless.Client.Common.Forms;
using Infragistics.Win;
using DPUruNet;


namespace WirelessClient.Manage.Employee {
	public class EmployeePunchSaaShr : WirelessBaseForm {
		GroupBox groupBoxUserInfo;
		Infragistics.Win.Misc.UltraButton btnCancel;
		IContainer components;
		Label label2;
		BusinessBase.FLCollection _users;
		System.Windows.Forms.Label lblPunchDescr;
		System.Windows.Forms.Timer deviceTimer = new System.Windows.Forms.Timer();
		System.Windows.Forms.Label lblDeviceStatusInfo;
		public FingerprintIdentificationForm.BiometricsManager bioManager = new FingerprintIdentificationForm.BiometricsManager();
		System.Windows.Forms.PictureBox pictureBox1;
		System.Windows.Forms.Label lblDeviceStatus;
		System.Windows.Forms.PictureBox pictureBox2;


		/// <summary>
		/// Opens the reader before the controls exist, then blocks in ShowDialog, so the
		/// constructor returns only after the form closes. An exception whose message mentions a
		/// DLL load is reported as a missing runtime install; any other exception shows its own
		/// message.
		/// </summary>
		public EmployeePunchSaaShr() {
			try {
				bioManager.OpenReader();
				InitializeComponent();
				this.ShowDialog(ApplicationClient.ApplicationMainForm);
			}
			catch(Exception e) {
				if(e.Message.Contains("Unable to load DLL")) {
					MessageBox.Show("DigitalPersona U.are.U RTE software is not correctly installed on your PC. " +
									 "In order to use biometrics, please install/reinstall DigitalPersona U.are.U RTE software package " +
									 "located on ValnoLia download page.", "Wireless Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
					MessageBox.Show(e.Message, "Wireless Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		//constructor to pass in the app client
		public EmployeePunchSaaShr(ApplicationClient applicationClient) {			
			// This path hosts the form as an MDI child and never calls OpenReader itself; the
			// timer tick opens a reader once one is listed and CurrentReader is null.
			this.applicationClient = applicationClient;
			MdiParent = applicationClient;
			InitializeComponent();
			TopMost = true;
		}

		#region private properties
		/// <summary>
		/// Created on first access and never replaced, because the same instance is the binding key
		/// and the lock object shared with OnCaptured.
		/// </summary>
		public BusinessBase.FLCollection Users {
			get {
				if( _users == null ) {
					_users = new BusinessBase.FLCollection( typeof( MelreVex.Wireless.Business.User ));
				}

				return _users;
			}
		}

		/// <summary>
		/// Uses 12-hour time with "tt" when the current culture's long time pattern contains "tt",
		/// otherwise 24-hour time. For example, "h:mm:ss tt" yields short date + " hh:mm:ss tt",
		/// while "HH:mm:ss" yields short date + " HH:mm:ss " with a trailing space.
		/// </summary>
		public static string DateTimePattern {
			get {
				string amPm = Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern.Contains("tt") ? "tt" : "";
				return Thread.CurrentThread.CurrentUICulture.DateTimeFormat.ShortDatePattern + (amPm.Length > 0 ? " hh:mm:ss " : " HH:mm:ss ") + amPm;
			}
		}
		#endregion


		#region Class Overrides
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if( components != null )
					components.Dispose();
			}

			base.Dispose( disposing );
		}
		#endregion

		#region Visual Code
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeePunchSaaShr));
            this.groupBoxUserInfo = new System.Windows.Forms.GroupBox();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPunchDescr = new System.Windows.Forms.Label();
            this.lblDeviceStatus = new System.Windows.Forms.Label();
            this.lblDeviceStatusInfo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            resources.ApplyResources(this.btnAccept, "btnAccept");
            // 
            // groupBoxUserInfo
            // 
            this.groupBoxUserInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBoxUserInfo, "groupBoxUserInfo");
            this.groupBoxUserInfo.Name = "groupBoxUserInfo";
            this.groupBoxUserInfo.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColorInternal = System.Drawing.SystemColors.Control;
            this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Name = "label2";
            // 
            // lblPunchDescr
            // 
            resources.ApplyResources(this.lblPunchDescr, "lblPunchDescr");
            this.lblPunchDescr.Name = "lblPunchDescr";
            // 
            // lblDeviceStatus
            // 
            resources.ApplyResources(this.lblDeviceStatus, "lblDeviceStatus");
            this.lblDeviceStatus.Name = "lblDeviceStatus";
            // 
            // lblDeviceStatusInfo
            // 
            resources.ApplyResources(this.lblDeviceStatusInfo, "lblDeviceStatusInfo");
            this.lblDeviceStatusInfo.Name = "lblDeviceStatusInfo";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::WirelessClient.Properties.Resources.Captured;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // EmployeePunchSaaShr
            // 
            this.AcceptButton = null;
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.lblDeviceStatusInfo);
            this.Controls.Add(this.lblDeviceStatus);
            this.Controls.Add(this.lblPunchDescr);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBoxUserInfo);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnCancel);
            this.KeyPreview = true;
            this.Name = "EmployeePunchSaaShr";
            this.ShowInTaskbar = false;
            this.Closed += new System.EventHandler(this.EmployeeTimeClock_Closed);
            this.Shown += new System.EventHandler(this.EmployeePunchSaaShr_Shown);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.groupBoxUserInfo, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lblPunchDescr, 0);
            this.Controls.SetChildIndex(this.lblDeviceStatus, 0);
            this.Controls.SetChildIndex(this.lblDeviceStatusInfo, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#region Class member variables

		/// <summary>
		/// Passes the same OnCaptured delegate that capture was started with, then disables the
		/// timer so later ticks cannot reopen the reader.
		/// </summary>
		void EmployeeTimeClock_Closed(object sender, EventArgs e) {
			bioManager.CancelCaptureAndCloseReader(this.OnCaptured);
			deviceTimer.Enabled = false;
		}
		#endregion

		private void EmployeePunchSaaShr_Shown(object sender, EventArgs e) {
			// Every 5 seconds the tick re-checks the reader list, so unplugging or plugging in a
			// reader is noticed within that interval.
			deviceTimer.Interval = 5000;
			deviceTimer.Tick += new EventHandler(deviceTimer_Tick);
			deviceTimer.Enabled = true;
			
			//check the device status 
			if (bioManager.CurrentReader != null) {
				//device is connected
				lblDeviceStatusInfo.Text = "The fingerprint reader is connected";
                bioManager.StartCaptureAsync(this.OnCaptured);
			}
			else {
				//device is not connected
                lblDeviceStatusInfo.Text = "The fingerprint reader is not connected";
                pictureBox2.Image = global::WirelessClient.Properties.Resources.Reader;
			}

			try {
				ServiceMessage sm = new ServiceMessage();

				// The wait dialog is shown before loading begins and is finished from the async
				// callback, whether the load succeeded or failed.
				WaitDialog waitDlg = new WaitDialog( GetLocalizedString("Loading"), false);
				waitDlg.TopMost = true;
				Activate();
				DoModal(waitDlg);

				// Runs on a pool thread through BeginInvoke. Binding on Users is suspended on the
				// UI thread until the list is merged and resumed there in the callback.
				this.BindingContext[this.Users].SuspendBinding();
				// Runs on a pool thread and reassigns the captured sm, so the callback reads the
				// service reply from the same variable.
				ThreadStart loadEventHandler = new ThreadStart(delegate {
					MelreVex.Wireless.Business.User o = new MelreVex.Wireless.Business.User();
					sm.AddQuery("Users", o);	
					sm = MelreVex.Wireless.Client.TransportFacade.GetItems(sm);					
					return;
				});

				SynchronizationContext sc = null;
				AsyncCallback callback = delegate( IAsyncResult ar ) {
					Exception loadError = null;
					try {
						loadEventHandler.EndInvoke(ar);
					}
					catch (Exception loadEx) {
						loadError = loadEx;
						ApplicationClient.WriteExceptionToLog(loadEx);
					}
					waitDlg.OnWaitFinished(null, System.EventArgs.Empty);
					SendOrPostCallback doneLoading = delegate( object state ) {
						if (loadError == null) {
							lock (this.Users) {
								this.Users.Merge( (BusinessBase.FLCollection)sm.GetValue("Users"));
							}
						}
						else
							this.groupBoxUserInfo.Controls.Add(new FingerprintIdentificationForm.FingerprintIdentFailureResultControl(loadError.Message));
						this.BindingContext[this.Users].ResumeBinding();
						return;
					};

					sc.Post(doneLoading, null);
					// Clears the captured references once the result has been posted, because they
					// are not needed again.
					loadEventHandler = null;
					sc = null;
					return;
				};

				// Must be set after the callback is created and before BeginInvoke, so the
				// callback can post back to the UI thread's context.
				sc = SynchronizationContext.Current;
				loadEventHandler.BeginInvoke( callback, null );
			}
			catch (Exception ex) {
				// Only setup failures reach this block; errors raised during the load itself are
				// handled in the callback.
				string message = ex.Message;
				System.Windows.Forms.UserControl fingerCtrl
					= new FingerprintIdentificationForm.FingerprintIdentFailureResultControl(message);
				InvokeIfNeeded(this.groupBoxUserInfo, () => {
					this.groupBoxUserInfo.Controls.Add(fingerCtrl);
				});
			}
		}

        private void deviceTimer_Tick(object sender, EventArgs e) {
            ReaderCollection readers = ReaderCollection.GetReaders();
            // With no reader listed, the result area is cleared and CurrentReader is dropped, so
            // the next tick that finds a reader reopens it and restarts capture.
            if (readers.Count == 0 || readers == null) {
                lblDeviceStatusInfo.Text = "The fingerprint reader is not connected";
                this.groupBoxUserInfo.Controls.Clear();
                pictureBox2.Image = global::WirelessClient.Properties.Resources.Reader;
                bioManager.CurrentReader = null;
            } else {
                if (bioManager.CurrentReader == null)
                    if (bioManager.OpenReader())
                        bioManager.StartCaptureAsync(this.OnCaptured);

                lblDeviceStatusInfo.Text = "The fingerprint reader is connected";
                pictureBox2.Image = global::WirelessClient.Properties.Resources.Captured;
                return;
            }
        }

		private void btnCancel_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		#region callback
		/// <summary>
		/// OnCaptured is a callback event handler that is called on every capture. Once called this method will determine the 
		/// capture status/quality and perform authentication (IdentifyUser) against the collected user's fingerprint data.
		/// </summary>
		/// <param name="captureResult"> contains resulting image, if successful, as well
		/// as the capture result code</param>
		void OnCaptured(CaptureResult captureResult) {
				try {
					// Captures that fail the quality or status check are ignored without showing
					// anything.
					if (!bioManager.CheckCaptureResult(captureResult))
						return;

					DataResult<Fmd> resultConversion
						= FeatureExtraction.CreateFmdFromFid(captureResult.Data, Constants.Formats.Fmd.ISO);
					if (resultConversion.ResultCode != Constants.ResultCode.DP_SUCCESS) {
						bioManager.Reset = true;

						// Sets Reset and throws with the result code; the catch below only logs
						// it, so the user sees no result.
						throw new Exception("" + resultConversion.ResultCode);
					}
					// Convert.ToInt32 throws if the configured threshold is not numeric, and that
					// exception is also only logged.
					var thresholdScore = Convert.ToInt32(MelreVex.Wireless.Client.Config.GetConfigurationParameter("Administration.Threshold"));
					var currentUserID = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID;
					var currentStoreID = ApplicationClient.GetLoginedStore().ID;
					int userID = MelreVex.Wireless.Client.TransportFacade.GetBiometricsManager().ServiceOperation<int>(
						o => o.IdentifyUser(thresholdScore, Fmd.SerializeXml(resultConversion.Data), currentStoreID, currentUserID));

					var us = new MelreVex.Wireless.Business.User();
					string eLOutput = "";
					// A negative ID means no match; in that case no punch is sent and the failure
					// control is shown.
					if (userID >= 0) {
						lock (Users) {
							foreach (MelreVex.Wireless.Business.User u in Users)
								if (u.ID == userID) {
									us = u;
									break;
								}
						}
						// The punch is recorded for the default store and tagged with the product
						// ID of the current reader.
						eLOutput = MelreVex.Wireless.Client.TransportFacade.GetBiometricsManager().ServiceOperation<string>(
							o => o.PunchInData(userID, ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE, bioManager.CurrentReader.Description.Id.ProductId.ToString()));
					}

					// Clears the previous employee's result before the new one is added. Both the
					// Clear and the Add are marshalled to the UI thread.
					var fingerCtrl = GetControlForResult(userID, us, eLOutput);
					// The result control is built on the capture thread, and the group box is then
					// cleared and filled on the UI thread.
					InvokeIfNeeded(this.groupBoxUserInfo, () => {
						this.groupBoxUserInfo.Controls.Clear();
						this.groupBoxUserInfo.Controls.Add(fingerCtrl);
					});
				}
				catch (Exception ex) {
					ApplicationClient.WriteExceptionToLog(ex);
				}
			}
		#endregion

		#region ThreadSaaShre
		/// <summary>
		/// Invoke is synchronous, so a caller on a worker thread waits until doit has run on the
		/// control's thread.
		/// </summary>
		public static void InvokeIfNeeded(Control control, Action doit) {
			if (control.InvokeRequired)
				control.Invoke(doit);
			else
				doit();
		}

		UserControl GetControlForResult(int userID, MelreVex.Wireless.Business.User us, string punchResult) {
			UserControl fingerCtrl = new UserControl();
			// A result counts as success only when a user matched and the punch reply does not
			// contain "ERROR".
			if (userID >= 0 && !punchResult.Contains("ERROR")) {
				fingerCtrl = new FingerprintIdentificationForm.FingerprintIdentSuccessResultControl(us, ApplicationClient.Instance.MyPermissionManager.DefaultStoreName, punchResult);
			}
			else {
				string message = "";
				if (punchResult.Contains("ERROR"))
					message = "External \"Time and Attendance\" service returned Error: \"" + punchResult.Substring(6) + "\"";
				fingerCtrl = new FingerprintIdentificationForm.FingerprintIdentFailureResultControl(message);
			}
			return fingerCtrl;
		}
		#endregion
	}
}
#endregion
