/*
 * Runs a minimal SMTP server for the tests, listening on a free loopback port and serving one
 * connection at a time on a background thread. Every command gets a 250 reply except two. DATA
 * gets 354, after which the message lines are read up to a lone dot and queued in Messages. QUIT
 * gets 221 and ends the connection. Tests read Port to point their mail client at the server, then
 * take the queued texts from Messages.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace NorvoFen.Tests
{
    /// <summary>
    /// An SMTP server on 127.0.0.1 that keeps the text of every message it receives.
    /// </summary>
    public sealed class SmtpSink
    {
        /// <summary>
        /// Port 0 lets the operating system pick a free port, which Port reads back once the
        /// listener has started.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly BlockingCollection<string> Messages = new BlockingCollection<string>();

        public SmtpSink()
        {
            listener.Start();
            // As a background thread, it does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        private void Serve()
        {
            while (true)
            {
                using (var client = listener.AcceptTcpClient())
                using (var stream = client.GetStream())
                using (var reader = new StreamReader(stream))
                using (var writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" })
                {
                    writer.WriteLine("220 localhost");
                    // A closed connection, where ReadLine gives null, also ends the session.
                    for (string line; (line = reader.ReadLine()) != null && !line.StartsWith("QUIT");)
                    {
                        if (line.StartsWith("DATA"))
                        {
                            writer.WriteLine("354 go on");
                            var message = new StringWriter();
                            while ((line = reader.ReadLine()) != ".") message.WriteLine(line);
                            Messages.Add(message.ToString());
                        }
                        writer.WriteLine("250 ok");
                    }
                    writer.WriteLine("221 bye");
                }
            }
        }
    }
}
