// Stand-in for every remote server the program calls: YouTube (gdata.youtube.com feeds and writes,
// www.youtube.com watch pages, get_video_info, video bytes, i.ytimg.com thumbnails), Google (search,
// suggest, toolbar PageRank, ClientLogin), Yahoo and Bing search (pages and the Live Search SOAP API),
// the Majestic SEO API and the program's own licence / ads / update SOAP web service.
// It is an HTTP proxy on 127.0.0.1 that answers those hosts itself from catalogue.xml; nothing is
// forwarded anywhere.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

namespace StandInServer
{
    /// <summary>
    /// Runs a loopback TCP listener whose accept loop gives each connection its own background
    /// thread. Serve reads requests one after another: it turns a relative target into an absolute
    /// URL from the Host header, honours a method-override header, and reads chunked or
    /// Content-Length bodies. Each request is dispatched by host while the catalogue is locked, so
    /// dispatches from parallel connections run one at a time, and an exception in dispatch becomes
    /// a 500 reply. WriteResponse cuts a 200 body to a requested byte range as a 206 and, when
    /// BodyPause is set, sends 4 KB pieces with sleeps between. Stop closes the listener and every
    /// open connection.
    /// </summary>
    public class Request
    {
        public string Method;
        public Uri Url;
        public NameValueCollection Headers = new NameValueCollection(StringComparer.OrdinalIgnoreCase);
        public NameValueCollection Query;
        public byte[] Body = new byte[0];

        public string Host { get { return this.Url.Host.ToLowerInvariant(); } }

        public string Path { get { return this.Url.AbsolutePath; } }

        public string BodyText { get { return Encoding.UTF8.GetString(this.Body); } }

        /// <summary>The query string's values, overlaid by those of a POSTed form.</summary>
        public NameValueCollection Form
        {
            get
            {
                NameValueCollection form = new NameValueCollection(this.Query);
                if (this.Body.Length > 0)
                {
                    NameValueCollection posted = HttpUtility.ParseQueryString(this.BodyText);
                    foreach (string key in posted.AllKeys)
                        form[key] = posted[key];
                }
                return form;
            }
        }
    }

    public class Response
    {
        public int Status = 200;
        public string ContentType = "text/html; charset=utf-8";
        public byte[] Body = new byte[0];
        public Dictionary<string, string> Headers = new Dictionary<string, string>();

        public static Response Text(int status, string contentType, string text)
        {
            return new Response { Status = status, ContentType = contentType, Body = Encoding.UTF8.GetBytes(text) };
        }
    }

    /// <summary>
    /// The proxy. Tests call Server.Start(port) (port 0 picks a free one, see Port) and Stop().
    /// </summary>
    public class Server
    {
        private readonly TcpListener listener;
        private readonly List<TcpClient> clients = new List<TcpClient>();
        private volatile bool stopped;

        public Catalogue Catalogue { get; private set; }

        /// <summary>Milliseconds to wait between 4 KB pieces of a body (0: the whole body at once), so a test can pause a download half way.</summary>
        public int BodyPause { get; set; }

        public int Port { get { return ((IPEndPoint)this.listener.LocalEndpoint).Port; } }

        private Server(int port, string cataloguePath)
        {
            this.Catalogue = Catalogue.Load(cataloguePath);
            this.listener = new TcpListener(IPAddress.Loopback, port);
        }

        public static Server Start(int port)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            return Start(port, System.IO.Path.Combine(dir, "catalogue.xml"));
        }

        public static Server Start(int port, string cataloguePath)
        {
            Server server = new Server(port, cataloguePath);
            server.listener.Start();
            Thread thread = new Thread(server.AcceptLoop) { IsBackground = true, Name = "StandInServer" };
            thread.Start();
            return server;
        }

