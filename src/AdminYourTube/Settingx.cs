using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using Google.GData.YouTube;

namespace AdminYourTube
{
    /// <summary>
    /// The program's settings, kept between runs in an XmlFile (Settings.xml in the program's
    /// folder under the user's application data). The same file holds the search history
    /// (Project.LogSearchWord), through Manger.
    /// </summary>
    public class Settingx
    {
        private const string Section = "Settings";
        private const string PinnedSection = "PinnedButtons";

        private static readonly string AppDataPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AdminYourTube");

        private static readonly Settingx _Instance = new Settingx(Path.Combine(AppDataPath, "Settings.xml"));

        public static Settingx Instance
        {
            get { return _Instance; }
        }

        /// <summary>
        /// The folder where the tabs open at close are saved and reopened from at the next start.
        /// </summary>
        public static string OpenProjectsPath
        {
            get { return Path.Combine(AppDataPath, "OpenProjects"); }
        }

        private Settingx(string fileName)
        {
            Manger = new XmlFile(fileName);
            DefaultResultCount = int.Parse(Get("DefaultResultCount", "10"));
            DownloadFolder = Get("DownloadFolder", Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
            SafeSearch = (YouTubeQuery.SafeSearchValues)Enum.Parse(typeof(YouTubeQuery.SafeSearchValues),
                Get("SafeSearch", YouTubeQuery.SafeSearchValues.Moderate.ToString()));
            UseSystemProxy = bool.Parse(Get("UseSystemProxy", "true"));
            ProxyAddress = Get("ProxyAddress", "");
            ProxyPort = Get("ProxyPort", "");
            ProxyDomain = Get("ProxyDomain", "");
            ProxyUserName = Get("ProxyUserName", "");
            ProxyPassword = Encryption.Decrypt(Get("ProxyPassword", ""));
            ShowDropForm = bool.Parse(Get("ShowDropForm", "false"));
            MessagesTemplates = Get("MessagesTemplates", "");
            YoutubeUserName = Get("YoutubeUserName", "");
            YoutubePassword = Encryption.Decrypt(Get("YoutubePassword", ""));
            EmailAddress = Get("EmailAddress", "");
            Password = Get("Password", "");
            YouTubeDeveloperKey = Get("YouTubeDeveloperKey", "");
            PinnedButtons = Manger.GetEntryNames(PinnedSection);
        }

        /// <summary>
        /// The settings file.
        /// </summary>
        public XmlFile Manger { get; private set; }

        /// <summary>
        /// The tags of the main page tiles pinned on the toolbar, in toolbar order.
        /// </summary>
        public List<string> PinnedButtons { get; private set; }

        public int DefaultResultCount { get; set; }

        public string DownloadFolder { get; set; }

        public YouTubeQuery.SafeSearchValues SafeSearch { get; set; }

        public bool UseSystemProxy { get; set; }

        public string ProxyAddress { get; set; }

        /// <summary>
        /// The proxy port, as text; "" for none.
        /// </summary>
        public string ProxyPort { get; set; }

        public string ProxyDomain { get; set; }

        public string ProxyUserName { get; set; }

        public string ProxyPassword { get; set; }

        /// <summary>
        /// Whether the URL-drop window opens with the main page.
        /// </summary>
        public bool ShowDropForm { get; set; }

        /// <summary>
        /// The message templates, as the XML text of their XmlFile (MessageTemplateManger).
        /// </summary>
        public string MessagesTemplates { get; set; }

        /// <summary>
        /// The YouTube account of the main page login (Globals).
        /// </summary>
        internal string YoutubeUserName { get; set; }

        internal string YoutubePassword { get; set; }

        /// <summary>
        /// The licence e-mail and its encrypted password (Globals).
        /// </summary>
        internal string EmailAddress { get; set; }

        internal string Password { get; set; }

        /// <summary>
        /// The encrypted YouTube developer key (AyTSettings.EditSettings).
        /// </summary>
        internal string YouTubeDeveloperKey { get; set; }

        /// <summary>
        /// Writes the settings into the settings file.
        /// </summary>
        public void Save()
        {
            Set("DefaultResultCount", DefaultResultCount.ToString());
            Set("DownloadFolder", DownloadFolder);
            Set("SafeSearch", SafeSearch.ToString());
            Set("UseSystemProxy", UseSystemProxy.ToString());
            Set("ProxyAddress", ProxyAddress);
            Set("ProxyPort", ProxyPort);
            Set("ProxyDomain", ProxyDomain);
            Set("ProxyUserName", ProxyUserName);
            Set("ProxyPassword", Encryption.Encrypt(ProxyPassword));
            Set("ShowDropForm", ShowDropForm.ToString());
            Set("MessagesTemplates", MessagesTemplates);
            Set("YoutubeUserName", YoutubeUserName);
            Set("YoutubePassword", Encryption.Encrypt(YoutubePassword));
            Set("EmailAddress", EmailAddress);
            Set("Password", Password);
            Set("YouTubeDeveloperKey", YouTubeDeveloperKey);
            Manger.RemoveSection(PinnedSection);
            foreach (string tag in PinnedButtons)
                Manger.SetValue(PinnedSection, tag, "");
            Manger.SaveDocument();
        }

        private string Get(string name, string defaultValue)
        {
            // XmlFile keeps values as markup, so they are stored escaped.
            string value = Manger.GetValue(Section, name);
            return value == null ? defaultValue : WebUtility.HtmlDecode(value);
        }

        private void Set(string name, string value)
        {
            Manger.SetValue(Section, name, SecurityElement.Escape(value ?? ""));
        }
    }
}
