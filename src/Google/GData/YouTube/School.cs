using System;
using Google.GData.Client;
using Google.GData.Extensions;

namespace Google.GData.YouTube
{
    /// <summary>
    /// Reads and writes a "school" element under the YouTube prefix and namespace. The
    /// initial-value constructor sets its content.
    /// </summary>
    [Serializable]
    public class School : SimpleElement {
        /// <summary>
        /// default constructor
        /// </summary>
        public School() : base("school", YouTubeNameTable.XmlPrefix, YouTubeNameTable.xmlnsYouTube)
        {}
        /// <summary>
        /// constructor with the initial value
        /// </summary>
        /// <param name="initValue">the initial value for this element</param>
        ///
        public School(string initValue) : base("school", YouTubeNameTable.XmlPrefix, YouTubeNameTable.xmlnsYouTube, initValue)
        {}
    }
}
