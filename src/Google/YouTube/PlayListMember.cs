using System;

namespace Google.YouTube
{
	/// <summary>
    /// Class representing a PlaylistEntry in the YouTube data model.
    /// </summary>
    [Serializable]
    public class PlayListMember : Video
    {
        /// <summary>
        /// default empty constructor
        /// </summary>
        public PlayListMember()
        {
        }

        /// <summary>
        /// makes sure the inner object is not null
        /// by setting it to a playlistEntry when it is empty
        /// </summary>
        protected override void EnsureInnerObject()
        {
            if (AtomEntry == null)
            {
                AtomEntry = new Google.GData.YouTube.PlaylistEntry();
            }
        }

        /// <summary>
        /// accessor method to the inner atomEntry object as
        /// a PlaylistEntry, which could be NULL
        /// </summary>
        public Google.GData.YouTube.PlaylistEntry PlaylistEntry
        {
            get { return this.AtomEntry as Google.GData.YouTube.PlaylistEntry; }
        }

        /// <summary>
        /// accessor to the playlist internal position property
        /// </summary>
        public int Position
        {
            get
            {
                if (this.PlaylistEntry != null)
                {
                    // -1 is returned when the inner entry is missing or is not a PlaylistEntry.
                    return this.PlaylistEntry.Position;
                }
                return -1;
            }
            set
            {
                // Creates a PlaylistEntry only when there is no inner entry at all.
                this.EnsureInnerObject();
                this.PlaylistEntry.Position = value;
            }
        }
    }

}
