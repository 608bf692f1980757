// Stand-in for the web services the program calls besides YouTube: Google (results page, suggest,
// toolbar PageRank, ClientLogin), Yahoo and Bing results pages, the Bing (Live Search 2.x) SOAP API,
// the Majestic SEO API and the program's own licence / ads / update SOAP web service.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml;

namespace StandInServer
{
    public static class WebAnswers
    {
        const string Html = "text/html; charset=utf-8";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        public static Response Answer(Catalogue c, Request r)
        {
            string host = r.Host;
            string path = r.Path;
            if (path.EndsWith("/accounts/ClientLogin", StringComparison.OrdinalIgnoreCase))
                return ClientLogin(c, r);
            if (host == "clients1.google.com" || host == "suggestqueries.google.com")
                return Suggest(c, r);
            if (host == "toolbarqueries.google.com")
                return PageRank(c, r);
            if ((host == "www.google.com" || host == "google.com") && path == "/search")
                return GooglePage(c, r);
            if (host.EndsWith("search.yahoo.com") && path == "/search")
                return YahooPage(c, r);
            if ((host == "www.bing.com" || host == "bing.com") && path == "/search")
                return BingPage(c, r);
            if (host == "api.search.live.net" || host == "api.bing.net")
                return BingSoap(c, r);
            if (host.EndsWith("majesticseo.com") && path == "/api_command")
                return Majestic(c, r);
            if (host == "webservice.example")
                return LicenceSoap(r);
            if (host == "www.google.com" || host == "google.com")
                return Response.Text(200, Html, "<html><head><title>Google</title></head><body><form action=\"/search\"><input name=\"q\"></form></body></html>");
            return Response.Text(502, "text/plain", "The stand-in server does not answer for " + host + ".");
        }

        // ---------------------------------------------------------------- Google

        /// <summary>Auth=StandInAuth.&lt;user&gt; for a catalogue user (by name or e-mail) and password; 403 BadAuthentication otherwise.</summary>
        private static Response ClientLogin(Catalogue c, Request r)
        {
            // The service, accountType and source fields are ignored, and a wrong name or password
            // is the only failure. Google's ClientLogin required service, and could also answer
            // with errors such as CaptchaRequired, which this stub never gives.
            User u = c.FindUser(r.Form["Email"] ?? "");
            if (u == null || u.Password != (r.Form["Passwd"] ?? ""))
                return Response.Text(403, "text/plain", "Error=BadAuthentication\n");
            string token = YouTubeAnswers.TokenPrefix + u.Name;
            return Response.Text(200, "text/plain", "SID=sid." + u.Name + "\nLSID=lsid." + u.Name + "\nAuth=" + token + "\nYouTubeUser=" + u.Name + "\n");
        }

        /// <summary>
        /// The query and the catalogue keywords and titles that contain it, in the form
        /// window.google.ac.h(["s1","s2"],"q",["broad1","exact1","phrase1",...]); no number is "0".
        /// </summary>
        private static Response Suggest(Catalogue c, Request r)
        {
            string q = Clean(r.Query["q"]);
            List<string> suggestions = new List<string>();
            if (q != "")
            {
                IEnumerable<string> candidates = new[] { q }.Concat(c.Videos.SelectMany(v => v.Keywords.Split(',').Concat(new[] { v.Title })))
                    .Concat(c.Sites.SelectMany(s => s.Keywords.Split(',')));
                foreach (string candidate in candidates)
                {
                    string s = Clean(candidate).ToLowerInvariant();
                    if (s.Contains(q.ToLowerInvariant()) && !suggestions.Contains(s) && c.SearchVideos(s).Count > 0)
                        suggestions.Add(s);
                }
            }
            suggestions = suggestions.Take(10).ToList();
            List<string> numbers = new List<string>();
            foreach (string s in suggestions)
            {
                int broad = c.SearchVideos(s).Sum(v => v.Views) + 1;
                numbers.Add("\"" + broad + "\"");
                numbers.Add("\"" + Math.Max(1, broad / 10) + "\"");
                numbers.Add("\"" + Math.Max(1, broad / 4) + "\"");
            }
            string body = "window.google.ac.h([" + string.Join(",", suggestions.Select(s => "\"" + s + "\"")) + "],\"" + q + "\",[" + string.Join(",", numbers) + "])";
            return Response.Text(200, "text/javascript; charset=utf-8", body);
        }

