using System.Resources;

namespace AdminYourTube.My.Resources
{
    internal static class Upload
    {
        /// <summary>Placeholder shown in a video URL cell.</summary>
        internal static string Message_Description_Call { get { return "Enter the video URL"; } }

        /// <summary>Placeholder shown in an empty video URL cell.</summary>
        internal static string Message_Description_NewCall { get { return "Enter a new video URL"; } }
    }

    internal static class General
    {
        /// <summary>Appended to text that is cut short.</summary>
        internal static string Message_Truncated { get { return "..."; } }
    }

    internal static class Filter
    {
        /// <summary>Put before a description shown over a tile.</summary>
        internal static string Message_BeginOverlay { get { return "Description: "; } }
    }

    /// <summary>
    /// The rank and rating images, named "StarRank" + N + "Image" for N from 0 to 10.
    /// </summary>
    internal static class Image
    {
        internal static ResourceManager ResourceManager
        {
            get { return Properties.Resources.ResourceManager; }
        }
    }
}
