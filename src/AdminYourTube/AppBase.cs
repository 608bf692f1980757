namespace AdminYourTube
{
    /// <summary>
    /// Values shared by the program's own web requests.
    /// </summary>
    public static class AppBase
    {
        /// <summary>
        /// The User-Agent of the pages the program downloads (WebHelper.DownloadWebPage): a
        /// desktop browser, so the sites answer with their normal pages.
        /// </summary>
        public const string UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; Trident/4.0)";
    }
}
