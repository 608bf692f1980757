namespace AdminYourTube.Tests
{
    /// <summary>The web tools: web search, backlinks, URL rank, AdWords page and CSV, PageRank.</summary>
    public class WebToolsTests
    {
        const string Guitar = "http://www.guitarlessons.example/";

        // ------------------------------------------------------------ web search, behind the WebSearch gate

        [Fact]
        public void WebSearchRunsTheTickedEnginesForTheKeyword()
        {
            Assert.NotNull(StandIn.Server);
            var panel = new SearchWebSearchControl();
            Field<ComboBox>(panel, "_searchTextBox").Text = "guitar";
            Field<CheckBox>(panel, "_youtubeCheckBox").Checked = false;
            Parameters patterns = panel.GetSearchPatterns();

            // ctrSearchEngine.GetDataTable, after the gate in its constructor.
            var table = new WebHelper { ResultsCount = 10 }.GetSearchEngineResults(patterns.Value + "", false, (ESearchEngine)patterns["Search Engine"]);
            var rows = table.Rows.Cast<SearchEngine>().ToList();

            Assert.Equal(new[] { "Bing", "Google", "Yahoo" }, rows.Select(r => r.Engine).Distinct().OrderBy(e => e));
            foreach (string engine in new[] { "Google", "Yahoo", "Bing" })
            {
                var first = rows.Where(r => r.Engine == engine).OrderBy(r => r.Rank).First();
                Assert.Equal(Guitar, first.URL);
                Assert.Equal(1, first.Rank);
                Assert.Contains("http://www.youtube.com/watch?v=bluesSolo04/", rows.Where(r => r.Engine == engine).Select(r => r.URL));
            }
            Assert.Equal("Guitar Lessons Online - Free Chords and Tabs", rows.First(r => r.Engine == "Google").PageTitle);
            Assert.Equal(rows.Count(r => r.Engine == "Google"), rows.Count(r => r.Engine == "Bing"));
        }

        [Fact]
        public void EachEngineRanksTheResultsItsAnswerGives()
        {
            Assert.NotNull(StandIn.Server);
            var helper = new WebHelper { ResultsCount = 10 };

            // Google: the href of each result anchor, the "cite" title, the position on the page.
            var google = helper.GetGoogleRank("tokyo", "", 10);
            Assert.Equal(new[] { "http://www.travelbug.example/", "http://www.youtube.com/watch?v=tokyoNight10" }, google.Select(r => r.RankUrl));
            Assert.Equal(new[] { 1, 2 }, google.Select(r => r.RankValue));
            Assert.Equal("Tokyo at Night - Shibuya and Shinjuku - YouTube", google[1].Title);
            // Only results whose address holds the site's URL are kept, at their own rank.
            Assert.Equal(2, helper.GetGoogleRank("tokyo", "tokyoNight10", 10).Single().RankValue);

            // Yahoo: the displayed address of each result.
            Assert.Equal(new[] { "www.travelbug.example/", "www.youtube.com/watch?v=tokyoNight10" }, helper.GetYahooRank("tokyo", "", 10).Select(r => r.RankUrl));

            // Bing SOAP answer and YouTube feed: every result when no site is given, the site's only otherwise.
            var bing = helper.GetBingRankByWebService("tokyo", "", 10);
            Assert.Equal(google.Select(r => r.RankUrl), bing.Select(r => r.RankUrl));
            Assert.Equal("Travel Bug - City Walks in Europe and Asia", bing[0].Title);
            Assert.Equal("http://www.youtube.com/watch?v=tokyoNight10", helper.GetBingRankByWebService("tokyo", "tokyoNight10", 10).Single().RankUrl);
            // Bing results page: the address of each result link.
            Assert.Equal(google.Select(r => r.RankUrl), helper.GetBingRank("tokyo", "", 10).Select(r => r.RankUrl));
            var youtube = helper.GetYoutubeRank("guitar", "", 10);
            Assert.Equal(4, youtube.Count);
            Assert.Equal("http://www.youtube.com/watch?v=gtrLesson01", helper.GetYoutubeRank("guitar", "gtrLesson01", 10).Single().RankUrl);

            // "Video on page 1": the last result anchor is looked at too, and the rank is its own.
            int videos;
            string[] sites = { "www.youtube.com", "www.vimeo.com" };
            Assert.Equal(2, helper.GetGoogleRankForVideos("tokyo", out videos, sites));
            Assert.Equal(1, videos);
            Assert.Equal(-1, helper.GetGoogleRankForVideos("europe", out videos, sites));
        }

        // ------------------------------------------------------------ backlinks

        [Fact]
        public void BacklinksTabListsTheMajesticRowsAndTheirTotal()
        {
            var form = Start();
            var control = new ctrBackLinks();
            form.NewTab(false, control, Guitar);
            Assert.True(StandIn.WaitFor(() => !control.IsBusy));

            var rows = control.Project.DataTable.Rows.Cast<Backlinks>().ToList();
            Assert.Equal(new[] { "http://blog.musicfan.example/2010/best-guitar-sites", "http://forum.strings.example/thread/123", "http://www.youtube.com/user/guitarguru" },
                rows.Select(r => r.URL));
            Assert.Equal("best free guitar lessons", rows[0].AnchorText);
            Assert.Equal(5, rows[2].PageRank);
            Assert.True(rows.All(r => r.SearchKeyword == Guitar));

            var list = Field<DataListView>(control, "lvBackLinks");
            Assert.Equal("Total links found:3 page structure", list.Columns[0].Text);
            // Every column shows (and sorts and groups by) a field the rows have.
            foreach (var column in list.AllColumns)
                Assert.True(control.Project.DataTable.Columns.Contains(column.AspectName), column.AspectName);
            Close(form);
        }

        [Fact]
        public void AppendedBacklinksKeepTheirRowsAndGroupsWhenSorted()
        {
            Application.EnableVisualStyles();
            var form = Start();
            var control = new ctrBackLinks();
            form.NewTab(false, control, Guitar);
            Assert.True(StandIn.WaitFor(() => !control.IsBusy));
            form.NewTab(true, control, "http://www.chefmaria.example/");
            Assert.True(StandIn.WaitFor(() => !control.IsBusy && control.Project.DataTable.Rows.Count == 5));

            var list = Field<DataListView>(control, "lvBackLinks");
            list.Sort(list.AllColumns.First(c => c.AspectName == "URL"), SortOrder.Ascending);
            Application.DoEvents();
            Assert.Equal(5, list.Items.Count);
            Assert.Equal(2, list.Groups.Count);
            Assert.Equal(new[] { 2, 3 }, list.Groups.Cast<ListViewGroup>().Select(g => g.Items.Count).OrderBy(n => n));
            Close(form);
            // The sort is kept at close; later backlinks tabs start unsorted.
            Settingx.Instance.Manger.SetValue("ListViewSettings", "ctrBackLinks." + list.Name, "");
        }

        [Fact]
        public void FailedBacklinkLookupGivesNoRows()
        {
            Assert.NotNull(StandIn.Server);
            Assert.Null(MajesticSEO.Helper.GetBackLinks(10, ""));
            var table = new WebHelper { ResultsCount = 10 }.GetBacklinks("");
            Assert.Equal(0, table.Rows.Count);
            Assert.Equal(0L, table.ExtendedProperties["TotalCount"]);
        }

        // ------------------------------------------------------------ URL rank, behind the UrlRank gate

        [Fact]
        public void UrlRankFileOfferedAsTextGivesRankAndBacklinksPerLine()
        {
            var form = Start();
            string filter = Field<OpenFileDialog>(form, "OpenExcelDialog").Filter;
            Close(form);
            Assert.EndsWith("|*.txt", filter);

            string file = Path.Combine(StandIn.Home, "urls.txt");
            File.WriteAllLines(file, new[] { Guitar, "http://www.chefmaria.example/" });
            // ctrUrlRank.GetDataTable for an existing file, after the gate in its constructor.
            var rows = new WebHelper { ResultsCount = 10 }.GetUrlRank(File.ReadAllLines(file)).Rows.Cast<UrlRank>().ToList();

            Assert.Equal(new[] { Guitar, "http://www.chefmaria.example/" }, rows.Select(r => r.URL));
            Assert.Equal(new[] { 4, 3 }, rows.Select(r => r.PageRank));
            Assert.Equal(new[] { 3L, 2L }, rows.Select(r => r.BackLinks));
        }

        // ------------------------------------------------------------ AdWords page

        const string AdwordsPage = "<html><body><input id=\"am-fk\" value=\"guitar\"><table>"
            + "<tr id=\"resulttable_r0_0\"><td><input type=checkbox></td><td>guitar chords</td><td><div style=\"width:calc(92%);\">92%</div></td><td>1,500</td><td>300</td></tr>"
            + "<tr id=\"resulttable_r0_1\"><td></td><td>blues &amp; rock</td><td><div style=\"width:calc(40%);\"></div></td><td>-</td><td>20</td></tr>"
            + "<tr id=\"resulttable_r0_3\"><td></td><td>after a gap</td><td></td><td>1</td><td>1</td></tr>"
            + "</table></body></html>";

        [Fact]
        public void AdwordPageTextOpensAKeywordTabWithItsRows()
        {
            var form = Start();
            var page = Field<ctrAdwordPage>(form, "xctrAdwordPage");
            // Under Mono the embedded browser has no engine: the page opens, the IE check refuses.
            Assert.Throws<Exception>(() => form.StartSearchAdwordPage());

            Call(page, "UpdateFromHtml", AdwordsPage);

            var tab = form.GetControlTab(typeof(ctrAdwordKeyword), false);
            Assert.NotNull(tab);
            var control = (ctrAdwordKeyword)tab.Tag;
            var rows = control.Project.DataTable.Rows.Cast<AdwordKeyword>().ToList();
            Assert.Equal(new[] { "guitar chords", "blues & rock" }, rows.Select(r => r.Title));
            Assert.True(rows.All(r => r.SearchKeyword == "guitar"));
            Assert.Equal(0.92, rows[0].Competition, 6);
            Assert.Equal(1500, rows[0].GlobalSearch);
            Assert.Equal(300, rows[0].LocalSearch);
            // A number that does not parse zeroes the row's numbers.
            Assert.Equal(new double[] { 0, 0, 0 }, new[] { rows[1].Competition, rows[1].GlobalSearch, rows[1].LocalSearch });
            Assert.Null(form.GetControlTab(page, false));
            Close(form);
        }

        [Fact]
        public void AdwordPageReportsOnlyAChangedTable()
        {
            var page = new ctrAdwordPage();
            int reports = 0;
            page.SearchComplete += sender => reports++;

            Call(page, "UpdateFromHtml", "<html><body><input id=\"am-fk\" value=\"x\"></body></html>");
            Call(page, "UpdateFromHtml", AdwordsPage);
            Call(page, "UpdateFromHtml", AdwordsPage);
            Assert.Equal(1, reports);
            Call(page, "UpdateFromHtml", AdwordsPage.Replace("guitar chords", "bass chords"));
            Assert.Equal(2, reports);
            Assert.Equal("bass chords", ((AdwordKeyword)page.LastResult.Rows[0]).Title);
            page.Dispose();
        }

        // ------------------------------------------------------------ AdWords CSV list

        [Fact]
        public void AdwordCsvListIsCheckedForAVideoOnPage1()
        {
            var form = Start();
            string file = Path.Combine(StandIn.Home, "keywords.csv");
            // A record short of the four fields fails the import, and the file is free to be mended.
            File.WriteAllText(file, "Keyword,Competition\r\ntokyo,0.5\r\n");
            Assert.Throws<ArgumentOutOfRangeException>(() => ctrAdwordKeyword.FromCsvFile(file));
            File.WriteAllText(file, "Keyword,Competition,Global Monthly Searches,Local Monthly Searches\r\n"
                + "tokyo,0.5,\"12,000\",900\r\n\"europe, city walk\",n/a,10,\"5\"\r\n");

            // The "adwordcsv" tile after its file dialog.
            var control = new ctrAdwordKeyword();
            control.FillData(false, ctrAdwordKeyword.FromCsvFile(file));
            // The check writes the rows on the UI thread, which owns the list bound to them.
            bool offThread = false;
            control.Project.DataTable.ColumnChanged += (s, e) => offThread |= control.InvokeRequired;
            form.NewTab(control, true);
            var rows = control.Project.DataTable.Rows.Cast<AdwordKeyword>().ToList();
            Assert.Equal(new[] { "tokyo", "europe, city walk" }, rows.Select(r => r.Title));
            Assert.Equal(new[] { 0.5, 0 }, rows.Select(r => r.Competition));
            Assert.Equal(new[] { 12000.0, 10 }, rows.Select(r => r.GlobalSearch));
            Assert.Equal(new[] { 900.0, 5 }, rows.Select(r => r.LocalSearch));
            Assert.True(rows.All(r => r.SearchKeyword == "keywords.csv"));

            Assert.True(StandIn.WaitFor(() => rows.All(r => !string.IsNullOrEmpty(r.VidOnPage1)), 30));
            Assert.Equal(new[] { "Yes", "No" }, rows.Select(r => r.VidOnPage1));
            Assert.False(offThread);
            Close(form);
        }

        // ------------------------------------------------------------ PageRank

        [Fact]
        public void PageRankComesFromTheToolbarAnswer()
        {
            Assert.NotNull(StandIn.Server);
            Assert.Equal(4, GooglePageRank.MyPR(Guitar));
            Assert.Equal(3, GooglePageRank.MyPR("http://www.youtube.com/watch?v=gtrLesson01"));
            // An empty answer (a page the toolbar does not know) is rank 0.
            Assert.Equal(0, GooglePageRank.MyPR("http://unknown.example/"));
        }
    }
}
