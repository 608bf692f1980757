/*
 * Typed row pairing a URL with its PageRank and BackLinks, each stored under a same-named column
 * through DataRowBase's Get and Set.
 */
using System;
using System.Data;

using System.ComponentModel;

namespace AdminYourTube.DataTypes {
    [Serializable]
    [CategoryAttribute("urlrank")]
    [UrlRankUIType()]
    public class UrlRank : DataRowBase {
        public UrlRank(DataRowBuilder rowBuilder)
            : base(rowBuilder) {
        }
        /// <summary>
        /// The two true arguments mark URL as both primary key and identity, unlike SearchEngine,
        /// where URL is one of two key fields.
        /// </summary>
        [DataObjectField(true, true)]
        public String URL {
            get { return Get<String>("URL"); }
            set {
                Set("URL", value);
            }
        }
        public int PageRank {
            get { return Get<int>("PageRank"); }
            set {
                Set("PageRank", value);
            }
        }
        public long BackLinks {
            get { return Get<long>("BackLinks"); }
            set {
                Set("BackLinks", value);
            }
        }
    }
}
