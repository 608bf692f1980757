/*
 * Computes a checksum key for a URL and uses it to ask a remote toolbar query service for that
 * URL's rank. PerfectHash prefixes the URL with "info:". It folds the characters into three 32-bit
 * accumulators, twelve at a time through mix, then adds the length and the leftover characters
 * before a final mix. MyPR builds the query URL from that key and the raw URL, downloads the reply
 * through WebHelper and extracts the rank number from it.
 */
using System;
using System.Text.RegularExpressions;

namespace AdminYourTube
{
    public class GooglePageRank
    {
        const uint GOOGLE_MAGIC = 0xE6359A60;
        /// <summary>
        /// Three rounds of subtract, subtract, xor-shift on a, b and c, updated in place through
        /// ref, each step using the newest values of the others, so the statement order fixes the
        /// result; it relies on uint arithmetic wrapping.
        /// </summary>
        static void mix(ref uint a, ref uint b, ref uint c)
        {
            a = a - b; a = a - c; a = a ^ (c >> 13);
            b = b - c; b = b - a; b = b ^ (a << 8);
            c = c - a; c = c - b; c = c ^ (b >> 13);

            a = a - b; a = a - c; a = a ^ (c >> 12);
            b = b - c; b = b - a; b = b ^ (a << 16);
            c = c - a; c = c - b; c = c ^ (b >> 5);

            a = a - b; a = a - c; a = a ^ (c >> 3);
            b = b - c; b = b - a; b = b ^ (a << 10);
            c = c - a; c = c - b; c = c ^ (b >> 15);
        }

        public static string PerfectHash(string theURL)
        {
            string url = "info:" + theURL;
            // Hash it
            uint len = (uint)(url.Length);
            uint a, b;
            uint c = GOOGLE_MAGIC;
            uint k = 0;
            uint rem = (uint)len;

            a = b = 0x9e3779b9;

            // Each 12-character block is packed little-endian, four characters per accumulator:
            // url[k] lands in the low byte of a and url[k+3] is shifted by 24. For a 25-character
            // string, blocks start at k=0 and k=12, leaving rem=1.
            while (rem >= 12)
            {
                a += (uint)(url[(int)k + 0] + (url[(int)k + 1] << 8) + (url[(int)k + 2] << 16) + (url[(int)k + 3] << 24));
                b += (uint)(url[(int)k + 4] + (url[(int)k + 5] << 8) + (url[(int)k + 6] << 16) + (url[(int)k + 7] << 24));
                c += (uint)(url[(int)k + 8] + (url[(int)k + 9] << 8) + (url[(int)k + 10] << 16) + (url[(int)k + 11] << 24));

                mix(ref a, ref b, ref c);

                k += 12;
                rem -= 12;
            }

            // The total length is mixed into c before the leftover characters are added.
            c = c + (uint)(len);

            // Each case adds its character and jumps to the next lower case, so rem=9 adds
            // url[k+8] to c, then all four leftover characters to b and to a; with rem=1 only
            // url[k] goes into a, and rem=0 adds nothing.
            switch (rem)
            {

                // all the case statements fall through
                case 11:
                    c += ((uint)url[(int)k + 10] << 24);
                    goto case 10;
                case 10:
                    c += ((uint)url[(int)k + 9] << 16);
                    goto case 9;
                case 9:
                    c += ((uint)url[(int)k + 8] << 8);
                    goto case 8;
                /* the first byte of c is reserved for the length */
                case 8:
                    b += ((uint)url[(int)k + 7] << 24);
                    goto case 7;
                case 7:
                    b += ((uint)url[(int)k + 6] << 16);
                    goto case 6;
                case 6:
                    b += ((uint)url[(int)k + 5] << 8);
                    goto case 5;
                case 5:
                    b += ((uint)url[(int)k + 4]);
                    goto case 4;
                case 4:
                    a += ((uint)url[(int)k + 3] << 24);
                    goto case 3;
                case 3:
                    a += ((uint)url[(int)k + 2] << 16);
                    goto case 2;
                case 2:
                    a += ((uint)url[(int)k + 1] << 8);
                    goto case 1;
                case 1:
                    a += (uint)(url[(int)k + 0]);
                    break;
                default:
                    break;
            }

            // hash function
            mix(ref a, ref b, ref c);

            // The key is "6" followed by the decimal value of c, so c=12345 gives "612345".
            string myKey = "6" + c;
            return myKey;
        }

        public static int MyPR(string myURL)
        {
            string myKey = PerfectHash(myURL);
            // myURL is inserted as given after "info:", and the same string is the one hashed.
            string url = string.Format(@"http://toolbarqueries.google.com/tbr?client=navclient-auto&hl=en&ch={0}&ie=UTF-8&oe=UTF-8&features=Rank&q=info:{1}",
                myKey, myURL);
            try
            {
                string theCookieVal = WebHelper.DownloadWebPage(url);
                if (theCookieVal.Length == 0)
                    return 0;
                // Group 1 holds the digits after "Rank_1:", a single digit and a colon. With no
                // match the group value is empty and int.Parse throws, so the catch below also
                // yields -1 for an unrecognised reply.
                return int.Parse(Regex.Match(theCookieVal, "Rank_1:[0-9]:([0-9]+)").Groups[1].Value);
            }
            catch (Exception)
            {
                return -1; // no internet connection to update PR
            }
        }
    }
}
