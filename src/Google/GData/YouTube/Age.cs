using System;
using Google.GData.Client;
using Google.GData.Extensions;

namespace Google.GData.YouTube
{
    /// <summary>
    /// Reads and writes an "age" element under the YouTube prefix and namespace. The initial-value
    /// constructor sets its content.
    /// </summary>
    [Serializable]
    public class Age : SimpleElement {
        /// <summary>
        /// default constructor
        /// </summary>
        public Age() : base("age", YouTubeNameTable.XmlPrefix, YouTubeNameTable.xmlnsYouTube)
        {}
        /// <summary>
        /// constructor with the initial value
        /// </summary>
        /// <param name="initValue">the initial value for this element</param>
        ///
        public Age(string initValue) : base("age", YouTubeNameTable.XmlPrefix, YouTubeNameTable.xmlnsYouTube, initValue)
        {}
    }
}
