using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace AdminYourTube.BingSearch
{
    /// <summary>
    /// SOAP client of the Live Search (Bing) API 2.x web reference: only the Search operation and the
    /// request/response members the program uses. The address comes from the TubeAdmin_BingSearch_BingService setting.
    /// </summary>
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "BingPortBinding", Namespace = BingService.Namespace)]
    public partial class BingService : SoapHttpClientProtocol
    {
        internal const string Namespace = "http://schemas.microsoft.com/LiveSearch/2008/03/Search";

        public BingService()
        {
            // The address is read once, when the client is made, so a later change to the setting
            // does not move an existing client.
            this.Url = Properties.Settings.Default.TubeAdmin_BingSearch_BingService;
        }

        /// <summary>
        /// Document/literal, wrapped: the request travels as a SearchRequest element in Namespace,
        /// with the SOAP action Namespace + "/Search".
        /// </summary>
        [SoapDocumentMethod(Namespace + "/Search", RequestElementName = "SearchRequest", RequestNamespace = Namespace,
            ResponseElementName = "SearchResponse", ResponseNamespace = Namespace, Use = SoapBindingUse.Literal,
            ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("parameters")]
        public SearchResponse Search(SearchRequest parameters)
        {
            // Invoke finds the SOAP attributes by this name, so it must stay equal to the method's
            // name; the reply holds one value, the response.
            object[] results = this.Invoke("Search", new object[] { parameters });
            return (SearchResponse)results[0];
        }
    }

    [XmlType(Namespace = BingService.Namespace)]
    public partial class SearchRequest
    {
        public string AppId { get; set; }

        public string Query { get; set; }

        /// <summary>
        /// Null items are left out of the array rather than written as nil elements.
        /// </summary>
        [XmlArrayItem(IsNullable = false)]
        public SourceType[] Sources { get; set; }

        public WebRequest Web { get; set; }
    }

    [XmlType(Namespace = BingService.Namespace)]
    public enum SourceType
    {
        Web
    }

    [XmlType(Namespace = BingService.Namespace)]
    public partial class WebRequest
    {
        public uint Count { get; set; }

        /// <summary>
        /// XmlSerializer writes Count only while this is true, so set it together with Count or the
        /// service gets no count.
        /// </summary>
        [XmlIgnore]
        public bool CountSpecified { get; set; }
    }

    [XmlType(Namespace = BingService.Namespace)]
    public partial class SearchResponse
    {
        public WebResponse Web { get; set; }
    }

    [XmlType(Namespace = BingService.Namespace)]
    public partial class WebResponse
    {
        [XmlArrayItem(IsNullable = false)]
        public WebResult[] Results { get; set; }
    }

    [XmlType(Namespace = BingService.Namespace)]
    public partial class WebResult
    {
        public string Title { get; set; }

        public string Url { get; set; }
    }
}
