#region Using directives

using System;
using System.Runtime.Serialization;

#endregion

namespace Google.GData.Client
{
    ///////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Exception that is thrown when an error occurs during batch request processing.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////
    [Serializable]
    public class GDataBatchRequestException : LoggedException
    {
        /// <summary>
        /// Only the AtomFeed constructor sets this. Every other constructor, including the
        /// deserializing one, leaves it null, so BatchResult must be checked before use.
        /// </summary>
        private AtomFeed batchResult;

        /// <summary>
        /// Empty constructor.
        /// </summary>
        public GDataBatchRequestException()
        {
        }

        /// <summary>
        /// Only batch result constructor.
        /// </summary>
        /// <param name="batchResult"></param>
        public GDataBatchRequestException(AtomFeed batchResult)
        {
            // Carries no message of its own. The failed entries must be read from the feed.
            this.batchResult = batchResult;
        }

        /// <summary>Constructor.</summary>
        /// <param name="msg">Optional message for the exception.</param>
        public GDataBatchRequestException(string msg) : base(msg) { }

        /// <summary>Constructor.</summary>
        /// <param name="info">serialization information</param>
        /// <param name="context">if deserializing</param>
        protected GDataBatchRequestException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        
        /// <summary>Constructor.</summary>
        /// <param name="msg">Optional message for the exception.</param>
        /// <param name="innerException">Inner exception.</param>
        public GDataBatchRequestException(string msg, Exception innerException) : base(msg, innerException) { }

        /// <summary>
        /// gets the batch result. 
        /// If set, then this contains the errors, that need
        /// to be examined.
        /// </summary>
        public AtomFeed BatchResult
        {
            // May be null; see the field above.
            get
            {
                return this.batchResult;
            }
        }
    } // class GDataBatchRequestException
} // namespace Google.GData.Client
