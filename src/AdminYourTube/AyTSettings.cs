namespace AdminYourTube
{
    /// <summary>
    /// The settings WebHelper builds its YouTube requests from.
    /// </summary>
    public static class AyTSettings
    {
        /// <summary>
        /// True while a YouTube account is logged in on the main page; every request then runs
        /// as that account.
        /// </summary>
        public static bool UseWebLoginForAnyWork
        {
            get { return Globals.IsLoggedIn; }
        }

        public static string WebUser
        {
            get { return Globals.YoutubeUserName; }
        }

        public static string WebPassword
        {
            get { return Globals.YoutubePassword; }
        }

        /// <summary>
        /// The API settings of the requests.
        /// </summary>
        public static EditSettings EditSettings
        {
            get { return EditSettings.Instance; }
        }
    }

    /// <summary>
    /// The YouTube API settings, kept in Settingx.
    /// </summary>
    public class EditSettings
    {
        internal static readonly EditSettings Instance = new EditSettings();

        /// <summary>
        /// The YouTube developer key, encrypted (Encryption); "" when none is set.
        /// </summary>
        public string YouTubeDeveloperKey
        {
            get { return Settingx.Instance.YouTubeDeveloperKey; }
        }
    }
}
