/*
 * Tests the YouTube Analyzer tab, ctrYouTubeVideo, against StandIn.Server's catalogue: search and
 * paging, the PageRank and thumbnail loaders, the video menu actions, restored search patterns and
 * the GData query built from them. Search opens a tab as a confirmed search would and waits for
 * rows. Clicked wraps a named menu item for the click handlers, which are invoked through Call.
 * Ids gives the listed video IDs sorted, so the checks do not depend on list order. The menu test
 * writes to the shared catalogue and puts it back with RestoreCatalogue, and the screen tests end
 * with ClearTabs.
 */
namespace AdminYourTube.Tests
{
    public class YouTubeAnalyzerTests
    {
        /// <summary>Runs a search as ShowSearchForm does once its dialog is confirmed.</summary>
        static ctrYouTubeVideo Search(Form1 form, string text, int perPage)
        {
            var searchControl = new YouTubeSearchControl();
            Field<ComboBox>(searchControl, "comboBox").Text = text;
            var control = new ctrYouTubeVideo();
            // perPage sets the page size, and start index 0 asks for the first page.
            control.Project.WebHelper.ResultsCount = perPage;
            control.Project.WebHelper.ResultsStartIndex = 0;
            form.NewTab(false, control, searchControl.GetSearchPatterns());
            Assert.True(StandIn.WaitFor(() => !control.IsBusy && control.Project.DataTable.Rows.Count > 0));
            return control;
        }

        static ToolStripItemClickedEventArgs Clicked(object control, string item)
        {
            return new ToolStripItemClickedEventArgs(Field<ToolStripItem>(control, item));
        }

