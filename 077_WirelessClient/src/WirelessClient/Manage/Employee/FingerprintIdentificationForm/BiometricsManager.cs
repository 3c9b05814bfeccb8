/*
 * Wraps a DPUruNet fingerprint reader. OpenReader picks the first connected reader,
 * StartCaptureAsync subscribes a callback and starts an asynchronous capture, and
 * CheckCaptureResult interprets what the callback receives. The reset flag records failures of the
 * open, status and capture calls. CancelCaptureAndCloseReader uses that flag to decide whether to
 * drop the reader reference, in which case the next session must open a reader again.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DPUruNet;
namespace WirelessClient.Manage.Employee.FingerprintIdentificationForm {

	public class BiometricsManager {

		bool reset = false;
		private Reader currentReader;
		public BiometricsManager ()
		{
		}


		public bool Reset
		{
			get
			{
				return this.reset;
			}
			set
			{
				this.reset = value;
			}
		}

		public Reader CurrentReader
		{
			get
			{
				return this.currentReader;
			}
			set
			{
				this.currentReader = value;
			}
		}

		public bool StartCaptureAsync ( Reader.CaptureCallback OnCaptured )
		{

			// The handler is attached before the capture starts, so it is already in place when
			// the reader reports a result.
			this.currentReader.On_Captured += new Reader.CaptureCallback ( OnCaptured );

			if ( !CaptureFingerAsync () ) {
				return false;
			}
			return true;

		}

		public void CancelCaptureAndCloseReader ( Reader.CaptureCallback OnCaptured )
		{
			if ( this.currentReader != null ) {
				this.currentReader.CancelCapture ();
				this.currentReader.Dispose ();
				// The reader is disposed in every case, but the reference is cleared only after a
				// failure flagged by reset.
				if ( this.reset ) {
					this.CurrentReader = null;
				}
			}

		}

		/// <summary>
		/// Any result with data counts as success; without data, a failed result code throws and
		/// also sets reset, a quality other than cancelled throws, and a cancelled capture returns
		/// false.
		/// </summary>
		public bool CheckCaptureResult ( CaptureResult captureResult ) {

			if ( captureResult.Data == null ) {
				if ( captureResult.ResultCode != Constants.ResultCode.DP_SUCCESS ) {
					reset = true;
					throw new Exception ( captureResult.ResultCode.ToString () );
				}

				else if ( captureResult.Quality != Constants.CaptureQuality.DP_QUALITY_CANCELED ) {
					throw new Exception ( "Quality - " + captureResult.Quality );

				}
				else {
					return false;
				}
			}
			return true;
		}

		public bool CaptureFingerAsync () {
			try {

				GetStatus ();

				// Captures in ISO format, using the first resolution the reader reports.
				var captureResult = this.currentReader.CaptureAsync ( Constants.Formats.Fid.ISO, Constants.CaptureProcessing.DP_IMG_PROC_DEFAULT, this.currentReader.Capabilities.Resolutions[0] );
				if ( captureResult != Constants.ResultCode.DP_SUCCESS ) {
					reset = true;
					throw new Exception ( "" + captureResult );
				}
				return true;

			}
			catch ( Exception ) {

				// Any exception from GetStatus or CaptureAsync ends here, so callers see only
				// false.
				return false;
			}

		}

		public void GetStatus () {
			var captureResult = this.currentReader.GetStatus ();
			if ( captureResult != Constants.ResultCode.DP_SUCCESS ) {
				reset = true;
				throw new Exception ( "" + captureResult );
			}

			if ( this.currentReader.Status.Status == Constants.ReaderStatuses.DP_STATUS_BUSY ) {
				// A busy reader gets a 50 ms pause, and the capture then goes ahead without
				// checking the status again.
				Thread.Sleep ( 50 );

			}
			else if ( this.currentReader.Status.Status == Constants.ReaderStatuses.DP_STATUS_NEED_CALIBRATION ) {
				this.currentReader.Calibrate ();

			}
			else if ( this.currentReader.Status.Status != Constants.ReaderStatuses.DP_STATUS_READY ) {
				// Any status other than ready, busy or needing calibration throws here, without
				// setting reset.
				throw new Exception ( "Reader Status - " + this.currentReader.Status.Status );
			}
		}

		public bool OpenReader () {
			// The result starts as a failure code, so when no reader is attached the method falls
			// through, sets reset and returns false.
			Constants.ResultCode result = Constants.ResultCode.DP_DEVICE_FAILURE;
			var readers = ReaderCollection.GetReaders ();

			if ( readers.Count > 0 ) {
				this.CurrentReader = readers[0];
				reset = false;
				result = this.CurrentReader.Open ( Constants.CapturePriority.DP_PRIORITY_COOPERATIVE );
			}

			if ( result != Constants.ResultCode.DP_SUCCESS ) {
				reset = true;
				return false;
			}
			return true;
		}
	}
}
