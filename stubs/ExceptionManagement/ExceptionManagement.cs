// Stand-in for Microsoft's Exception Management Application Block, which no registry serves.
// Only the members the program calls: ExceptionManager.Publish, BaseApplicationException,
// IExceptionPublisher and the "exceptionManagement" configuration section. Publish never throws and
// shows no UI: it calls each publisher named in the section, and writes to a default log file
// (or stderr) when there is no section, the mode is off, or a publisher fails.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Xml;

namespace Microsoft.ApplicationBlocks.ExceptionManagement
{
    /// <summary>Implemented by a custom publisher named in the configuration section.</summary>
    public interface IExceptionPublisher
    {
        void Publish(Exception exception, NameValueCollection additionalInfo, NameValueCollection configSettings);
    }

    /// <summary>Base of the application's exceptions, carrying additional information.</summary>
    [Serializable]
    public class BaseApplicationException : ApplicationException
    {
        private NameValueCollection additionalInformation = new NameValueCollection();

        public BaseApplicationException() : base() { }
        public BaseApplicationException(string message) : base(message) { }
        public BaseApplicationException(string message, Exception inner) : base(message, inner) { }

        protected BaseApplicationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            additionalInformation = (NameValueCollection)info.GetValue("AdditionalInformation", typeof(NameValueCollection))
                ?? new NameValueCollection();
        }

        public NameValueCollection AdditionalInformation
        {
            get { return additionalInformation; }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("AdditionalInformation", additionalInformation, typeof(NameValueCollection));
            base.GetObjectData(info, context);
        }
    }

    /// <summary>One &lt;publisher&gt; element: its assembly, type and every attribute.</summary>
    public class PublisherSettings
    {
        private readonly NameValueCollection otherAttributes = new NameValueCollection();

        public string AssemblyName { get; set; }
        public string TypeName { get; set; }
        public bool Enabled { get; set; } = true;

        public NameValueCollection OtherAttributes
        {
            get { return otherAttributes; }
        }
    }

    /// <summary>The "exceptionManagement" configuration section.</summary>
    public class ExceptionManagementSettings
    {
        private readonly List<PublisherSettings> publishers = new List<PublisherSettings>();

        public bool Enabled { get; set; } = true;

        public IList<PublisherSettings> Publishers
        {
            get { return publishers; }
        }
    }

    /// <summary>Reads &lt;exceptionManagement mode="on|off"&gt;&lt;publisher assembly=".." type=".." .../&gt;&lt;/exceptionManagement&gt;.</summary>
    public class ExceptionManagerSectionHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            ExceptionManagementSettings settings = new ExceptionManagementSettings();
            XmlAttribute mode = section.Attributes["mode"];
            settings.Enabled = mode == null || !string.Equals(mode.Value, "off", StringComparison.OrdinalIgnoreCase);
            foreach (XmlNode node in section.ChildNodes)
            {
                // Attributes such as include, exclude and exceptionFormat are only copied into
                // OtherAttributes by this stub, while the real block uses them to filter which
                // exception types a publisher gets and to pick an XML publisher.
                if (node.NodeType != XmlNodeType.Element || node.Name != "publisher")
                    continue;
                PublisherSettings publisher = new PublisherSettings();
                foreach (XmlAttribute attribute in node.Attributes)
                {
                    switch (attribute.Name)
                    {
                        case "assembly": publisher.AssemblyName = attribute.Value; break;
                        case "type": publisher.TypeName = attribute.Value; break;
                        case "mode": publisher.Enabled = !string.Equals(attribute.Value, "off", StringComparison.OrdinalIgnoreCase); break;
                    }
                    publisher.OtherAttributes.Add(attribute.Name, attribute.Value);
                }
                settings.Publishers.Add(publisher);
            }
            return settings;
        }
    }

    /// <summary>Publishes exceptions to the configured publishers.</summary>
    public static class ExceptionManager
    {
        /// <summary>The log written when no publisher is configured or a publisher fails.</summary>
        public static string DefaultLogFile = Path.Combine(Path.GetTempPath(), "ExceptionManagement.log");

        /// <summary>
        /// When there is no section, this stub appends the exception and its collected information
        /// to DefaultLogFile, or writes them to stderr if that fails. The real block's default
        /// publisher writes to the Windows Application event log instead.
        /// </summary>
        public static void Publish(Exception exception)
        {
            if (exception == null)
                return;
            try
            {
                NameValueCollection info = CollectInformation(exception);
                ExceptionManagementSettings settings = null;
                try
                {
                    settings = ConfigurationManager.GetSection("exceptionManagement") as ExceptionManagementSettings;
                }
                catch (Exception configException)
                {
                    WriteDefault(configException, null);
                }
                if (settings == null || !settings.Enabled || settings.Publishers.Count == 0)
                {
                    if (settings == null || settings.Enabled)
                        WriteDefault(exception, info);
                    return;
                }
                foreach (PublisherSettings publisherSettings in settings.Publishers)
                {
                    if (!publisherSettings.Enabled)
                        continue;
                    try
                    {
                        Assembly assembly = Assembly.Load(publisherSettings.AssemblyName);
                        IExceptionPublisher publisher = (IExceptionPublisher)Activator.CreateInstance(
                            assembly.GetType(publisherSettings.TypeName, true));
                        publisher.Publish(exception, info, publisherSettings.OtherAttributes);
                    }
                    catch (Exception publisherException)
                    {
                        WriteDefault(publisherException, null);
                        WriteDefault(exception, info);
                    }
                }
            }
            catch
            {
                // Publishing must never throw.
            }
        }

        private static NameValueCollection CollectInformation(Exception exception)
        {
            NameValueCollection info = new NameValueCollection();
            info.Add("ExceptionManager.TimeStamp", DateTime.Now.ToString());
            info.Add("ExceptionManager.MachineName", Environment.MachineName);
            info.Add("ExceptionManager.AppDomainName", AppDomain.CurrentDomain.FriendlyName);
            info.Add("ExceptionManager.ThreadIdentity", Thread.CurrentPrincipal.Identity.Name);
            info.Add("ExceptionManager.WindowsIdentity", Environment.UserName);
            for (Exception e = exception; e != null; e = e.InnerException)
            {
                BaseApplicationException appException = e as BaseApplicationException;
                if (appException != null)
                    info.Add(appException.AdditionalInformation);
            }
            return info;
        }

        private static void WriteDefault(Exception exception, NameValueCollection info)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine();
            if (info != null)
                foreach (string key in info)
                    sb.AppendFormat("{0}: {1}{2}", key, info.Get(key), Environment.NewLine);
            sb.AppendLine(exception.ToString());
            try
            {
                File.AppendAllText(DefaultLogFile, sb.ToString());
            }
            catch
            {
                Console.Error.Write(sb.ToString());
            }
        }
    }
}
