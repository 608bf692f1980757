using System.Windows.Forms;
using AdminYourTube.AdminYourTubeService;

namespace AdminYourTube
{
    /// <summary>
    /// The session state shared by the main page and the settings: the YouTube login, the
    /// licence account and the web service.
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// The YouTube account of the main page login, kept between runs.
        /// </summary>
        public static string YoutubeUserName
        {
            get { return Settingx.Instance.YoutubeUserName; }
            set { Settingx.Instance.YoutubeUserName = value; }
        }

        public static string YoutubePassword
        {
            get { return Settingx.Instance.YoutubePassword; }
            set { Settingx.Instance.YoutubePassword = value; }
        }

        /// <summary>
        /// True while the YouTube account is logged in.
        /// </summary>
        public static bool IsLoggedIn { get; set; }

        /// <summary>
        /// The main window; null until the start-up has created it.
        /// </summary>
        public static Form MainForm { get; set; }

        public static Service WebService
        {
            get { return Program.Service; }
        }

        public static Service WSClient
        {
            get { return Program.Service; }
        }

        /// <summary>
        /// The licence e-mail, kept between runs.
        /// </summary>
        public static string EmailAddress
        {
            get { return Settingx.Instance.EmailAddress; }
            set { Settingx.Instance.EmailAddress = value; }
        }

        /// <summary>
        /// The licence password, encrypted (Encryption), kept between runs.
        /// </summary>
        public static string Password
        {
            get { return Settingx.Instance.Password; }
            set { Settingx.Instance.Password = value; }
        }
    }
}
