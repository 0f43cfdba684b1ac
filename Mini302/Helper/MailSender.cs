/*
 * Sends one mail through System.Net.Mail using one of two groups of saved settings. The Pin server
 * values apply when MailServerUsePinServer is set; otherwise the user's own mail server is used.
 * If the chosen server entry is a rooted path, the mail is written to that folder instead of going
 * out over SMTP. Every failure, from building the message to sending it, is caught, logged and
 * returned as false, so callers see only the boolean.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mail;

using Pin.Mini302.Einstellungen;
using Pin.Tools;

namespace Pin.Mini302.Helper
{
    /// <summary>
    /// Versendet Mails über den in den Programmeinstellungen hinterlegten Mailserver (oder den Mailserver der Beispielfirma)
    /// </summary>
    public class MailSender
    {
        /// <summary>
        /// Sendet eine Mail mit den gespeicherten Einstellungen. Ist als Server ein Verzeichnis angegeben, wird die Mail dort abgelegt.
        /// </summary>
        /// <returns>true, wenn die Mail versendet wurde</returns>
        public bool SendMailWithSavedSettings(string empfaenger, string betreff, string text, string[] anhaenge)
        {
            var pinServer = GespeicherteEinstellungen.MailServerUsePinServer;
            // The same flag selects host, port, SSL, user and password below, so values from the
            // two groups are never mixed.
            var server = pinServer ? GespeicherteEinstellungen.PinMailServer : GespeicherteEinstellungen.MailServerName;
            try
            {
                using (var mail = new MailMessage(GespeicherteEinstellungen.MailOwnAdress, empfaenger, betreff, text))
                using (var client = new SmtpClient())
                {
                    // A null attachment array counts as none. Each entry is a file path that
                    // Attachment opens.
                    foreach (var anhang in anhaenge ?? new string[0])
                        mail.Attachments.Add(new Attachment(anhang));

                    // A path such as C:\Mail\Out is rooted and becomes the pickup directory. A
                    // plain host name is not rooted and is used as the SMTP host.
                    if (Path.IsPathRooted(server))
                    {
                        client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                        client.PickupDirectoryLocation = server;
                    }
                    else
                    {
                        client.Host = server;
                        client.Port = pinServer ? GespeicherteEinstellungen.PinMailPort : GespeicherteEinstellungen.MailServerPort;
                        client.EnableSsl = pinServer ? GespeicherteEinstellungen.PinMailUseSsl : GespeicherteEinstellungen.MailServerUseSsl;
                        var user = pinServer ? GespeicherteEinstellungen.PinMailUser : GespeicherteEinstellungen.MailUser;
                        // Credentials are set only when a user name is present; with an empty
                        // user, the client sends no credentials.
                        if (!string.IsNullOrEmpty(user))
                            client.Credentials = new NetworkCredential(user, pinServer ? GespeicherteEinstellungen.PinMailPass : GespeicherteEinstellungen.MailPasswd);
                    }
                    // The using blocks dispose the message, with its open attachment files, and
                    // the client before the success line is logged.
                    client.Send(mail);
                }
                TordaLia.Logger.Info($"MailSender: Mail \"{betreff}\" an {empfaenger} über {server} versendet");
                return true;
            }
            catch (Exception ex)
            {
                TordaLia.Logger.Error($"MailSender: Mail \"{betreff}\" an {empfaenger} über {server} konnte nicht versendet werden", ex);
                return false;
            }
        }
    }
}
