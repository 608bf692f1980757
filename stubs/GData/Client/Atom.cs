// Stands in for the Google GData .NET client library (Google.GData.Client): the Atom object model
// (AtomBase, AtomEntry, AtomFeed, links, categories, text constructs), the Atom/GData parser and
// writer, and the name tables. A small replacement written for this project, not Google's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Google.GData
{
    /// <summary>Attribute names shared by the extension elements.</summary>
    public static class AtomParserNameTable
    {
        public const string XmlAttributeValue = "value";
    }
}

namespace Google.GData.Client
{
    /// <summary>Namespaces and prefixes of the core Atom / GData documents.</summary>
    public class BaseNameTable
    {
        public const string NSAtom = "http://www.w3.org/2005/Atom";
        public const string NSOpenSearch11 = "http://a9.com/-/spec/opensearch/1.1/";
        public const string NSAtomPub = "http://www.w3.org/2007/app";
        public const string gNamespace = "http://schemas.google.com/g/2005";
        public const string gDataPrefix = "gd";
        public const string gBatchPrefix = "batch";
    }

    /// <summary>Implemented by every element that can be read from and written into an Atom document.</summary>
    public interface IExtensionElementFactory
    {
        string XmlName { get; }
        string XmlNameSpace { get; }
        string XmlPrefix { get; }
        IExtensionElementFactory CreateInstance(XmlNode node, AtomFeedParser parser);
        void Save(XmlWriter writer);
    }

    /// <summary>The operations a feed service offers.</summary>
    public interface IService
    {
        /// <summary>
        /// This stub's IService declares only these four operations. The library's interface also
        /// has credentials, a request factory and URI-based queries and deletes.
        /// </summary>
        AtomFeed Query(FeedQuery feedQuery);
        AtomEntry Insert(Uri feedUri, AtomEntry newEntry);
        AtomEntry Update(AtomEntry entry);
        void Delete(AtomEntry entry);
    }

    /// <summary>A foreign element kept as its XML node, written back unchanged.</summary>
    public class XmlExtension : IExtensionElementFactory
    {
        public XmlExtension(XmlNode node)
        {
            Node = node;
        }

        public XmlNode Node { get; set; }
        public string XmlName { get { return Node.LocalName; } }
        public string XmlNameSpace { get { return Node.NamespaceURI; } }
        public string XmlPrefix { get { return Node.Prefix; } }

        public IExtensionElementFactory CreateInstance(XmlNode node, AtomFeedParser parser)
        {
            return new XmlExtension(node);
        }

        public void Save(XmlWriter writer)
        {
            Node.WriteTo(writer);
        }
    }

    public class ExtensionList : List<IExtensionElementFactory>
    {
    }

    public class AtomUri
    {
        public AtomUri(string uri)
        {
            Content = uri;
        }

        public AtomUri(Uri uri) : this(uri == null ? null : uri.AbsoluteUri)
        {
        }

        public string Content { get; set; }
        public string AbsoluteUri { get { return Content; } }

        public override string ToString()
        {
            return Content;
        }
    }

    public class AtomId : AtomUri
    {
        public AtomId(string id) : base(id)
        {
        }
    }

    public class AtomTextConstruct
    {
        public string Text { get; set; }
        public string Type { get; set; }
    }

    public class AtomContent
    {
        public string Content { get; set; }
        public string Type { get; set; }
        public AtomUri Src { get; set; }
    }

    public class AtomPerson
    {
        public string Name { get; set; }
        public string Uri { get; set; }
        public string Email { get; set; }
    }

    public class AtomCategory
    {
        public AtomCategory(string term)
        {
            Term = term;
        }

        public AtomCategory(string term, AtomUri scheme) : this(term)
        {
            Scheme = scheme;
        }

        public string Term { get; set; }
        public AtomUri Scheme { get; set; }
        public string Label { get; set; }
    }

    public class AtomLink
    {
        public AtomLink()
        {
        }

        public AtomLink(string type, string rel)
        {
            Type = type;
            Rel = rel;
        }

        public string Rel { get; set; }
        public string Type { get; set; }
        public string Title { get; set; }
        public AtomUri HRef { get; set; }
    }

    public class AtomLinkCollection : List<AtomLink>
    {
        /// <summary>First link with this rel (and this type, when one is given), or null.</summary>
        public AtomLink FindService(string rel, string type)
        {
            List<AtomLink> found = FindServiceList(rel, type);
            return found.Count > 0 ? found[0] : null;
        }

        public List<AtomLink> FindServiceList(string rel, string type)
        {
            return FindAll(l => l.Rel == rel && (type == null || l.Type == null || l.Type == type));
        }
    }

