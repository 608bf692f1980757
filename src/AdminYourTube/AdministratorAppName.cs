using System.Configuration;

namespace AdminYourTube
{
    /// <summary>
    /// The names and keys the program gives to outside services.
    /// </summary>
    public static class AdministratorAppName
    {
        /// <summary>
        /// The application name sent to the YouTube GData API.
        /// </summary>
        public static string YouTubeAppName
        {
            get { return Properties.Resources.YouTubeAppName; }
        }

        /// <summary>
        /// The Bing API AppId. It is not part of the program, so it is read from the
        /// appSettings entry "BingSuperAppIDKey" of the configuration file.
        /// </summary>
        public static string BingSuperAppIDKey
        {
            get { return ConfigurationManager.AppSettings["BingSuperAppIDKey"] ?? ""; }
        }
    }
}
