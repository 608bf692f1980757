/*
 * Defines four row types, each holding its values in columns of a data row and reading or writing
 * them by column name through the base class's Get and Set. Class attributes link each type to its
 * user controls, a row processor, a category string and prompt text. YouTubeVideo also works out
 * Likes and DisLikes from Rating and Raters whenever either changes. It fetches its full Video
 * object and first thumbnail image on first request and caches them on the instance.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Google.YouTube;

namespace AdminYourTube.DataTypes
{
    /// <summary>
    /// One row per video result. URL is the key field; Title, Description, Category and Contacted
    /// are the only properties not marked read-only, so the rest display as non-editable.
    /// </summary>
    [Serializable]
    [Category("youtube")]
    [UIType(typeof(AdminYourTube.UserControls.ctrYouTubeVideo),
    typeof(AdminYourTube.UserControls.YouTubeSearchControl), typeof(DataRowProcessor), "youtube", false, true, "YouTube Analyzer",
    "Please select either keyword, phrase or youtube video url")]
    public class YouTubeVideo : DataRowBase
    {
        /// <summary>
        /// Marked NonSerialized because an Image is not written with the object; after
        /// deserialization it is null and GetFirstThumbnail downloads it again.
        /// </summary>
        [NonSerialized]
        private Image _thumbnail;
        private Video _originalVideo;

        public YouTubeVideo(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
            // Written through Set at construction so the Contacted column holds false rather than
            // whatever the row builder supplied.
            this.Contacted = false;
        }

        [ReadOnly(true)]
        public string SearchKeyword
        {
            get { return Get<string>("SearchKeyword"); }
            set { Set("SearchKeyword", value); }
        }
        [ReadOnly(true)]
        public int Rank
        {
            get { return Get<int>("Rank"); }
            set { Set("Rank", value); }
        }

        public string Title
        {
            get { return Get<string>("Title"); }
            set { Set("Title", value); }
        }
        /// <summary>
        /// DataObjectField(true, true, false) marks URL as primary key and identity, not nullable.
        /// </summary>
        [DataObjectField(true, true, false), ReadOnly(true)]
        public string URL
        {
            get { return Get<string>("URL"); }
            set { Set("URL", value); }
        }
        [ReadOnly(true)]
        public int PageRank
        {
            get { return Get<int>("PageRank"); }
            set { Set("PageRank", value); }
        }

        public string Description
        {
            get { return Get<string>("Description"); }
            set { Set("Description", value); }
        }

        [ReadOnly(true)]
        public string DescriptionLink
        {
            get { return Get<string>("DescriptionLink"); }
            set { Set("DescriptionLink", value); }
        }

        [ReadOnly(true)]
        public TimeSpan Duration
        {
            get { return Get<TimeSpan>("Duration"); }
            set { Set("Duration", value); }
        }
        [ReadOnly(true)]
        public int Views
        {
            get { return Get<int>("Views"); }
            set { Set("Views", value); }
        }
        [ReadOnly(true)]
        public int Comments
        {
            get { return Get<int>("Comments"); }
            set { Set("Comments", value); }
        }

        [ReadOnly(true)]
        public int Favorites
        {
            get { return Get<int>("Favorites"); }
            set { Set("Favorites", value); }
        }

        [ReadOnly(true)]
        public double Rating
        {
            get { return Get<double>("Rating"); }
            // Stores the new value before recomputing, so the getters below read it. Likes and
            // DisLikes use the current Raters. If Raters is set afterwards, its setter recomputes
            // them again.
            set
            {
                Set("Rating", value);
                this.Likes = GetLikes(this.Raters, this.Rating);
                this.DisLikes = GetDisLikes(this.Raters, this.Rating);
            }
        }

        [ReadOnly(true)]
        public int Raters
        {
            get { return Get<int>("Raters"); }
            // Mirrors the Rating setter, so the final Likes and DisLikes match whichever of Rating
            // and Raters was assigned last.
            set 
            {
                Set("Raters", value);
                this.Likes = GetLikes(this.Raters, this.Rating);
                this.DisLikes = GetDisLikes(this.Raters, this.Rating);
            }
        }

        [ReadOnly(true)]
        public int Likes
        {
            get { return Get<int>("Likes"); }
            // Private because the value only comes from the Rating and Raters setters; an outside
            // write would be overwritten at the next change to either.
            private set { Set("Likes", value); }
        }

        [ReadOnly(true)]
        public int DisLikes
        {
            get { return Get<int>("DisLikes"); }
            private set { Set("DisLikes", value); }
        }

        [ReadOnly(true)]
        public DateTime Published
        {
            get { return Get<DateTime>("Published"); }
            set { Set("Published", value); }
        }

        [ReadOnly(true)]
        public string Tags
        {
            get { return Get<string>("Tags"); }
            set { Set("Tags", value); }
        }

        public string Category
        {
            get { return Get<string>("Category"); }
            set { Set("Category", value); }
        }
        [ReadOnly(true)]
        public string User
        {
            get { return Get<string>("User"); }
            set { Set("User", value); }
        }

        public bool Contacted
        {
            get { return Get<bool>("Contacted"); }
            set { Set("Contacted", value); }
        }

        [ReadOnly(true)]
        public List<string> Thumbnails
        {
            get { return Get<List<string>>("Thumbnails"); }
            set { Set("Thumbnails", value); }
        }

        [ReadOnly(true)]
        public string ContentUrl
        {
            get { return Get<string>("ContentUrl"); }
            set { Set("ContentUrl", value); }
        }


        [ReadOnly(true)]
        public double Latitude
        {
            get { return Get<double>("Latitude"); }
            set { Set("Latitude", value); }
        }


        [ReadOnly(true)]
        public double Longitude
        {
            get { return Get<double>("Longitude"); }
            set { Set("Longitude", value); }
        }


        [ReadOnly(true)]
        public string Id
        {
            get { return Get<string>("Id"); }
            set { Set("Id", value); }
        }
        [ReadOnly(true)]
        public string ETag
        {
            get { return Get<string>("ETag"); }
            set { Set("ETag", value); }
        }
        [ReadOnly(true)]
        public string VideoId
        {
            get { return Get<string>("VideoId"); }
            set { Set("VideoId", value); }
        }

        /// <summary>
        /// Maps a 1 to 5 average rating onto a share of raters: (Rating - 1) / 4 is the liked
        /// fraction, rounded up to a whole count. Example: Rating 4.0 with 10 raters gives 3 * 10 /
        /// 4 = 7.5, which Math.Ceiling makes 8. Rating 1 gives 0 and Rating 5 gives all raters.
        /// </summary>
        public static int GetLikes(int Raters, double Rating)
        {
            return (int)Math.Ceiling(((Rating - ((double)1)) * ((double)Raters)) / ((double)4));
        }

        /// <summary>
        /// Whatever GetLikes does not count as a like counts as a dislike, so the two always sum to
        /// Raters. For the 4.0 / 10 example that is 10 - 8 = 2.
        /// </summary>
        public static int GetDisLikes(int Raters, double Rating)
        {
            return Raters - GetLikes(Raters, Rating);
        }

        /// <summary>
        /// Holds the library Video object. It is either assigned internally or fetched lazily by
        /// GetVideo.
        /// </summary>
        internal Video OriginalVideo
        {
            get { return _originalVideo; }
            set { _originalVideo = value; }
        }

        public Video GetVideo
        {
            get
            {
                // Fetches by URL only when nothing is cached. A null result leaves the cache
                // empty, so the next access fetches again.
                if (OriginalVideo == null)
                    OriginalVideo = new WebHelper().GetVideo(URL);
                return OriginalVideo;
            }
        }

        public Image GetFirstThumbnail()
        {
            // Thumbnails must be non-null here. An empty list skips the download and returns null,
            // and a cached image is returned without downloading again.
            if (Thumbnails.Count > 0 && _thumbnail == null)
            {
                // Only the first thumbnail URL is used. The downloaded bytes are decoded into a
                // Bitmap once per instance.
                byte[] image = WebHelper.DownloadData(Thumbnails[0]);
                // The MemoryStream is left open because a Bitmap built from a stream needs that
                // stream for the image's lifetime.
                _thumbnail = new Bitmap(new System.IO.MemoryStream(image));
            }

            return _thumbnail;
        }
    }

    /// <summary>
    /// One row per keyword. Title is the key field, and none of its properties are marked
    /// read-only.
    /// </summary>
    [Serializable]
    [Category("keyword")]
    [UIType(typeof(AdminYourTube.UserControls.ctrYouTubeKeyword),
    null, typeof(DataRowProcessor), "keyword", false, true, "Similar Keywords",
    "Please select a keyword or phrase")]
    public class YouTubeKeyword : DataRowBase
    {
        public YouTubeKeyword(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        { }
        public string SearchKeyword
        {
            get { return Get<string>("SearchKeyword"); }
            set { Set("SearchKeyword", value); }
        }
        /// <summary>
        /// Title is the primary key, identity and non-nullable, so each keyword text identifies its
        /// row.
        /// </summary>
        [DataObjectField(true, true, false)]
        public string Title
        {
            get { return Get<string>("Title"); }
            set { Set("Title", value); }
        }

        public int WordCount
        {
            get { return Get<int>("WordCount"); }
            set { Set("WordCount", value); }
        }
        public int CharCount
        {
            get { return Get<int>("CharCount"); }
            set { Set("CharCount", value); }
        }

        public int Broad
        {
            get { return Get<int>("Broad"); }
            set { Set("Broad", value); }
        }

        public int Exact
        {
            get { return Get<int>("Exact"); }
            set { Set("Exact", value); }
        }
        public int Phrase
        {
            get { return Get<int>("Phrase"); }
            set { Set("Phrase", value); }
        }

        /// <summary>
        /// Stored as a string column, unlike the numeric columns before it.
        /// </summary>
        public string VidOnPage1
        {
            get { return Get<string>("VidOnPage1"); }
            set { Set("VidOnPage1", value); }
        }
    }

    /// <summary>
    /// One row per keyword with its competition and search volumes. Its UIType has no second
    /// control type and an empty prompt string, unlike the other row types.
    /// </summary>
    [Serializable]
    [Category("adword")]
    [UIType(typeof(AdminYourTube.UserControls.ctrAdwordKeyword),
    null, typeof(DataRowProcessor), "adword", false, true, "Adword Keywords",
    "")]
    public class AdwordKeyword : DataRowBase
    {
        public AdwordKeyword(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        { }
        public string SearchKeyword
        {
            get { return Get<string>("SearchKeyword"); }
            set { Set("SearchKeyword", value); }
        }
        /// <summary>
        /// Title is the key field here, as in YouTubeKeyword.
        /// </summary>
        [DataObjectField(true, true, false)]
        public string Title
        {
            get { return Get<string>("Title"); }
            set { Set("Title", value); }
        }
        /// <summary>
        /// Competition and both search figures are stored as doubles, not ints as in
        /// YouTubeKeyword.
        /// </summary>
        public double Competition
        {
            get { return Get<double>("Competition"); }
            set { Set("Competition", value); }
        }

        public double GlobalSearch
        {
            get { return Get<double>("GlobalSearch"); }
            set { Set("GlobalSearch", value); }
        }

        public double LocalSearch
        {
            get { return Get<double>("LocalSearch"); }
            set { Set("LocalSearch", value); }
        }


        public string VidOnPage1
        {
            get { return Get<string>("VidOnPage1"); }
            set { Set("VidOnPage1", value); }
        }
    }

    /// <summary>
    /// One row per linking page. This is the only type whose UIType passes true as its fifth
    /// argument.
    /// </summary>
    [Serializable]
    [UIType(typeof(AdminYourTube.UserControls.ctrBackLinks),
    null, typeof(DataRowProcessor), "backlinks", true, true, "Site BackLinks",
    "Please select youtube video url or any web site url")]
    [Category("backlinks")]
    public class Backlinks : DataRowBase
    {
        public Backlinks(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {}
        public string SearchKeyword
        {
            get { return Get<string>("SearchKeyword"); }
            set { Set("SearchKeyword", value); }
        }
        public string AnchorText
        {
            get { return Get<string>("AnchorText"); }
            set { Set("AnchorText", value); }
        }

        /// <summary>
        /// URL is the key, so each linking page's address identifies its row.
        /// </summary>
        [DataObjectField(true, true, false)]
        public string URL
        {
            get { return Get<string>("URL"); }
            set { Set("URL", value); }
        }
        public int PageRank
        {
            get { return Get<int>("PageRank"); }
            set { Set("PageRank", value); }
        }
    }
}