        public void Stop()
        {
            this.stopped = true;
            this.listener.Stop();
            lock (this.clients)
            {
                foreach (TcpClient client in this.clients)
                    client.Close();
                this.clients.Clear();
            }
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8899;
            Server server = args.Length > 1 ? Start(port, args[1]) : Start(port);
            Console.WriteLine("Stand-in server: HTTP proxy on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        private void AcceptLoop()
        {
            while (!this.stopped)
            {
                TcpClient client;
                try
                {
                    client = this.listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    if (this.stopped)
                        return;
                    continue;
                }
                lock (this.clients)
                    this.clients.Add(client);
                new Thread(() => this.Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                BufferedStream input = new BufferedStream(stream);
                while (!this.stopped)
                {
                    Request request = ReadRequest(input, stream);
                    if (request == null)
                        break;
                    Response response;
                    try
                    {
                        lock (this.Catalogue)
                            response = this.Dispatch(request);
                    }
                    catch (Exception ex)
                    {
                        response = Response.Text(500, "text/plain", "Stand-in server error: " + ex);
                    }
                    string connection = request.Headers["Proxy-Connection"] ?? request.Headers["Connection"] ?? "";
                    bool keepAlive = !connection.Equals("close", StringComparison.OrdinalIgnoreCase);
                    WriteResponse(stream, request, response, keepAlive, this.BodyPause);
                    if (!keepAlive)
                        break;
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
            }
            finally
            {
                lock (this.clients)
                    this.clients.Remove(client);
                client.Close();
            }
        }

        private Response Dispatch(Request request)
        {
            string host = request.Host;
            if (request.Method == "CONNECT")
                return Response.Text(502, "text/plain", "The stand-in answers plain http only; it does not tunnel to " + host + ".");
            if (host == "gdata.youtube.com")
                return YouTubeAnswers.GData(this.Catalogue, request);
            if (host == "www.youtube.com" || host == "youtube.com")
                return YouTubeAnswers.WwwYouTube(this.Catalogue, request);
            if (host == "i.ytimg.com" || host == "img.youtube.com" || host == "s.ytimg.com")
                return YouTubeAnswers.Image(request.Url.AbsoluteUri);
            return WebAnswers.Answer(this.Catalogue, request);
        }

        private static string ReadLine(Stream input)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = input.ReadByte()) != -1)
            {
                if (b == '\n')
                    return line.ToString().TrimEnd('\r');
                line.Append((char)b);
            }
            return line.Length > 0 ? line.ToString() : null;
        }

        private static Request ReadRequest(Stream input, Stream output)
        {
            string first = ReadLine(input);
            while (first == "")
                first = ReadLine(input);
            if (first == null)
                return null;
            string[] parts = first.Split(' ');
            if (parts.Length < 2)
                return null;
            Request request = new Request { Method = parts[0].ToUpperInvariant() };
            string line;
            while (!string.IsNullOrEmpty(line = ReadLine(input)))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                    request.Headers.Add(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim());
            }
            string target = parts[1];
            // Proxied requests carry the absolute URL; a direct request names the host in Host.
            if (!target.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
                && !target.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                target = request.Method == "CONNECT" ? "https://" + target + "/" : "http://" + (request.Headers["Host"] ?? "localhost") + target;
            }
            request.Url = new Uri(target);
            request.Query = HttpUtility.ParseQueryString(request.Url.Query);
            string overrideMethod = request.Headers["X-HTTP-Method-Override"];
            if (!string.IsNullOrEmpty(overrideMethod))
                request.Method = overrideMethod.ToUpperInvariant();

            if ((request.Headers["Expect"] ?? "").IndexOf("100-continue", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                byte[] cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                output.Write(cont, 0, cont.Length);
                output.Flush();
            }
            if ((request.Headers["Transfer-Encoding"] ?? "").IndexOf("chunked", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                MemoryStream body = new MemoryStream();
                while (true)
                {
                    string sizeLine = ReadLine(input) ?? "0";
                    int size = Convert.ToInt32(sizeLine.Split(';')[0].Trim(), 16);
                    if (size == 0)
                    {
                        while (!string.IsNullOrEmpty(ReadLine(input)))
                        {
                        }
                        break;
                    }
                    byte[] chunk = ReadExactly(input, size);
                    body.Write(chunk, 0, chunk.Length);
                    ReadLine(input);
                }
                request.Body = body.ToArray();
            }
            else
            {
                int length;
                if (int.TryParse(request.Headers["Content-Length"], out length) && length > 0)
                    request.Body = ReadExactly(input, length);
            }
            return request;
        }

        private static byte[] ReadExactly(Stream input, int length)
        {
            byte[] buffer = new byte[length];
            int read = 0;
            while (read < length)
            {
                int n = input.Read(buffer, read, length - read);
                if (n <= 0)
                    throw new IOException("Connection closed in the middle of a request body.");
                read += n;
            }
            return buffer;
        }

        private static void WriteResponse(Stream output, Request request, Response response, bool keepAlive, int bodyPause)
        {
            byte[] body = response.Body;
            int status = response.Status;
            string range = request.Headers["Range"];
            if (status == 200 && range != null && range.StartsWith("bytes=") && body.Length > 0)
            {
                // Resumed downloads ask for "bytes=N-" (or "bytes=N-M").
                string[] ends = range.Substring(6).Split('-');
                long from, to;
                if (long.TryParse(ends[0], out from) && from < body.Length)
                {
                    if (!long.TryParse(ends[1], out to) || to >= body.Length)
                        to = body.Length - 1;
                    response.Headers["Content-Range"] = "bytes " + from + "-" + to + "/" + body.Length;
                    byte[] part = new byte[to - from + 1];
                    Array.Copy(body, from, part, 0, part.Length);
                    body = part;
                    status = 206;
                }
            }
            StringBuilder head = new StringBuilder();
            head.Append("HTTP/1.1 ").Append(status).Append(' ').Append(Reason(status)).Append("\r\n");
            head.Append("Content-Type: ").Append(response.ContentType).Append("\r\n");
            head.Append("Content-Length: ").Append(body.Length).Append("\r\n");
            foreach (KeyValuePair<string, string> header in response.Headers)
                head.Append(header.Key).Append(": ").Append(header.Value).Append("\r\n");
            head.Append(keepAlive ? "Connection: keep-alive\r\n" : "Connection: close\r\n");
            head.Append("\r\n");
            byte[] headBytes = Encoding.ASCII.GetBytes(head.ToString());
            output.Write(headBytes, 0, headBytes.Length);
            int piece = bodyPause > 0 ? 4096 : Math.Max(body.Length, 1);
            for (int at = 0; request.Method != "HEAD" && at < body.Length; at += piece)
            {
                if (at > 0)
                {
                    output.Flush();
                    Thread.Sleep(bodyPause);
                }
                output.Write(body, at, Math.Min(piece, body.Length - at));
            }
            output.Flush();
        }

        private static string Reason(int status)
        {
            switch (status)
            {
                case 200: return "OK";
                case 201: return "Created";
                case 206: return "Partial Content";
                case 400: return "Bad Request";
                case 401: return "Unauthorized";
                case 403: return "Forbidden";
                case 404: return "Not Found";
                case 405: return "Method Not Allowed";
                case 500: return "Internal Server Error";
                case 502: return "Bad Gateway";
                default: return "Status";
            }
        }
    }
}