    /// <summary>Base of feeds and entries: keeps the foreign (extension) elements.</summary>
    public abstract class AtomBase
    {
        private readonly ExtensionList extensions = new ExtensionList();
        private readonly ExtensionList factories = new ExtensionList();

        /// <summary>Elements outside the Atom namespace, in document order.</summary>
        public ExtensionList ExtensionElements { get { return extensions; } }

        /// <summary>Prototypes used to read matching foreign elements into typed objects.</summary>
        public ExtensionList ExtensionFactories { get { return factories; } }

        public void AddExtension(IExtensionElementFactory factory)
        {
            factories.Add(factory);
        }

        public IExtensionElementFactory FindExtension(string localName, string ns)
        {
            return extensions.Find(e => e.XmlName == localName && e.XmlNameSpace == ns);
        }

        /// <summary>Reads the first element matching T's name and namespace as a T (null when absent).
        /// Lets types defined outside this library be read from parsed entries.</summary>
        public T FindExtension<T>() where T : IExtensionElementFactory, new()
        {
            T proto = new T();
            foreach (IExtensionElementFactory e in extensions)
            {
                if (e is T)
                {
                    return (T)e;
                }
                if (e is XmlExtension && e.XmlName == proto.XmlName && e.XmlNameSpace == proto.XmlNameSpace)
                {
                    return (T)proto.CreateInstance(((XmlExtension)e).Node, null);
                }
            }
            return default(T);
        }

        /// <summary>Replaces (or adds) the element with this name and namespace.</summary>
        public void ReplaceExtension(string localName, string ns, IExtensionElementFactory element)
        {
            int i = extensions.FindIndex(e => e.XmlName == localName && e.XmlNameSpace == ns);
            if (i < 0)
            {
                extensions.Add(element);
            }
            else
            {
                extensions[i] = element;
            }
        }

        /// <summary>The node of a foreign element kept as XML, optionally created empty.</summary>
        public XmlElement GetExtensionNode(string prefix, string localName, string ns, bool create)
        {
            XmlExtension x = extensions.Find(e => e is XmlExtension && e.XmlName == localName && e.XmlNameSpace == ns) as XmlExtension;
            if (x == null && create)
            {
                x = new XmlExtension(new XmlDocument().CreateElement(prefix, localName, ns));
                extensions.Add(x);
            }
            return x == null ? null : x.Node as XmlElement;
        }

        /// <summary>Child element of a node, optionally created.</summary>
        public static XmlElement Child(XmlNode parent, string prefix, string localName, string ns, bool create)
        {
            if (parent == null)
            {
                return null;
            }
            foreach (XmlNode n in parent.ChildNodes)
            {
                if (n is XmlElement && n.LocalName == localName && n.NamespaceURI == ns)
                {
                    return (XmlElement)n;
                }
            }
            if (!create)
            {
                return null;
            }
            XmlElement c = parent.OwnerDocument.CreateElement(prefix, localName, ns);
            parent.AppendChild(c);
            return c;
        }

        protected void ParseExtension(XmlNode node, AtomFeedParser parser)
        {
            IExtensionElementFactory f = factories.Find(e => e.XmlName == node.LocalName && e.XmlNameSpace == node.NamespaceURI);
            extensions.Add(f != null ? f.CreateInstance(node, parser) : new XmlExtension(node));
        }

        internal static DateTime ParseDate(string text)
        {
            DateTime d;
            return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
        }

