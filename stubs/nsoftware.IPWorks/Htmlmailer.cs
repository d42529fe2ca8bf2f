// Stand-in for the commercial nsoftware IP*Works! V8 Htmlmailer component, which no package
// registry serves. It holds only the members SMTP_Diag_Tool's Form1 calls and hands the SMTP
// work on to MailKit and MimeKit.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using MailKit;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;

namespace nsoftware.IPWorks
{
    public enum HtmlmailerAuthMechanisms
    {
        amUserPassword,
        amCRAMMD5,
        amNTLM,
        amKerberos
    }

    /// <summary>
    /// This event data holds only the line text, while the library's PITrail event also reports
    /// whether each line was sent, received or informational.
    /// </summary>
    public class HtmlmailerPITrailEventArgs : EventArgs
    {
        public HtmlmailerPITrailEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }

    public class Htmlmailer : Component
    {
        private SmtpClient client;

        public Htmlmailer(IContainer container)
        {
            container.Add(this);
        }

        public event EventHandler<HtmlmailerPITrailEventArgs> OnPITrail;

        public string About { get; set; }
        public string MailServer { get; set; }
        public int MailPort { get; set; } = 25;
        public string From { get; set; }
        public string SendTo { get; set; }
        public string Cc { get; set; }
        public string BCc { get; set; }
        public string Subject { get; set; }
        public string MessageHTML { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public HtmlmailerAuthMechanisms AuthMechanism { get; set; }
        // In seconds.
        public int Timeout { get; set; } = 60;
        public List<string> Attachments { get; } = new List<string>();

        public bool Connected
        {
            get { return client != null && client.IsConnected; }
        }

        public void AddAttachment(string fileName)
        {
            Attachments.Add(fileName);
        }

        public void Connect()
        {
            client = new SmtpClient(new TrailLogger(this));
            client.Timeout = Timeout * 1000;
            client.Connect(MailServer, MailPort, SecureSocketOptions.None);
            if (string.IsNullOrEmpty(User))
            {
                return;
            }
            switch (AuthMechanism)
            {
                case HtmlmailerAuthMechanisms.amCRAMMD5:
                    client.Authenticate(new SaslMechanismCramMd5(User, Password));
                    break;
                case HtmlmailerAuthMechanisms.amNTLM:
                    client.Authenticate(new SaslMechanismNtlm(User, Password));
                    break;
                case HtmlmailerAuthMechanisms.amKerberos:
                    // In this stub, choosing Kerberos always throws, unlike the library's
                    // component, which can authenticate with Kerberos.
                    throw new NotSupportedException("Kerberos authentication needs a Kerberos ticket service, which this SMTP component does not have.");
                default:
                    if (client.AuthenticationMechanisms.Contains("PLAIN"))
                    {
                        client.Authenticate(new SaslMechanismPlain(User, Password));
                    }
                    else
                    {
                        client.Authenticate(new SaslMechanismLogin(User, Password));
                    }
                    break;
            }
        }

        /// <summary>
        /// In this stub, Send needs Connect to have run first, or client is still null and the call
        /// throws. The library's component connects on its own when Send finds no connection.
        /// </summary>
        public void Send()
        {
            var message = new MimeMessage();
            message.From.AddRange(Addresses(From));
            message.To.AddRange(Addresses(SendTo));
            message.Cc.AddRange(Addresses(Cc));
            message.Subject = Subject ?? "";
            var body = new BodyBuilder { HtmlBody = MessageHTML };
            foreach (string fileName in Attachments)
            {
                body.Attachments.Add(fileName);
            }
            message.Body = body.ToMessageBody();
            var recipients = message.To.Mailboxes.Concat(message.Cc.Mailboxes).Concat(Addresses(BCc).Mailboxes);
            client.Send(message, message.From.Mailboxes.First(), recipients);
        }

        public void Disconnect()
        {
            if (Connected)
            {
                client.Disconnect(true);
            }
        }

        private static InternetAddressList Addresses(string list)
        {
            return string.IsNullOrWhiteSpace(list) ? new InternetAddressList() : InternetAddressList.Parse(list);
        }

        // Raises OnPITrail for each command line the client sends and each reply line the server
        // gives; the message text sent after a 354 reply is not part of the trail.
        private sealed class TrailLogger : IProtocolLogger
        {
            private readonly Htmlmailer owner;
            private readonly StringBuilder clientText = new StringBuilder();
            private readonly StringBuilder serverText = new StringBuilder();
            private bool sendingData;

            public TrailLogger(Htmlmailer owner)
            {
                this.owner = owner;
            }

            public IAuthenticationSecretDetector AuthenticationSecretDetector { get; set; }

            public void LogConnect(Uri uri)
            {
            }

            public void LogClient(byte[] buffer, int offset, int count)
            {
                if (!sendingData)
                {
                    Trail(clientText, buffer, offset, count);
                }
            }

            public void LogServer(byte[] buffer, int offset, int count)
            {
                foreach (string line in Trail(serverText, buffer, offset, count))
                {
                    sendingData = line.StartsWith("354");
                }
            }

            private List<string> Trail(StringBuilder pending, byte[] buffer, int offset, int count)
            {
                pending.Append(Encoding.UTF8.GetString(buffer, offset, count));
                string text = pending.ToString();
                int end = text.LastIndexOf("\r\n");
                var lines = new List<string>();
                if (end < 0)
                {
                    return lines;
                }
                pending.Remove(0, end + 2);
                foreach (string line in text.Substring(0, end).Split(new[] { "\r\n" }, StringSplitOptions.None))
                {
                    lines.Add(line);
                    owner.OnPITrail?.Invoke(owner, new HtmlmailerPITrailEventArgs(line));
                }
                return lines;
            }

            public void Dispose()
            {
            }
        }
    }
}
