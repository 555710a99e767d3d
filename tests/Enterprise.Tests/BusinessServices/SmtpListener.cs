/*
 * Runs a small SMTP server on a loopback port chosen by the system, for mail-sending code to send
 * to. The constructor starts the listener and one background thread. That thread accepts one
 * client at a time and passes it to Converse. Converse answers each command, collects the RCPT
 * addresses and, after DATA, stores the recipients with the message text. The background thread
 * and callers of Messages share _messages, and both take its lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// The store's SMTP server in the e-mail tests: takes each message sent to it on 127.0.0.1 and keeps
    /// its recipients and its text (headers and body as sent), one connection at a time.
    /// </summary>
    internal sealed class SmtpListener : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which Port reads back after Start.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly List<KeyValuePair<string[], string>> _messages = new List<KeyValuePair<string[], string>>();

        public SmtpListener()
        {
            _listener.Start();
            // A background thread, so it does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        /// <summary>The messages taken so far: recipients and text.</summary>
        public KeyValuePair<string[], string>[] Messages
        {
            // Returns a copy made under the lock, so callers can enumerate it while the thread
            // adds messages.
            get { lock (_messages) return _messages.ToArray(); }
        }

        /// <summary>How many of the messages taken so far went to <paramref name="address"/>.</summary>
        public int MailsTo(string address)
        {
            return Messages.Count(m => m.Key.Contains(address));
        }

        public void Dispose()
        {
            _listener.Stop();
        }

        private void Serve()
        {
            try
            {
                // The loop ends only through an exception, such as AcceptTcpClient failing once
                // Dispose has stopped the listener.
                while (true)
                {
                    using (var client = _listener.AcceptTcpClient())
                    using (var stream = client.GetStream())
                    {
                        // SMTP lines end in CRLF. AutoFlush sends each reply before the next
                        // command is read.
                        Converse(new StreamReader(stream, Encoding.ASCII), new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true });
                    }
                }
            }
            catch (Exception)
            {
                // Stopped.
            }
        }

        private void Converse(StreamReader reader, StreamWriter writer)
        {
            var recipients = new List<string>();
            writer.WriteLine("220 127.0.0.1 SMTP");
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                // Commands are matched by their first four characters in upper case, so "rcpt
                // TO:<a@b>" gives "RCPT". Shorter lines are compared whole.
                var command = line.Length < 4 ? line.ToUpperInvariant() : line.Substring(0, 4).ToUpperInvariant();
                if (command == "QUIT")
                {
                    writer.WriteLine("221 Bye");
                    return;
                }
                if (command == "RCPT")
                {
                    recipients.Add(line.Substring(line.IndexOf('<') + 1, line.IndexOf('>') - line.IndexOf('<') - 1));
                }
                // Every command except QUIT and DATA, including EHLO, MAIL and RCPT, gets 250.
                if (command != "DATA")
                {
                    writer.WriteLine("250 OK");
                    continue;
                }
                writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                var text = new StringBuilder();
                // The message ends at a line holding only "." or when the client closes the
                // stream.
                while ((line = reader.ReadLine()) != null && line != ".")
                {
                    // Removes SMTP dot-stuffing, so a sent "..x" line is kept as ".x".
                    text.AppendLine(line.StartsWith("..", StringComparison.Ordinal) ? line.Substring(1) : line);
                }
                lock (_messages) _messages.Add(new KeyValuePair<string[], string>(recipients.ToArray(), text.ToString()));
                // Cleared so that a second message on the same connection starts with no
                // recipients.
                recipients.Clear();
                writer.WriteLine("250 OK");
            }
        }
    }
}
