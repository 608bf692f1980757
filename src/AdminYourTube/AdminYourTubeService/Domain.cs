namespace AdminYourTube.AdminYourTubeService {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void DomainOwnerCompletedEventHandler(object sender, DomainOwnerCompletedEventArgs e);

    /// <summary>
    /// A registered domain and the licence e-mail it belongs to.
    /// </summary>
    [System.Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    public partial class Domain {

        public string Name;

        public string OwnerEmail;
    }

    public partial class DomainOwnerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal DomainOwnerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Domain Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Domain)(this.results[0]));
            }
        }
    }
}
