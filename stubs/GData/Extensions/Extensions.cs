// Stands in for the Google GData .NET client library (Google.GData.Extensions, .MediaRss, .Location,
// .Apps): the extension element base classes, the GData/Media RSS/GeoRSS elements the program reads,
// and the name tables. A small replacement written for this project, not Google's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Google.GData.Client;

namespace Google.GData.Extensions
{
    /// <summary>An element with attributes (and, in SimpleElement, text), read and written generically.</summary>
    public class ExtensionBase : IExtensionElementFactory
    {
        private SortedList attributes = new SortedList();
        private SortedList attributeNamespaces = new SortedList();

        public ExtensionBase(string name, string prefix, string ns)
        {
            XmlName = name;
            XmlPrefix = prefix;
            XmlNameSpace = ns;
        }

        public string XmlName { get; private set; }
        public string XmlNameSpace { get; private set; }
        public string XmlPrefix { get; private set; }
        /// <summary>Attribute local name to value; null values are not written.</summary>
        public SortedList Attributes { get { return attributes; } }
        /// <summary>Attribute local name to its namespace, for attributes outside the empty namespace.</summary>
        public SortedList AttributeNamespaces { get { return attributeNamespaces; } }

        /// <summary>A copy of this prototype filled from the node's attributes and content.</summary>
        public virtual IExtensionElementFactory CreateInstance(XmlNode node, AtomFeedParser parser)
        {
            // This stub reads any node it is given, unlike the GData library, whose
            // ExtensionBase.CreateInstance returns null when the node's local name or namespace
            // differs from this element's.
            ExtensionBase e = (ExtensionBase)MemberwiseClone();
            e.attributes = new SortedList(attributes);
            e.attributeNamespaces = new SortedList(attributeNamespaces);
            if (node != null)
            {
                foreach (XmlAttribute a in node.Attributes)
                {
                    if (a.Prefix != "xmlns" && a.Name != "xmlns")
                    {
                        e.attributes[a.LocalName] = a.Value;
                    }
                }
                e.ProcessChildNodes(node);
            }
            return e;
        }

        protected virtual void ProcessChildNodes(XmlNode node)
        {
        }

        public void Save(XmlWriter writer)
        {
            writer.WriteStartElement(XmlPrefix, XmlName, XmlNameSpace);
            foreach (DictionaryEntry a in attributes)
            {
                if (a.Value == null)
                {
                    continue;
                }
                string ns = attributeNamespaces[a.Key] as string;
                if (ns != null)
                {
                    writer.WriteAttributeString((string)a.Key, ns, Convert.ToString(a.Value, CultureInfo.InvariantCulture));
                }
                else
                {
                    writer.WriteAttributeString((string)a.Key, Convert.ToString(a.Value, CultureInfo.InvariantCulture));
                }
            }
            SaveInnerXml(writer);
            writer.WriteEndElement();
        }

        protected virtual void SaveInnerXml(XmlWriter writer)
        {
        }
    }

    /// <summary>An element whose text is its value.</summary>
    public class SimpleElement : ExtensionBase
    {
        public SimpleElement(string name, string prefix, string ns) : base(name, prefix, ns)
        {
        }

        public SimpleElement(string name, string prefix, string ns, string initValue) : base(name, prefix, ns)
        {
            Value = initValue;
        }

        public string Value { get; set; }

        protected override void ProcessChildNodes(XmlNode node)
        {
            Value = node.InnerText;
        }

        protected override void SaveInnerXml(XmlWriter writer)
        {
            if (Value != null)
            {
                writer.WriteString(Value);
            }
        }
    }

    /// <summary>An element whose "value" attribute is its value.</summary>
    public class SimpleAttribute : ExtensionBase
    {
        public SimpleAttribute(string name, string prefix, string ns) : base(name, prefix, ns)
        {
        }

        public string Value
        {
            get { return Attributes[AtomParserNameTable.XmlAttributeValue] as string; }
            set { Attributes[AtomParserNameTable.XmlAttributeValue] = value; }
        }
    }

    public class ExtensionCollection<T> : List<T> where T : class, IExtensionElementFactory
    {
        /// <summary>Reads every child of the node that matches T's name and namespace.</summary>
        public static ExtensionCollection<T> FromChildren(XmlNode parent, T proto)
        {
            ExtensionCollection<T> list = new ExtensionCollection<T>();
            if (parent != null)
            {
                foreach (XmlNode n in parent.ChildNodes)
                {
                    if (n is XmlElement && n.LocalName == proto.XmlName && n.NamespaceURI == proto.XmlNameSpace)
                    {
                        list.Add((T)proto.CreateInstance(n, null));
                    }
                }
            }
            return list;
        }
    }

