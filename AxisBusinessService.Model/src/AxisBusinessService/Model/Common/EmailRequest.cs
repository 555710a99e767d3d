/*
 * One outgoing email. Its message fields cover addresses, subject, body and whether the body is
 * HTML. Its logging fields tie the send to a template, a named email, a parent send and a
 * customer, all of them optional except the name. Attachments start as an empty list of
 * System.Net.Mail attachments.
 */
using System.Collections.Generic;
using System.Net.Mail;

namespace AxisBusinessService.Model.Common
{
    public class EmailRequest
    {
        public EmailRequest()
        {
            Attachments = new List<Attachment>();
        }

        // Message Properties
        public IList<Attachment> Attachments { get; set; }
        public string ToAddress { get; set; }
        public string FromAddress { get; set; }
        public string ReplyToAddress { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public bool IsHtmlBody { get; set; }

        // Logging Properties
        public int? EmailTemplateID { get; set; }
        public string EmailName { get; set; }
        public int? ParentEmailSentID { get; set; }
        public int? CustomerID { get; set; }

    }
}
