using System;
using System.Collections.Generic;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// An e-mail that IEmailSenderService sends: sender, recipient, subject, HTML body and the
    /// attached files.
    /// </summary>
    [Serializable]
    public class EmailData
    {
        public string EmailFrom { get; set; }

        public string EmailTo { get; set; }

        public string Subject { get; set; }

        /// <summary>The HTML body.</summary>
        public string Body { get; set; }

        public List<EmailAttachment> Attachments { get; set; }
    }

    /// <summary>A file attached to an EmailData.</summary>
    [Serializable]
    public class EmailAttachment
    {
        /// <summary>The file's content, base64 encoded.</summary>
        public string Data { get; set; }

        public string FileName { get; set; }

        /// <summary>The file's kind, e.g. "pdf".</summary>
        public string Type { get; set; }
    }
}