        internal static string FormatDate(DateTime d)
        {
            return d.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'.000Z'", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>An Atom entry (GData v2), read from and written to XML.</summary>
    public class AtomEntry : AtomBase
    {
        public AtomEntry()
        {
            Title = new AtomTextConstruct();
            Summary = new AtomTextConstruct();
            Content = new AtomContent();
            Authors = new List<AtomPerson>();
            Categories = new List<AtomCategory>();
            Links = new AtomLinkCollection();
        }

        public AtomId Id { get; set; }
        public AtomTextConstruct Title { get; set; }
        public AtomTextConstruct Summary { get; set; }
        public AtomContent Content { get; set; }
        public DateTime Published { get; set; }
        public DateTime Updated { get; set; }
        public List<AtomPerson> Authors { get; private set; }
        public List<AtomCategory> Categories { get; private set; }
        public AtomLinkCollection Links { get; private set; }
        /// <summary>The gd:etag attribute of the entry.</summary>
        public string Etag { get; set; }
        public AtomFeed Feed { get; set; }

        public AtomUri EditUri
        {
            get { return LinkHref("edit"); }
        }

        public AtomUri SelfUri
        {
            get { return LinkHref("self"); }
            set
            {
                Links.RemoveAll(l => l.Rel == "self");
                Links.Add(new AtomLink("application/atom+xml", "self") { HRef = value });
            }
        }

        public AtomUri AlternateUri
        {
            get { return LinkHref("alternate"); }
        }

        private AtomUri LinkHref(string rel)
        {
            AtomLink l = Links.FindService(rel, null);
            return l == null ? null : l.HRef;
        }

        public virtual void Parse(XmlElement element, AtomFeedParser parser)
        {
            Etag = element.HasAttribute("etag", BaseNameTable.gNamespace) ? element.GetAttribute("etag", BaseNameTable.gNamespace) : null;
            foreach (XmlNode n in element.ChildNodes)
            {
                if (!(n is XmlElement))
                {
                    continue;
                }
                XmlElement e = (XmlElement)n;
                if (e.NamespaceURI != BaseNameTable.NSAtom)
                {
                    ParseExtension(e, parser);
                    continue;
                }
                switch (e.LocalName)
                {
                    case "id": Id = new AtomId(e.InnerText.Trim()); break;
                    case "title": Title = new AtomTextConstruct { Text = e.InnerText, Type = Attr(e, "type") }; break;
                    case "summary": Summary = new AtomTextConstruct { Text = e.InnerText, Type = Attr(e, "type") }; break;
                    case "content":
                        Content = new AtomContent { Content = e.InnerText, Type = Attr(e, "type") };
                        if (e.HasAttribute("src"))
                        {
                            Content.Src = new AtomUri(e.GetAttribute("src"));
                        }
                        break;
                    case "published": Published = ParseDate(e.InnerText); break;
                    case "updated": Updated = ParseDate(e.InnerText); break;
                    case "author":
                        Authors.Add(new AtomPerson { Name = ChildText(e, "name"), Uri = ChildText(e, "uri"), Email = ChildText(e, "email") });
                        break;
                    case "category":
                        Categories.Add(new AtomCategory(Attr(e, "term"), e.HasAttribute("scheme") ? new AtomUri(e.GetAttribute("scheme")) : null) { Label = Attr(e, "label") });
                        break;
                    case "link":
                        Links.Add(new AtomLink(Attr(e, "type"), Attr(e, "rel")) { Title = Attr(e, "title"), HRef = new AtomUri(e.GetAttribute("href")) });
                        break;
                    default: ParseExtension(e, parser); break;
                }
            }
        }

        internal static string Attr(XmlElement e, string name)
        {
            return e.HasAttribute(name) ? e.GetAttribute(name) : null;
        }

        private static string ChildText(XmlElement e, string name)
        {
            XmlElement c = Child(e, null, name, BaseNameTable.NSAtom, false);
            return c == null ? null : c.InnerText;
        }

        public void SaveToXml(XmlWriter w)
        {
            string atom = BaseNameTable.NSAtom;
            w.WriteStartElement("entry", atom);
            if (Etag != null)
            {
                w.WriteAttributeString(BaseNameTable.gDataPrefix, "etag", BaseNameTable.gNamespace, Etag);
            }
            if (Id != null && Id.Content != null)
            {
                w.WriteElementString("id", atom, Id.Content);
            }
            if (Published != DateTime.MinValue)
            {
                w.WriteElementString("published", atom, FormatDate(Published));
            }
            if (Updated != DateTime.MinValue)
            {
                w.WriteElementString("updated", atom, FormatDate(Updated));
            }
            foreach (AtomCategory c in Categories)
            {
                w.WriteStartElement("category", atom);
                if (c.Scheme != null)
                {
                    w.WriteAttributeString("scheme", c.Scheme.Content);
                }
                w.WriteAttributeString("term", c.Term ?? "");
                if (c.Label != null)
                {
                    w.WriteAttributeString("label", c.Label);
                }
                w.WriteEndElement();
            }
            WriteText(w, "title", Title);
            WriteText(w, "summary", Summary);
            if (Content != null && (Content.Content != null || Content.Src != null))
            {
                w.WriteStartElement("content", atom);
                if (Content.Type != null)
                {
                    w.WriteAttributeString("type", Content.Type);
                }
                if (Content.Src != null)
                {
                    w.WriteAttributeString("src", Content.Src.Content);
                }
                else
                {
                    w.WriteString(Content.Content);
                }
                w.WriteEndElement();
            }
            foreach (AtomPerson p in Authors)
            {
                w.WriteStartElement("author", atom);
                w.WriteElementString("name", atom, p.Name ?? "");
                if (p.Uri != null)
                {
                    w.WriteElementString("uri", atom, p.Uri);
                }
                if (p.Email != null)
                {
                    w.WriteElementString("email", atom, p.Email);
                }
                w.WriteEndElement();
            }
            foreach (AtomLink l in Links)
            {
                w.WriteStartElement("link", atom);
                if (l.Rel != null)
                {
                    w.WriteAttributeString("rel", l.Rel);
                }
                if (l.Type != null)
                {
                    w.WriteAttributeString("type", l.Type);
                }
                w.WriteAttributeString("href", l.HRef == null ? "" : l.HRef.Content);
                w.WriteEndElement();
            }
            foreach (IExtensionElementFactory x in ExtensionElements)
            {
                x.Save(w);
            }
            w.WriteEndElement();
        }

        private static void WriteText(XmlWriter w, string name, AtomTextConstruct t)
        {
            if (t != null && t.Text != null)
            {
                w.WriteStartElement(name, BaseNameTable.NSAtom);
                w.WriteAttributeString("type", t.Type ?? "text");
                w.WriteString(t.Text);
                w.WriteEndElement();
            }
        }

        /// <summary>The entry as a UTF-8 Atom document.</summary>
        public byte[] ToXmlBytes()
        {
            MemoryStream ms = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                SaveToXml(w);
            }
            return ms.ToArray();
        }
    }