        static string[] Ids(ctrYouTubeVideo control)
        {
            // Each listed row's video ID is taken from its URL and the IDs are sorted, so the
            // result does not depend on the list's sort.
            return Field<DataListView>(control, "olvVideos").Objects.Cast<DataRowView>()
                .Select(r => WebHelper.GetVideoIDFromUrl(((YouTubeVideo)r.Row).URL)).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void KeywordSearchListsTheVideosPagesOnAndFillsTheLoaders()
        {
            Form1 form = Start();
            // Three per page over the four guitar videos.
            var control = Search(form, "guitar", 3);

            Assert.Equal(new[] { "gtrChords03", "gtrLesson01", "gtrLesson02" }, Ids(control));
            // 4 results at 3 a page make 2 pages, so Next starts enabled.
            Assert.Equal(4, control.TotalFeedResult);
            Assert.Equal(2, control.PagesCount);
            var next = Field<ToolStripButton>(control, "moveNextToolStripButton");
            Assert.True(next.Enabled);
            var first = (YouTubeVideo)control.Project.DataTable.Rows[0];
            Assert.StartsWith("http://www.youtube.com/watch?v=", first.URL);
            // Rating is the catalogue's RatingAverage for that video.
            Assert.Equal(StandIn.Server.Catalogue.FindVideo(WebHelper.GetVideoIDFromUrl(first.URL)).RatingAverage, first.Rating);

            // The PageRank loader fills every row from the stand-in's toolbar answer, on the UI thread.
            int ui = Thread.CurrentThread.ManagedThreadId;
            bool rankedOffUi = false;
            control.Project.DataTable.ColumnChanged += (s, e) => rankedOffUi |= Thread.CurrentThread.ManagedThreadId != ui;
            // Every rank is reset to -1, so the wait passes only once the loader has written each
            // row again. The ColumnChanged hook then catches any of those writes made off the UI
            // thread.
            foreach (YouTubeVideo v in control.Project.DataTable.Rows) v.PageRank = -1;
            Assert.True(StandIn.WaitFor(() => control.Project.DataTable.Rows.Cast<YouTubeVideo>().All(v => v.PageRank >= 0)));
            Assert.False(rankedOffUi);
            Assert.Equal(StandIn.Server.Catalogue.FindVideo(WebHelper.GetVideoIDFromUrl(first.URL)).PageRank, first.PageRank);

            // The averages panel shows the averages text.
            control.ShowAverages(true);
            // ShowAverages(true) writes the averages into statusLabel.
            Assert.Contains("Views: ", Field<Label>(control, "statusLabel").Text);

            // The thumbnail loader fills the large icons outside Details view.
            Field<DataListView>(control, "olvVideos").View = View.LargeIcon;
            // Thumbnails are keyed by the video's URL in extraImageList.
            Assert.True(StandIn.WaitFor(() => Field<ImageList>(control, "extraImageList").Images.ContainsKey(first.URL)));

            // Next page: the remaining video, ranked after the first page.
            Call(control, "tsbPNavigation_Click", next.Owner, new ToolStripItemClickedEventArgs(next));
            // Page two holds the one remaining video, bluesSolo04.
            Assert.True(StandIn.WaitFor(() => !control.IsBusy && Ids(control).SequenceEqual(new[] { "bluesSolo04" })));
            Assert.Equal(1, control.PageIndex);
            // Ranks continue across pages: page one held three videos, so the first row on page
            // two is 4.
            Assert.Equal(4, ((YouTubeVideo)control.Project.DataTable.Rows[0]).Rank);
            // Next is disabled on the last page.
            Assert.False(next.Enabled);

            // Closing the tab stops the two loaders, which otherwise loop for ever.
            form.CloseTab(control);
            Assert.True(StandIn.WaitFor(() => new[] { "thumbnailWorker", "pageRankWorker" }.All(w => !Field<BackgroundWorker>(control, w).IsBusy)));
            form.Close();
            ClearTabs();
        }

        [Fact]
        public void VideoMenuActionsWriteToTheStandIn()
        {
            Form1 form = Start();
            var catalogue = StandIn.Server.Catalogue;
            var control = Search(form, "tokyo", 10);
            var list = Field<DataListView>(control, "olvVideos");
            // Every listed row is selected before the menu actions run.
            list.SelectedObjects = list.Objects.Cast<object>().ToList();
            var video = catalogue.FindVideo("tokyoNight10");
            var me = catalogue.FindUser("tubeadmin");

            // Rate: the first star item is five stars.
            int raters = video.NumRaters;
            double average = video.RatingAverage;
            // For example, with 4 raters averaging 3.5, five stars make 5 raters and (3.5 × 4 + 5)
            // / 5 = 3.8, rounded to two places.
            Call(control, "ratingContextMenuStrip_ItemClicked", control, Clicked(control, "rating10ToolStripMenuItem"));
            Assert.Equal(raters + 1, video.NumRaters);
            Assert.Equal(Math.Round((average * raters + 5) / (raters + 1), 2), video.RatingAverage);

            // Add to a playlist: opening the item lists the playlists, clicking one adds the video.
            string user = Globals.YoutubeUserName;
            // The drop-down lists the signed-in user's playlists, so the name is set to tubeadmin
            // while it fills and put back afterwards.
            Globals.YoutubeUserName = "tubeadmin";
            var addToPlaylist = Field<ToolStripMenuItem>(control, "addToPlaylistToolStripMenuItem");
            Call(control, "addToPlaylistToolStripMenuItem_DropDownOpening", addToPlaylist, EventArgs.Empty);
            // The playlists arrive in the background; items whose Tag is a Playlist appear only
            // once that load is done.
            Assert.True(StandIn.WaitFor(() => addToPlaylist.DropDownItems.Cast<ToolStripItem>().Any(i => i.Tag is Google.YouTube.Playlist)));
            Globals.YoutubeUserName = user;
            var item = addToPlaylist.DropDownItems.Cast<ToolStripItem>().First(i => i.Tag is Google.YouTube.Playlist);
            Call(control, "addToPlaylistToolStripMenuItem_DropDownItemClicked", addToPlaylist, new ToolStripItemClickedEventArgs(item));
            // The clicked item's text is the playlist title, and that playlist must now hold the
            // video's ID.
            Assert.Contains(me.Playlists, p => p.Title == item.Text && p.Videos.Contains("tokyoNight10"));

            // The account actions sit behind the AnalyzerManage gate, which refuses unlicensed use.
            Assert.Throws<Exception>(() => Call(control, "tsmiAccountAction_DropDownItemClicked", control, Clicked(control, "tsmiAddToFavorites")));
            // The refused action leaves favorites and subscriptions untouched.
            Assert.DoesNotContain("tokyoNight10", me.Favorites);
            Assert.DoesNotContain(me.Subscriptions, s => s.Value == "travelbug");

            // Just behind the gate: add to favorites and subscribe to the uploader.
            foreach (string action in new[] { "tsmiAddToFavorites", "tsmiSubscribe" })
                Call(control, "cmsVideo_ItemClicked", control, Clicked(control, action));
            Assert.Contains("tokyoNight10", me.Favorites);
            // Subscribing records a channel subscription to the uploader, travelbug.
            Assert.Contains(me.Subscriptions, s => s.Type == "channel" && s.Value == "travelbug");
            // Other tests write the same account: the catalogue goes back as it was.
            RestoreCatalogue();

            // Properties and thumbnails panels show the selected video.
            Call(control, "cmsVideo_ItemClicked", control, Clicked(control, "tsmiProperties"));
            // The property grid shows the first row's object itself.
            Assert.Same(control.Project.DataTable.Rows[0], Field<PropertyGrid>(control, "propertyGridVideo").SelectedObject);
            // The loader sets each thumbnail on the UI thread.
            var thumbnails = Field<FlowLayoutPanel>(control, "thumbnailsFlowLayoutPanel");
            int ui = Thread.CurrentThread.ManagedThreadId;
            bool setOffUi = false;
            // Each PictureBox added to the panel gets a SizeModeChanged hook, so a thumbnail set
            // from a worker thread flips setOffUi.
            thumbnails.ControlAdded += (s, e) => ((PictureBox)e.Control).SizeModeChanged += delegate { setOffUi |= Thread.CurrentThread.ManagedThreadId != ui; };
            Call(control, "cmsVideo_ItemClicked", control, Clicked(control, "tsmiThumbnails"));
            // Waits until the panel has boxes and every box has its image.
            Assert.True(StandIn.WaitFor(() => thumbnails.Controls.Count > 0 && thumbnails.Controls.Cast<PictureBox>().All(p => p.Image != null)));
            Assert.False(setOffUi);
            // Thumbnails shown again while a load runs: the new ones load too.
            control.ShowThumbnails(control.Project.DataTable.Rows[0], true);
            // With two calls back to back, the second starts while the first load runs, and the
            // boxes it adds must still get their images.
            control.ShowThumbnails(control.Project.DataTable.Rows[0], true);
            Assert.True(StandIn.WaitFor(() => thumbnails.Controls.Cast<PictureBox>().All(p => p.Image != null)));
            form.Close();
            ClearTabs();
        }

        [Fact]
        public void RestoredPatternsWithACategoryShowTheAdvancedFieldsAndSendTheCategoryAgain()
        {
            Assert.NotNull(StandIn.Server);
            var searchControl = new YouTubeSearchControl();
            var split = Field<SplitContainer>(searchControl, "splitContainer1");
            // The Howto category is found by the start of its label; its Value is what the
            // patterns carry.
            object howto = Field<ComboBox>(searchControl, "comboBox2").Items.Cast<CBItem>().First(c => c.Text.StartsWith("Howto ")).Value;
            var patterns = new Parameters("pasta");
            patterns["category"] = howto;
            searchControl.SetSearchPatterns(patterns);
            // A category in the patterns switches to the advanced fields: Panel1 is collapsed and
            // Panel2 shown.
            Assert.True(split.Panel1Collapsed);
            Assert.False(split.Panel2Collapsed);
            // The category comes back out of GetSearchPatterns unchanged.
            Assert.Equal(howto, searchControl.GetSearchPatterns()["category"]);
        }

        [Fact]
        public void QueryIsBuiltFromTheSearchFieldsAndPrefixesAndPagingClampsToThePages()
        {
            Assert.NotNull(StandIn.Server);
            var helper = new WebHelper();
            // GetYouTubeQuery is called by name and its URI unescaped, so the braces of the
            // category scheme read plainly in the checks.
            Func<Parameters, string> query = p => Uri.UnescapeDataString(((YouTubeQuery)Call(helper, "GetYouTubeQuery", p)).Uri.AbsoluteUri);

            // The advanced fields (their panel opens behind the AnalyzerAdvancedSearch gate): the
            // upload time and the category's term, not its label.
            var searchControl = new YouTubeSearchControl();
            Field<ComboBox>(searchControl, "comboBox").Text = "pasta";
            // Collapsing Panel1 shows the advanced fields.
            Field<SplitContainer>(searchControl, "splitContainer1").Panel1Collapsed = true;
            Field<ComboBox>(searchControl, "comboBox3").SelectedItem = YouTubeQuery.UploadTime.ThisWeek;
            var categories = Field<ComboBox>(searchControl, "comboBox2");
            categories.SelectedItem = categories.Items.Cast<CBItem>().First(c => c.Text.StartsWith("Howto "));
            string q = query(searchControl.GetSearchPatterns());
            Assert.StartsWith("http://gdata.youtube.com/feeds/api/videos?", q);
            // The category goes out as its term in the categories scheme, here Howto, followed by
            // another parameter.
            Assert.Contains("category={http://gdata.youtube.com/schemas/2007/categories.cat}Howto&", q);
            Assert.Contains("q=pasta", q);
            Assert.Contains("time=this_week", q);

            // The prefixes pick the user's uploads, favorites or a video's related videos.
            Assert.StartsWith(YouTubeQuery.CreateUserUri("chefmaria") + "?", query("user:chefmaria"));
            // Like user:, the fav: and relvid: prefixes take the text after the colon as the user
            // name or video ID and pick that feed instead of a keyword search.
            Assert.StartsWith(YouTubeQuery.CreateFavoritesUri("chefmaria") + "?", query("fav:chefmaria"));
            Assert.StartsWith("http://gdata.youtube.com/feeds/api/videos/pastaCarb05/related?", query("relvid:pastaCarb05"));

            // The statistics pane shows the entry's yt:statistics.
            Assert.Contains("Views: 31250", helper.GetVideoStatsHtml("http://www.youtube.com/watch?v=pastaCarb05"));

            // 53 results at 25 a page make 3 pages; the page box clamps to them.
            var control = new ctrYouTubeVideo();
            control.Project.WebHelper.ResultsCount = 25;
            // TotalFeedResult is set through reflection, so paging can be checked without running
            // a search.
            typeof(ctrYouTubeVideo).GetProperty("TotalFeedResult").SetValue(control, 53, null);
            // 53 results at 25 a page split into 25, 25 and 3, which makes 3 pages.
            Assert.Equal(3, control.PagesCount);
            var pageBox = Field<ToolStripTextBox>(control, "tsTextPage");
            // Each tuple holds the typed page, the expected zero-based PageIndex and the start
            // index. "9" clamps to the last page, index 2, with start 2 × 25 = 50. "2" gives index
            // 1 and start 25, and "0" clamps up to index 0 and start 0.
            foreach (var typed in new[] { Tuple.Create("9", 2, 50), Tuple.Create("2", 1, 25), Tuple.Create("0", 0, 0) })
            {
                pageBox.Text = typed.Item1;
                // The handler acts on a carriage return, the character the Enter key produces.
                Call(control, "tsTextPage_KeyPress", pageBox, new KeyPressEventArgs((char)13));
                Assert.Equal(typed.Item2, control.PageIndex);
                Assert.Equal(typed.Item3, control.Project.WebHelper.ResultsStartIndex);
            }

            // The PageRank and Rating columns pick their image by index.
            var row = (YouTubeVideo)control.Project.DataTable.NewRow();
            // The row is filled by hand and added so that the ImageGetters have a DataRowView to
            // read.
            row.URL = "http://www.youtube.com/watch?v=pastaCarb05";
            row.PageRank = 8;
            row.Rating = 4.5;
            control.Project.DataTable.Rows.Add(row);
            DataRowView view = control.Project.DataTableView[0];
            Assert.Equal((object)3, Field<OLVColumn>(control, "olvColumn4").ImageGetter(view));
            Assert.Equal((object)2, Field<OLVColumn>(control, "olvColumn10").ImageGetter(view));
        }
    }
}
