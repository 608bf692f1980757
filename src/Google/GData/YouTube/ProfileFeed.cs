using System;

using Google.GData.Client;
using Google.GData.Extensions;

namespace Google.GData.YouTube
{
    /// <summary>
    /// the ProfileFeed
    /// </summary>
    [Serializable]
    public class ProfileFeed : YouTubeFeed
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ProfileFeed(Uri uriBase, IService iService) : base(uriBase, iService)
        {

        }


        ///<summary>creates an ProfileEntry</summary>
        /// <returns> AtomEntry </returns>
        public override AtomEntry CreateFeedEntry()
        {
            // Entries parsed from this feed are created as ProfileEntry, so they can be cast to
            // it.
            return new ProfileEntry();
        }
    }
}
