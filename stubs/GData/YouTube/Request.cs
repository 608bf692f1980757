// Stands in for the Google GData .NET client library (Google.YouTube): the simplified YouTube request
// layer (YouTubeRequestSettings, YouTubeRequest) and data objects (Video, Playlist, Subscription,
// Comment). A small replacement written for this project, not Google's code.
using System;
using System.Globalization;
using System.Xml;
using Google.GData.Client;
using Google.GData.Extensions;
using Google.GData.Extensions.MediaRss;
using Google.GData.YouTube;

namespace Google.YouTube
{
    public class YouTubeRequestSettings : RequestSettings
    {
        public YouTubeRequestSettings(string applicationName, string developerKey) : base(applicationName)
        {
            DeveloperKey = developerKey;
        }

        public YouTubeRequestSettings(string applicationName, string developerKey, string userName, string passWord)
            : base(applicationName, userName, passWord)
        {
            DeveloperKey = developerKey;
        }

        public string DeveloperKey { get; private set; }
    }

    public class YouTubeRequest : FeedRequest<YouTubeService>
    {
        public YouTubeRequest(YouTubeRequestSettings settings)
            : base(settings, new YouTubeService(settings.Application, settings.DeveloperKey))
        {
        }

        /// <summary>The playlists of a user (…/users/{user}/playlists).</summary>
        public Feed<Playlist> GetPlaylistsFeed(string user)
        {
            return PrepareFeed<Playlist>(new YouTubeQuery(YouTubeQuery.CreatePlaylistsUri(user)));
        }

        /// <summary>The videos of a playlist, read as T (the caller's playlist member class).</summary>
        public Feed<T> GetPlaylist<T>(Playlist p) where T : Video, new()
        {
            return PrepareFeed<T>(new YouTubeQuery(p.FeedUri));
        }

        /// <summary>Posts the member (its Id is the video id) to the playlist's feed.</summary>
        public T AddToPlaylist<T>(Playlist p, T member) where T : Video, new()
        {
            return Insert(new Uri(p.FeedUri), member);
        }

        /// <summary>Uploads the video's MediaSource with its entry to the signed-in user's uploads.</summary>
        public Video Upload(Video v)
        {
            return Upload(null, v);
        }

        public Video Upload(string userName, Video v)
        {
            Uri uri = new Uri(YouTubeQuery.CreateUserUri(userName).Replace("http://gdata.", "http://uploads.gdata."));
            AtomEntry reply = Service.Insert(uri, v.Inner, v.MediaSource);
            return reply == null ? null : new Video { AtomEntry = reply };
        }

        public Feed<Comment> GetComments(Video v)
        {
            return PrepareFeed<Comment>(new YouTubeQuery(v.CommentsUri));
        }

        public Comment AddComment(Video v, Comment c)
        {
            return Insert(new Uri(v.CommentsUri), c);
        }
    }

    /// <summary>A video entry.</summary>
    public class Video : Entry
    {
        protected override void EnsureInnerObject()
        {
            if (AtomEntry == null)
            {
                AtomEntry = new YouTubeEntry();
            }
        }

        public YouTubeEntry YouTubeEntry
        {
            get { return AtomEntry as YouTubeEntry; }
        }

        /// <summary>The file sent by YouTubeRequest.Upload.</summary>
        public MediaSource MediaSource { get; set; }

        public MediaGroup Media
        {
            get { return YouTubeEntry != null ? YouTubeEntry.Media : null; }
        }

        /// <summary>The media:group, created when missing (for the setters).</summary>
        private MediaGroup WritableMedia
        {
            get
            {
                EnsureInnerObject();
                YouTubeEntry.MediaNode(true);
                return YouTubeEntry.Media;
            }
        }

        /// <summary>atom:title; setting it also sets media:group/media:title.</summary>
        public override string Title
        {
            get { return base.Title; }
            set
            {
                base.Title = value;
                WritableMedia.Title = value;
            }
        }

        public string Description
        {
            get { return Media != null ? Media.Description : null; }
            set { WritableMedia.Description = value; }
        }

        public string VideoId
        {
            get { return Media != null ? Media.VideoId : null; }
        }

        public string Keywords
        {
            get { return Media != null ? Media.Keywords : null; }
        }

        /// <summary>Text of media:credit (the uploader's user name).</summary>
        public string Uploader
        {
            get { return Media != null && Media.Credit != null ? Media.Credit.Value : null; }
        }

        /// <summary>media:player/@url.</summary>
        public Uri WatchPage
        {
            get
            {
                MediaPlayer p = Media != null ? Media.Player : null;
                return p != null && p.Url != null ? new Uri(p.Url) : null;
            }
        }

        public ExtensionCollection<MediaContent> Contents
        {
            get { return Media != null ? Media.Contents : new ExtensionCollection<MediaContent>(); }
        }

        /// <summary>media:category elements.</summary>
        public ExtensionCollection<MediaCategory> Tags
        {
            get { return Media != null ? Media.Categories : new ExtensionCollection<MediaCategory>(); }
        }

