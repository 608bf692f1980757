// Stands in for the Google GData .NET client library (Google.GData.YouTube): YouTubeService,
// YouTubeQuery (feed addresses and query strings of the YouTube Data API v2), the YouTube feeds and
// entries, media:group, yt:statistics and the name table. A small replacement written for this
// project, not Google's code.
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Google.GData.Client;
using Google.GData.Extensions;
using Google.GData.Extensions.Location;
using Google.GData.Extensions.MediaRss;

namespace Google.GData.YouTube
{
    /// <summary>Names of the YouTube (yt) schema. The prefix and namespace have three spellings because the
    /// element classes use all three.</summary>
    public class YouTubeNameTable
    {
        public const string NSYouTube = "http://gdata.youtube.com/schemas/2007";
        public const string ytPrefix = "yt";
        public const string YTNamespace = NSYouTube;
        public const string YTPrefix = ytPrefix;
        public const string xmlnsYouTube = NSYouTube;
        public const string XmlPrefix = ytPrefix;
        public const string StatusElement = "status";
        public const string PlaylistIdElement = "playlistId";
        public const string MoviesElement = "movies";
        public const string Type = "type";
        public const string YouTubeCommentEntriesRel = NSYouTube + "#in-reply-to";
        public const string YouTubeResponseComment = "The original comment needs a self link to be replied to";
        public const string RatingsRel = NSYouTube + "#video.ratings";
        public const string SubscriptionTypesScheme = NSYouTube + "/subscriptiontypes.cat";
        public const string ComplaintReasonsScheme = NSYouTube + "/complaint-reasons.cat";
    }

    /// <summary>Feed addresses and query parameters of the YouTube API (base http://gdata.youtube.com).</summary>
    public class YouTubeQuery : FeedQuery
    {
        public const string BaseUri = "http://gdata.youtube.com/feeds/api";
        public const string DefaultVideoUri = BaseUri + "/videos";
        public const string ActivityFeedUri = BaseUri + "/users/default/friendsactivity";

        public enum UploadTime
        {
            UploadTimeUndefined,
            Today,
            ThisWeek,
            ThisMonth,
            AllTime
        }

        public enum SafeSearchValues
        {
            None,
            Moderate,
            Strict
        }

        private SafeSearchValues safeSearch;
        private bool safeSearchSet;

        public YouTubeQuery() : this(DefaultVideoUri)
        {
        }

        public YouTubeQuery(string queryUri) : base(queryUri)
        {
            CategoryQueriesAsParameter = true;
        }

        public string OrderBy { get; set; }
        public UploadTime Time { get; set; }
        public string Uploader { get; set; }
        public string Location { get; set; }
        public string LocationRadius { get; set; }
        public string LR { get; set; }

        public SafeSearchValues SafeSearch
        {
            get { return safeSearch; }
            set
            {
                safeSearch = value;
                safeSearchSet = true;
            }
        }

        public static string CreateUserUri(string user)
        {
            return UserBase(user) + "/uploads";
        }

        public static string CreateFavoritesUri(string user)
        {
            return UserBase(user) + "/favorites";
        }

        public static string CreateSubscriptionUri(string user)
        {
            return UserBase(user) + "/subscriptions";
        }

        public static string CreatePlaylistsUri(string user)
        {
            return UserBase(user) + "/playlists";
        }

        public static string CreatePlaylistUri(string playlistId)
        {
            return BaseUri + "/playlists/" + playlistId;
        }

        /// <summary>…/users/{user}, or …/users/default (the signed-in user) for a null or empty name.</summary>
        private static string UserBase(string user)
        {
            return BaseUri + "/users/" + (string.IsNullOrEmpty(user) ? "default" : Uri.EscapeDataString(user));
        }

