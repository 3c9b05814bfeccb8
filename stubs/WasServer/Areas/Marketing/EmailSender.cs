// Part of the WAS server stand-in (stubs/WasServer): IEmailSenderService, the e-mails the client
// has the server send (receipts, contracts). No mail server stands behind it: each e-mail is
// recorded in EmailOutbox (Database/28_marketing.sql) with its attachments' names, and nothing
// is sent.
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WasServer.Sql;

namespace WasServer.Areas.Marketing
{
    public class EmailSender : IEmailSenderService
    {
        public void SendEmail(EmailData email)
        {
            Database.Execute("INSERT INTO EmailOutbox (EmailFrom, EmailTo, Subject, Body, Attachments) VALUES (@EmailFrom, @EmailTo, @Subject, @Body, @Attachments)",
                CommandType.Text, new Dictionary<string, object>
                {
                    { "EmailFrom", email.EmailFrom }, { "EmailTo", email.EmailTo }, { "Subject", email.Subject }, { "Body", email.Body },
                    { "Attachments", string.Join(",", (email.Attachments ?? new List<EmailAttachment>()).Select(a => a.FileName)) }
                });
        }
    }
}
