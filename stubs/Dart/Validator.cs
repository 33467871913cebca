// Stand-in for Dart PowerTCP's email validation component (Dart.PowerTCP.EmailValidation), written
// from the program's calls: a Validator component whose synchronous Validate(address) checks the
// address up to its ValidationLevel (the syntax; then the domain's mail servers in DNS; then an SMTP
// dialogue that asks the first mail server to accept the recipient) and returns a ValidationState.
// Every failure, network errors included, comes back as ValidationState.Exception; Validate never throws.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using DnsClient;
using DnsClient.Protocol;

namespace Dart.PowerTCP.EmailValidation
{
    /// <summary>How far an address is checked; each level includes the ones before it.</summary>
    public enum ValidationLevel
    {
        Syntax,
        DomainPlus,
        SmtpConnect
    }

    /// <summary>Settings of the SMTP dialogue; times in milliseconds.</summary>
    public class Smtp
    {
        /// <summary>Local address to connect from; empty for any.</summary>
        public string Client { get; set; } = "";
        public int ConnectTimeout { get; set; } = 10000;
        public string HelloName { get; set; } = Dns.GetHostName();
        /// <summary>Sender given in MAIL FROM; empty for the null sender.</summary>
        public string MailFrom { get; set; } = "";
        public int ReceiveTimeout { get; set; } = 35000;
        public int SendTimeout { get; set; } = 5000;
    }

    /// <summary>Why an address was found invalid.</summary>
    public class ValidationException : Exception
    {
        public ValidationException(string message) : base(message) { }
    }

    /// <summary>The result of one validation; Exception is null when the address is valid.</summary>
    public class ValidationState
    {
        public ValidationState(string address, Exception exception)
        {
            Address = address;
            Exception = exception;
        }

        public string Address { get; }
        public Exception Exception { get; }
    }

    public class Validator : Component
    {
        private static readonly Regex AddressPattern = new Regex(
            @"^(?<local>[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*)@" +
            @"(?<domain>([A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?\.)+[A-Za-z]{2,63}|\[(?<ip>\d{1,3}(\.\d{1,3}){3})\])$",
            RegexOptions.CultureInvariant);

        public Validator() { }

        public Validator(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>Addresses or domains always refused.</summary>
        public StringCollection BlackList { get; set; } = new StringCollection();
        /// <summary>Addresses or domains accepted after the syntax check, without network checks.</summary>
        public StringCollection WhiteList { get; set; } = new StringCollection();
        public Smtp Smtp { get; } = new Smtp();
        public ISynchronizeInvoke SynchronizingObject { get; set; }
        public ValidationLevel ValidationLevel { get; set; } = ValidationLevel.Syntax;

        public ValidationState Validate(string address)
        {
            try
            {
                Match match = AddressPattern.Match(address ?? "");
                if (!match.Success || address.Length > 254 || match.Groups["local"].Length > 64)
                    throw new ValidationException("'" + address + "' is not a well-formed e-mail address (name@domain.tld).");
                string domain = match.Groups["domain"].Value;
                if (Listed(BlackList, address, domain))
                    throw new ValidationException("The e-mail address " + address + " is not accepted.");
                if (Listed(WhiteList, address, domain) || ValidationLevel == ValidationLevel.Syntax)
                    return new ValidationState(address, null);

                List<string> mailServers = match.Groups["ip"].Success
                    ? new List<string> { match.Groups["ip"].Value } : LookUpMailServers(domain);
                if (ValidationLevel == ValidationLevel.SmtpConnect)
                    AskMailServer(mailServers[0], address);
                return new ValidationState(address, null);
            }
            catch (Exception ex)
            {
                return new ValidationState(address, ex);
            }
        }

        private static bool Listed(StringCollection list, string address, string domain)
        {
            if (list == null)
                return false;
            foreach (string entry in list)
                if (string.Equals(entry, address, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(entry, domain, StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }

        /// <summary>The domain's mail servers by preference; the domain itself when it has an address but no MX record
        /// (a "." MX record says the domain takes no mail).</summary>
        private List<string> LookUpMailServers(string domain)
        {
            LookupClient dns = new LookupClient(new LookupClientOptions { Timeout = TimeSpan.FromMilliseconds(Smtp.ConnectTimeout) });
            IDnsQueryResponse response = dns.Query(domain, QueryType.MX);
            List<MxRecord> records = response.Answers.MxRecords().OrderBy(mx => mx.Preference).ToList();
            List<string> servers = records.Select(mx => mx.Exchange.Value.TrimEnd('.')).Where(host => host.Length > 0).ToList();
            if (records.Count == 0 && dns.Query(domain, QueryType.A).Answers.ARecords().Any())
                servers.Add(domain);
            if (servers.Count == 0)
                throw new ValidationException("The domain " + domain + " has no mail server.");
            return servers;
        }

        /// <summary>Greeting, EHLO (HELO if refused), MAIL FROM, RCPT TO, QUIT; a refused recipient throws.</summary>
        private void AskMailServer(string host, string address)
        {
            using (TcpClient client = string.IsNullOrEmpty(Smtp.Client)
                ? new TcpClient() : new TcpClient(new IPEndPoint(IPAddress.Parse(Smtp.Client), 0)))
            {
                if (!client.ConnectAsync(host, 25).Wait(Smtp.ConnectTimeout))
                    throw new TimeoutException("The mail server " + host + " did not answer within " + Smtp.ConnectTimeout + " ms.");
                client.ReceiveTimeout = Smtp.ReceiveTimeout;
                client.SendTimeout = Smtp.SendTimeout;
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };

                Expect(reader, host, "the greeting");
                writer.WriteLine("EHLO " + Smtp.HelloName);
                if (ReadReply(reader)[0] != '2')
                {
                    writer.WriteLine("HELO " + Smtp.HelloName);
                    Expect(reader, host, "HELO");
                }
                writer.WriteLine("MAIL FROM:<" + Smtp.MailFrom + ">");
                Expect(reader, host, "MAIL FROM");
                writer.WriteLine("RCPT TO:<" + address + ">");
                string reply = ReadReply(reader);
                writer.WriteLine("QUIT");
                if (reply[0] != '2')
                    throw new ValidationException("The mail server " + host + " refused " + address + ": " + reply);
            }
        }

        private static void Expect(StreamReader reader, string host, string step)
        {
            string reply = ReadReply(reader);
            if (reply[0] != '2')
                throw new ValidationException("The mail server " + host + " refused " + step + ": " + reply);
        }

        /// <summary>Reads one reply, multi-line ("250-...") included, and returns its last line.</summary>
        private static string ReadReply(StreamReader reader)
        {
            string line;
            do
            {
                line = reader.ReadLine();
                if (line == null || line.Length < 3)
                    throw new IOException("The mail server closed the connection.");
            }
            while (line.Length > 3 && line[3] == '-');
            return line;
        }
    }
}
