// Stands in for the Google GData .NET client library (Google.GData.Client): Service (HTTP GET/POST/
// PUT/DELETE of Atom documents with HttpWebRequest, ClientLogin sign-in), FeedQuery, the exceptions,
// AsyncData and OAuthBase. A small replacement written for this project, not Google's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Google.GData.Client
{
    /// <summary>Talks to a GData server: queries feeds and inserts, updates and deletes entries.</summary>
    public class Service : IService
    {
        public const string ClientLoginUri = "http://www.google.com/accounts/ClientLogin";

        private string userName;
        private string password;
        private string authToken;

        public Service(string serviceName, string applicationName)
        {
            ServiceName = serviceName;
            ApplicationName = applicationName;
        }

        public string ServiceName { get; private set; }
        public string ApplicationName { get; private set; }
        /// <summary>Sent as X-GData-Key when set.</summary>
        public string DeveloperKey { get; set; }
        /// <summary>Used only when assigned; otherwise WebRequest.DefaultWebProxy applies.</summary>
        public IWebProxy Proxy { get; set; }

        /// <summary>Adds paging settings to queries; set by the request object that owns this service.</summary>
        internal Action<FeedQuery> QueryPreparer;

        public void setUserCredentials(string username, string password)
        {
            this.userName = username;
            this.password = password;
            this.authToken = null;
        }

        /// <summary>Signs in with ClientLogin (once) and returns the Auth token.</summary>
        public string QueryClientLoginToken()
        {
            if (authToken != null)
            {
                return authToken;
            }
            // The account type is always HOSTED_OR_GOOGLE in this stub, whereas the GData library
            // lets the request factory set it.
            string form = "accountType=HOSTED_OR_GOOGLE&Email=" + Uri.EscapeDataString(userName ?? "")
                + "&Passwd=" + Uri.EscapeDataString(password ?? "") + "&service=" + Uri.EscapeDataString(ServiceName)
                + "&source=" + Uri.EscapeDataString(ApplicationName ?? "");
            HttpWebRequest r = (HttpWebRequest)WebRequest.Create(ClientLoginUri);
            r.Method = "POST";
            r.ContentType = "application/x-www-form-urlencoded";
            if (Proxy != null)
            {
                r.Proxy = Proxy;
            }
            byte[] body = Encoding.UTF8.GetBytes(form);
            string reply;
            try
            {
                using (Stream s = r.GetRequestStream())
                {
                    s.Write(body, 0, body.Length);
                }
                using (WebResponse resp = r.GetResponse())
                {
                    reply = ReadText(resp);
                }
            }
            catch (WebException e) when (e.Response is HttpWebResponse)
            {
                string error = ReadText(e.Response);
                if (((HttpWebResponse)e.Response).StatusCode == HttpStatusCode.Forbidden)
                {
                    if (error.Contains("Error=BadAuthentication"))
                    {
                        throw new InvalidCredentialsException("Invalid credentials");
                    }
                    // Only BadAuthentication gets its own exception here. Any other 403 reason
                    // from ClientLogin, such as CaptchaRequired, becomes a plain
                    // AuthenticationException in this stub, whereas the GData library throws a
                    // specific subclass (CaptchaRequiredException and others).
                    throw new AuthenticationException("Error authenticating (check service name): " + error.Trim());
                }
                throw new GDataRequestException("Execution of authentication request returned unexpected result", e);
            }
            foreach (string line in reply.Split('\n'))
            {
                if (line.StartsWith("Auth="))
                {
                    authToken = line.Substring(5).Trim();
                }
            }
            if (authToken == null)
            {
                throw new AuthenticationException("ClientLogin reply has no Auth token");
            }
            return authToken;
        }

        /// <summary>GETs the address and returns the first entry of the feed or entry document.</summary>
        public AtomEntry Get(string uri)
        {
            AtomFeed feed = Query(new FeedQuery(uri));
            return feed.Entries.Count > 0 ? feed.Entries[0] : null;
        }

        public AtomFeed Query(FeedQuery feedQuery)
        {
            return Query(feedQuery, null, true);
        }

        /// <summary>The feed object a query fills; derived services pick typed feeds by address.</summary>
        protected virtual AtomFeed CreateFeed(Uri uri)
        {
            return new AtomFeed(uri, this);
        }

        internal AtomFeed Query(FeedQuery feedQuery, AtomFeed feed, bool applySettings)
        {
            if (applySettings && QueryPreparer != null)
            {
                QueryPreparer(feedQuery);
            }
            Uri uri = feedQuery.Uri;
            if (feed == null)
            {
                feed = CreateFeed(uri);
            }
            feed.Uri = uri;
            feed.Service = this;
            byte[] data = Send("GET", uri, null, feedQuery.Etag, feedQuery.ModifiedSince);
            new Atom10FeedParser().Parse(new MemoryStream(data), feed);
            return feed;
        }

        public AtomEntry Insert(Uri feedUri, AtomEntry newEntry)
        {
            return SendEntry("POST", feedUri, newEntry);
        }

        public AtomEntry Update(AtomEntry entry)
        {
            return SendEntry("PUT", EditUri(entry), entry);
        }

        public void Delete(AtomEntry entry)
        {
            Send("DELETE", EditUri(entry), null, entry.Etag, DateTime.MinValue);
        }

        private static Uri EditUri(AtomEntry entry)
        {
            if (entry == null || entry.EditUri == null)
            {
                throw new ArgumentException("The entry has no edit link");
            }
            return new Uri(entry.EditUri.Content);
        }

        /// <summary>Posts the entry and the media file together as multipart/related (a video upload).</summary>
        public AtomEntry Insert(Uri feedUri, AtomEntry newEntry, MediaSource media)
        {
            return SendEntry("POST", feedUri, newEntry, media);
        }

        /// <summary>Sends the entry (with the media, if any) and reads the entry in the reply into an
        /// object of the same type.</summary>
        private AtomEntry SendEntry(string method, Uri uri, AtomEntry entry, MediaSource media = null)
        {
            byte[] body = entry.ToXmlBytes();
            string contentType = AtomContentType;
            if (media != null)
            {
                string boundary = "END_OF_PART_" + Guid.NewGuid().ToString("N");
                MemoryStream ms = new MemoryStream();
                byte[] head = Encoding.UTF8.GetBytes("--" + boundary + "\r\nContent-Type: " + AtomContentType + "\r\n\r\n");
                ms.Write(head, 0, head.Length);
                ms.Write(body, 0, body.Length);
                head = Encoding.UTF8.GetBytes("\r\n--" + boundary + "\r\nContent-Type: " + media.ContentType + "\r\nContent-Transfer-Encoding: binary\r\n\r\n");
                ms.Write(head, 0, head.Length);
                using (Stream s = media.GetDataStream())
                {
                    s.CopyTo(ms);
                }
                head = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
                ms.Write(head, 0, head.Length);
                body = ms.ToArray();
                contentType = "multipart/related; boundary=\"" + boundary + "\"";
            }
            byte[] data = Send(method, uri, body, method == "PUT" ? entry.Etag : null, DateTime.MinValue, contentType, media != null ? media.Name : null);
            if (data.Length == 0)
            {
                return null;
            }
            Type type = entry.GetType();
            AtomFeed reply = new AtomFeed(uri, this) { EntryFactory = () => (AtomEntry)Activator.CreateInstance(type) };
            new Atom10FeedParser().Parse(new MemoryStream(data), reply);
            return reply.Entries.Count > 0 ? reply.Entries[0] : null;
        }

        /// <summary>One HTTP exchange; returns the reply body. Error replies become GDataRequestException.</summary>
        private const string AtomContentType = "application/atom+xml; charset=UTF-8";

        private byte[] Send(string method, Uri uri, byte[] body, string etag, DateTime modifiedSince,
            string contentType = AtomContentType, string slug = null)
        {
            HttpWebRequest r = (HttpWebRequest)WebRequest.Create(uri);
            r.Method = method;
            if (Proxy != null)
            {
                r.Proxy = Proxy;
            }
            r.Headers["GData-Version"] = "2";
            if (!string.IsNullOrEmpty(DeveloperKey))
            {
                r.Headers["X-GData-Key"] = "key=" + DeveloperKey;
            }
            if (!string.IsNullOrEmpty(userName))
            {
                r.Headers["Authorization"] = "GoogleLogin auth=" + QueryClientLoginToken();
            }
            if (!string.IsNullOrEmpty(etag))
            {
                r.Headers[method == "GET" ? "If-None-Match" : "If-Match"] = etag;
            }
            if (modifiedSince != DateTime.MinValue)
            {
                r.IfModifiedSince = modifiedSince;
            }
            try
            {
                if (body != null)
                {
                    r.ContentType = contentType;
                    if (slug != null)
                    {
                        r.Headers["Slug"] = slug;
                    }
                    r.ContentLength = body.Length;
                    using (Stream s = r.GetRequestStream())
                    {
                        s.Write(body, 0, body.Length);
                    }
                }
                using (WebResponse resp = r.GetResponse())
                {
                    MemoryStream ms = new MemoryStream();
                    using (Stream s = resp.GetResponseStream())
                    {
                        s.CopyTo(ms);
                    }
                    return ms.ToArray();
                }
            }
            catch (WebException e) when (e.Response is HttpWebResponse)
            {
                // Every HTTP error status becomes a plain GDataRequestException in this stub. That
                // includes 304 Not Modified after an If-None-Match or If-Modified-Since request,
                // where the GData library throws GDataNotModifiedException.
                throw new GDataRequestException("Execution of request failed: " + uri, e);
            }
            catch (Exception)
            {
                // A stopped tab aborts this thread; Mono's GetResponse then leaves the request
                // running, and its reply would keep one of the two connections allowed per host
                // for good.
                r.Abort();
                throw;
            }
        }

        internal static string ReadText(WebResponse response)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }

    /// <summary>Builds a feed address with the GData query parameters.</summary>
    public class FeedQuery
    {
        private readonly QueryCategoryCollection categories = new QueryCategoryCollection();

        public FeedQuery()
        {
        }

        public FeedQuery(string baseUri)
        {
            BaseAddress = baseUri;
        }

        public string BaseAddress { get; set; }
        public string Query { get; set; }
        public string Author { get; set; }
        public int StartIndex { get; set; }
        public int NumberToRetrieve { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime MinPublication { get; set; }
        public DateTime MaxPublication { get; set; }
        /// <summary>Sent as If-Modified-Since, not in the address.</summary>
        public DateTime ModifiedSince { get; set; }
        /// <summary>Sent as If-None-Match, not in the address.</summary>
        public string Etag { get; set; }
        public QueryCategoryCollection Categories { get { return categories; } }
        /// <summary>True: categories go into "category=", false: into the "/-/" path.</summary>
        public bool CategoryQueriesAsParameter { get; set; }

        public Uri Uri
        {
            get { return new Uri(CalculateQuery(BaseAddress)); }
        }

        protected virtual string CalculateQuery(string basePath)
        {
            StringBuilder path = new StringBuilder(basePath);
            StringBuilder q = new StringBuilder();
            if (categories.Count > 0)
            {
                List<string> cats = categories.ConvertAll(c => (c.Category.Scheme != null ? "{" + c.Category.Scheme.Content + "}" : "") + c.Category.Term);
                if (CategoryQueriesAsParameter)
                {
                    Append(q, "category", string.Join(",", cats));
                }
                else
                {
                    path.Append("/-/").Append(string.Join("/", cats.ConvertAll(Uri.EscapeDataString)));
                }
            }
            Append(q, "q", Query);
            Append(q, "author", Author);
            AppendDate(q, "updated-min", StartDate);
            AppendDate(q, "updated-max", EndDate);
            AppendDate(q, "published-min", MinPublication);
            AppendDate(q, "published-max", MaxPublication);
            if (StartIndex > 0)
            {
                Append(q, "start-index", StartIndex.ToString(CultureInfo.InvariantCulture));
            }
            if (NumberToRetrieve > 0)
            {
                Append(q, "max-results", NumberToRetrieve.ToString(CultureInfo.InvariantCulture));
            }
            return Join(path.ToString(), q.ToString());
        }

        /// <summary>Joins extra parameters onto an address that may already have a query string.</summary>
        protected static string Join(string address, string parameters)
        {
            if (parameters.Length == 0)
            {
                return address;
            }
            return address + (address.Contains("?") ? "&" : "?") + parameters;
        }

        protected static void Append(StringBuilder q, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                q.Append(q.Length > 0 ? "&" : "").Append(name).Append('=').Append(Uri.EscapeDataString(value));
            }
        }

        private static void AppendDate(StringBuilder q, string name, DateTime value)
        {
            if (value != DateTime.MinValue)
            {
                Append(q, name, AtomBase.FormatDate(value));
            }
        }
    }

    /// <summary>The media file sent with an entry on upload.</summary>
    public abstract class MediaSource
    {
        protected MediaSource(string name, string contentType)
        {
            Name = name;
            ContentType = contentType;
        }

        public string Name { get; set; }
        public string ContentType { get; set; }
        public abstract Stream GetDataStream();
    }

    public class MediaFileSource : MediaSource
    {
        private readonly string fileName;

        public MediaFileSource(string fileName, string contentType) : base(Path.GetFileName(fileName), contentType)
        {
            this.fileName = fileName;
        }

        public override Stream GetDataStream()
        {
            return File.OpenRead(fileName);
        }
    }

    public class QueryCategory
    {
        public QueryCategory(AtomCategory category)
        {
            Category = category;
        }

        public AtomCategory Category { get; set; }
    }

    public class QueryCategoryCollection : List<QueryCategory>
    {
    }

    public enum GDataBatchOperationType
    {
        insert,
        update,
        delete,
        query,
        Default
    }

    [Serializable]
    public class LoggedException : Exception
    {
        public LoggedException()
        {
        }

        public LoggedException(string msg) : base(msg)
        {
        }

        public LoggedException(string msg, Exception innerException) : base(msg, innerException)
        {
        }

        protected LoggedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    /// <summary>An HTTP request to the server failed; carries the reply.</summary>
    [Serializable]
    public class GDataRequestException : LoggedException
    {
        protected WebResponse webResponse;
        private string responseString;

        public GDataRequestException(string msg) : base(msg)
        {
        }

        public GDataRequestException(string msg, WebException e) : base(msg, e)
        {
            webResponse = e.Response;
            if (webResponse != null)
            {
                try
                {
                    responseString = Service.ReadText(webResponse);
                }
                catch (Exception)
                {
                }
            }
        }

        public WebResponse Response { get { return webResponse; } }
        public string ResponseString { get { return responseString; } }
    }

    [Serializable]
    public class AuthenticationException : LoggedException
    {
        public AuthenticationException(string msg) : base(msg)
        {
        }
    }

    /// <summary>ClientLogin answered 403 BadAuthentication.</summary>
    [Serializable]
    public class InvalidCredentialsException : AuthenticationException
    {
        public InvalidCredentialsException(string msg) : base(msg)
        {
        }
    }

    /// <summary>OAuth 1.0 HMAC-SHA1 signing (the older instance-method shape OAuthUtil derives from).</summary>
    public class OAuthBase
    {
        public OAuthBase()
        {
        }

        public virtual string GenerateNonce()
        {
            return new Random().Next(123400, 9999999).ToString(CultureInfo.InvariantCulture);
        }

        public virtual string GenerateTimeStamp()
        {
            return ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Signature over the method, the address without query, and the sorted query and oauth_ parameters.</summary>
        public string GenerateSignature(Uri url, string consumerKey, string consumerSecret, string token, string tokenSecret,
            string httpMethod, string timeStamp, string nonce)
        {
            List<KeyValuePair<string, string>> ps = new List<KeyValuePair<string, string>>();
            foreach (string pair in url.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = pair.IndexOf('=');
                ps.Add(new KeyValuePair<string, string>(Uri.UnescapeDataString(i < 0 ? pair : pair.Substring(0, i)),
                    i < 0 ? "" : Uri.UnescapeDataString(pair.Substring(i + 1))));
            }
            ps.Add(new KeyValuePair<string, string>("oauth_consumer_key", consumerKey));
            ps.Add(new KeyValuePair<string, string>("oauth_nonce", nonce));
            ps.Add(new KeyValuePair<string, string>("oauth_signature_method", "HMAC-SHA1"));
            ps.Add(new KeyValuePair<string, string>("oauth_timestamp", timeStamp));
            if (!string.IsNullOrEmpty(token))
            {
                ps.Add(new KeyValuePair<string, string>("oauth_token", token));
            }
            ps.Sort((a, b) => a.Key == b.Key ? string.CompareOrdinal(a.Value, b.Value) : string.CompareOrdinal(a.Key, b.Key));
            string normalized = string.Join("&", ps.ConvertAll(p => EncodingPerRFC3986(p.Key) + "=" + EncodingPerRFC3986(p.Value)));
            string address = url.Scheme + "://" + url.Host + (url.IsDefaultPort ? "" : ":" + url.Port) + url.AbsolutePath;
            string baseString = httpMethod.ToUpper() + "&" + EncodingPerRFC3986(address) + "&" + EncodingPerRFC3986(normalized);
            string key = EncodingPerRFC3986(consumerSecret) + "&" + EncodingPerRFC3986(tokenSecret ?? "");
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.ASCII.GetBytes(key)))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(baseString)));
            }
        }

        public static string EncodingPerRFC3986(string value)
        {
            return string.IsNullOrEmpty(value) ? "" : Uri.EscapeDataString(value);
        }
    }
}

namespace Google.GData.Client.ResumableUpload
{
    /// <summary>State of an asynchronous operation (the base AsyncDeleteData derives from).</summary>
    public class AsyncData
    {
        public AsyncData(Uri uri, object userData, SendOrPostCallback callback)
        {
            UriToUse = uri;
            UserData = userData;
            Callback = callback;
        }

        public Uri UriToUse { get; private set; }
        public object UserData { get; private set; }
        public SendOrPostCallback Callback { get; private set; }
    }
}
