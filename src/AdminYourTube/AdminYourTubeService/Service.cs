namespace AdminYourTube.AdminYourTubeService {
    using System;
    using System.Threading;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// Client proxy of the licence, ads and update web service (ASMX, SOAP 1.1, document/literal).
    /// The address comes from the setting AdminYourTube_AdminYourTubeService_Service.
    /// </summary>
    [WebServiceBinding(Name = "ServiceSoap", Namespace = "http://tempuri.org/")]
    public partial class Service : SoapHttpClientProtocol {

        private SendOrPostCallback Ad_GetActiveAdsOperationCompleted;

        private SendOrPostCallback DomainOwnerOperationCompleted;

        public Service() {
            this.Url = global::AdminYourTube.Properties.Settings.Default.AdminYourTube_AdminYourTubeService_Service;
        }

        public event Ad_GetActiveAdsCompletedEventHandler Ad_GetActiveAdsCompleted;

        public event DomainOwnerCompletedEventHandler DomainOwnerCompleted;

        /// <summary>
        /// The ads to show in the main page banner; an empty array when there are none.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Ad_GetActiveAds", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Ad[] Ad_GetActiveAds() {
            object[] results = this.Invoke("Ad_GetActiveAds", new object[0]);
            return ((Ad[])(results[0]));
        }

        public void Ad_GetActiveAdsAsync() {
            this.Ad_GetActiveAdsAsync(null);
        }

        public void Ad_GetActiveAdsAsync(object userState) {
            if ((this.Ad_GetActiveAdsOperationCompleted == null)) {
                this.Ad_GetActiveAdsOperationCompleted = new SendOrPostCallback(this.OnAd_GetActiveAdsOperationCompleted);
            }
            this.InvokeAsync("Ad_GetActiveAds", new object[0], this.Ad_GetActiveAdsOperationCompleted, userState);
        }

        private void OnAd_GetActiveAdsOperationCompleted(object arg) {
            if ((this.Ad_GetActiveAdsCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.Ad_GetActiveAdsCompleted(this, new Ad_GetActiveAdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The newer version for the given one, or null when there is none.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Update_CheckVersion", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Update Update_CheckVersion(int major, int minor, int build) {
            object[] results = this.Invoke("Update_CheckVersion", new object[] {
                        major,
                        minor,
                        build});
            return ((Update)(results[0]));
        }

        /// <summary>
        /// The licence user with this e-mail and encrypted password, or null when there is none.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/User_GetUser", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public User User_GetUser(string email, string password) {
            object[] results = this.Invoke("User_GetUser", new object[] {
                        email,
                        password});
            return ((User)(results[0]));
        }

        /// <summary>
        /// The registration of a domain, or null when the domain is not registered.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DomainOwner", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Domain DomainOwner(string domain) {
            object[] results = this.Invoke("DomainOwner", new object[] {
                        domain});
            return ((Domain)(results[0]));
        }

        public void DomainOwnerAsync(string domain) {
            this.DomainOwnerAsync(domain, null);
        }

        public void DomainOwnerAsync(string domain, object userState) {
            if ((this.DomainOwnerOperationCompleted == null)) {
                this.DomainOwnerOperationCompleted = new SendOrPostCallback(this.OnDomainOwnerOperationCompleted);
            }
            this.InvokeAsync("DomainOwner", new object[] {
                        domain}, this.DomainOwnerOperationCompleted, userState);
        }

        private void OnDomainOwnerOperationCompleted(object arg) {
            if ((this.DomainOwnerCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.DomainOwnerCompleted(this, new DomainOwnerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    /// <summary>
    /// A licence user as the service returns it.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    public partial class User {

        /// <summary>False when the licence has been disabled.</summary>
        public bool Active;

        /// <summary>The end of the licence (UTC); DateTime.MaxValue when it never ends.</summary>
        public DateTime ExpireDate;

        /// <summary>The features the licence opens; null for a free user.</summary>
        public EQuery[] Permissions;
    }

    /// <summary>
    /// A newer version of the program.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    public partial class Update {

        /// <summary>The new version number, for example "2.1.0".</summary>
        public string Version;

        /// <summary>What the new version changes.</summary>
        public string Description;

        /// <summary>The page the new version is downloaded from.</summary>
        public string Url;
    }

    /// <summary>
    /// The features a licence can open (Permissions.Test).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    public enum EQuery {
        EditPlayList,
        YouTubeChannelLogin,
        WebSearch,
        AnalyzerManage,
        AnalyzerDownload,
        UrlRank,
        AnalyzerAdvancedSearch,
    }
}
