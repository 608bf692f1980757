using System;
using System.Collections.Generic;
using Google.GData.Client;
namespace Google.GData.YouTube
{
    /// <summary>
    /// This class represents a youtube comment entry
    /// </summary>
    [Serializable]
    public class CommentEntry : AbstractEntry
    {
        /// <summary>
        /// default empty constructor
        /// </summary>
        public CommentEntry()
            : base()
        {
        }

        /// <summary>
        /// if you know the uri of this comment on the server, 
        /// call this to add a "in reply to" that original comment
        /// </summary>
        /// <param name="theOriginalComment">the original comment to reply to</param>
        public void ReplyTo(CommentEntry theOriginalComment)
        {
            // The reply link points at the original's self URI, so without one nothing is added
            // and the call fails.
            if (theOriginalComment.SelfUri == null)
            {
                throw new ArgumentException(YouTubeNameTable.YouTubeResponseComment);
            }
            // The link type is the Atom namespace joined to the link element name by "#"; the rel
            // marks it as a reply.
            AtomLink link = new AtomLink(Atom10FeedParser.NSAtom + "#" + Atom10FeedParser.ElementLink, 
                YouTubeNameTable.YouTubeCommentEntriesRel);
            link.HRef = theOriginalComment.SelfUri;
            this.Links.Add(link);
        }

        /// <summary>
        /// returns any existing replies to this comment
        /// </summary>
        public List<AtomLink> Replies
        {
            // Looks links up by the same rel that ReplyTo writes, so replies added locally are
            // listed here too.
            get { return this.Links.FindServiceList(YouTubeNameTable.YouTubeCommentEntriesRel,
                Google.GData.Client.BaseNameTable.NSAtom + "#" + Atom10FeedParser.ElementLink); }
        }
    }

    /// <summary>Class representing the query URI for a YouTube
    /// activity feed.
    /// </summary>
    [Serializable]
    public class ActivitiesQuery : FeedQuery
    {
        /// <summary>URI address for video activities feed.</summary>
        public const string ActivityFeedUri = "http://gdata.youtube.com/feeds/api/users/default/friendsactivity";

        /// <summary>
        /// Constructor, creates a new instance of ActivitiesQuery
        /// </summary>
        public ActivitiesQuery()
            : base(YouTubeQuery.ActivityFeedUri)
        {
        }

    }

}
