/*
 * Sends a plain-text UTF-8 email from one fixed sender account over SMTP with SSL and explicit
 * credentials. send_mail builds both addresses, configures a new SmtpClient per call and sends one
 * message. It reports the outcome as a bool, and callers such as the bulk mailer and the
 * registration page decide what false means for them.
 */
using System.Linq;
using System.Text;
using System.Net.Mail;
using System.Net;


namespace MySite
{
    public class Email
    {
        public bool send_mail(string subject, string Body, string recipientEmail)
        {
            try
            {
                string senderEmail = "site.info@mail.example";
                string senderDisplayName = "Info";

                // The recipient's address doubles as its display name.
                string recipientDisplayName = recipientEmail;

                MailAddress from = new MailAddress(senderEmail, senderDisplayName, Encoding.UTF8);
                MailAddress to = new MailAddress(recipientEmail, recipientDisplayName, Encoding.UTF8);
                // No host or port is set here, so the parameterless SmtpClient takes them from
                // application configuration.
                SmtpClient client = new SmtpClient();
                client.EnableSsl = true;
                client.DeliveryMethod = SmtpDeliveryMethod.Network;
                client.UseDefaultCredentials = false;


                client.Credentials = new NetworkCredential(senderEmail, "YOUR_SMTP_PASSWORD");


                using (var message = new MailMessage(from, to))
                {
                    message.Subject = subject;
                    message.Body = Body;
                    message.IsBodyHtml = false;
                    message.BodyEncoding = Encoding.UTF8;
                    client.Send(message);
                }

                return true;
            }
            catch
            {

                // Any exception, from a malformed address to a failed send, is swallowed and
                // turned into false.
                return false;
            }
        }


    }
}
