namespace AdminYourTube.AdminYourTubeService {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void Ad_GetActiveAdsCompletedEventHandler(object sender, Ad_GetActiveAdsCompletedEventArgs e);

    /// <summary>
    /// A sponsored ad of the main page banner.
    /// </summary>
    [System.Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    public partial class Ad {

        /// <summary>The page the banner opens.</summary>
        public string Url;

        /// <summary>The banner image.</summary>
        public string ImageUrl;

        public string ImageTooltip;
    }

    public partial class Ad_GetActiveAdsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal Ad_GetActiveAdsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Ad[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ad[])(this.results[0]));
            }
        }
    }
}