        protected override string CalculateQuery(string basePath)
        {
            StringBuilder q = new StringBuilder();
            Append(q, "orderby", OrderBy);
            switch (Time)
            {
                case UploadTime.Today: Append(q, "time", "today"); break;
                case UploadTime.ThisWeek: Append(q, "time", "this_week"); break;
                case UploadTime.ThisMonth: Append(q, "time", "this_month"); break;
                case UploadTime.AllTime: Append(q, "time", "all_time"); break;
            }
            Append(q, "uploader", Uploader);
            Append(q, "location", Location);
            Append(q, "location-radius", LocationRadius);
            Append(q, "lr", LR);
            if (safeSearchSet)
            {
                Append(q, "safeSearch", safeSearch.ToString().ToLowerInvariant());
            }
            string address = Join(base.CalculateQuery(basePath), q.ToString());
            return Regex.IsMatch(address, @"[?&]v=") ? address : Join(address, "v=2");
        }
    }

    /// <summary>The YouTube service: picks the entry type of a feed from its address.</summary>
    public class YouTubeService : Service
    {
        public YouTubeService(string applicationName) : base("youtube", applicationName)
        {
        }

        public YouTubeService(string applicationName, string developerKey) : this(applicationName)
        {
            DeveloperKey = developerKey;
        }

        /// <summary>…/users/{name} is a profile; anything else holds YouTube entries.</summary>
        protected override AtomFeed CreateFeed(Uri uri)
        {
            YouTubeFeed feed = new YouTubeFeed(uri, this);
            if (Regex.IsMatch(uri.AbsolutePath, "^/feeds/api/users/[^/]+/?$"))
            {
                feed.EntryFactory = () => new ProfileEntry();
            }
            return feed;
        }

        public FriendsFeed GetFriends(YouTubeQuery query)
        {
            return (FriendsFeed)Query(query, new FriendsFeed(null, this), true);
        }

        public MessageFeed GetMessages(YouTubeQuery query)
        {
            return (MessageFeed)Query(query, new MessageFeed(null, this), true);
        }

        public SubscriptionFeed GetSubscriptions(YouTubeQuery query)
        {
            return (SubscriptionFeed)Query(query, new SubscriptionFeed(null, this), true);
        }
    }

    public class YouTubeFeed : AtomFeed
    {
        public YouTubeFeed(Uri uriBase, IService iService) : base(uriBase, iService)
        {
        }

        public override AtomEntry CreateFeedEntry()
        {
            return EntryFactory != null ? EntryFactory() : new YouTubeEntry();
        }
    }

    public class FriendsFeed : YouTubeFeed
    {
        public FriendsFeed(Uri uriBase, IService iService) : base(uriBase, iService)
        {
        }

        public override AtomEntry CreateFeedEntry()
        {
            return new FriendsEntry();
        }
    }

    /// <summary>
    /// This stub has no CreateFeedEntry override, so message entries are read as plain YouTubeEntry
    /// objects, unlike the GData library, whose MessageFeed creates MessageEntry objects.
    /// </summary>
    public class MessageFeed : YouTubeFeed
    {
        public MessageFeed(Uri uriBase, IService iService) : base(uriBase, iService)
        {
        }
    }

    public class SubscriptionFeed : YouTubeFeed
    {
        public SubscriptionFeed(Uri uriBase, IService iService) : base(uriBase, iService)
        {
        }

        public override AtomEntry CreateFeedEntry()
        {
            return new SubscriptionEntry();
        }
    }

    /// <summary>A YouTube entry: video fields (media:group, yt:statistics, georss:where) read from its elements.</summary>
    public class YouTubeEntry : AbstractEntry
    {
        public Statistics Statistics
        {
            get { return FindExtension<Statistics>(); }
        }

        public GeoRssWhere Location
        {
            get { return FindExtension<GeoRssWhere>(); }
        }

        /// <summary>The media:group, or null when the entry has none.</summary>
        public MediaGroup Media
        {
            get
            {
                XmlElement group = MediaNode(false);
                return group == null ? null : new MediaGroup(group);
            }
        }

        internal XmlElement MediaNode(bool create)
        {
            return GetExtensionNode(MediaRssNameTable.mediaRssPrefix, "group", MediaRssNameTable.NSMediaRss, create);
        }

