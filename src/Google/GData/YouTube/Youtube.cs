using System;
using Google.GData.Extensions;

namespace Google.GData.YouTube
{
    /// <summary>
    /// this class defines a YouTube uploaded element, that 
    /// contains the timestamp of the uploaded event of the assosciated 
    /// feed
    /// </summary>
    [Serializable]
    public partial class Uploaded : SimpleElement
    {
        /// <summary>
        /// default empty constructor, initializes iself
        /// </summary>
        public Uploaded()
            : base(XmlSchemaElement, YouTubeNameTable.YTPrefix, YouTubeNameTable.YTNamespace)
        {
        }

        /// <summary>
        /// default constructor, with value
        /// </summary>
        /// <param name="initValue"></param>
        public Uploaded(string initValue)
            : base(XmlSchemaElement, YouTubeNameTable.YTPrefix, YouTubeNameTable.YTNamespace, initValue)
        {
        }
    }

    /// <summary>
    /// this class defines a YouTube media credit element, that 
    /// </summary>
    [Serializable]
    public class MediaCredit : Google.GData.Extensions.MediaRss.MediaCredit
    {
        /// <summary>
        /// default empty constructor, initializes iself
        /// </summary>
        public MediaCredit()
            : base()
        {
            // Registers the YouTube namespace for the type attribute so it is written with that
            // prefix.
            this.AttributeNamespaces.Add(YouTubeNameTable.Type, YouTubeNameTable.YTNamespace);
            // Added with a null value so the attribute exists before Type is ever assigned.
            this.Attributes.Add(YouTubeNameTable.Type, null);
        }

        ///<summary>specifies the string in question, the type of the media credit</summary> 
        public string Type
        {
            // Reads as null until a type has been set.
            get { return this.Attributes[YouTubeNameTable.Type] as String; }
            set { this.Attributes[YouTubeNameTable.Type] = value;  }
        }
    }

    /// <summary>
    /// defines the last name element of a user profile
    /// </summary>
    [Serializable]
    public partial class LastName : Google.GData.Extensions.SimpleElement
    {
        /// <summary>
        /// default empty constructor, initializes iself
        /// </summary>
        public LastName()
            : base(XmlSchemaElement, YouTubeNameTable.YTPrefix, YouTubeNameTable.YTNamespace)
        {
        }
        /// <summary>
        /// default constructor, with value
        /// </summary>
        /// <param name="initValue"></param>
        public LastName(string initValue)
            : base(XmlSchemaElement, YouTubeNameTable.YTPrefix, YouTubeNameTable.YTNamespace, initValue)
        {
        }
    }

    /// <summary>
    /// defines the hobbies element of a user profile
    /// </summary>
    [Serializable]
    public partial class Hobbies : SimpleElement
    {
        /// <summary>
        /// default empty constructor, initializes iself
        /// </summary>
        public Hobbies()
            : base(XmlSchemaElement, YouTubeNameTable.YTPrefix, YouTubeNameTable.YTNamespace)
        {
        }
        /// <summary>
        /// default constructor, with value
        /// </summary>
        /// <param name="initValue"></param>
        public Hobbies(string initValue)
            : base(XmlSchemaElement, YouTubeNameTable.YTPrefix, YouTubeNameTable.YTNamespace, initValue)
        {
        }
    }
}
