// Stand-in for the DigitalPersona U.are.U SDK (DPUruNet), not the original library.
// No reader hardware is used: a test or the user's side of the program connects Reader objects
// (ReaderCollection.Connect) and feeds them finger images (Reader.Feed); a reader that is open and
// capturing raises On_Captured for each image. A template (Fmd) is the image's data as captured.
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DPUruNet
{
    public static class Constants
    {
        public enum ResultCode
        {
            DP_SUCCESS,
            DP_DEVICE_FAILURE
        }

        /// <summary>The status names the callers use; the DP_READER_STATUS_ names equal the DP_STATUS_ ones.</summary>
        public enum ReaderStatuses
        {
            DP_STATUS_READY,
            DP_STATUS_BUSY,
            DP_STATUS_NEED_CALIBRATION,
            DP_READER_STATUS_READY = DP_STATUS_READY,
            DP_READER_STATUS_BUSY = DP_STATUS_BUSY,
            DP_READER_STATUS_NEED_CALIBRATION = DP_STATUS_NEED_CALIBRATION
        }

        public enum CaptureQuality
        {
            DP_QUALITY_GOOD,
            DP_QUALITY_CANCELED
        }

        public enum CaptureProcessing
        {
            DP_IMG_PROC_DEFAULT
        }

        public enum CapturePriority
        {
            DP_PRIORITY_COOPERATIVE
        }

        public static class Formats
        {
            public enum Fid
            {
                ISO
            }

            public enum Fmd
            {
                ISO
            }
        }
    }

    /// <summary>A finger image as the reader captured it.</summary>
    public class Fid
    {
        public Fid(byte[] bytes)
        {
            Bytes = bytes ?? new byte[0];
        }

        public byte[] Bytes { get; }
    }

    /// <summary>A fingerprint template.</summary>
    public class Fmd
    {
        public Fmd(byte[] bytes, Constants.Formats.Fmd format)
        {
            Bytes = bytes ?? new byte[0];
            Format = format;
        }

        public byte[] Bytes { get; }
        public Constants.Formats.Fmd Format { get; }

        /// <summary>The template as XML: &lt;Fmd Format="ISO"&gt;base64 bytes&lt;/Fmd&gt;.</summary>
        public static string SerializeXml(Fmd fmd)
        {
            return new XElement("Fmd", new XAttribute("Format", fmd.Format), Convert.ToBase64String(fmd.Bytes)).ToString(SaveOptions.DisableFormatting);
        }

        public static Fmd DeserializeXml(string xml)
        {
            var element = XElement.Parse(xml);
            var format = (Constants.Formats.Fmd)Enum.Parse(typeof(Constants.Formats.Fmd), (string)element.Attribute("Format") ?? "ISO");
            return new Fmd(Convert.FromBase64String(element.Value.Trim()), format);
        }
    }

    public class DataResult<T>
    {
        public DataResult(Constants.ResultCode resultCode, T data)
        {
            ResultCode = resultCode;
            Data = data;
        }

        public Constants.ResultCode ResultCode { get; }
        public T Data { get; }
    }

    public class CaptureResult
    {
        public CaptureResult(Constants.ResultCode resultCode, Constants.CaptureQuality quality, Fid data)
        {
            ResultCode = resultCode;
            Quality = quality;
            Data = data;
        }

        public Constants.ResultCode ResultCode { get; }
        public Constants.CaptureQuality Quality { get; }

        /// <summary>The image; null when nothing was captured (a cancel or a failure).</summary>
        public Fid Data { get; }
    }

    public static class FeatureExtraction
    {
        /// <summary>Makes the template of an image: the image's bytes in the given format.</summary>
        public static DataResult<Fmd> CreateFmdFromFid(Fid fid, Constants.Formats.Fmd format)
        {
            if (fid == null)
                return new DataResult<Fmd>(Constants.ResultCode.DP_DEVICE_FAILURE, null);
            return new DataResult<Fmd>(Constants.ResultCode.DP_SUCCESS, new Fmd(fid.Bytes, format));
        }
    }

    public class ReaderStatus
    {
        public Constants.ReaderStatuses Status { get; internal set; }
    }

    public class ReaderCapabilities
    {
        public int[] Resolutions { get; internal set; }
    }

    public class ReaderId
    {
        public int ProductId { get; internal set; }
    }

    public class ReaderDescription
    {
        public ReaderId Id { get; internal set; }
    }

    /// <summary>The readers connected to this computer.</summary>
    public class ReaderCollection : List<Reader>
    {
        private static readonly List<Reader> Connected = new List<Reader>();

        public static ReaderCollection GetReaders()
        {
            var readers = new ReaderCollection();
            lock (Connected)
                readers.AddRange(Connected);
            return readers;
        }

        /// <summary>A reader is plugged in.</summary>
        public static void Connect(Reader reader)
        {
            lock (Connected)
                if (!Connected.Contains(reader))
                    Connected.Add(reader);
        }

        /// <summary>A reader is unplugged; it stops capturing.</summary>
        public static void Disconnect(Reader reader)
        {
            lock (Connected)
                Connected.Remove(reader);
            reader.Dispose();
        }
    }

    /// <summary>One fingerprint reader.</summary>
    public class Reader : IDisposable
    {
        public delegate void CaptureCallback(CaptureResult result);

        private bool _open;
        private bool _capturing;

        public Reader(int productId, int resolution)
        {
            Description = new ReaderDescription { Id = new ReaderId { ProductId = productId } };
            Capabilities = new ReaderCapabilities { Resolutions = new[] { resolution } };
        }

        public event CaptureCallback On_Captured;

        public ReaderDescription Description { get; }
        public ReaderCapabilities Capabilities { get; }
        public ReaderStatus Status { get; } = new ReaderStatus();

        private bool IsConnected
        {
            get { return ReaderCollection.GetReaders().Contains(this); }
        }

        public Constants.ResultCode Open(Constants.CapturePriority priority)
        {
            if (!IsConnected)
                return Constants.ResultCode.DP_DEVICE_FAILURE;
            _open = true;
            Status.Status = Constants.ReaderStatuses.DP_STATUS_READY;
            return Constants.ResultCode.DP_SUCCESS;
        }

        /// <summary>Refreshes Status; fails when the reader is not open or no longer connected.</summary>
        public Constants.ResultCode GetStatus()
        {
            if (!_open || !IsConnected)
                return Constants.ResultCode.DP_DEVICE_FAILURE;
            Status.Status = _capturing ? Constants.ReaderStatuses.DP_STATUS_BUSY : Constants.ReaderStatuses.DP_STATUS_READY;
            return Constants.ResultCode.DP_SUCCESS;
        }

        public Constants.ResultCode Calibrate()
        {
            if (!_open)
                return Constants.ResultCode.DP_DEVICE_FAILURE;
            Status.Status = Constants.ReaderStatuses.DP_STATUS_READY;
            return Constants.ResultCode.DP_SUCCESS;
        }

        /// <summary>Starts capturing: every image fed from now on until CancelCapture raises On_Captured.</summary>
        public Constants.ResultCode CaptureAsync(Constants.Formats.Fid format, Constants.CaptureProcessing processing, int resolution)
        {
            if (!_open || !IsConnected)
                return Constants.ResultCode.DP_DEVICE_FAILURE;
            _capturing = true;
            return Constants.ResultCode.DP_SUCCESS;
        }

        /// <summary>Stops capturing; a running capture ends with a canceled result that has no image.</summary>
        public void CancelCapture()
        {
            if (!_capturing)
                return;
            _capturing = false;
            On_Captured?.Invoke(new CaptureResult(Constants.ResultCode.DP_SUCCESS, Constants.CaptureQuality.DP_QUALITY_CANCELED, null));
        }

        /// <summary>
        /// A finger is put on the reader (called by a test or the user's side of the program).
        /// Returns false when the reader is not capturing, so nothing was reported.
        /// </summary>
        public bool Feed(Fid image)
        {
            if (!_capturing)
                return false;
            On_Captured?.Invoke(new CaptureResult(Constants.ResultCode.DP_SUCCESS, Constants.CaptureQuality.DP_QUALITY_GOOD, image));
            return true;
        }

        /// <summary>Closes the reader; capture stops and the On_Captured handlers are dropped.</summary>
        public void Dispose()
        {
            _capturing = false;
            _open = false;
            On_Captured = null;
        }
    }
}
