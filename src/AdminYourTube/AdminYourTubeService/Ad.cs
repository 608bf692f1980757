namespace AdminYourTube.AdminYourTubeService {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void Ad_GetActiveAdsCompletedEventHandler(object sender, Ad_GetActiveAdsCompletedEventArgs e);
}
