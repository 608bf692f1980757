/*
 * Typed data row for a search result entry. Each property reads or writes the column named by its
 * string literal through the Get and Set methods inherited from DataRowBase, and the class adds no
 * logic of its own. The constructor only forwards the DataRowBuilder, which has no public
 * constructor, so rows come from a DataTable rather than from new.
 */
using System;
using System.Data;

using System.ComponentModel;

namespace AdminYourTube.DataTypes {
    [Serializable]
    [UIType(typeof(UserControls.ctrSearchEngine), typeof(UserControls.SearchWebSearchControl), typeof(AdminYourTube.Res.Images), "searchengine", false, true, "Web Search", "Please select keyword or phrase")]
    [CategoryAttribute("searchengine")]
    public class SearchEngine : DataRowBase {
        public SearchEngine(DataRowBuilder rowBuilder)
            : base(rowBuilder) {
        }
        /// <summary>
        /// DataObjectField(true) marks Engine as a primary key field in component metadata. URL
        /// carries the same mark, so the key described is the pair, not either field alone.
        /// </summary>
        [DataObjectField(true)]
        public String Engine {
            get { return Get<String>("Engine"); }
            set {
                Set("Engine", value);
            }
        }
        public String SearchKeyword {
            get { return Get<String>("SearchKeyword"); }
            set {
                Set("SearchKeyword", value);
            }
        }
        public int Rank {
            get { return Get<int>("Rank"); }
            set {
                Set("Rank", value);
            }
        }
        [DataObjectField(true)]
        public String URL {
            get { return Get<String>("URL"); }
            set {
                Set("URL", value);
            }
        }
        public string PageTitle {
            get { return Get<string>("PageTitle"); }
            set {
                Set("PageTitle", value);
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