    /// <summary>The Atom entry class the published library derives its typed entries from.</summary>
    public class AbstractEntry : AtomEntry
    {
        public AbstractEntry()
        {
        }
    }

    public class AtomEntryCollection : List<AtomEntry>
    {
    }

    /// <summary>An Atom feed (or a single-entry document) with its openSearch counters.</summary>
    public class AtomFeed : AtomBase
    {
        public AtomFeed(Uri uriBase, IService service)
        {
            Uri = uriBase;
            Service = service;
            Entries = new AtomEntryCollection();
            Links = new AtomLinkCollection();
            Title = new AtomTextConstruct();
        }

        public Uri Uri { get; set; }
        public IService Service { get; set; }
        public AtomEntryCollection Entries { get; private set; }
        public AtomLinkCollection Links { get; private set; }
        public AtomId Id { get; set; }
        public AtomTextConstruct Title { get; set; }
        public int TotalResults { get; set; }
        public int StartIndex { get; set; }
        public int ItemsPerPage { get; set; }

        /// <summary>Makes the entry objects for this feed; used when a caller-chosen entry type is wanted.</summary>
        internal Func<AtomEntry> EntryFactory;

        /// <summary>The href of the rel="next" link, or null on the last page.</summary>
        public string NextChunk
        {
            get
            {
                AtomLink l = Links.FindService("next", null);
                return l == null || l.HRef == null ? null : l.HRef.Content;
            }
        }

        public virtual AtomEntry CreateFeedEntry()
        {
            return EntryFactory != null ? EntryFactory() : new AtomEntry();
        }

        public void Parse(XmlElement root, AtomFeedParser parser)
        {
            if (root.LocalName == "entry")
            {
                AddEntry(root, parser);
                TotalResults = 1;
                return;
            }
            foreach (XmlNode n in root.ChildNodes)
            {
                XmlElement e = n as XmlElement;
                if (e == null)
                {
                    continue;
                }
                if (e.NamespaceURI == BaseNameTable.NSAtom)
                {
                    switch (e.LocalName)
                    {
                        case "entry": AddEntry(e, parser); break;
                        case "id": Id = new AtomId(e.InnerText.Trim()); break;
                        case "title": Title.Text = e.InnerText; break;
                        case "link": Links.Add(new AtomLink(AtomEntry.Attr(e, "type"), AtomEntry.Attr(e, "rel")) { HRef = new AtomUri(e.GetAttribute("href")) }); break;
                        default: ParseExtension(e, parser); break;
                    }
                }
                else if (e.NamespaceURI == BaseNameTable.NSOpenSearch11)
                {
                    int v;
                    int.TryParse(e.InnerText.Trim(), out v);
                    switch (e.LocalName)
                    {
                        case "totalResults": TotalResults = v; break;
                        case "startIndex": StartIndex = v; break;
                        case "itemsPerPage": ItemsPerPage = v; break;
                    }
                }
                else
                {
                    ParseExtension(e, parser);
                }
            }
        }

        private void AddEntry(XmlElement e, AtomFeedParser parser)
        {
            AtomEntry entry = CreateFeedEntry();
            entry.Parse(e, parser);
            entry.Feed = this;
            Entries.Add(entry);
        }
    }

    /// <summary>Reads an Atom feed or entry document into an AtomFeed.</summary>
    public class AtomFeedParser
    {
        /// <summary>
        /// Loads the whole document into an XmlDocument and passes its root element to
        /// AtomFeed.Parse. The library's parser instead reads with an XmlReader and raises events
        /// for new entries and extension elements.
        /// </summary>
        public void Parse(Stream stream, AtomFeed feed)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(stream);
            feed.Parse(doc.DocumentElement, this);
        }
    }

    public class Atom10FeedParser : AtomFeedParser
    {
        public const string NSAtom = BaseNameTable.NSAtom;
        public const string ElementLink = "link";
    }
}
