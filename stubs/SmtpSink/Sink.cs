// Stand-in for a mail server: it answers the SMTP commands a mail client sends (HELO/EHLO, MAIL,
// RCPT, DATA, RSET, NOOP, QUIT) and keeps each message it is given as message-<n>.eml in its
// folder, headed by the envelope's sender and recipients.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpSink
{
    /// <summary>
    /// Serves each loopback connection on its own background thread with a minimal SMTP dialogue,
    /// and writes each DATA body, headed by the envelope sender and recipients, to message-NNN.eml,
    /// numbering on from the count of message files found in the folder at start.
    /// </summary>
    public sealed class Sink : IDisposable
    {
        private readonly TcpListener listener;
        private readonly string folder;
        private int messageCount;

        private Sink(TcpListener listener, string folder)
        {
            this.listener = listener;
            this.folder = folder;
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <summary>
        /// Listens on the port, or on a free one for 0.
        /// </summary>
        public static Sink Start(int port, string folder)
        {
            Directory.CreateDirectory(folder);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            var sink = new Sink(listener, folder) { messageCount = Directory.GetFiles(folder, "message-*.eml").Length };
            new Thread(sink.Accept) { IsBackground = true }.Start();
            return sink;
        }

        public void Dispose()
        {
            listener.Stop();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    return;
                }
                new Thread(() => Converse(client)) { IsBackground = true }.Start();
            }
        }

        private void Converse(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, Encoding.ASCII))
            using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                writer.WriteLine("220 SmtpSink ready");
                string from = null;
                var recipients = new List<string>();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var command = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                    switch (command)
                    {
                        case "HELO":
                        case "EHLO":
                            writer.WriteLine("250 SmtpSink");
                            break;
                        case "MAIL":
                            from = line.Substring(line.IndexOf(':') + 1).Trim();
                            recipients.Clear();
                            writer.WriteLine("250 OK");
                            break;
                        case "RCPT":
                            recipients.Add(line.Substring(line.IndexOf(':') + 1).Trim());
                            writer.WriteLine("250 OK");
                            break;
                        // DATA is taken even without MAIL or RCPT, and then the sender header is
                        // blank; a real SMTP server answers such commands out of order with 503.
                        case "DATA":
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            var message = new StringBuilder();
                            message.AppendLine("X-Envelope-From: " + from);
                            message.AppendLine("X-Envelope-To: " + string.Join(", ", recipients));
                            while ((line = reader.ReadLine()) != null && line != ".")
                            {
                                message.AppendLine(line.StartsWith("..") ? line.Substring(1) : line);
                            }
                            var number = Interlocked.Increment(ref messageCount);
                            File.WriteAllText(Path.Combine(folder, "message-" + number.ToString("000") + ".eml"), message.ToString());
                            writer.WriteLine("250 OK: queued as " + number);
                            break;
                        case "RSET":
                            from = null;
                            recipients.Clear();
                            writer.WriteLine("250 OK");
                            break;
                        case "NOOP":
                            writer.WriteLine("250 OK");
                            break;
                        case "QUIT":
                            writer.WriteLine("221 Bye");
                            return;
                        default:
                            writer.WriteLine("502 Command not implemented");
                            break;
                    }
                }
            }
        }
    }
}
