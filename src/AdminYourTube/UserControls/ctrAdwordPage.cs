/*
 * Hosts a web browser on the keyword tool page and turns the table the page shows into rows for
 * the rest of the program. ShowAdwordPage starts navigation. Every 500 ms the timer tick reads the
 * rendered HTML, once the control is visible, the browser is idle and it is on the keyword tool
 * URL. The HTML is parsed with HtmlAgilityPack into a DataTableManger of AdwordKeyword rows. When
 * the row titles differ from the previously accepted table, that table becomes LastResult and
 * SearchComplete is raised. The hidden Click Me button relabels the page's add-all controls and
 * clicks the add-all button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AdminYourTube.DataTypes;

namespace AdminYourTube.UserControls
{
    public partial class ctrAdwordPage : UserControl
    {
        /// <summary>
        /// Replaced by a new table only when UpdateFromHtml accepts one whose titles differ from
        /// the previous table.
        /// </summary>
        public DataTableManger LastResult { get; private set; }
        /// <summary>
        /// Compares the keyword of each accepted table with the previous one; the first accepted
        /// table with a non-null keyword gives true, since lastKeyword starts null.
        /// </summary>
        public bool IsNewKeyword{get;private set;}
        /// <summary>
        /// IfAdwordUrlLoaded matches this as a case-insensitive prefix of the browser URL.
        /// </summary>
        public const string AdwordsKeyWordURL = "https://adwords.google.com/o/KeywordTool";
        public const string AdwordsBaseURL = "https://adwords.google.com/";


        public ctrAdwordPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised with this control as its argument after LastResult and IsNewKeyword have been
        /// updated.
        /// </summary>
        public event SearchCompleteEventHandler SearchComplete;

        // ------------------ Events Area -----------------------
        
        private void tmrSearchProgress_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while the page is parsed, so no further tick is handled before
            // this one ends.
            tmrSearchProgress.Enabled = false;
            UpdateFromHtml();
            tmrSearchProgress.Enabled = true;
        }
        private string lastKeyword;
        private void ctrAdwordPage_Load(object sender, EventArgs e)
        {
        }
        private void ctrAdwordPage_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.FormOwnerClosing)
                return;
            e.Cancel = true;
            Hide();
        }

        // ----------------- Public Methods --------------------

        public void ShowAdwordPage()
        {
            // Throws when the installed IE major version is below 8; it navigates only when the
            // browser is not already on the keyword tool, so repeated calls do not reload the
            // page.
            if (Helper.GetIEVersion().Major < 8)
                throw new Exception("This computer does not contains IE version 8, Ignoring request to open Adword keyword page");
            if (!IfAdwordUrlLoaded())
                wbrAdword.Navigate("https://adwords.google.com/o/KeywordTool?__u=&__c=&authuser=");
        }

        // ----------------- Help Methods ----------------------

        private bool IfQueryNotIsZero()
        {
            // Returns false when the page text contains "Got suggestions" or either element is
            // missing; otherwise it relabels both elements and clicks addallkwbutton.
            string html;
            if (wbrAdword.Document != null)
                html = wbrAdword.Document.Body.InnerHtml;
            else
                html = "";
            if (html.Contains("Got suggestions"))
                return false;
            var addbtn = GetElement("addallkwbutton");
            if (addbtn == null)
                return false;
            addbtn.SetAttribute("value", "Click To Auto Add All To Selected Keywords");
            addbtn = GetElement("checkAll");
            if (addbtn == null)
                return false;
            addbtn.SetAttribute("value", "Check To Auto Add All To Selected Keywords");
            InvokeButton("addallkwbutton");
            return true;
        }

        private bool InvokeButton(string name)
        {
            var refreshBtn = GetElement(name);
            if (refreshBtn != null)
            {
                // Raises a click on the page element as if the user pressed it.
                refreshBtn.InvokeMember("click");
                return true;
            }
            return false;
        }

        private void btnClickMe_Click(object sender, EventArgs e)
        {
            IfQueryNotIsZero();
        }

        private void UpdateFromHtml()
        {
            // Skips the tick while the control is hidden, the browser is still loading or it has
            // no document or body yet.
            if (this.Visible==false || wbrAdword.IsBusy || wbrAdword.Document == null || wbrAdword.Document.Body == null)
                return;
            if (!IfAdwordUrlLoaded())
                return;
            // The page text as the browser shows it, after its scripts have built the table.
            UpdateFromHtml(wbrAdword.Document.Body.OuterHtml);
        }

        private void UpdateFromHtml(string html)
        {
            var page = new HtmlAgilityPack.HtmlDocument();
            page.LoadHtml(html);
            var keyword = GetKeyword(page);
            var dataTable = ParseResultTable(page, keyword);
            if (dataTable == null)
                return;
            // Tables count as the same only when they have the same number of rows and equal
            // titles at each index, so [a,b] followed by [a,c] is accepted. Changes only in the
            // competition or search figures are not reported.
            var isSame = LastResult != null && dataTable.Rows.Count == LastResult.Rows.Count;
            if (isSame)
            {
                for (int i = 0; i < LastResult.Rows.Count; i++)
                    if ((dataTable.Rows[i] as AdwordKeyword).Title != 
                        (LastResult.Rows[i] as AdwordKeyword).Title)
                        isSame = false;
            }
            // Drops a repeat of the last table and any empty table arriving before a first result.
            // Once LastResult has rows, an empty table differs in count and is accepted.
            if (isSame || (LastResult == null && dataTable.Rows.Count == 0))
            {
                dataTable.Clear();
                return;
            }
            LastResult = dataTable;
            IsNewKeyword = lastKeyword != keyword;
            lastKeyword = keyword;
            if (SearchComplete == null)
                return;
            SearchComplete(this);
        }

        private DataTableManger ParseResultTable(HtmlAgilityPack.HtmlDocument page, string keyword)
        {
            var dataTable = new DataTableManger(typeof(AdwordKeyword));
            var i = 0;
            HtmlAgilityPack.HtmlNode rowEle = null;
            // Reads rows with ids resulttable_r0_0, _1, … and stops at the first id that is
            // missing.
            while ((rowEle = page.GetElementbyId("resulttable_r0_" + i++)) != null)
            {
                var adwordKeyword = dataTable.NewRow() as AdwordKeyword;
                // Cell 1 holds the title, cell 2 the competition markup, and cells 3 and 4 the
                // global and local search counts.
                var idElements = new List<HtmlAgilityPack.HtmlNode>(rowEle.Descendants("td"));
                var title = Text(idElements[1]);
                double competion;
                double globalSearches;
                double localSearches;
                try
                {
                    competion = ParseCompetion(idElements[2].InnerHtml);
                    globalSearches = double.Parse(Text(idElements[3]));
                    localSearches = double.Parse(Text(idElements[4]));
                }
                catch
                {
                    // A failure parsing any one of the three numbers sets all three to 0.
                    competion = localSearches = globalSearches = 0;
                }
                adwordKeyword.SearchKeyword = keyword;
                adwordKeyword.Title = title;
                adwordKeyword.Competition = competion;
                adwordKeyword.GlobalSearch = globalSearches;
                adwordKeyword.LocalSearch = localSearches;
                // Rows that IsDataRowExists reports as already present are not added.
                if (!dataTable.IsDataRowExists(adwordKeyword))
                    dataTable.Rows.Add(adwordKeyword);
         
            }

            return dataTable;
        }

        private static string Text(HtmlAgilityPack.HtmlNode node)
        {
            // Decodes HTML entities in the node's text and trims the surrounding whitespace.
            return HtmlAgilityPack.HtmlEntity.DeEntitize(node.InnerText).Trim();
        }

        private double ParseCompetion(string streamWithCompetion)
        {
            //Parsing something that looks like this: "style="width:calc(92%);">92%</div>"
            var start = streamWithCompetion.IndexOf("calc(");
            if (start == -1)
                return 0;
            var end = streamWithCompetion.IndexOf("%);", start);
            if (end == -1)
                return 0;
            start += "calc(".Length;
            // For "width:calc(92%);" the text between "calc(" and "%);" is "92", which returns
            // 0.92. It returns 0 when either marker is missing.
            return double.Parse(streamWithCompetion.Substring(start, end - start))/100;
        }
        private static string GetKeyword(HtmlAgilityPack.HtmlDocument page)
        {
            var fkEle = page.GetElementbyId("am-fk");
            // Reads the value attribute of the element with id am-fk, entity-decoded, or null when
            // that element is absent.
            return fkEle != null ? HtmlAgilityPack.HtmlEntity.DeEntitize(fkEle.GetAttributeValue("value", "")) : null;
        }
        HtmlElement GetElement(string id)
        {
            return wbrAdword.Document != null ? wbrAdword.Document.GetElementById(id) : null;
        }
        bool IfAdwordUrlLoaded()
        {
            return wbrAdword != null && wbrAdword.Url != null && wbrAdword.Url.AbsoluteUri.ToLower().StartsWith(AdwordsKeyWordURL.ToLower());
        }
        bool IfCurretUrlIsAdwardKeyword()
        {
            var url = wbrAdword.Url == null ? null : wbrAdword.Url.AbsoluteUri;
            return url != null && url.ToLower().StartsWith(AdwordsBaseURL.ToLower());
        }
    }
}
