/*
 * Builds a MailMessage from an EmailProperties bag and sends it through an SmtpClient in one call.
 * Send splits the recipient list, chooses between an HTML view with an inline screenshot and a
 * plain body with the screenshot attached, applies the optional port and credentials, and only
 * then sends. Exceptions raised while building or sending, including a malformed address or port,
 * are logged and swallowed unless the caller asks for them to be rethrown.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;

namespace TORVODEX.Shared.Helpers
{
    /// <summary>
    /// What an e-mail sent by <see cref="EmailHelper"/> is made of. Recipients are separated by
    /// commas or semicolons; a screenshot goes in as an inline image with content id SCREENSHOT.
    /// </summary>
    public class EmailProperties
    {
        public string SmtpServer { get; set; }
        public string SmtpPort { get; set; }
        public string SmtpUsername { get; set; }
        public string SmtpPassword { get; set; }
        public string Sender { get; set; }
        public string Recipients { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public byte[] Screenshot { get; set; }
        public MailPriority Priority { get; set; }
        public bool IsHTML { get; set; }
    }

    public static class EmailHelper
    {
        /// <summary>
        /// Sends the e-mail over SMTP. Failures are logged; they are thrown on only when
        /// isThrowException is set.
        /// </summary>
        public static void Send(EmailProperties email, bool isThrowException)
        {
            try
            {
                using (MailMessage message = new MailMessage())
                using (SmtpClient client = new SmtpClient(email.SmtpServer))
                {
                    message.From = new MailAddress(email.Sender);
                    foreach (string recipient in (email.Recipients ?? string.Empty).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        message.To.Add(recipient.Trim());
                    }
                    message.Subject = email.Subject;
                    message.Priority = email.Priority;

                    // Only an HTML body can show the screenshot inline: the HTML goes into an
                    // alternate view whose linked resource carries content id SCREENSHOT, so the
                    // markup can point at it with cid:SCREENSHOT, and message.Body stays unset on
                    // this path.
                    if (email.Screenshot != null && email.IsHTML)
                    {
                        AlternateView view = AlternateView.CreateAlternateViewFromString(email.Body, null, MediaTypeNames.Text.Html);
                        // The bytes are always labelled image/png, whatever format they actually
                        // hold.
                        LinkedResource screenshot = new LinkedResource(new MemoryStream(email.Screenshot), "image/png") { ContentId = "SCREENSHOT" };
                        view.LinkedResources.Add(screenshot);
                        message.AlternateViews.Add(view);
                    }
                    else
                    {
                        // Plain text, or HTML without a screenshot: the body is set directly, and
                        // a screenshot, if any, travels as an ordinary attachment named
                        // screenshot.png.
                        message.Body = email.Body;
                        message.IsBodyHtml = email.IsHTML;
                        if (email.Screenshot != null)
                        {
                            message.Attachments.Add(new Attachment(new MemoryStream(email.Screenshot), "screenshot.png", "image/png"));
                        }
                    }

                    // Without a port the client keeps its default; text that is not a number makes
                    // int.Parse throw, which ends in the catch below.
                    if (!string.IsNullOrEmpty(email.SmtpPort))
                    {
                        client.Port = int.Parse(email.SmtpPort);
                    }
                    // Credentials are attached only when a user name is given; the password is
                    // passed as it is, even if null.
                    if (!string.IsNullOrEmpty(email.SmtpUsername))
                    {
                        client.Credentials = new NetworkCredential(email.SmtpUsername, email.SmtpPassword);
                    }

                    client.Send(message);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Error sending e-mail '{email.Subject}'", ex);
                if (isThrowException)
                {
                    // A bare throw keeps the original exception and its stack trace.
                    throw;
                }
            }
        }
    }
}
