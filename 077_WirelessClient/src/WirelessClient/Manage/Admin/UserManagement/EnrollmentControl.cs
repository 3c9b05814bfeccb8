/*
 * Runs a modal fingerprint enrollment dialog for one user. The constructor loads the user's stored
 * templates from the passed table, and showing the dialog raises Load, which picks the first
 * attached reader and builds the library's enrollment control. Each finished enrollment is checked
 * against the server for duplicates before it is added to FmdsInternalDictionary and saved with a
 * modify request. Each deletion removes the entry and sends a delete request. The OK and Cancel
 * buttons share one spot and are swapped as an enrollment starts and ends. On close, readers are
 * released and the calling screen's grid is refilled from the dictionary's keys.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using wscommon;
using System.Drawing;
using System.Collections.Generic;
using DPUruNet;
using DPCtlUruNet;

using System.Reflection;

namespace WirelessClient.Manage.Admin.UserManagement
{
    public partial class EnrollmentControl : WirelessBaseForm
	{
		/// <summary>
		/// Created once in Load and reused afterwards; its Reader is swapped whenever readers are
		/// enumerated again.
		/// </summary>
		private DPCtlUruNet.EnrollmentControl _enrollmentControl;
		/// <summary>
		/// Latest enumeration of readers; each new enumeration disposes the previous collection's
		/// readers except the one kept as CurrentReader.
		/// </summary>
		private ReaderCollection _readers;
		private Reader _currentReader;
		/// <summary>
		/// Null unless the calling form is a UserAccountScreen; the close handler writes to its
		/// grid.
		/// </summary>
		private UserAccountScreen mainForm;
		private int _userID;
		public Reader CurrentReader
		{
			get { return _currentReader; }
			set { _currentReader = value; }
		}

		/// <summary>
		/// Maps finger position to enrolled template; its keys drive both the finger highlights and
		/// the grid shown after closing.
		/// </summary>
		private Dictionary<int, Fmd> _fmdsInternalDictionary = new Dictionary<int, Fmd>();
		public Dictionary<int, Fmd> FmdsInternalDictionary
		{
			get { return _fmdsInternalDictionary; }
			set { _fmdsInternalDictionary = value; }
		}

		/// <summary>
		/// Used only for the duplicate-finger message, keyed by the finger index the server
		/// returns.
		/// </summary>
		private Dictionary<int, string> FingerDictionary = new Dictionary<int, string>();

		public EnrollmentControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the dialog modally, so the constructor returns only after the dialog has closed.
		/// </summary>
		public EnrollmentControl(Form callingForm, int userId, System.Data.DataTable dt)
		{
			mainForm = callingForm as UserAccountScreen;
			_userID = userId;
			FingerDictionary.Add(0, "Right Thumb");
			FingerDictionary.Add(1, "Right Index Finger");
			FingerDictionary.Add(2, "Right Middle Finger");
			FingerDictionary.Add(3, "Right Ring Finger");
			FingerDictionary.Add(4, "Right Pinky Finger");
			FingerDictionary.Add(5, "Left Index Finger");
			FingerDictionary.Add(6, "Left Middle Finger");
			FingerDictionary.Add(7, "Left Ring Finger");
			FingerDictionary.Add(8, "Left Pinky Finger");
			FingerDictionary.Add(9, "Left Thumb");
			// Column 2 of each row gives the finger position and column 3 the template XML. A
			// repeated position makes ToDictionary throw, and any exception here skips
			// InitializeComponent and ShowDialog, so only the error box appears.
			try
			{

				//Enumerates the fingerprint readers on local computer
				_readers = ReaderCollection.GetReaders();
				 
				//set selected fingers
				FmdsInternalDictionary = dt.Rows.OfType<System.Data.DataRow>().ToDictionary(d => d.Field<int>(2),
							 v => Fmd.DeserializeXml(v.Field<string>(3)));


				// Components are created only after the data has loaded; ShowDialog then raises
				// Load.
				InitializeComponent();
				this.ShowDialog();


			}
			catch (Exception ex)
			{
				// A missing native library shows up as a DLL load error, so it gets an install
				// hint instead of the raw exception text.
				if (ex.Message.Contains("Unable to load DLL"))
					MessageBox.Show("DigitalPersona U.are.U RTE software is not correctly installed on your PC. In order to use biometrics, please install/reinstall DigitalPersona U.are.U RTE software package located on ValnoLia download page.", "Wireless Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.Message, "Wireless Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
        }

		/// <summary>
		/// Enumerates readers again on every load, keeps the first as CurrentReader and disposes
		/// the rest of the old collection; with no reader attached, CurrentReader keeps its earlier
		/// value.
		/// </summary>
		private void EnrollmentControl_Load(object sender, EventArgs e)
		{
			ReaderCollection previousReaders = _readers;
			_readers = ReaderCollection.GetReaders();
			if (_readers.Count > 0)
				CurrentReader = _readers[0];
			DisposeReaders(previousReaders, CurrentReader);
			if (_enrollmentControl != null)
				_enrollmentControl.Reader = CurrentReader;
			else
			{
				_enrollmentControl = new DPCtlUruNet.EnrollmentControl(CurrentReader, DPUruNet.Constants.CapturePriority.DP_PRIORITY_COOPERATIVE);
				_enrollmentControl.BackColor = System.Drawing.SystemColors.Window;
				_enrollmentControl.Location = new System.Drawing.Point(3, 3);
				_enrollmentControl.Name = "ctlEnrollmentControl";
				_enrollmentControl.Size = new System.Drawing.Size(482, 346);
				_enrollmentControl.TabIndex = 0;
				_enrollmentControl.FormatEnrollmentFmd = DPUruNet.Constants.Formats.Fmd.ISO;
                // Lights up the fingers already in FmdsInternalDictionary; -1 clears no finger.
                RedrawFingers(-1);

                _enrollmentControl.OnCancel += new DPCtlUruNet.EnrollmentControl.CancelEnrollment(enrollment_OnCancel);
                _enrollmentControl.OnCaptured += new DPCtlUruNet.EnrollmentControl.FingerprintCaptured(enrollment_OnCaptured);
                _enrollmentControl.OnDelete += new DPCtlUruNet.EnrollmentControl.DeleteEnrollment(enrollment_OnDelete);
                _enrollmentControl.OnEnroll += new DPCtlUruNet.EnrollmentControl.FinishEnrollment(enrollment_OnEnroll);
                _enrollmentControl.OnStartEnroll += new DPCtlUruNet.EnrollmentControl.StartEnrollment(enrollment_OnStartEnroll);
			}
			// Added on every load, whether the control was just created or reused.
			Controls.Add(_enrollmentControl);
		}

		/// <summary>
		/// Refreshes the reader before capture starts, since a failed capture may have disposed the
		/// previous one, then shows Cancel in place of OK.
		/// </summary>
		private void enrollment_OnStartEnroll(DPCtlUruNet.EnrollmentControl _enrollmentControl, DPUruNet.Constants.ResultCode result, int fingerPosition)
		{
			ReaderCollection previousReaders = _readers;
			_readers = ReaderCollection.GetReaders();
			if (_readers.Count > 0)
				CurrentReader = _readers[0];
			_enrollmentControl.Reader = CurrentReader;
			DisposeReaders(previousReaders, CurrentReader);

			btnCancel.Visible = true;
			btnOK.Visible = false;
		}

		private void enrollment_OnEnroll(DPCtlUruNet.EnrollmentControl _enrollmentControl, DPUruNet.DataResult<DPUruNet.Fmd> result, int fingerPosition)
		{
			try
			{
                if (result != null && result.Data != null)
                {
					var threshold = Convert.ToInt32(Config.GetConfigurationParameter("Administration.Threshold"));
					var userIdOfDuplicatedFinger = -1;
					// The reply is split on '|' into a user id and a finger index. For example,
					// "12|3" means user 12's Right Ring Finger already matches, while a negative
					// user id means no match.
					var verificationResult = TransportFacade.GetBiometricsManager().ServiceOperation<string[]>(m => m.CheckForDublicatesUsers(threshold, Fmd.SerializeXml(result.Data)).Split('|'));
					userIdOfDuplicatedFinger = Convert.ToInt32(verificationResult[0]);
					// The finger name is looked up only when a match was found and the index part
					// is non-empty.
					var errorFingerCode = (userIdOfDuplicatedFinger >= 0 && verificationResult[1] != "") ? FingerDictionary[Convert.ToInt32(verificationResult[1])] : "";
					if (userIdOfDuplicatedFinger >= 0)
					{
						// Clears the highlight of the rejected finger while keeping the saved ones
						// lit.
						RedrawFingers(fingerPosition);
						MessageBox.Show("Duplicated fingerprint enrollment: \"" + errorFingerCode + "\" fingerprint for the userID: \"" + userIdOfDuplicatedFinger.ToString() + "\". Please check if both employees and fingerprints correspond to each other. If both fingerprints belong to a different person/finger and are valid, please consider to increase \"Biometrics Accurasy Level\" value in \"Configuration Screen\".", "Wireless error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						// Add throws if this position already holds a template; the catch below
						// restores the buttons and rethrows.
						FmdsInternalDictionary.Add(fingerPosition, result.Data);
						RequestMessage rm = new RequestMessage("sp_execute", "spSYS_user_fingers_modify");
						rm.addParameter("UserID", _userID);
						rm.addParameter("NumberFinger", fingerPosition);
						rm.addParameter("Finger", Fmd.SerializeXml(result.Data));
						// The reply to the save request is handled by onUpdateResponse.
						this.SendRequest(new onResponseFunctionPointer(onUpdateResponse), rm.ToString());
					}
				}

					// Runs after every outcome, including a null result, to swap Cancel back to
					// OK.
					btnCancel.Visible = false;
				btnOK.Visible = true;
			}
			catch (Exception)
			{
				btnCancel.Visible = false;
				btnOK.Visible = true;
				throw;
			}
		}

		private void enrollment_OnDelete(DPCtlUruNet.EnrollmentControl _enrollmentControl, DPUruNet.Constants.ResultCode result, int fingerPosition)
		{
			// Removing an absent key does nothing, but the delete request is still sent.
			FmdsInternalDictionary.Remove(fingerPosition);
			RequestMessage rm = new RequestMessage("sp_execute", "spSYS_user_fingers_delete");
			rm.addParameter("UserID", _userID);
			rm.addParameter("NumberFinger", fingerPosition);
			this.SendRequest(new onResponseFunctionPointer(onUpdateResponse), rm.ToString());
		}

		private void enrollment_OnCaptured(DPCtlUruNet.EnrollmentControl _enrollmentControl, CaptureResult captureResult, int fingerPosition)
		{
            // On any failed capture the reader is disposed and detached, so the next enrollment
            // start enumerates readers again.
            if (captureResult.ResultCode != Constants.ResultCode.DP_SUCCESS)
            {
                if (CurrentReader != null)
                {
                   CurrentReader.Dispose();
                    CurrentReader = null;
                }
				_enrollmentControl.Reader = null;

                MessageBox.Show("Error:  " + captureResult.ResultCode.ToString());
                btnCancel.Visible = false;
                btnOK.Visible = true;
            }
		}

		/// <summary>
		/// Hides only Cancel; btnCancel_Click restores OK after the user confirms.
		/// </summary>
		private void enrollment_OnCancel(DPCtlUruNet.EnrollmentControl _enrollmentControl, DPUruNet.Constants.ResultCode result, int fingerPosition)
		{
			btnCancel.Visible = false;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			MessageBoxButtons buttons = MessageBoxButtons.YesNo;
			DialogResult result = MessageBox.Show("Are you sure you want to cancel this enrollment?", "Are You Sure?", buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			if (result == System.Windows.Forms.DialogResult.Yes)
			{
				_enrollmentControl.Cancel();
				btnOK.Visible = true;
			}
        }

		/// <summary>
		/// Cancels any capture, disposes the readers, and refreshes the calling screen's grid from
		/// the remaining dictionary keys.
		/// </summary>
		private void frmEnrollment_Closed(object sender, EventArgs e)
		{
			_enrollmentControl.Cancel();
			// DisposeReaders skips CurrentReader, which is disposed separately below.
			DisposeReaders(_readers, CurrentReader);
			if (CurrentReader != null)
				CurrentReader.Dispose();
			var tbl = FingerPrintsManager.CreateEnrolledFingersTable(FmdsInternalDictionary.Keys.ToArray());
			mainForm.gridEnrolledFingers.DataSource = tbl;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Disposes every reader in the collection except keep; a null collection does nothing.
		/// </summary>
		private static void DisposeReaders(ReaderCollection readers, Reader keep)
		{
			if (readers == null)
				return;
			foreach (Reader reader in readers)
				if (reader != keep)
					reader.Dispose();
		}

		void onUpdateResponse(string response)
		{
			this.TryResponse(response);
		}

		/// <summary>
		/// Uses reflection on the library control's non-public m_currentIndex field and
		/// SwitchFingerHighlight method. For each enrolled position it sets the index and turns the
		/// highlight on; then, if fingerPosToDelete is 0 or more, it sets that index and turns the
		/// highlight off. Both members must exist under these names, or the lookup yields null and
		/// the call throws.
		/// </summary>
		private void RedrawFingers( int fingerPosToDelete = -1)
		{
			Type controlType = _enrollmentControl.GetType();
			FieldInfo fi = controlType.GetFields(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(f => f.Name == "m_currentIndex");

			foreach (var fmd in FmdsInternalDictionary)
			{
				fi.SetValue(_enrollmentControl, fmd.Key);

				controlType.GetMethod("SwitchFingerHighlight", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_enrollmentControl, new object[] { true });

			}
			if (fingerPosToDelete >= 0)
			{
				fi.SetValue(_enrollmentControl, fingerPosToDelete);

				controlType.GetMethod("SwitchFingerHighlight", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_enrollmentControl, new object[] { false });

			}




		}
	}
}
