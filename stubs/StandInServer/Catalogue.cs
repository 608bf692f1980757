// Stand-in for the remote servers' data: the videos, users, playlists, subscriptions and sites that
// YouTube, Google, Yahoo, Bing and Majestic SEO would hold, read from catalogue.xml and changed in memory
// by the writes the stand-in server receives.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace StandInServer
{
    /// <summary>
    /// Fills plain record classes once from an XML file through Load, whose helpers turn a missing
    /// number attribute into 0, a missing child element into an empty string and a missing date
    /// into one fixed UTC date. NewId draws on one counter per catalogue and gives the prefix plus
    /// at least four digits, so ids never repeat within a run. Lookups match video and playlist ids
    /// exactly, user names or non-empty emails ignoring case, and URLs after NormalUrl, falling
    /// back to a site whose host alone equals the wanted address. Searches keep only items that
    /// hold every query word, so an empty query matches all.
    /// </summary>
    public class Video
    {
        public string Id, User, Title, Description, Keywords, Category, Location, Formats;
        public int Duration, Views, Favorites, NumRaters, PageRank;
        public double RatingAverage;
        public DateTime Published, Updated;
        public List<Comment> Comments = new List<Comment>();
    }

    public class Comment
    {
        public string Id, Author, Text;
        public DateTime Published;
    }

    public class Subscription
    {
        public string Id, Type, Value;
        public DateTime Published;
    }

    public class Playlist
    {
        public string Id, Title, Summary;
        public DateTime Published, Updated;
        public List<string> Videos = new List<string>();
    }

    public class Contact
    {
        public string Name, Status;
    }

    public class Message
    {
        public string Id, From, Title, Text, VideoId;
        public DateTime Published;
    }

    public class User
    {
        public string Name, Password, Email, Title, Summary;
        public DateTime Published, Updated, LastWebAccess;
        public int ViewCount, VideoWatchCount, PageRank;
        /// <summary>yt:age, yt:books, ... yt:school, from the user element's attributes of those names.</summary>
        public Dictionary<string, string> Profile = new Dictionary<string, string>();
        public List<string> Favorites = new List<string>();
        public List<Subscription> Subscriptions = new List<Subscription>();
        public List<Playlist> Playlists = new List<Playlist>();
        public List<Contact> Contacts = new List<Contact>();
        public List<Message> Inbox = new List<Message>();
    }

    public class Backlink
    {
        public string Url, Anchor;
    }

    public class Site
    {
        public string Url, Title, Keywords, Description;
        public int PageRank;
        public List<Backlink> Backlinks = new List<Backlink>();
    }

    public class Catalogue
    {
        public static readonly string[] ProfileFields =
        {
            "age", "books", "company", "gender", "hobbies", "hometown", "location", "movies", "music",
            "occupation", "relationship", "school"
        };

        public List<Video> Videos = new List<Video>();
        public List<User> Users = new List<User>();
        public List<Site> Sites = new List<Site>();
        private int nextId = 1;

        public static Catalogue Load(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            Catalogue c = new Catalogue();
            foreach (XmlElement e in doc.SelectNodes("/catalogue/videos/video"))
            {
                Video v = new Video
                {
                    Id = e.GetAttribute("id"),
                    User = e.GetAttribute("user"),
                    Title = e.GetAttribute("title"),
                    Description = Text(e, "description"),
                    Keywords = e.GetAttribute("keywords"),
                    Category = e.GetAttribute("category"),
                    Location = NullIfEmpty(e.GetAttribute("location")),
                    Formats = e.HasAttribute("formats") ? e.GetAttribute("formats") : "5,18,22",
                    Duration = Int(e, "duration"),
                    Views = Int(e, "views"),
                    Favorites = Int(e, "favorites"),
                    NumRaters = Int(e, "numRaters"),
                    PageRank = Int(e, "pagerank"),
                    RatingAverage = double.Parse(e.GetAttribute("rating"), CultureInfo.InvariantCulture),
                    Published = Date(e, "published")
                };
                v.Updated = v.Published;
                foreach (XmlElement ce in e.SelectNodes("comment"))
                    v.Comments.Add(new Comment { Id = c.NewId("c"), Author = ce.GetAttribute("author"), Text = ce.InnerText.Trim(), Published = Date(ce, "published") });
                c.Videos.Add(v);
            }
            foreach (XmlElement e in doc.SelectNodes("/catalogue/users/user"))
            {
                User u = new User
                {
                    Name = e.GetAttribute("name"),
                    Password = e.GetAttribute("password"),
                    Email = e.GetAttribute("email"),
                    Title = e.GetAttribute("title"),
                    Summary = Text(e, "summary"),
                    Published = Date(e, "published"),
                    LastWebAccess = Date(e, "lastWebAccess"),
                    ViewCount = Int(e, "viewCount"),
                    VideoWatchCount = Int(e, "videoWatchCount"),
                    PageRank = Int(e, "pagerank")
                };
                u.Updated = u.LastWebAccess;
                foreach (string field in ProfileFields)
                {
                    if (e.HasAttribute(field))
                        u.Profile[field] = e.GetAttribute(field);
                }
                foreach (XmlElement f in e.SelectNodes("favorite"))
                    u.Favorites.Add(f.GetAttribute("video"));
                foreach (XmlElement s in e.SelectNodes("subscription"))
                    u.Subscriptions.Add(new Subscription { Id = s.GetAttribute("id"), Type = s.HasAttribute("type") ? s.GetAttribute("type") : "channel", Value = s.GetAttribute("channel"), Published = u.Published });
                foreach (XmlElement p in e.SelectNodes("playlist"))
                {
                    Playlist pl = new Playlist { Id = p.GetAttribute("id"), Title = p.GetAttribute("title"), Summary = Text(p, "summary"), Published = Date(p, "published") };
                    pl.Updated = pl.Published;
                    foreach (XmlElement item in p.SelectNodes("item"))
                        pl.Videos.Add(item.GetAttribute("video"));
                    u.Playlists.Add(pl);
                }
                foreach (XmlElement ct in e.SelectNodes("contact"))
                    u.Contacts.Add(new Contact { Name = ct.GetAttribute("name"), Status = ct.GetAttribute("status") });
                foreach (XmlElement m in e.SelectNodes("message"))
                    u.Inbox.Add(new Message { Id = m.GetAttribute("id"), From = m.GetAttribute("from"), Title = m.GetAttribute("title"), Text = m.InnerText.Trim(), VideoId = m.GetAttribute("video"), Published = Date(m, "published") });
                c.Users.Add(u);
            }
            foreach (XmlElement e in doc.SelectNodes("/catalogue/sites/site"))
            {
                Site s = new Site { Url = e.GetAttribute("url"), Title = e.GetAttribute("title"), Keywords = e.GetAttribute("keywords"), Description = Text(e, "description"), PageRank = Int(e, "pagerank") };
                foreach (XmlElement b in e.SelectNodes("backlink"))
                    s.Backlinks.Add(new Backlink { Url = b.GetAttribute("from"), Anchor = b.GetAttribute("anchor") });
                c.Sites.Add(s);
            }
            return c;
        }

        public string NewId(string prefix)
        {
            return prefix + (this.nextId++).ToString("D4");
        }

        public Video FindVideo(string id)
        {
            return this.Videos.FirstOrDefault(v => v.Id == id);
        }

        public User FindUser(string name)
        {
            return this.Users.FirstOrDefault(u => string.Equals(u.Name, name, StringComparison.OrdinalIgnoreCase)
                                                  || (u.Email != "" && string.Equals(u.Email, name, StringComparison.OrdinalIgnoreCase)));
        }

        public Playlist FindPlaylist(string id, out User owner)
        {
            foreach (User u in this.Users)
            {
                foreach (Playlist p in u.Playlists)
                {
                    if (p.Id == id)
                    {
                        owner = u;
                        return p;
                    }
                }
            }
            owner = null;
            return null;
        }

        /// <summary>The videos of uploads, favorites and playlists that are still in the catalogue.</summary>
        public List<Video> VideosOf(IEnumerable<string> ids)
        {
            return ids.Select(this.FindVideo).Where(v => v != null).ToList();
        }

        /// <summary>Every word of the query occurs in the title, keywords or description (case-insensitive).</summary>
        public static bool Matches(string query, params string[] texts)
        {
            string all = string.Join(" ", texts).ToLowerInvariant();
            return (query ?? "").ToLowerInvariant().Split(new[] { ' ', '+', ',' }, StringSplitOptions.RemoveEmptyEntries).All(all.Contains);
        }

        public List<Video> SearchVideos(string query)
        {
            return this.Videos.Where(v => Matches(query, v.Title, v.Keywords, v.Description)).ToList();
        }

        /// <summary>The search engines' results: matching sites first, then matching YouTube watch pages.</summary>
        public List<KeyValuePair<string, string>> SearchWeb(string query, out List<string> descriptions)
        {
            List<KeyValuePair<string, string>> results = new List<KeyValuePair<string, string>>();
            descriptions = new List<string>();
            foreach (Site s in this.Sites.Where(s => Matches(query, s.Title, s.Keywords, s.Url)))
            {
                results.Add(new KeyValuePair<string, string>(s.Url, s.Title));
                descriptions.Add(s.Description);
            }
            foreach (Video v in this.SearchVideos(query))
            {
                results.Add(new KeyValuePair<string, string>("http://www.youtube.com/watch?v=" + v.Id, v.Title + " - YouTube"));
                descriptions.Add(v.Description);
            }
            return results;
        }

        /// <summary>"http://www.Example.com/a/" and "example.com/a" both give "example.com/a".</summary>
        public static string NormalUrl(string url)
        {
            string s = (url ?? "").Trim().ToLowerInvariant();
            int scheme = s.IndexOf("://", StringComparison.Ordinal);
            if (scheme >= 0)
                s = s.Substring(scheme + 3);
            if (s.StartsWith("www."))
                s = s.Substring(4);
            return s.TrimEnd('/');
        }

        public Site FindSite(string url)
        {
            string wanted = NormalUrl(url);
            return this.Sites.FirstOrDefault(s => NormalUrl(s.Url) == wanted)
                   ?? this.Sites.FirstOrDefault(s => NormalUrl(s.Url).Split('/')[0] == wanted);
        }

        private static string Text(XmlElement e, string child)
        {
            XmlNode node = e.SelectSingleNode(child);
            return node == null ? "" : node.InnerText.Trim();
        }

        private static string NullIfEmpty(string s)
        {
            return s == "" ? null : s;
        }

        private static int Int(XmlElement e, string attribute)
        {
            return e.HasAttribute(attribute) ? int.Parse(e.GetAttribute(attribute), CultureInfo.InvariantCulture) : 0;
        }

        private static DateTime Date(XmlElement e, string attribute)
        {
            return e.HasAttribute(attribute)
                ? DateTime.Parse(e.GetAttribute(attribute), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal)
                : new DateTime(2010, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        }
    }
}
