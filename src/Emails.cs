using System;
using System.IO;
using System.Net.Mail;

namespace LunarReport
{
    /// <summary>
    /// Gets the current reporting addresses, and emails the report to them.
    /// </summary>
    static class Emails
    {
        internal static bool GetCurrentAddresses()
        {
            return HttpDownloader.DownloadHTTP(LunarReport.Properties.Settings.Default.EmailAddressServer, "EmailAddresses.txt",
                LunarObservations.AppPath + "\\EmailAddresses.txt", false, false);
        }

        /// <summary>
        /// Mails the report from the user, to each address in EmailAddresses.txt, with a BCC to
        /// the user. Returns "" when sent, else the reason it was not.
        /// </summary>
        internal static string Email_Observation_Report()
        {
            string AddressFile = LunarObservations.AppPath + "\\EmailAddresses.txt";
            if (!File.Exists(AddressFile))
                return "The list of reporting addresses has not been downloaded.\r\n\r\nUse 'Download current email addresses' first.";

            string User = LunarReport.Properties.Settings.Default.FTP_AnonymousPassword;
            try
            {
                using (MailMessage Mail = new MailMessage())
                {
                    Mail.From = new MailAddress(User);
                    foreach (string Address in File.ReadAllLines(AddressFile))
                        if (Address.Trim().Length > 0) Mail.To.Add(Address.Trim());
                    Mail.Bcc.Add(User);
                    Mail.Subject = "Lunar occultation report - " + LunarObservations.OccMain.Place;
                    Mail.Body = String.Join("\r\n", LunarObservations.OccMain.ReportLines());
                    using (SmtpClient Client = new SmtpClient(LunarReport.Properties.Settings.Default.EMailServerName))
                        Client.Send(Mail);
                }
            }
            catch (Exception ex)
            {
                // SmtpClient gives the cause, such as a refused connection, as the inner exception.
                return ex.InnerException == null ? ex.Message : ex.Message + "\r\n\r\n" + ex.InnerException.Message;
            }
            return "";
        }
    }
}
