/*
 * Sends one plain message per call. The SMTP settings are read from appSettings on every Send, and
 * nothing is kept in the instance.
 */
using System;
using System.Configuration;
using System.Net;
using System.Net.Mail;

namespace API.Core
{
    /// <summary>
    /// Sends mail through the SMTP server named in appSettings (SMTP_SERVER_HOST, SMTP_SERVER_PORT,
    /// EMAIL as sender, LOGIN, PASSWORD, SMTP_USE_SSL).
    /// </summary>
    public class QuararexMail
    {
        public void Send(string to, string subject, string body)
        {
            string host = ConfigurationManager.AppSettings["SMTP_SERVER_HOST"];
            // int.Parse throws if SMTP_SERVER_PORT is missing or not a number. Convert.ToBoolean
            // gives false for a missing SMTP_USE_SSL and throws for text other than true or false.
            int port = int.Parse(ConfigurationManager.AppSettings["SMTP_SERVER_PORT"]);
            string email = ConfigurationManager.AppSettings["EMAIL"];
            string login = ConfigurationManager.AppSettings["LOGIN"];
            string password = ConfigurationManager.AppSettings["PASSWORD"];
            bool useSSL = Convert.ToBoolean(ConfigurationManager.AppSettings["SMTP_USE_SSL"]);

            // Client and message are disposed after the synchronous Send, and an SMTP failure
            // reaches the caller as an exception.
            using (var client = new SmtpClient(host, port) { EnableSsl = useSSL, Credentials = new NetworkCredential(login, password) })
            using (var message = new MailMessage(email, to, subject, body))
            {
                client.Send(message);
            }
        }
    }
}