        /// <summary>Suggestion text without the characters the caller splits on.</summary>
        private static string Clean(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in s ?? "")
                sb.Append("[]\",()".IndexOf(ch) >= 0 ? ' ' : ch);
            return string.Join(" ", sb.ToString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>"Rank_1:1:N" for catalogue sites, watch pages and channels; an empty body (rank 0) for other pages.</summary>
        private static Response PageRank(Catalogue c, Request r)
        {
            string query = r.Url.Query;
            int at = query.IndexOf("q=info:", StringComparison.OrdinalIgnoreCase);
            string url = at < 0 ? "" : HttpUtility.UrlDecode(query.Substring(at + 7));
            int rank = -1;
            Site site = c.FindSite(url);
            string normal = Catalogue.NormalUrl(url);
            if (site != null)
                rank = site.PageRank;
            else if (normal.StartsWith("youtube.com/watch?v="))
            {
                Video v = c.FindVideo(url.Substring(url.IndexOf("v=", StringComparison.Ordinal) + 2).Split('&')[0]);
                rank = v == null ? -1 : v.PageRank;
            }
            else if (normal.StartsWith("youtube.com/user/"))
            {
                User u = c.FindUser(normal.Substring(17).Split('/', '?')[0]);
                rank = u == null ? -1 : u.PageRank;
            }
            else if (normal == "youtube.com" || normal == "google.com")
                rank = 9;
            return Response.Text(200, "text/plain", rank < 0 ? "" : "Rank_1:" + rank.ToString().Length + ":" + rank);
        }

        /// <summary>
        /// One result per anchor, each anchor closed before the next; after each anchor a "cite" div whose
        /// text is the title (WebHelper.GetGoogleRank reads from "cite to the next div end and strips tags).
        /// The footer's "Next" link puts its id before href, so it is not taken for a result.
        /// </summary>
        private static Response GooglePage(Catalogue c, Request r)
        {
            string q = r.Query["q"] ?? "";
            List<string> descriptions;
            List<KeyValuePair<string, string>> results = c.SearchWeb(q, out descriptions);
            int start, num;
            Window(r.Query["start"], r.Query["num"], 10, out start, out num);
            StringBuilder sb = new StringBuilder("<html><head><title>" + Esc(q) + " - Google Search</title></head><body>");
            sb.Append("<div id=\"resultStats\">About ").Append(results.Count).Append(" results</div><div id=\"res\"><ol>");
            for (int i = start; i < results.Count && i < start + num; i++)
            {
                sb.Append("<li class=\"g\"><h3 class=\"r\"><a href=\"").Append(Esc(results[i].Key)).Append("\" class=\"l\">").Append(Esc(results[i].Value)).Append("</a></h3>");
                sb.Append("<div class=\"s\"><div class=\"cite<\">").Append(Esc(results[i].Value)).Append("</div><span class=\"st\">").Append(Esc(descriptions[i])).Append("</span><br><cite>")
                  .Append(Esc(results[i].Key)).Append("</cite></div></li>");
            }
            sb.Append("</ol></div><div id=\"foot\"><a id=\"pnnext\" href=\"/search?q=").Append(HttpUtility.UrlEncode(q)).Append("&amp;start=").Append(start + num).Append("\">Next</a></div></body></html>");
            return Response.Text(200, Html, sb.ToString());
        }

        private static Response YahooPage(Catalogue c, Request r)
        {
            string q = r.Query["p"] ?? "";
            List<string> descriptions;
            List<KeyValuePair<string, string>> results = c.SearchWeb(q, out descriptions);
            int start, num;
            Window(r.Query["b"], r.Query["n"], 10, out start, out num);
            StringBuilder sb = new StringBuilder("<html><head><title>" + Esc(q) + " - Yahoo! Search Results</title></head><body><div id=\"web\"><ol>");
            for (int i = start; i < results.Count && i < start + num; i++)
            {
                sb.Append("<li><div class=\"res\"><div><h3><a class=\"yschttl spt\" href=\"").Append(Esc(results[i].Key)).Append("\">").Append(Esc(results[i].Value)).Append("</a></h3></div>");
                sb.Append("<div class=\"abstr\">").Append(Esc(descriptions[i])).Append("</div><span class=\"yschurl\">").Append(Esc(Display(results[i].Key))).Append("</span></div></li>");
            }
            sb.Append("</ol></div></body></html>");
            return Response.Text(200, Html, sb.ToString());
        }

        private static Response BingPage(Catalogue c, Request r)
        {
            string q = r.Query["q"] ?? "";
            List<string> descriptions;
            List<KeyValuePair<string, string>> results = c.SearchWeb(q, out descriptions);
            int first;
            int start = int.TryParse(r.Query["first"], out first) && first > 1 ? first - 1 : 0;
            int dummy, num;
            Window(null, r.Query["count"], 10, out dummy, out num);
            StringBuilder sb = new StringBuilder("<html><head><title>" + Esc(q) + " - Bing</title></head><body><div id=\"results\"><ul>");
            for (int i = start; i < results.Count && i < start + num; i++)
            {
                sb.Append("<li class=\"sa_wr\"><div class=\"sa_cc\"><div class=\"sb_tlst\"><h3><a href=\"").Append(Esc(results[i].Key)).Append("\">").Append(Esc(results[i].Value)).Append("</a></h3></div>");
                sb.Append("<p>").Append(Esc(descriptions[i])).Append("</p><div class=\"sb_meta\"><cite>").Append(Esc(Display(results[i].Key))).Append("</cite></div></div></li>");
            }
            sb.Append("</ul></div></body></html>");
            return Response.Text(200, Html, sb.ToString());
        }

        private static void Window(string startText, string countText, int defaultCount, out int start, out int count)
        {
            if (!int.TryParse(startText, out start) || start < 0)
                start = 0;
            if (!int.TryParse(countText, out count) || count < 1)
                count = defaultCount;
            count = Math.Min(count, 100);
        }

        // ---------------------------------------------------------------- SOAP

        /// <summary>Live Search API 2.x: SearchRequest/parameters/{Query, Web/Count} gives SearchResponse/parameters/Web/Results.</summary>
        private static Response BingSoap(Catalogue c, Request r)
        {
            XmlElement request = SoapOperation(r);
            if (request == null)
                return SoapFault(r, "soap:Client", "The request is not a SOAP envelope.");
            string ns = request.NamespaceURI;
            string query = Child(request, "parameters", "Query");
            uint count;
            if (!uint.TryParse(Child(request, "parameters", "Web", "Count"), out count) || count == 0)
                count = 10;
            count = Math.Min(count, 50);
            uint offset;
            uint.TryParse(Child(request, "parameters", "Web", "Offset"), out offset);
            List<string> descriptions;
            List<KeyValuePair<string, string>> results = c.SearchWeb(query, out descriptions);
            StringBuilder sb = new StringBuilder();
            sb.Append("<SearchResponse xmlns=\"").Append(ns).Append("\"><parameters><Version>2.2</Version><Query><SearchTerms>").Append(Esc(query)).Append("</SearchTerms></Query>");
            sb.Append("<Web><Total>").Append(results.Count).Append("</Total><Offset>").Append(offset).Append("</Offset>");
            if (results.Count > offset)
            {
                sb.Append("<Results>");
                for (int i = (int)offset; i < results.Count && i < offset + count; i++)
                {
                    sb.Append("<WebResult><Title>").Append(Esc(results[i].Value)).Append("</Title><Description>").Append(Esc(descriptions[i])).Append("</Description><Url>")
                      .Append(Esc(results[i].Key)).Append("</Url><DisplayUrl>").Append(Esc(Display(results[i].Key))).Append("</DisplayUrl></WebResult>");
                }
                sb.Append("</Results>");
            }
            sb.Append("</Web></parameters></SearchResponse>");
            return Soap(r, sb.ToString());
        }

        /// <summary>
        /// The program's licence / ads / update service, answered in the namespace the request uses:
        /// User_GetUser has no result (no such user: never licensed), Ad_GetActiveAds an empty array,
        /// Update_CheckVersion no result (no update), anything else an empty answer.
        /// </summary>
        private static Response LicenceSoap(Request r)
        {
            XmlElement request = SoapOperation(r);
            if (request == null)
                return Response.Text(200, Html, "<html><body>Stand-in web service. Send SOAP requests.</body></html>");
            string op = request.LocalName;
            string result = op == "Ad_GetActiveAds" ? "<Ad_GetActiveAdsResult />" : "";
            return Soap(r, "<" + op + "Response xmlns=\"" + request.NamespaceURI + "\">" + result + "</" + op + "Response>");
        }

        private static XmlElement SoapOperation(Request r)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(r.BodyText);
                XmlElement body = doc.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "Body");
                return body == null ? null : body.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            }
            catch (XmlException)
            {
                return null;
            }
        }

        private static string EnvelopeNs(Request r)
        {
            return (r.Headers["Content-Type"] ?? "").Contains("application/soap+xml") ? "http://www.w3.org/2003/05/soap-envelope" : SoapNs;
        }

        private static Response Soap(Request r, string body)
        {
            bool soap12 = EnvelopeNs(r) != SoapNs;
            return Response.Text(200, soap12 ? "application/soap+xml; charset=utf-8" : "text/xml; charset=utf-8",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + EnvelopeNs(r) + "\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>"
                + body + "</soap:Body></soap:Envelope>");
        }

        private static Response SoapFault(Request r, string code, string text)
        {
            Response response = Soap(r, "<soap:Fault><faultcode>" + code + "</faultcode><faultstring>" + Esc(text) + "</faultstring></soap:Fault>");
            response.Status = 500;
            return response;
        }

        private static string Child(XmlElement e, params string[] names)
        {
            foreach (string name in names)
            {
                e = e == null ? null : e.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.LocalName == name);
            }
            return e == null ? "" : e.InnerText.Trim();
        }

        // ---------------------------------------------------------------- Majestic SEO

        /// <summary>
        /// The api_command endpoint: GetBackLinkData (table "URL": SourceURL, AnchorText) and GetIndexItemInfo
        /// (table "Index Items Info": Title, LinksExternal), from the catalogue's sites and their backlinks.
        /// GetBackLinkData without a URL fails (Code "InvalidURL").
        /// </summary>
        private static Response Majestic(Catalogue c, Request r)
        {
            System.Collections.Specialized.NameValueCollection form = r.Form;
            string cmd = form["cmd"] ?? "";
            StringBuilder tables = new StringBuilder();
            if (cmd == "GetBackLinkData" && (form["URL"] ?? "").Trim() == "")
            {
                return Response.Text(200, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?><Result Code=\"InvalidURL\" ErrorMessage=\"No URL given.\" FullError=\"\">"
                    + "<GlobalVars /><DataTables Count=\"0\" /></Result>");
            }
            if (cmd == "GetBackLinkData")
            {
                Site site = c.FindSite(form["URL"] ?? form["item"]);
                int count;
                if (!int.TryParse(form["Count"], out count) || count < 1)
                    count = 100;
                List<Backlink> links = site == null ? new List<Backlink>() : site.Backlinks.Take(count).ToList();
                tables.Append("<DataTable Name=\"URL\" RowsCount=\"").Append(links.Count).Append("\" Headers=\"SourceURL|AnchorText|TargetURL\">");
                foreach (Backlink link in links)
                    tables.Append("<Row>").Append(Cells(link.Url, link.Anchor, site.Url)).Append("</Row>");
                tables.Append("</DataTable>");
            }
            else if (cmd == "GetIndexItemInfo")
            {
                string item = form["item"] ?? form["item0"] ?? "";
                Site site = c.FindSite(item);
                tables.Append("<DataTable Name=\"Index Items Info\" RowsCount=\"1\" Headers=\"Item|ResultCode|Title|LinksExternal\"><Row>")
                      .Append(Cells(item, "OK", site == null ? "" : site.Title, site == null ? "0" : site.Backlinks.Count.ToString())).Append("</Row></DataTable>");
            }
            else
            {
                return Response.Text(200, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?><Result Code=\"UnknownCommand\" ErrorMessage=\"Unknown command: "
                    + Esc(cmd) + "\" FullError=\"\"><GlobalVars /><DataTables Count=\"0\" /></Result>");
            }
            return Response.Text(200, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?><Result Code=\"OK\" ErrorMessage=\"\" FullError=\"\"><GlobalVars IndexType=\"0\" />"
                + "<DataTables Count=\"1\">" + tables + "</DataTables></Result>");
        }

        /// <summary>Majestic row cells: '|' between cells, a literal '|' doubled, an empty cell a single space.</summary>
        private static string Cells(params string[] cells)
        {
            return Esc(string.Join("|", cells.Select(s => s == "" ? " " : s.Replace("|", "||"))));
        }

        /// <summary>The URL without its scheme, as result pages show it.</summary>
        private static string Display(string url)
        {
            int scheme = url.IndexOf("://", StringComparison.Ordinal);
            return scheme < 0 ? url : url.Substring(scheme + 3);
        }

        /// <summary>XML and HTML escaping of &amp;, &lt;, &gt; and quotes (apostrophes stay, HTML 4 has no &amp;apos;).</summary>
        private static string Esc(string s)
        {
            return (s ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }
    }
}