        public string VideoId
        {
            get { return Media != null ? Media.VideoId : null; }
        }

        /// <summary>Text of a yt: element of the entry, or null.</summary>
        protected string YtText(string name)
        {
            XmlElement e = GetExtensionNode(YouTubeNameTable.ytPrefix, name, YouTubeNameTable.NSYouTube, false);
            return e == null ? null : e.InnerText;
        }

        protected void SetYtText(string name, string value)
        {
            GetExtensionNode(YouTubeNameTable.ytPrefix, name, YouTubeNameTable.NSYouTube, true).InnerText = value ?? "";
        }

        /// <summary>Term of the category with this scheme, or null.</summary>
        protected string CategoryTerm(string scheme)
        {
            AtomCategory c = Categories.Find(x => x.Scheme != null && x.Scheme.Content == scheme);
            return c == null ? null : c.Term;
        }

        protected void SetCategoryTerm(string scheme, string term)
        {
            Categories.RemoveAll(x => x.Scheme != null && x.Scheme.Content == scheme);
            Categories.Add(new AtomCategory(term, new AtomUri(scheme)));
        }
    }

    /// <summary>A view of a media:group element; the setters change the element in place.</summary>
    public class MediaGroup
    {
        private readonly XmlElement group;

        internal MediaGroup(XmlElement group)
        {
            this.group = group;
        }

        private string Text(string prefix, string name, string ns)
        {
            XmlElement e = AtomBase.Child(group, prefix, name, ns, false);
            return e == null ? null : e.InnerText;
        }

        private void SetText(string name, string value)
        {
            XmlElement e = AtomBase.Child(group, MediaRssNameTable.mediaRssPrefix, name, MediaRssNameTable.NSMediaRss, true);
            e.InnerText = value ?? "";
        }

        public string VideoId
        {
            get { return Text(YouTubeNameTable.ytPrefix, "videoid", YouTubeNameTable.NSYouTube); }
        }

        public Duration Duration
        {
            get
            {
                XmlElement e = AtomBase.Child(group, YouTubeNameTable.ytPrefix, "duration", YouTubeNameTable.NSYouTube, false);
                return e == null ? null : (Duration)new Duration().CreateInstance(e, null);
            }
        }

        public string Title
        {
            get { return Text(MediaRssNameTable.mediaRssPrefix, "title", MediaRssNameTable.NSMediaRss); }
            set { SetText("title", value); }
        }

        public string Description
        {
            get { return Text(MediaRssNameTable.mediaRssPrefix, "description", MediaRssNameTable.NSMediaRss); }
            set { SetText("description", value); }
        }

        public string Keywords
        {
            get { return Text(MediaRssNameTable.mediaRssPrefix, "keywords", MediaRssNameTable.NSMediaRss); }
        }

        public MediaCredit Credit
        {
            get
            {
                ExtensionCollection<MediaCredit> c = ExtensionCollection<MediaCredit>.FromChildren(group, new MediaCredit());
                return c.Count > 0 ? c[0] : null;
            }
        }

        public MediaPlayer Player
        {
            get
            {
                ExtensionCollection<MediaPlayer> c = ExtensionCollection<MediaPlayer>.FromChildren(group, new MediaPlayer());
                return c.Count > 0 ? c[0] : null;
            }
        }

        public ExtensionCollection<MediaContent> Contents
        {
            get { return ExtensionCollection<MediaContent>.FromChildren(group, new MediaContent()); }
        }

        public ExtensionCollection<MediaCategory> Categories
        {
            get { return ExtensionCollection<MediaCategory>.FromChildren(group, new MediaCategory()); }
        }

        public ExtensionCollection<MediaThumbnail> Thumbnails
        {
            get { return ExtensionCollection<MediaThumbnail>.FromChildren(group, new MediaThumbnail()); }
        }
    }

    /// <summary>yt:duration seconds="…".</summary>
    public class Duration : ExtensionBase
    {
        public Duration() : base("duration", YouTubeNameTable.ytPrefix, YouTubeNameTable.NSYouTube) { }

