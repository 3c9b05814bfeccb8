// Stand-in for the PAX POSLink payment terminal SDK (POSLink), not the original library.
// PosLink holds the connection settings and the last request of each kind; ProcessTrans hands the
// request last set to the terminal. No terminal is built in: a test or a simulator plugs one in
// through PosLink.Terminal; without one, every ProcessTrans times out as an unplugged terminal does.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace POSLink
{
    public enum ProcessTransResultCode
    {
        OK,
        TimeOut
    }

    public class ProcessTransResult
    {
        public ProcessTransResultCode Code { get; set; }
        public string Msg { get; set; }
    }

    /// <summary>How to reach the terminal.</summary>
    public class CommSetting
    {
        public string CommType { get; set; }
        public string DestIP { get; set; }
        public string DestPort { get; set; }
        public string BaudRate { get; set; }
        public string TimeOut { get; set; }
    }

    public class LogManagement
    {
        public string LogFilePath { get; set; }
        public int LogLevel { get; set; }
        public bool LogSwitchMode { get; set; }
    }

    /// <summary>
    /// Turns the names of transaction types, tenders and EDC types into the numbers the requests
    /// carry: the position of the name in its list, counted from 1; 0 for a name not in the list.
    /// </summary>
    internal static class Codes
    {
        internal static readonly string[] PaymentTransTypes = { "SALE", "RETURN", "AUTH", "POSTAUTH", "VOID", "VOID AUTH" };
        internal static readonly string[] ReportTransTypes = { "LOCALDETAILREPORT" };
        internal static readonly string[] ManageTransTypes = { "DOSIGNATURE", "GETSIGNATURE", "REMOVECARD" };
        internal static readonly string[] TenderTypes = { "CREDIT", "DEBIT" };
        internal static readonly string[] EdcTypes = { "ALL", "CREDIT", "DEBIT" };

        internal static int Parse(string[] names, string name)
        {
            return Array.IndexOf(names, (name ?? string.Empty).Trim().ToUpperInvariant()) + 1;
        }
    }

    public class PaymentRequest
    {
        public int TenderType { get; set; }
        public int TransType { get; set; }
        public string Amount { get; set; }
        public string ECRRefNum { get; set; }
        public string OrigRefNum { get; set; }
        public string ExtData { get; set; }

        public int ParseTenderType(string tenderType)
        {
            return Codes.Parse(Codes.TenderTypes, tenderType);
        }

        public int ParseTransType(string transType)
        {
            return Codes.Parse(Codes.PaymentTransTypes, transType);
        }
    }

    public class PaymentResponse
    {
        public string ResultCode { get; set; }
        public string ResultTxt { get; set; }
        public string AuthCode { get; set; }
        public string HostCode { get; set; }
        public string HostResponse { get; set; }
        public string Message { get; set; }
        public string RequestedAmount { get; set; }
        public string ApprovedAmount { get; set; }
        public string CardType { get; set; }
        public string BogusAccountNum { get; set; }
        public string RefNum { get; set; }
        public string Timestamp { get; set; }
        public string ExtData { get; set; }
    }

    public class ReportRequest
    {
        public int EDCType { get; set; }
        public int TransType { get; set; }
        public string RefNum { get; set; }

        public int ParseEDCType(string edcType)
        {
            return Codes.Parse(Codes.EdcTypes, edcType);
        }

        public int ParseTransType(string transType)
        {
            return Codes.Parse(Codes.ReportTransTypes, transType);
        }
    }

    public class ReportResponse
    {
        public string ResultCode { get; set; }
        public string ResultTxt { get; set; }
        public string TotalRecord { get; set; }
        public string EDCType { get; set; }
        public string PaymentType { get; set; }
        public string OrigPaymentType { get; set; }
        public string AuthCode { get; set; }
        public string HostCode { get; set; }
        public string HostResponse { get; set; }
        public string HostTraceNum { get; set; }
        public string BatchNum { get; set; }
        public string Message { get; set; }
        public string ApprovedAmount { get; set; }
        public string CardType { get; set; }
        public string BogusAccountNum { get; set; }
        public string RefNum { get; set; }
        public string ECRRefNum { get; set; }
        public string Timestamp { get; set; }
        public string ExtData { get; set; }
    }

    public class ManageRequest
    {
        public int TransType { get; set; }
        public string Timeout { get; set; }

        /// <summary>Folder where GETSIGNATURE leaves the signature file.</summary>
        public string SigSavePath { get; set; }

        public int ParseTransType(string transType)
        {
            return Codes.Parse(Codes.ManageTransTypes, transType);
        }

        /// <summary>
        /// Draws a signature file as a picture. The file is text, one stroke a line, each stroke
        /// points "x,y" apart by spaces; the picture is black on white, as large as the strokes.
        /// Format is an image format name such as "BMP", "PNG" or "JPEG".
        /// </summary>
        public void ConvertSigToPic(string sigFile, string format, string picFile)
        {
            var strokes = new List<List<Point>>();
            foreach (var line in File.ReadAllLines(sigFile))
            {
                var stroke = new List<Point>();
                foreach (var pair in line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var xy = pair.Split(',');
                    if (xy.Length == 2 && int.TryParse(xy[0], out var x) && int.TryParse(xy[1], out var y))
                        stroke.Add(new Point(x, y));
                }
                if (stroke.Count > 0)
                    strokes.Add(stroke);
            }

            int width = 1, height = 1;
            foreach (var stroke in strokes)
                foreach (var p in stroke)
                {
                    width = Math.Max(width, p.X + 2);
                    height = Math.Max(height, p.Y + 2);
                }

            using (var bitmap = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    foreach (var stroke in strokes)
                    {
                        if (stroke.Count == 1)
                            bitmap.SetPixel(stroke[0].X, stroke[0].Y, Color.Black);
                        else
                            g.DrawLines(Pens.Black, stroke.ToArray());
                    }
                }
                bitmap.Save(picFile, ImageFormatOf(format));
            }
        }

        private static ImageFormat ImageFormatOf(string format)
        {
            switch ((format ?? string.Empty).Trim().ToUpperInvariant())
            {
                case "PNG": return ImageFormat.Png;
                case "JPG":
                case "JPEG": return ImageFormat.Jpeg;
                case "GIF": return ImageFormat.Gif;
                default: return ImageFormat.Bmp;
            }
        }
    }

    public class ManageResponse
    {
        public string ResultCode { get; set; }
        public string ResultTxt { get; set; }

        /// <summary>Name of the signature file left in the request's SigSavePath.</summary>
        public string SigFileName { get; set; }
    }

    public enum RequestKind
    {
        None,
        Payment,
        Report,
        Manage
    }

    /// <summary>
    /// One terminal connection. Setting PaymentRequest, ReportRequest or ManageRequest chooses what
    /// the next ProcessTrans sends; the terminal answers in the matching response property.
    /// </summary>
    public class PosLink
    {
        private PaymentRequest _paymentRequest;
        private ReportRequest _reportRequest;
        private ManageRequest _manageRequest;

        /// <summary>
        /// The terminal at the other end: it reads the PosLink's pending request (PendingKind) and
        /// sets the matching response. Set by a test or a simulator; null when no terminal is there.
        /// </summary>
        public static Func<PosLink, ProcessTransResult> Terminal { get; set; }

        public CommSetting CommSetting { get; set; }
        public LogManagement LogManageMent { get; set; }

        /// <summary>Which request the next ProcessTrans sends.</summary>
        public RequestKind PendingKind { get; private set; }

        public PaymentRequest PaymentRequest
        {
            get { return _paymentRequest; }
            set { _paymentRequest = value; PendingKind = RequestKind.Payment; }
        }

        public ReportRequest ReportRequest
        {
            get { return _reportRequest; }
            set { _reportRequest = value; PendingKind = RequestKind.Report; }
        }

        public ManageRequest ManageRequest
        {
            get { return _manageRequest; }
            set { _manageRequest = value; PendingKind = RequestKind.Manage; }
        }

        public PaymentResponse PaymentResponse { get; set; }
        public ReportResponse ReportResponse { get; set; }
        public ManageResponse ManageResponse { get; set; }

        /// <summary>True after CancelTrans, until the next ProcessTrans; the terminal may read it.</summary>
        public bool CancelRequested { get; private set; }

        /// <summary>
        /// Sends the pending request and waits for the terminal's answer. The previous response of
        /// that kind is dropped first.
        /// </summary>
        public ProcessTransResult ProcessTrans()
        {
            CancelRequested = false;
            switch (PendingKind)
            {
                case RequestKind.Payment: PaymentResponse = null; break;
                case RequestKind.Report: ReportResponse = null; break;
                case RequestKind.Manage: ManageResponse = null; break;
            }

            var terminal = Terminal;
            if (terminal == null)
            {
                string where = CommSetting == null ? "(no CommSetting)" : CommSetting.DestIP + ":" + CommSetting.DestPort;
                return new ProcessTransResult { Code = ProcessTransResultCode.TimeOut, Msg = "No terminal answered at " + where };
            }
            return terminal(this) ?? new ProcessTransResult { Code = ProcessTransResultCode.TimeOut, Msg = "The terminal gave no answer" };
        }

        /// <summary>Asks the terminal to drop the transaction in progress.</summary>
        public void CancelTrans()
        {
            CancelRequested = true;
        }
    }
}
