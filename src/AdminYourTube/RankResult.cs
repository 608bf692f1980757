namespace AdminYourTube
{
    /// <summary>
    /// One search-engine hit: the result's address, its title and its position in the result list.
    /// </summary>
    public class RankResult
    {
        public RankResult(string url, string title, int rank)
        {
            this.RankUrl = url;
            this.Title = title;
            this.RankValue = rank;
        }

        public string RankUrl { get; set; }

        public string Title { get; set; }

        public int RankValue { get; set; }
    }
}
