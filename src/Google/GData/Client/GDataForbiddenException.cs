using System;
using System.Net;

namespace Google.GData.Client
{
    /// <summary>
    /// a derived exception from GDataRequestException, which should be
    /// thrown if ther is an HTTP Forbidden condition present
    /// </summary>
    [Serializable]
    public class GDataForbiddenException : GDataRequestException
    {
        /// <summary>
        /// constructs the exception with an embedded message and
        /// the web response that caused it
        /// </summary>
        /// <param name="msg">the embedded message</param>
        /// <param name="response">the response object from the response</param>
        public GDataForbiddenException(string msg, WebResponse response)
            : base(msg)
        {
            // The base constructor only takes the message, so the response is stored here for
            // callers to inspect.
            this.webResponse = response;
        }
    }
}
