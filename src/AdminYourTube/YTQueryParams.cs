namespace AdminYourTube
{
    /// <summary>
    /// Choices of the YouTube video search.
    /// </summary>
    public class YTQueryParams
    {
        /// <summary>
        /// The "orderBy" of a search. None leaves the order to the service; the other names, with
        /// their first letter lower-cased, are the feed's orderby values.
        /// </summary>
        public enum EYouTubeOrderBy
        {
            None,
            Relevance,
            Published,
            ViewCount,
            Rating
        }
    }
}
