using System;
using System.Runtime.Serialization;

namespace Google.GData.Client
{
    /// <summary>
    /// ClientFeedException, derived from LoggedException, for errors
    /// raised while handling a client feed.
    /// </summary>
    [Serializable]
    public class ClientFeedException : LoggedException
    {
        /// <summary>
        /// initializes the object, should only be used by 
        /// derived classes
        /// </summary>
        public ClientFeedException() : base()
        {
        }

        /// <summary>
        /// Constructor that sets a non-empty Exception::Message.
        /// </summary>
        /// <param name="msg">The message for this exception.</param>
        public ClientFeedException(string msg)
            : base(msg)
        {
        }

        /// <summary>
        /// Constructor that takes a serialization object and context.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected ClientFeedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
            : base(info,context)
        {
        }

        /// <summary>
        /// Constructor that sets a non-empty Exception.Message.
        /// </summary>
        /// <param name="msg">The message for this exception.</param>
        /// <param name="innerException">An inner exception</param>
        public ClientFeedException(string msg,  Exception innerException) 
            : base(msg, innerException)
        {
        }
    }
}
