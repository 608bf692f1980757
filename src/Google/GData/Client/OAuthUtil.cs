using System;
using System.Text;
using System.Globalization;

namespace Google.GData.Client
{
    /// <summary>The OAuthUtil class simplifies common operations
    /// performed in OAuth.</summary>
    [Serializable]
    public class OAuthUtil : OAuthBase
    {
        /// <summary>OAuth utiltity class.</summary>
        public OAuthUtil()
            : base() { }

        /// <summary>Provides a convenience method to simplify
        /// generating an OAuth Authorization header w/ the 2-legged
        /// flavor of OAuth.</summary>
        public static string GenerateHeader(Uri uri, 
            string consumerKey, string consumerSecret, string httpMethod)
        {
            // The two-legged form signs with an empty token and secret, so no oauth_token is
            // written.
            return GenerateHeader(uri, consumerKey, consumerSecret, string.Empty, string.Empty, httpMethod);
        }

        /// <summary>Provides a convenience method to simplify
        /// generating an OAuth Authorization header w/ the 3-legged
        /// flavor of OAuth.</summary>
        public static string GenerateHeader(Uri uri, 
            string consumerKey, string consumerSecret, string token, string tokenSecret, string httpMethod)
        {
            OAuthUtil helper = new OAuthUtil();
            string timestamp = helper.GenerateTimeStamp();
            string nonce = helper.GenerateNonce();
            // The method is upper-cased before signing, so "get" and "GET" produce the same
            // signature.
            string signature = helper.GenerateSignature(uri, consumerKey,
                consumerSecret, token, tokenSecret, httpMethod.ToUpper(), timestamp, nonce);

            StringBuilder header = new StringBuilder();
            header.Append("OAuth ");

            // add the oauth nonce, signature, etc.
            header.AppendFormat("oauth_nonce=\"{0}\",", EncodingPerRFC3986(nonce));
            // Every value is encoded per RFC 3986 before being quoted.
            header.AppendFormat("oauth_timestamp=\"{0}\",", EncodingPerRFC3986(timestamp));
            header.AppendFormat("oauth_consumer_key=\"{0}\",", EncodingPerRFC3986(consumerKey));
            // The token is written only when one is given.
            if (!string.IsNullOrEmpty(token))
                header.AppendFormat("oauth_token=\"{0}\",", EncodingPerRFC3986(token));
            header.Append("oauth_signature_method=\"HMAC-SHA1\",");
            // The signature comes last and is the only field without a trailing comma.
            header.AppendFormat("oauth_signature=\"{0}\"", EncodingPerRFC3986(signature));

            // now return the header string
            return header.ToString();
        }

        /// <summary>This method computes a string suitable for use
        /// as an OAuth "nonce" parameter.</summary>
        /// <returns>OAuth nonce string</returns>
        public override string GenerateNonce()
        {
            // A GUID without hyphens gives 32 lowercase hex characters, new on every call.
            return Guid.NewGuid().ToString().ToLower().Replace("-", "");
        }

        /// <summary>This method computes a string suitable for use
        /// as an OAuth "timestamp" parameter.</summary>
        /// <returns>OAuth timestamp string</returns>
        public override string GenerateTimeStamp()
        {
            // Whole seconds since the Unix epoch. Invariant culture guarantees a dot, so
            // 1234567890.75 is cut to "1234567890".
            string timestamp = (((TimeSpan)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0))).TotalSeconds).ToString(CultureInfo.InvariantCulture);
            int dotIndex = timestamp.IndexOf('.');
            if (dotIndex != -1) {
                timestamp = timestamp.Substring(0, dotIndex);
            }
            return timestamp;
        }
    }
}
