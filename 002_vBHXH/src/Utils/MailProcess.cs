/*
 * Sends an HTML mail over SMTP using the sender, server, port, SSL flag and credentials set on the
 * properties. The two shorter overloads both end in the IEnumerable overload, which builds the
 * message and client, adds every recipient and attachment, then sends.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;

namespace vBHXH.Utils
{
    // Sends mail through the SMTP server of the settings EmailAccount loads.
    public class MailProcess
    {
        public string EmailSend { get; set; }
        public string AddressMailServer { get; set; }
        public string EmailUsername { get; set; }
        public string EmailPassword { get; set; }
        public int Port { get; set; }
        public bool EnableSsl { get; set; }

        public void Send(string subject, string body, params string[] addressTo)
        {
            // The cast is needed: without it the string[] would match this same params overload
            // again and recurse instead of reaching the list overload.
            Send(subject, body, (IEnumerable<string>)addressTo);
        }

        public void Send(string subject, string body, string addressTo, params string[] pathFileAttach)
        {
            Send(subject, body, new[] { addressTo }, pathFileAttach);
        }

        public void Send(string subject, string body, IEnumerable<string> addressTo, params string[] pathFileAttach)
        {
            using (var message = new MailMessage { From = new MailAddress(EmailSend), Subject = subject, Body = body, IsBodyHtml = true })
            using (var client = new SmtpClient(AddressMailServer, Port) { EnableSsl = EnableSsl, Credentials = new NetworkCredential(EmailUsername, EmailPassword) })
            {
                foreach (var address in addressTo) message.To.Add(address);
                // A missing attachment path throws here, before anything is sent.
                foreach (var path in pathFileAttach) message.Attachments.Add(new Attachment(path));
                client.Send(message);
            }
        }
    }
}