        public ExtensionCollection<MediaThumbnail> Thumbnails
        {
            get { return Media != null ? Media.Thumbnails : new ExtensionCollection<MediaThumbnail>(); }
        }

        private XmlElement CommentsFeedLink
        {
            get
            {
                XmlElement comments = YouTubeEntry != null ? YouTubeEntry.GetExtensionNode(BaseNameTable.gDataPrefix, "comments", BaseNameTable.gNamespace, false) : null;
                return AtomBase.Child(comments, BaseNameTable.gDataPrefix, "feedLink", BaseNameTable.gNamespace, false);
            }
        }

        /// <summary>gd:comments/gd:feedLink/@countHint, -1 when missing.</summary>
        public int CommmentCount
        {
            get
            {
                int n;
                XmlElement link = CommentsFeedLink;
                return link != null && int.TryParse(link.GetAttribute("countHint"), out n) ? n : -1;
            }
        }

        /// <summary>gd:comments/gd:feedLink/@href, else …/videos/{id}/comments.</summary>
        internal string CommentsUri
        {
            get
            {
                XmlElement link = CommentsFeedLink;
                return link != null && link.HasAttribute("href") ? link.GetAttribute("href") : YouTubeQuery.DefaultVideoUri + "/" + VideoId + "/comments";
            }
        }

        /// <summary>The link rel="…#video.ratings", else …/videos/{id}/ratings.</summary>
        public Uri RatingsUri
        {
            get
            {
                AtomLink link = AtomEntry != null ? AtomEntry.Links.FindService(YouTubeNameTable.RatingsRel, null) : null;
                return new Uri(link != null && link.HRef != null ? link.HRef.Content : YouTubeQuery.DefaultVideoUri + "/" + VideoId + "/ratings");
            }
        }

        /// <summary>gd:rating/@value (1-5); setting it replaces gd:rating with value, min 1, max 5.</summary>
        public int Rating
        {
            get
            {
                int v;
                XmlElement r = YouTubeEntry != null ? YouTubeEntry.GetExtensionNode(BaseNameTable.gDataPrefix, "rating", BaseNameTable.gNamespace, false) : null;
                return r != null && int.TryParse(r.GetAttribute("value"), out v) ? v : 0;
            }
            set
            {
                XmlElement r = new XmlDocument().CreateElement(BaseNameTable.gDataPrefix, "rating", BaseNameTable.gNamespace);
                r.SetAttribute("value", value.ToString(CultureInfo.InvariantCulture));
                r.SetAttribute("min", "1");
                r.SetAttribute("max", "5");
                Inner.ReplaceExtension("rating", BaseNameTable.gNamespace, new XmlExtension(r));
            }
        }
    }

    /// <summary>A playlist of a user; its videos are at content/@src.</summary>
    public class Playlist : Entry
    {
        protected override void EnsureInnerObject()
        {
            if (AtomEntry == null)
            {
                AtomEntry = new YouTubeEntry();
            }
        }

        /// <summary>content/@src, else …/playlists/{yt:playlistId}.</summary>
        internal string FeedUri
        {
            get
            {
                if (AtomEntry != null && AtomEntry.Content.Src != null)
                {
                    return AtomEntry.Content.Src.Content;
                }
                XmlElement id = AtomEntry != null ? AtomEntry.GetExtensionNode(YouTubeNameTable.ytPrefix, "playlistId", YouTubeNameTable.NSYouTube, false) : null;
                if (id == null)
                {
                    throw new InvalidOperationException("The playlist has no feed address");
                }
                return YouTubeQuery.CreatePlaylistUri(id.InnerText);
            }
        }
    }

    public class Subscription : Entry
    {
        protected override void EnsureInnerObject()
        {
            if (AtomEntry == null)
            {
                AtomEntry = new SubscriptionEntry();
            }
        }

        public SubscriptionEntry SubscriptionEntry
        {
            get { return AtomEntry as SubscriptionEntry; }
        }

        private SubscriptionEntry Writable
        {
            get
            {
                EnsureInnerObject();
                return SubscriptionEntry;
            }
        }

        public SubscriptionEntry.SubscriptionType Type
        {
            get { return SubscriptionEntry != null ? SubscriptionEntry.Type : SubscriptionEntry.SubscriptionType.unknown; }
            set { Writable.Type = value; }
        }

        public string UserName
        {
            get { return SubscriptionEntry != null ? SubscriptionEntry.UserName : null; }
            set { Writable.UserName = value; }
        }

        public string PlaylistId
        {
            get { return SubscriptionEntry != null ? SubscriptionEntry.PlaylistId : null; }
            set { Writable.PlaylistId = value; }
        }

        public string QueryString
        {
            get { return SubscriptionEntry != null ? SubscriptionEntry.QueryString : null; }
            set { Writable.QueryString = value; }
        }
    }

    /// <summary>A comment on a video; its text is atom:content.</summary>
    public class Comment : Entry
    {
    }
}
