namespace AdminYourTube.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSetting(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://api.search.live.net:80/soap.asmx")]
        public string TubeAdmin_BingSearch_BingService {
            get {
                return ((string)(this["TubeAdmin_BingSearch_BingService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSetting(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://webservice.example/ws/service.asmx")]
        public string AdminYourTube_AdminYourTubeService_Service {
            get {
                return ((string)(this["AdminYourTube_AdminYourTubeService_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MajesticSEODeveloperKey {
            get {
                return ((string)(this["MajesticSEODeveloperKey"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3" +
            ".org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <" +
            "string>www.youtube.com</string>\r\n  <string>www.videojug.com</string>\r\n  <stri" +
            "ng>www.vimeo.com</string>\r\n  <string>www.viddler.com</string>\r\n  <string>www.m" +
            "etacafe</string>\r\n  <string>www.hulu.com</string>\r\n  <string>www.dailymotion.c" +
            "om</string>\r\n  <string>www.megavideo.com</string>\r\n  <string>www.myspace.com</" +
            "string>\r\n  <string>video.yahoo.com</string>\r\n  <string>www.videobash.com</strin" +
            "g>\r\n  <string>www.break.com</string>\r\n  <string>www.aoltv.com</string>\r\n  <st" +
            "ring>www.vevo.com</string>\r\n  <string>www.liveleak.com</string>\r\n</ArrayOfStrin" +
            "g>")]
        public global::System.Collections.Specialized.StringCollection VideoSites {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["VideoSites"]));
            }
            set {
                this["VideoSites"] = value;
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}
