/*
 * Writes each published exception to a log file in the user's application data folder and, when an
 * operator address is set, mails the same text to it. The static constructor reads the log file
 * name and operator address from the exceptionManagement configuration section. Publish may
 * replace both from its own settings, and the new values stay in the shared static properties for
 * later calls. Nothing is written while SettingsManager.LogErrors is off.
 */
using System;
using System.Net.Mail;
using System.Text;
using Microsoft.ApplicationBlocks.ExceptionManagement;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using SeldeTia.AppSettings;

namespace SeldeTia.Exceptions
{
    public class ExceptionPublisher : IExceptionPublisher
    {
        private static string _LogFile = "";
        private static string _OpMail = "";

        /// <summary>
        /// Each publisher entry that has the attribute overwrites the value, so with several
        /// entries the last one wins; with no section both stay empty.
        /// </summary>
        static ExceptionPublisher()
        {
            string seldeTiaAppDataPath = GetSeldetiaUserDataPath();

            ExceptionManagementSettings settings = (ExceptionManagementSettings)
                ConfigurationManager.GetSection("exceptionManagement");
            if (settings == null)
                return;

            foreach (PublisherSettings set in settings.Publishers)
            {
                if (set.OtherAttributes["fileName"] != null)
                    LogFile = Path.Combine(seldeTiaAppDataPath, set.OtherAttributes["fileName"]);

                if (set.OtherAttributes["operatorMail"] != null)
                    SupportEmail = set.OtherAttributes["operatorMail"];
            }
        }

        private static string GetSeldetiaUserDataPath()
        {
            string userAppDataPath = Application.UserAppDataPath;

            Version appVer = new Version(Application.ProductVersion);
            string verOnlyMajorAndMinor;
            verOnlyMajorAndMinor = (appVer.Major).ToString() + "." + appVer.Minor.ToString();

            return userAppDataPath.Replace(Application.ProductVersion, verOnlyMajorAndMinor);
        }

        #region IExceptionPublisher Members

        void IExceptionPublisher.Publish(Exception exception, NameValueCollection additionalInfo, NameValueCollection configSettings)
        {
            if (!SettingsManager.LogErrors)
                return;

            // Non-empty per-call settings replace the configured values for this call and every
            // later one, because both live in static fields.
            if (configSettings != null)
            {
                if (!String.IsNullOrEmpty(configSettings["fileName"]))
                    LogFile = Path.Combine(GetSeldetiaUserDataPath(), configSettings["fileName"]);

                if (!String.IsNullOrEmpty(configSettings["operatorMail"]))
                    SupportEmail = configSettings["operatorMail"];
            }

            StringBuilder sb = new StringBuilder();

            // The text built here is both written to the file and mailed: an optional block of
            // additional info, one key per line, and then the exception's full ToString.
            if (additionalInfo != null)
            {
                sb.AppendFormat("{0}General Information{0}", Environment.NewLine);

                sb.AppendFormat("{0}Additional Info:", Environment.NewLine);

                foreach (string key in additionalInfo)
                {
                    sb.AppendFormat("{0}{1}: {2}", Environment.NewLine, key, additionalInfo.Get(key));
                }
            }

            sb.AppendFormat("{0}{0}Exception Information{0}{1}", Environment.NewLine, exception.ToString());

            // FileMode.Append creates the file if it is missing and writes at its end; the file is
            // written before the mail is sent, so a failed send still leaves the report on disk.
            using (FileStream fs = File.Open(LogFile, FileMode.Append, FileAccess.Write))
            using (StreamWriter m_streamWriter = new StreamWriter(fs))
            {
                m_streamWriter.Write(Environment.NewLine);
                m_streamWriter.Write(sb.ToString());
            }

            //Send mail with exception details
            {
                if (SupportEmail.Length > 0)
                {
                    string senderAddress = "CustomPublisher@errors.example";
                    string subject = "Exception Notification";
                    string mailBody = sb.ToString();

                    //log to file in case the mail fails
                    using (SmtpClient smtpClient = new SmtpClient("mail.errors.example"))
                    try
                    {
                        smtpClient.Send(senderAddress, SupportEmail, subject, mailBody);
                    }
                    catch (Exception mailException)
                    {
                        using (FileStream fs = File.Open(LogFile, FileMode.Append, FileAccess.Write))
                        using (StreamWriter m_streamWriter = new StreamWriter(fs))
                        {
                            m_streamWriter.Write(Environment.NewLine);
                            m_streamWriter.Write(mailException.ToString());
                        }
                    }
                } 
            }
        }

        #endregion

        #region Properties

        public static string SupportEmail
        {
            get
            {
                return _OpMail;
            }
            set
            {
                _OpMail = value;
            }
        }


        public static string LogFile
        {
            get
            {
                return _LogFile;
            }

            set
            {
                _LogFile = value;
            }
        }
        #endregion
    }
}