    /// <summary>Names of the gd:rating element's attributes; OpenSearchNamespace is the OpenSearch namespace.</summary>
    public class GMediaNameTable
    {
        public const string gPrefix = BaseNameTable.gDataPrefix;
        public const string OpenSearchNamespace = BaseNameTable.NSOpenSearch11;
        public const string Min = "min";
        public const string Max = "max";
        public const string NumRaters = "numRaters";
        public const string Average = "average";
        public const string DefaultMinRating = "1";
        public const string DefaultMaxRating = "5";
        public const string GMediaMaxOutOfRange = "The maximum rating must be 5";
        public const string GMediaMinOutOfRange = "The minimum rating must be 1";
        public const string GMediaValueOutOfRange = "The rating must be between 1 and 5";
    }

    public class EMail : ExtensionBase
    {
        public EMail() : base("email", BaseNameTable.gDataPrefix, BaseNameTable.gNamespace) { }
    }

    public class IMAddress : ExtensionBase
    {
        public IMAddress() : base("im", BaseNameTable.gDataPrefix, BaseNameTable.gNamespace) { }
    }

    public class Organization : ExtensionBase
    {
        public Organization() : base("organization", BaseNameTable.gDataPrefix, BaseNameTable.gNamespace) { }
    }

    public class PhoneNumber : SimpleElement
    {
        public PhoneNumber() : base("phoneNumber", BaseNameTable.gDataPrefix, BaseNameTable.gNamespace) { }
    }

    public class Name : ExtensionBase
    {
        public Name() : base("name", BaseNameTable.gDataPrefix, BaseNameTable.gNamespace) { }
    }

    public class StructuredPostalAddress : ExtensionBase
    {
        public StructuredPostalAddress() : base("structuredPostalAddress", BaseNameTable.gDataPrefix, BaseNameTable.gNamespace) { }
    }
}

namespace Google.GData.Extensions.Apps
{
    public class AppsNameTable
    {
        /// <summary>Used by EmailListElement as its element name.</summary>
        public const string NSAppsMail = "emailList";
        public const string XmlAppsPrefix = "apps";
        public const string XmlAppsNamespace = "http://schemas.google.com/apps/2006";
        public const string XmlAttributeEmailListName = "name";
    }
}

namespace Google.GData.Extensions.MediaRss
{
    public class MediaRssNameTable
    {
        public const string mediaRssPrefix = "media";
        public const string NSMediaRss = "http://search.yahoo.com/mrss/";
    }

    public class MediaThumbnail : ExtensionBase
    {
        public MediaThumbnail() : base("thumbnail", MediaRssNameTable.mediaRssPrefix, MediaRssNameTable.NSMediaRss) { }

        public string Url
        {
            get { return Attributes["url"] as string; }
            set { Attributes["url"] = value; }
        }
    }

    public class MediaContent : ExtensionBase
    {
        public MediaContent() : base("content", MediaRssNameTable.mediaRssPrefix, MediaRssNameTable.NSMediaRss) { }

        public string Url
        {
            get { return Attributes["url"] as string; }
            set { Attributes["url"] = value; }
        }
    }

    public class MediaPlayer : ExtensionBase
    {
        public MediaPlayer() : base("player", MediaRssNameTable.mediaRssPrefix, MediaRssNameTable.NSMediaRss) { }

        public string Url
        {
            get { return Attributes["url"] as string; }
            set { Attributes["url"] = value; }
        }
    }

    public class MediaCategory : SimpleElement
    {
        public MediaCategory() : base("category", MediaRssNameTable.mediaRssPrefix, MediaRssNameTable.NSMediaRss) { }
    }

    public class MediaCredit : SimpleElement
    {
        public MediaCredit() : base("credit", MediaRssNameTable.mediaRssPrefix, MediaRssNameTable.NSMediaRss) { }
    }
}

namespace Google.GData.Extensions.Location
{
    /// <summary>georss:where with a gml:Point/gml:pos "latitude longitude".</summary>
    public class GeoRssWhere : ExtensionBase
    {
        public const string NSGeoRss = "http://www.georss.org/georss";
        public const string NSGml = "http://www.opengis.net/gml";

        public GeoRssWhere() : base("where", "georss", NSGeoRss) { }

        public double Latitude { get; set; }
        public double Longitude { get; set; }

        protected override void ProcessChildNodes(XmlNode node)
        {
            XmlElement pos = Client.AtomBase.Child(Client.AtomBase.Child(node, "gml", "Point", NSGml, false), "gml", "pos", NSGml, false);
            string[] parts = pos == null ? new string[0] : pos.InnerText.Split(new[] { ' ', '\t', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 2)
            {
                Latitude = double.Parse(parts[0], CultureInfo.InvariantCulture);
                Longitude = double.Parse(parts[1], CultureInfo.InvariantCulture);
            }
        }
    }
}
