/*
 * Gives the tests a real SMTP peer on a port the system picks, served on a background thread so
 * that a test can click send on its own thread and then read what arrived. Each list is filled
 * before the reply that lets the client go on, so by the time a send returns, its data is already
 * recorded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MimeKit;

namespace SMTP_Diag_Tool.Tests
{
    // An SMTP server on loopback for the tests, one connection at a time: it offers AUTH PLAIN,
    // takes any AUTH, and keeps the AUTH lines, the envelope recipients and each message.
    internal sealed class LoopbackSmtpServer : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

        public LoopbackSmtpServer()
        {
            listener.Start();
            // A background thread does not keep the test process alive. It ends when Dispose stops
            // the listener and the pending accept throws an exception that the filter below
            // swallows.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public List<string> AuthLines { get; } = new List<string>();
        public List<string> Recipients { get; } = new List<string>();
        public List<MimeMessage> Messages { get; } = new List<MimeMessage>();

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    // Each connection is served to its end, at QUIT or when the stream closes,
                    // before the next one is accepted.
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        Talk(client.GetStream());
                    }
                }
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is IOException)
            {
            }
        }

        private void Talk(NetworkStream stream)
        {
            var reader = new StreamReader(stream, Encoding.ASCII);
            var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
            writer.WriteLine("220 localhost test SMTP");
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                // The verb is the text before the first space, upper-cased. MAIL FROM:<a@b> gives
                // MAIL, and a lowercase ehlo still matches.
                string verb = line.Split(' ')[0].ToUpperInvariant();
                if (verb == "EHLO")
                {
                    // The dash marks a continued 250 reply, and the final line advertises AUTH
                    // PLAIN as the only extension.
                    writer.Write("250-localhost\r\n250 AUTH PLAIN\r\n");
                }
                else if (verb == "AUTH")
                {
                    AuthLines.Add(line);
                    writer.WriteLine("235 Authenticated");
                }
                else if (verb == "RCPT")
                {
                    Recipients.Add(line.Substring(line.IndexOf('<') + 1).TrimEnd('>'));
                    writer.WriteLine("250 OK");
                }
                else if (verb == "DATA")
                {
                    writer.WriteLine("354 Send the message");
                    var data = new StringBuilder();
                    while ((line = reader.ReadLine()) != ".")
                    {
                        // Undoes dot-stuffing: a received line ..x is stored as .x, and a line
                        // holding a single dot ends the data.
                        data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                    }
                    Messages.Add(MimeMessage.Load(new MemoryStream(Encoding.ASCII.GetBytes(data.ToString()))));
                    writer.WriteLine("250 OK");
                }
                else if (verb == "QUIT")
                {
                    writer.WriteLine("221 Bye");
                    return;
                }
                else
                {
                    // MAIL, RSET and any other verb not handled above get a plain success reply.
                    writer.WriteLine("250 OK");
                }
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
