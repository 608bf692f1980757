namespace AdminYourTube.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(EncodedStrings.Get(487767), typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap adword16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(487838), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap adword32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(487855), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap adword64 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(487872), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap adwordcsv32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(487889), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap adwordcsv64 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(487912), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap backlinks32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(487935), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap backlinks64 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(487958), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap bing16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(487981), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap buynow64 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(487994), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BuyNowLink {
            get {
                return ResourceManager.GetString(EncodedStrings.Get(488011), resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap channel32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488032), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap channel64 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488051), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap clearfilter {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488070), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap contactus16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488093), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap contactus32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488116), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap contactus64 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488139), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap csv16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488162), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DataContainer_MoveFirstHS {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488173), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DataContainer_MoveLastHS {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488224), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DataContainer_MoveNextHS {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488273), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DataContainer_MovePreviousHS {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488322), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DefaultMessageTemplate {
            get {
                return ResourceManager.GetString(EncodedStrings.Get(488379), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap download16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488424), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap download32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488445), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap download64 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488466), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Email {
            get {
                return ResourceManager.GetString(EncodedStrings.Get(24560), resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap exit {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488487), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap explorer16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488496), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap explorer32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488517), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap explorer64 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488538), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap export16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488559), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap filter__ {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488576), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap google16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488593), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap help16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488610), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap help32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488623), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap help64 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488636), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string HelpLink {
            get {
                return ResourceManager.GetString(EncodedStrings.Get(488649), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap html16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488666), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap idm16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488679), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap keyword32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488690), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap keyword64 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488709), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Later16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488728), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Loading {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488743), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Logon {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488758), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Logon_WhiteBorder {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488769), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap LogonAccessDenied {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488804), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap mychannel32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488839), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap mychannel64 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488862), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap MYSL {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488885), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ok16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488894), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ok161 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488903), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap open32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488914), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap open64 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488927), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap openfolderHS {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488940), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap pause16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488965), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap refresh16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488980), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap related32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(488999), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap remove16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489018), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap resume16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489035), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap searchengine16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489052), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap searchengine32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489081), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap searchengine64 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489110), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap sendmessage16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489139), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap sendmessage32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489166), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap sendmessage64 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489193), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap settings16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489220), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap settings32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489241), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap settings64 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489262), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap site16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489283), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap site32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489296), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap site64 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489309), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.IO.UnmanagedMemoryStream sound {
            get {
                global::System.IO.UnmanagedMemoryStream stream = ResourceManager.GetStream(EncodedStrings.Get(489322), resourceCulture);
                return stream;
            }
        }

        internal static global::System.Drawing.Bitmap star__0_ {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489333), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap star__1_ {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489350), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap star__10_ {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489367), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap star__2_ {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489386), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap star__3_ {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489403), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap star__4_ {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489420), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap star__5_ {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489437), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap star__6_ {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489454), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap star__7_ {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489471), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap star__8_ {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489488), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap star__9_ {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489505), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap start16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489522), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap stop16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489537), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Stop48 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489550), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap text16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489563), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap upgrade16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489576), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap upload16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489595), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap urlrank32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489612), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap urlrank64 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489631), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap urlrankfile32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489650), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap urlrankfile64 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489677), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap watchnewwindow32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489704), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string WebSite {
            get {
                return ResourceManager.GetString(EncodedStrings.Get(489737), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap xclose {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489752), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap yahoo16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489765), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap youtube16 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489780), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap youtube32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489799), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap youtube64 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489818), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string YouTubeAppName {
            get {
                return ResourceManager.GetString(EncodedStrings.Get(489837), resourceCulture);
            }
        }
        
        internal static string YouTubeCategories {
            get {
                return ResourceManager.GetString(EncodedStrings.Get(489866), resourceCulture);
            }
        }
        
        internal static string YoutubeEmbededPage {
            get {
                return ResourceManager.GetString(EncodedStrings.Get(489901), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap youtubefile32 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489938), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap youtubefile64 {
            get {
                object obj = ResourceManager.GetObject(EncodedStrings.Get(489965), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        // The strings below are read under their own names.

        internal static string Msg_ControlIsBusy {
            get {
                return ResourceManager.GetString("Msg_ControlIsBusy", resourceCulture);
            }
        }

        internal static string Msg_Please_Wait {
            get {
                return ResourceManager.GetString("Msg_Please_Wait", resourceCulture);
            }
        }

        internal static string Msg_NoItemSeleced {
            get {
                return ResourceManager.GetString("Msg_NoItemSeleced", resourceCulture);
            }
        }

        internal static string Err001 {
            get {
                return ResourceManager.GetString("Err001", resourceCulture);
            }
        }

        internal static string Msg_ExportFileDialogFilter {
            get {
                return ResourceManager.GetString("Msg_ExportFileDialogFilter", resourceCulture);
            }
        }

        internal static string Msg_SaveProjectFileDialogFilter {
            get {
                return ResourceManager.GetString("Msg_SaveProjectFileDialogFilter", resourceCulture);
            }
        }

        internal static string Msg_ReportColumnsDlgText {
            get {
                return ResourceManager.GetString("Msg_ReportColumnsDlgText", resourceCulture);
            }
        }

        internal static string Msg_ExportTitle {
            get {
                return ResourceManager.GetString("Msg_ExportTitle", resourceCulture);
            }
        }

        internal static string Lbl_Waiting {
            get {
                return ResourceManager.GetString("Lbl_Waiting", resourceCulture);
            }
        }

        internal static string _records_are_processed {
            get {
                return ResourceManager.GetString("_records_are_processed", resourceCulture);
            }
        }

        internal static string PageRank {
            get {
                return ResourceManager.GetString("PageRank", resourceCulture);
            }
        }

        internal static string Subscribed {
            get {
                return ResourceManager.GetString("Subscribed", resourceCulture);
            }
        }

        internal static string YouAllDone {
            get {
                return ResourceManager.GetString("YouAllDone", resourceCulture);
            }
        }

        internal static string AreYouSureUnSubscribeThismem {
            get {
                return ResourceManager.GetString("AreYouSureUnSubscribeThismem", resourceCulture);
            }
        }

        internal static string ApplicationName {
            get {
                return ResourceManager.GetString("ApplicationName", resourceCulture);
            }
        }

        internal static string Management {
            get {
                return ResourceManager.GetString("Management", resourceCulture);
            }
        }

        internal static string Individual {
            get {
                return ResourceManager.GetString("Individual", resourceCulture);
            }
        }

        internal static string HD {
            get {
                return ResourceManager.GetString("HD", resourceCulture);
            }
        }
    }
}
