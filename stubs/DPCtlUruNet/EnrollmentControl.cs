// Stand-in for the DigitalPersona U.are.U enrollment control (DPCtlUruNet), not the original library:
// ten finger buttons over the reader's captures. Clicking a finger that is not enrolled starts its
// enrollment (OnStartEnroll); the next capture raises OnCaptured and, when it holds an image,
// OnEnroll with its template. Clicking an enrolled finger deletes it (OnDelete); Cancel stops an
// enrollment in progress (OnCancel).
using System;
using System.Drawing;
using System.Windows.Forms;
using DPUruNet;

namespace DPCtlUruNet
{
    public class EnrollmentControl : UserControl
    {
        public delegate void StartEnrollment(EnrollmentControl enrollmentControl, Constants.ResultCode result, int fingerPosition);
        public delegate void FingerprintCaptured(EnrollmentControl enrollmentControl, CaptureResult captureResult, int fingerPosition);
        public delegate void FinishEnrollment(EnrollmentControl enrollmentControl, DataResult<Fmd> result, int fingerPosition);
        public delegate void DeleteEnrollment(EnrollmentControl enrollmentControl, Constants.ResultCode result, int fingerPosition);
        public delegate void CancelEnrollment(EnrollmentControl enrollmentControl, Constants.ResultCode result, int fingerPosition);

        private static readonly string[] FingerNames =
        {
            "Right Thumb", "Right Index", "Right Middle", "Right Ring", "Right Little",
            "Left Thumb", "Left Index", "Left Middle", "Left Ring", "Left Little"
        };

        private readonly Button[] _fingers = new Button[10];
        private readonly bool[] _enrolled = new bool[10];
        private readonly Label _prompt = new Label();
        private readonly Constants.CapturePriority _priority;
        private Reader _reader;

        // The finger being worked on; SwitchFingerHighlight marks or clears it.
        private int m_currentIndex = -1;
        private bool _enrolling;

        public EnrollmentControl(Reader reader, Constants.CapturePriority priority)
        {
            _reader = reader;
            _priority = priority;

            _prompt.Dock = DockStyle.Bottom;
            _prompt.Height = 24;
            _prompt.Text = "Click a finger to enroll it, or an enrolled finger to delete it.";
            Controls.Add(_prompt);

            for (int i = 0; i < _fingers.Length; i++)
            {
                int finger = i;
                var button = new Button
                {
                    Text = FingerNames[i],
                    Size = new Size(90, 40),
                    Location = new Point(6 + (i % 5) * 94, 6 + (i / 5) * 46),
                    BackColor = SystemColors.Control
                };
                button.Click += (s, e) => FingerClicked(finger);
                _fingers[i] = button;
                Controls.Add(button);
            }
        }

        public event StartEnrollment OnStartEnroll;
        public event FingerprintCaptured OnCaptured;
        public event FinishEnrollment OnEnroll;
        public event DeleteEnrollment OnDelete;
        public event CancelEnrollment OnCancel;

        /// <summary>The reader the captures come from; may be null when none is attached.</summary>
        public Reader Reader
        {
            get { return _reader; }
            set
            {
                if (_enrolling)
                    StopCapture();
                _reader = value;
            }
        }

        public Constants.Formats.Fmd FormatEnrollmentFmd { get; set; }

        /// <summary>Stops an enrollment in progress; does nothing when none is running.</summary>
        public void Cancel()
        {
            if (!_enrolling)
                return;
            StopCapture();
            _prompt.Text = "Enrollment canceled.";
            OnCancel?.Invoke(this, Constants.ResultCode.DP_SUCCESS, m_currentIndex);
        }

        private void FingerClicked(int finger)
        {
            if (_enrolling)
                return;
            m_currentIndex = finger;
            if (_enrolled[finger])
            {
                SwitchFingerHighlight(false);
                OnDelete?.Invoke(this, Constants.ResultCode.DP_SUCCESS, finger);
                return;
            }

            OnStartEnroll?.Invoke(this, Constants.ResultCode.DP_SUCCESS, finger);
            if (_reader == null)
            {
                _prompt.Text = "No fingerprint reader is attached.";
                return;
            }
            var result = _reader.Open(_priority);
            if (result == Constants.ResultCode.DP_SUCCESS)
            {
                _reader.On_Captured += ReaderCaptured;
                result = _reader.CaptureAsync(Constants.Formats.Fid.ISO, Constants.CaptureProcessing.DP_IMG_PROC_DEFAULT, _reader.Capabilities.Resolutions[0]);
            }
            if (result != Constants.ResultCode.DP_SUCCESS)
            {
                _reader.On_Captured -= ReaderCaptured;
                _prompt.Text = "The reader could not start: " + result;
                return;
            }
            _enrolling = true;
            _prompt.Text = "Put the " + FingerNames[finger] + " on the reader.";
        }

        private void ReaderCaptured(CaptureResult captureResult)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Reader.CaptureCallback(ReaderCaptured), captureResult);
                return;
            }
            if (!_enrolling)
                return;

            OnCaptured?.Invoke(this, captureResult, m_currentIndex);
            if (captureResult.Data == null)
                return;

            StopCapture();
            var template = FeatureExtraction.CreateFmdFromFid(captureResult.Data, FormatEnrollmentFmd);
            if (template.ResultCode == Constants.ResultCode.DP_SUCCESS)
                SwitchFingerHighlight(true);
            _prompt.Text = FingerNames[m_currentIndex] + " captured.";
            OnEnroll?.Invoke(this, template, m_currentIndex);
        }

        private void StopCapture()
        {
            _enrolling = false;
            if (_reader != null)
            {
                _reader.On_Captured -= ReaderCaptured;
                _reader.CancelCapture();
            }
        }

        // Marks the current finger as enrolled (true) or not (false).
        private void SwitchFingerHighlight(bool on)
        {
            if (m_currentIndex < 0 || m_currentIndex >= _fingers.Length)
                return;
            _enrolled[m_currentIndex] = on;
            _fingers[m_currentIndex].BackColor = on ? Color.LightGreen : SystemColors.Control;
        }
    }
}
