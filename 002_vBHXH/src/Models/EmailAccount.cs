/*
 * Sends mail through a MailProcess that is configured once, when the object is built, from the
 * stored mail server record resolved via IoC. The three Send overloads forward their arguments
 * unchanged to the matching MailProcess overload. Settings changed after construction are not
 * picked up by an existing EmailAccount.
 */
using System.Collections.Generic;
using vBHXH.Utils;
using vBHXH.Models;


using System.Collections;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using nhibernateHlp;

using System.Net.Mail;

using log4net;

namespace vBHXH.Models
{
    public class EmailAccount
    {
        readonly MailProcess _mail;
        public MailProcess Mail
        {
            get
            {
                return _mail;
            }
        }



        public EmailAccount()
        {
            _mail = new MailProcess();

            var Idanhmuc_thongtinmailserverService = IoC.Resolve<Idanhmuc_thongtinmailserverService>();
            var qrEP = Idanhmuc_thongtinmailserverService.Get();
            // If the stored record's ID is not positive, nothing is copied and MailProcess keeps
            // its own defaults.
            if (qrEP.ID > 0)
            {
                Mail.EmailSend = qrEP.EmailAddress;
                Mail.AddressMailServer = qrEP.EmailServer;
                Mail.EmailUsername = qrEP.UserName;
                Mail.EmailPassword = CryptographyProcess.DecryptDes(qrEP.Password);
                // int.Parse throws on an empty or non-numeric Port, so the constructor fails.
                Mail.Port = int.Parse(qrEP.Port);
                // An empty EnableSSL means false; any other text goes to bool.Parse, which accepts
                // only true or false, in any letter case.
                Mail.EnableSsl = string.IsNullOrEmpty(qrEP.EnableSSL) ? false : bool.Parse(qrEP.EnableSSL);
            }
         }


        public void Send(string subject, string body, params string[] addressTo)
        {
            Mail.Send(subject, body, addressTo);
        }

        public void Send(string subject, string body, string addressTo, params string[] pathFileAttach)
        {
           Mail.Send(subject, body, addressTo, pathFileAttach);
        }

        public void Send(string subject, string body, IEnumerable<string> addressTo, params string[] pathFileAttach)
        {
            Mail.Send(subject,body,addressTo, pathFileAttach);
        }
    }
}
