using System;
using System.Collections;
using System.Collections.Generic;


namespace Google.GData.Client
{
    //////////////////////////////////////////////////////////////////////
    /// <summary>Splits a string into tokens.
    ///
    /// The tokens can be enumerated with <code>foreach</code> or
    /// turned into a dictionary with <code>CreateDictionary</code>,
    /// where every token at an even position is a key and the
    /// token that follows it is its value.
    /// </summary>
    //////////////////////////////////////////////////////////////////////
    [Serializable]
    public class TokenCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// Stays null when the source string is null; the enumerator then yields no tokens.
        /// </summary>
        string[] elements; 

        /// <summary>
        /// Plain split: every delimiter starts a new token, with no limit on how many are kept.
        /// </summary>
        public TokenCollection(String source, char[] delimiters){
            if (source != null)
            {
                elements = source.Split(delimiters);
            }
        }

        /// <summary>
        /// Keeps at most resultsPerLine tokens per split. Values beyond that are folded back into
        /// the last token with the delimiter restored, so key/value pairs stay aligned.
        /// </summary>
        public TokenCollection(String source, char delimiter, bool seperateLines, int resultsPerLine)
        {
            if (source != null)
            {
                if (seperateLines == true)
                {
                    String[] lines = source.Split(new char[1] {'\n'} );
                    // Upper bound on the token count. Lines shorter than resultsPerLine leave
                    // unused null slots at the end of the array.
                    int maxElements = lines.Length * resultsPerLine;
                    elements = new String[maxElements];
                    maxElements = 0;
                    foreach (String s in lines)
                    {
                        String[] values = s.Split(delimiter);

                        // handle the special case where the results per line 
                        // are higher than the actual results
                        int max = (values.Length >= resultsPerLine) ? 
                            resultsPerLine : values.Length;
                        for (int j = 0; j < max; j++)
                        {
                            elements[maxElements++] = values[j];
                        }
                        // this is for the special case of "|" as last char
                        // we need to complete the full number of elements
                        // this is needed because else we would end up with
                        // uneven numbers in the dictionary if we have a null
                        // value at the end of a line
                        for (int j = resultsPerLine; j < values.Length; j++)
                        {
                            // Example: "key|val|" with resultsPerLine 2 splits into "key", "val",
                            // "". This yields the tokens "key" and "val|".
                            elements[maxElements-1] = elements[maxElements-1] + delimiter + values[j];
                        }
                    }
                }
                else
                {
                    String[] values = source.Split(delimiter);

                    int max = (values.Length >= resultsPerLine) ? 
                        resultsPerLine : values.Length;
                    // Clamped so the array is exactly as long as the values found. For example,
                    // "a|b" with 3 gives two tokens.
                    resultsPerLine = max;

                    // handle the special case where the results per line 
                    // are higher than the actual results
                    elements = new String[resultsPerLine];

                    for (int j = 0; j < resultsPerLine; j++)
                    {
                        elements[j] = values[j];
                    }

                    // Example: "a|b|c|d" with resultsPerLine 2 gives "a" and "b|c|d".
                    for (int j = resultsPerLine; j < values.Length; j++)
                    {
                        elements[resultsPerLine-1] = elements[resultsPerLine-1] + delimiter + values[j];
                    }

                }
            }
        }

        /// <summary>creates a dictionary from the tokens with key and
        /// values being one after another
        /// e.g. A | B, creates the dictionary A=>B</summary>
        public Dictionary<string, string> CreateDictionary()
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();

            // Needs a non-null token array with an even count, since every key reads the token
            // after it. Dictionary.Add throws on a duplicate or null key.
            for (int i = 0; i < this.elements.Length; i= i + 2)
            {
                string key = this.elements[i];
                string value = this.elements[i + 1];
                dictionary.Add(key, value); 
            }
            return dictionary;
        }

        public TokenEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        #region Loosetyping Collection support
        // IEnumerable Interface Implementation:
        System.Collections.IEnumerator
           System.Collections.IEnumerable.GetEnumerator()
        {
            return (System.Collections.IEnumerator)(new TokenEnumerator(this));
        }

        #endregion

        /// <summary>
        /// implements the enumerator for the tokens
        /// provides foreach support.
        /// </summary>
        [Serializable]
        public class TokenEnumerator : System.Collections.IEnumerator
        {
            int position = -1;
            TokenCollection tokens;

            public TokenEnumerator(TokenCollection tokens)
            {
                this.tokens = tokens;
            }

            /// <summary>
            /// the implementation of the Current value for
            /// the TokenEnumerator, as of IEnumerator interface
            /// </summary>
            public string Current
            {
                get
                {
                    // Current is only valid after MoveNext has returned true; before that,
                    // position is -1.
                    if (tokens.elements != null)
                    {
                        return tokens.elements[position];
                    }
                    return null;
                }
            }

            /// <summary>
            /// the implementation of the MoveNext for
            /// the TokenEnumerator, as of IEnumerator interface
            /// </summary>
            public bool MoveNext()
            {
                // Stops at the last index. With no tokens this is false on the first call, so
                // foreach yields nothing.
                if ((tokens.elements == null) || (position >= tokens.elements.Length -1))
                {
                    return false;
                }
                position++;
                return true;
            }
            /// <summary>
            /// the implementation of the Reset for
            /// the TokenEnumerator, as of IEnumerator interface
            /// </summary>
            public void Reset()
            {
                // Back to before the first token, so the next MoveNext lands on index 0.
                position = -1;
            }

            // the loose typed implementation that needs to be
            // here as well.
            #region Loosetyping Collection support

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    if (tokens.elements != null)
                    {
                        return tokens.elements[position];
                    }
                    return null;
                }
            }
            
            #endregion
        } 
    }
}
