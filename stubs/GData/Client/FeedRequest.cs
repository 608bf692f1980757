// Stands in for the Google GData .NET client library (Google.GData.Client): the simplified request
// layer (RequestSettings, Entry, Feed<T>, FeedRequest<T>) with paging. A small replacement written
// for this project, not Google's code.
using System;
using System.Collections.Generic;
using System.Net;

namespace Google.GData.Client
{
    public class RequestSettings
    {
        public RequestSettings(string applicationName)
        {
            Application = applicationName;
            Maximum = -1;
            PageSize = -1;
        }

        public RequestSettings(string applicationName, string userName, string passWord) : this(applicationName)
        {
            UserName = userName;
            Password = passWord;
        }

        public string Application { get; private set; }
        public string UserName { get; private set; }
        public string Password { get; private set; }
        /// <summary>Most entries a feed enumerates over all pages; -1 means no limit.</summary>
        public int Maximum { get; set; }
        /// <summary>Sent as max-results; -1 leaves it to the server.</summary>
        public int PageSize { get; set; }
        /// <summary>Sent as start-index (1-based); 0 leaves it out.</summary>
        public int StartIndex { get; set; }
        /// <summary>Enumerating a feed follows its rel="next" links.</summary>
        public bool AutoPaging { get; set; }
    }

    /// <summary>Base of the simplified data objects (Video, Playlist, ...): wraps one AtomEntry.</summary>
    public abstract class Entry
    {
        private AtomEntry atomEntry;

        public AtomEntry AtomEntry
        {
            get { return atomEntry; }
            set { atomEntry = value; }
        }

        /// <summary>Creates the inner entry of the right type when there is none.</summary>
        protected virtual void EnsureInnerObject()
        {
            if (atomEntry == null)
            {
                atomEntry = new AtomEntry();
            }
        }

        /// <summary>The inner entry, created first when missing.</summary>
        internal AtomEntry Inner
        {
            get
            {
                EnsureInnerObject();
                return atomEntry;
            }
        }

        public string Id
        {
            get { return atomEntry != null && atomEntry.Id != null ? atomEntry.Id.AbsoluteUri : null; }
            set { Inner.Id = new AtomId(value); }
        }

        public virtual string Title
        {
            get { return atomEntry != null ? atomEntry.Title.Text : null; }
            set { Inner.Title.Text = value; }
        }

        public string Summary
        {
            get { return atomEntry != null ? atomEntry.Summary.Text : null; }
            set { Inner.Summary.Text = value; }
        }

        public string Content
        {
            get { return atomEntry != null ? atomEntry.Content.Content : null; }
            set { Inner.Content.Content = value; }
        }

        public string ETag
        {
            get { return atomEntry != null ? atomEntry.Etag : null; }
            set { Inner.Etag = value; }
        }

        public DateTime Updated
        {
            get { return atomEntry != null ? atomEntry.Updated : DateTime.MinValue; }
        }

        public string Author
        {
            get { return atomEntry != null && atomEntry.Authors.Count > 0 ? atomEntry.Authors[0].Name : null; }
        }
    }

    /// <summary>A feed of data objects; enumerating Entries pages on through rel="next" when AutoPaging is on.</summary>
    public class Feed<T> where T : Entry, new()
    {
        private readonly Service service;
        private readonly AtomFeed first;

        internal Feed(Service service, AtomFeed first)
        {
            this.service = service;
            this.first = first;
            Maximum = -1;
        }

        public AtomFeed AtomFeed { get { return first; } }
        public bool AutoPaging { get; set; }
        public int Maximum { get; set; }
        public int TotalResults { get { return first.TotalResults; } }
        public int StartIndex { get { return first.StartIndex; } }
        public int PageSize { get { return first.ItemsPerPage; } }

        public IEnumerable<T> Entries
        {
            get
            {
                int count = 0;
                AtomFeed page = first;
                while (page != null)
                {
                    foreach (AtomEntry e in page.Entries)
                    {
                        if (Maximum > 0 && count >= Maximum)
                        {
                            yield break;
                        }
                        count++;
                        T t = new T();
                        t.AtomEntry = e;
                        yield return t;
                    }
                    string next = page.NextChunk;
                    page = AutoPaging && next != null ? service.Query(new FeedQuery(next), NewAtomFeed(service), false) : null;
                }
            }
        }

        /// <summary>An empty AtomFeed whose entries are made by T (so T's inner entry type is parsed).</summary>
        internal static AtomFeed NewAtomFeed(Service service)
        {
            return new AtomFeed(null, service) { EntryFactory = () => new T().Inner };
        }
    }

    /// <summary>Runs the simplified requests of one service with one set of settings.</summary>
    public class FeedRequest<T> where T : Service
    {
        private readonly T service;
        private readonly RequestSettings settings;

        protected FeedRequest(RequestSettings settings, T service)
        {
            this.settings = settings;
            this.service = service;
            if (!string.IsNullOrEmpty(settings.UserName))
            {
                service.setUserCredentials(settings.UserName, settings.Password);
            }
            service.QueryPreparer = PrepareQuery;
        }

        public T Service { get { return service; } }
        public RequestSettings Settings { get { return settings; } }

        public IWebProxy Proxy
        {
            get { return service.Proxy; }
            set { service.Proxy = value; }
        }

        /// <summary>Puts the page size and start index of the settings into a query that has none.</summary>
        private void PrepareQuery(FeedQuery query)
        {
            if (settings.PageSize > 0 && query.NumberToRetrieve <= 0)
            {
                query.NumberToRetrieve = settings.PageSize;
            }
            if (settings.StartIndex > 0 && query.StartIndex <= 0)
            {
                query.StartIndex = settings.StartIndex;
            }
        }

        protected Feed<Y> PrepareFeed<Y>(FeedQuery query) where Y : Entry, new()
        {
            AtomFeed first = service.Query(query, Feed<Y>.NewAtomFeed(service), true);
            return new Feed<Y>(service, first) { AutoPaging = settings.AutoPaging, Maximum = settings.Maximum };
        }

        public Feed<Y> Get<Y>(FeedQuery query) where Y : Entry, new()
        {
            return PrepareFeed<Y>(query);
        }

        public Y Retrieve<Y>(Uri uri) where Y : Entry, new()
        {
            AtomFeed feed = service.Query(new FeedQuery(uri.AbsoluteUri), Feed<Y>.NewAtomFeed(service), false);
            return feed.Entries.Count > 0 ? Wrap<Y>(feed.Entries[0]) : null;
        }

        public Y Insert<Y>(Uri address, Y entry) where Y : Entry, new()
        {
            return Wrap<Y>(service.Insert(address, entry.Inner));
        }

        public Y Update<Y>(Y entry) where Y : Entry, new()
        {
            return Wrap<Y>(service.Update(entry.Inner));
        }

        public void Delete<Y>(Y entry) where Y : Entry, new()
        {
            service.Delete(entry.Inner);
        }

        private static Y Wrap<Y>(AtomEntry e) where Y : Entry, new()
        {
            if (e == null)
            {
                return null;
            }
            Y y = new Y();
            y.AtomEntry = e;
            return y;
        }
    }
}
