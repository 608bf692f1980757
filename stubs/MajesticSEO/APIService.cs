// Stands in for the Majestic SEO API connector (APIService, Response, DataTable) that
// MajesticSEO/Helper.cs calls: it POSTs a command to the API endpoint and reads the XML result.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Xml;

namespace TubeRankster.Projects.MajesticSEO
{
    public class APIService
    {
        private readonly string _applicationId;
        private readonly string _endpoint;

        public APIService(string applicationId, string endpoint)
        {
            _applicationId = applicationId;
            _endpoint = endpoint;
        }

        /// <summary>
        /// Sends cmd with the parameters (plus app_api_key and cmd) as a form POST and parses the reply.
        /// </summary>
        public Response executeCommand(string name, Dictionary<string, string> parameters)
        {
            StringBuilder body = new StringBuilder();
            foreach (KeyValuePair<string, string> parameter in parameters)
                body.Append(HttpUtility.UrlEncode(parameter.Key)).Append('=').Append(HttpUtility.UrlEncode(parameter.Value)).Append('&');
            body.Append("app_api_key=").Append(HttpUtility.UrlEncode(_applicationId));
            body.Append("&cmd=").Append(HttpUtility.UrlEncode(name));
            byte[] data = Encoding.UTF8.GetBytes(body.ToString());

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_endpoint);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = data.Length;
            WebResponse reply;
            try
            {
                using (Stream stream = request.GetRequestStream())
                    stream.Write(data, 0, data.Length);
                reply = request.GetResponse();
            }
            catch
            {
                // As in the GData client: a stopped tab aborts this thread, and Mono then leaves
                // the request running and holding a connection.
                request.Abort();
                throw;
            }
            using (WebResponse response = reply)
            using (Stream stream = response.GetResponseStream())
            {
                XmlDocument document = new XmlDocument();
                document.Load(stream);
                return new Response(document);
            }
        }
    }

    /// <summary>
    /// The result of one command: &lt;Result Code="OK" ...&gt; with its DataTables.
    /// </summary>
    public class Response
    {
        private readonly string _code;
        private readonly Dictionary<string, DataTable> _tables = new Dictionary<string, DataTable>();

        internal Response(XmlDocument document)
        {
            XmlElement result = document.DocumentElement;
            _code = result.GetAttribute("Code");
            foreach (XmlElement table in result.GetElementsByTagName("DataTable"))
                _tables[table.GetAttribute("Name")] = new DataTable(table);
        }

        public bool isOK()
        {
            return _code == "OK" || _code == "QueuedForProcessing";
        }

        /// <summary>
        /// The table of that name; an empty table when the result has none.
        /// </summary>
        public DataTable getTableForName(string name)
        {
            DataTable table;
            return _tables.TryGetValue(name, out table) ? table : new DataTable(null);
        }
    }

    /// <summary>
    /// A result table: Headers="a|b" and rows &lt;Row&gt;x|y&lt;/Row&gt;, where "||" is a literal "|"
    /// and a cell of a single space is empty.
    /// </summary>
    public class DataTable
    {
        private readonly List<Dictionary<string, string>> _rows = new List<Dictionary<string, string>>();

        internal DataTable(XmlElement table)
        {
            if (table == null)
                return;
            string[] headers = SplitRow(table.GetAttribute("Headers"));
            foreach (XmlElement row in table.GetElementsByTagName("Row"))
            {
                string[] cells = SplitRow(row.InnerText);
                Dictionary<string, string> values = new Dictionary<string, string>();
                for (int i = 0; i < headers.Length; i++)
                    values[headers[i]] = i < cells.Length ? cells[i] : "";
                _rows.Add(values);
            }
        }

        public List<Dictionary<string, string>> getTableRows()
        {
            return _rows;
        }

        private static string[] SplitRow(string text)
        {
            List<string> cells = new List<string>();
            StringBuilder cell = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] != '|')
                    cell.Append(text[i]);
                else if (i + 1 < text.Length && text[i + 1] == '|')
                {
                    cell.Append('|');
                    i++;
                }
                else
                {
                    cells.Add(cell.ToString() == " " ? "" : cell.ToString());
                    cell.Length = 0;
                }
            }
            cells.Add(cell.ToString() == " " ? "" : cell.ToString());
            return cells.ToArray();
        }
    }
}
