/*
 * Sends mail through a single fixed SMTP host. The public plain-text and HTML overloads all end in
 * one private method that builds the MailMessage and sends it at once. The shorter overloads reuse
 * the sender address as its display name.
 */
using System;
using System.Text;

using System.Net.Mail;

namespace Utilities
{
    public class EmailSender
    {
        /// <summary>
        /// Host that every message is sent through, on SmtpClient's default port.
        /// </summary>
        static string SmtpServerToUseForSend = "192.168.200.201";

        private EmailSender() { }

        /// <summary>
        /// Calls the overload below with the sender address also used as its display name.
        /// </summary>
        public static void SendEmail(string from, string[] to, string[] cc, string subject, string body)
        {
            EmailSender.SendEmail(from,from, to, cc, subject, body);
        }
        public static void SendHtmlEmail(string from, string[] to, string[] cc, string subject, string body)
        {
            EmailSender.SendHtmlEmail(from,from, to, cc, subject, body);
        }

        public static void SendEmail(string from,string fromDisplay, string[] to, string[] cc, string subject, string body)
        {
            SendEmail(from, fromDisplay, to, cc, subject, body, false);
        }
        public static void SendHtmlEmail(string from, string fromDisplay, string[] to, string[] cc, string subject, string body)
        {
            SendEmail(from, fromDisplay, to, cc, subject, body, true);
        }

        /// <summary>
        /// Both to and cc must be non-null arrays, and an empty array is needed for no copies. To
        /// entries are added as given. A cc entry is skipped only when it is empty or all spaces,
        /// and otherwise added with its spaces intact. The body is encoded as ASCII, and Send
        /// blocks until the server accepts the message or throws.
        /// </summary>
        private static void SendEmail(string from,string fromDisplay, string[] to, string[] cc, string subject, string body, bool isHtml)
        {
            MailMessage email = new MailMessage();
            email.IsBodyHtml = isHtml;
            foreach (string a in to)
                email.To.Add(a);
            email.From = new MailAddress(from,fromDisplay);
            email.Subject = subject;
            email.Body = body;
            string temp;
            foreach (string a in cc)
            {
                temp = a.Replace(" ", "");
                if (temp != "")
                    email.CC.Add(a);
            }
            email.BodyEncoding = System.Text.Encoding.ASCII;

            SmtpClient client = new SmtpClient(SmtpServerToUseForSend);
            client.Send(email);
        }
         
    }
}
