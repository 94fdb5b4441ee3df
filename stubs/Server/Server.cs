// Stand-in for the outside hosts the program talks to: an HTTP proxy target answering for the
// video site (see VideoSite.cs) and the vendor's licence service, plus an SMTP server that files mail.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandInServer
{
    public class Server
    {
        static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");

        const string LicenceResponse =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">"
            + "<soap:Body><ActivateTubeGrabberResponse xmlns=\"http://tempuri.org/\"><ActivateTubeGrabberResult>"
            + "<_status>INVALID</_status><_activated>false</_activated><_duration>0</_duration><_msg></_msg>"
            + "</ActivateTubeGrabberResult></ActivateTubeGrabberResponse></soap:Body></soap:Envelope>";

        readonly string _mailFolder;
        readonly int _httpPort;
        readonly int _smtpPort;
        readonly VideoSite _videoSite = new VideoSite();
        TcpListener _http;
        TcpListener _smtp;
        int _mailCount;

        public Server(string mailFolder) : this(mailFolder, 8089, 2525)
        {
        }

        public Server(string mailFolder, int httpPort, int smtpPort)
        {
            _mailFolder = mailFolder;
            _httpPort = httpPort;
            _smtpPort = smtpPort;
        }

        public static void Main(string[] args)
        {
            string mailFolder = args.Length > 0 ? args[0]
                : Path.Combine(Path.GetDirectoryName(typeof(Server).Assembly.Location), "mail");
            Server server = new Server(mailFolder);
            server.Start();
            Console.WriteLine("HTTP proxy on 127.0.0.1:" + server._httpPort + ", SMTP on 127.0.0.1:" + server._smtpPort);
            Console.WriteLine("Mail goes to " + Path.GetFullPath(mailFolder));
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            Directory.CreateDirectory(_mailFolder);
            _http = Listen(_httpPort, ServeHttp);
            _smtp = Listen(_smtpPort, ServeSmtp);
        }

        public void Stop()
        {
            _http.Stop();
            _smtp.Stop();
        }

        static TcpListener Listen(int port, Action<TcpClient> serve)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            Thread accept = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        Thread worker = new Thread(() =>
                        {
                            try
                            {
                                serve(client);
                            }
                            catch (Exception ex)
                            {
                                Console.Error.WriteLine(ex.Message);
                            }
                            finally
                            {
                                client.Close();
                            }
                        });
                        worker.IsBackground = true;
                        worker.Start();
                    }
                }
                catch (SocketException)
                {
                    // The listener was stopped.
                }
                catch (ObjectDisposedException)
                {
                }
            });
            accept.IsBackground = true;
            accept.Start();
            return listener;
        }

        void ServeHttp(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            string[] requestLine = ReadLine(stream).Split(' ');
            Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string line;
            while ((line = ReadLine(stream)) != "")
            {
                int colon = line.IndexOf(':');
                headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }

            string value;
            if (headers.TryGetValue("Expect", out value) && value.ToLowerInvariant() == "100-continue")
            {
                byte[] cont = Latin1.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                stream.Write(cont, 0, cont.Length);
            }
            byte[] body = new byte[headers.TryGetValue("Content-Length", out value) ? int.Parse(value) : 0];
            int read = 0;
            while (read < body.Length)
            {
                int n = stream.Read(body, read, body.Length - read);
                if (n == 0)
                {
                    break;
                }
                read += n;
            }

            // Through a proxy the request line holds the absolute address; otherwise use Host.
            string target = requestLine[1];
            Uri uri = target.StartsWith("http://") ? new Uri(target) : new Uri("http://" + headers["Host"] + target);

            Response response = Dispatch(requestLine[0], uri);
            StringBuilder head = new StringBuilder();
            head.Append("HTTP/1.1 ").Append(response.Status).Append("\r\n");
            head.Append("Content-Type: ").Append(response.ContentType).Append("\r\n");
            head.Append("Content-Length: ").Append(response.Body.Length).Append("\r\n");
            head.Append("Connection: close\r\n\r\n");
            byte[] headBytes = Latin1.GetBytes(head.ToString());
            stream.Write(headBytes, 0, headBytes.Length);
            stream.Write(response.Body, 0, response.Body.Length);
        }

        Response Dispatch(string method, Uri uri)
        {
            string host = uri.Host.ToLowerInvariant();
            if (host == "www.vendor.example" && method == "POST")
            {
                // The licence service never accepts, whatever is sent.
                return new Response("200 OK", "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(LicenceResponse));
            }
            return _videoSite.Answer(host, uri.AbsolutePath, Query(uri))
                ?? Response.Text("404 Not Found", "Not found");
        }

        static Dictionary<string, string> Query(Uri uri)
        {
            Dictionary<string, string> query = new Dictionary<string, string>();
            foreach (string pair in uri.Query.TrimStart('?').Split('&'))
            {
                if (pair == "")
                {
                    continue;
                }
                int eq = pair.IndexOf('=');
                string key = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? "" : pair.Substring(eq + 1);
                query[Uri.UnescapeDataString(key)] = Uri.UnescapeDataString(value.Replace('+', ' '));
            }
            return query;
        }

        static string ReadLine(Stream stream)
        {
            StringBuilder sb = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
            {
                if (b != '\r')
                {
                    sb.Append((char)b);
                }
            }
            return sb.ToString();
        }

        void ServeSmtp(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            StreamReader reader = new StreamReader(stream, Latin1);
            StreamWriter writer = new StreamWriter(stream, Latin1);
            writer.NewLine = "\r\n";
            writer.AutoFlush = true;
            writer.WriteLine("220 localhost stand-in SMTP ready");

            string from = "";
            List<string> to = new List<string>();
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string command = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                if (command == "EHLO")
                {
                    writer.WriteLine("250-localhost");
                    writer.WriteLine("250 8BITMIME");
                }
                else if (command == "HELO" || command == "RSET" || command == "NOOP")
                {
                    if (command == "RSET")
                    {
                        from = "";
                        to.Clear();
                    }
                    writer.WriteLine("250 OK");
                }
                else if (command == "MAIL")
                {
                    from = line.Substring(line.IndexOf(':') + 1).Trim();
                    to.Clear();
                    writer.WriteLine("250 OK");
                }
                else if (command == "RCPT")
                {
                    to.Add(line.Substring(line.IndexOf(':') + 1).Trim());
                    writer.WriteLine("250 OK");
                }
                else if (command == "DATA")
                {
                    writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                    StringBuilder message = new StringBuilder();
                    message.Append("X-Envelope-From: ").Append(from).Append("\r\n");
                    message.Append("X-Envelope-To: ").Append(string.Join(", ", to.ToArray())).Append("\r\n");
                    while ((line = reader.ReadLine()) != null && line != ".")
                    {
                        message.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                    }
                    string name = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Interlocked.Increment(ref _mailCount) + ".eml";
                    File.WriteAllText(Path.Combine(_mailFolder, name), message.ToString(), Latin1);
                    writer.WriteLine("250 OK queued as " + name);
                }
                else if (command == "QUIT")
                {
                    writer.WriteLine("221 Bye");
                    return;
                }
                else
                {
                    writer.WriteLine("502 Command not implemented");
                }
            }
        }
    }

    class Response
    {
        public string Status;
        public string ContentType;
        public byte[] Body;

        public Response(string status, string contentType, byte[] body)
        {
            Status = status;
            ContentType = contentType;
            Body = body;
        }

        public static Response Text(string status, string text)
        {
            return new Response(status, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(text));
        }
    }
}