        public string Seconds
        {
            get { return Attributes["seconds"] as string; }
            set { Attributes["seconds"] = value; }
        }
    }

    /// <summary>yt:statistics of a video or a user.</summary>
    public class Statistics : ExtensionBase
    {
        public Statistics() : base("statistics", YouTubeNameTable.ytPrefix, YouTubeNameTable.NSYouTube) { }

        public string ViewCount { get { return Attributes["viewCount"] as string; } }
        public string FavoriteCount { get { return Attributes["favoriteCount"] as string; } }
        public string WatchCount { get { return Attributes["videoWatchCount"] as string; } }
        public string SubscriberCount { get { return Attributes["subscriberCount"] as string; } }
        public string LastWebAccess { get { return Attributes["lastWebAccess"] as string; } }
    }

    /// <summary>A user profile (…/users/{name}).</summary>
    public class ProfileEntry : YouTubeEntry
    {
        public int Age
        {
            get
            {
                int age;
                return int.TryParse(YtText("age"), NumberStyles.Integer, CultureInfo.InvariantCulture, out age) ? age : 0;
            }
        }

        public string Books { get { return YtText("books"); } }
        public string Company { get { return YtText("company"); } }
        public string Gender { get { return YtText("gender"); } }
        public string Hobbies { get { return YtText("hobbies"); } }
        public string Hometown { get { return YtText("hometown"); } }
        public new string Location { get { return YtText("location"); } }
        public string Movies { get { return YtText("movies"); } }
        public string Music { get { return YtText("music"); } }
        public string Occupation { get { return YtText("occupation"); } }
        public string Relationship { get { return YtText("relationship"); } }
        public string School { get { return YtText("school"); } }
        public string UserName { get { return YtText("username"); } }
    }

    /// <summary>An entry of a user's contacts feed.</summary>
    public class FriendsEntry : YouTubeEntry
    {
    }

    /// <summary>A subscription: its kind is the category in the subscriptiontypes scheme.</summary>
    public class SubscriptionEntry : YouTubeEntry
    {
        public enum SubscriptionType
        {
            channel,
            favorites,
            query,
            playlist,
            unknown
        }

        public SubscriptionType Type
        {
            get
            {
                SubscriptionType t;
                return Enum.TryParse(CategoryTerm(YouTubeNameTable.SubscriptionTypesScheme), out t) ? t : SubscriptionType.unknown;
            }
            set { SetCategoryTerm(YouTubeNameTable.SubscriptionTypesScheme, value.ToString()); }
        }

        public string UserName
        {
            get { return YtText("username"); }
            set { SetYtText("username", value); }
        }

        public string PlaylistId
        {
            get { return YtText("playlistId"); }
            set { SetYtText("playlistId", value); }
        }

        public string QueryString
        {
            get { return YtText("queryString"); }
            set { SetYtText("queryString", value); }
        }
    }

    /// <summary>A video inside a playlist, with its yt:position.</summary>
    public class PlaylistEntry : YouTubeEntry
    {
        public int Position
        {
            get
            {
                int p;
                return int.TryParse(YtText("position"), out p) ? p : -1;
            }
            set { SetYtText("position", value.ToString(CultureInfo.InvariantCulture)); }
        }
    }

    /// <summary>A complaint about a video: the text is the summary, the reason a category term.</summary>
    public class ComplaintEntry : YouTubeEntry
    {
        public enum ComplaintType
        {
            PORN,
            VIOLENCE,
            HATE,
            DANGEROUS,
            RIGHTS,
            SPAM,
            UNKNOWN
        }

        public string Complaint
        {
            get { return Summary.Text; }
            set { Summary.Text = value; }
        }

        public ComplaintType Type
        {
            get
            {
                ComplaintType t;
                return Enum.TryParse(CategoryTerm(YouTubeNameTable.ComplaintReasonsScheme), out t) ? t : ComplaintType.UNKNOWN;
            }
            set { SetCategoryTerm(YouTubeNameTable.ComplaintReasonsScheme, value.ToString()); }
        }
    }
}
