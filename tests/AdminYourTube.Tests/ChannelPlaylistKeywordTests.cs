/*
 * Drives the channel view, the playlist drop-down and editor calls, and the similar-keywords view
 * through Form1 tabs against the StandIn.Server catalogue, then checks what each shows and what it
 * wrote back to that catalogue. Start sets the Globals login fields that the channel and subscribe
 * code read, and Stop clears them, closes the window and clears tabs, so each window test pairs
 * them in try/finally. Tests that change shared catalogue data (an extra playlist, a profile
 * value, a subscription, the page size) undo it in finally, so later tests find the same data. The
 * small helpers fetch controls by field name and flatten their lists to strings for assertions.
 */
using System.Collections;
using Google.YouTube;

namespace AdminYourTube.Tests
{
    /// <summary>The YouTube channel, the playlist editor (behind its gate) and similar keywords.</summary>
    public class ChannelPlaylistKeywordTests
    {
        /// <summary>
        /// Given to WithModals as the answer for each dialog; setting DialogResult on a form shown
        /// with ShowDialog closes it with that result.
        /// </summary>
        static void Ok(Form box)
        {
            box.DialogResult = DialogResult.OK;
        }

        /// <summary>The main window as Program starts it, logged in as the state the main page's login leaves.</summary>
        static Form1 Start(string user, string password)
        {
            var form = StandIn.Start();
            // A null user means logged out: the name and password become empty strings rather than
            // null, and IsLoggedIn follows whether a user was given, so Start(null, null) leaves
            // IsLoggedIn false.
            Globals.YoutubeUserName = user ?? "";
            Globals.YoutubePassword = password ?? "";
            Globals.IsLoggedIn = user != null;
            return form;
        }

        /// <summary>
        /// Reverses Start: the login globals go back to logged-out empty values first, then the
        /// window closes and the tabs are cleared.
        /// </summary>
        static void Stop(Form1 form)
        {
            Globals.IsLoggedIn = false;
            Globals.YoutubeUserName = Globals.YoutubePassword = "";
            form.Close();
            ClearTabs();
        }

        /// <summary>
        /// Reads the PageRank text from the app's Resources class by reflection, with public and
        /// non-public static binding so the lookup works whichever visibility the property has; the
        /// channel details use this text as a row name, so tests match the row by the same string.
        /// </summary>
        static readonly string PageRankName = (string)typeof(Form1).Assembly.GetType("AdminYourTube.Properties.Resources")
            .GetProperty("PageRank", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);

        /// <summary>
        /// Collects the Value of every NameValue row with that Name, so a count of 1 means the
        /// field is listed once and an empty list means it has not loaded yet, which the WaitFor
        /// polls rely on.
        /// </summary>
        static List<string> Values(ObjectListView list, string name)
        {
            return list.Objects.Cast<ctrUserChannelInfo.NameValue>().Where(v => v.Name == name).Select(v => v.Value).ToList();
        }

        /// <summary>
        /// Returns the last control of type T in the form's tab holder, which is the most recently
        /// added tab of that kind, or null when there is none.
        /// </summary>
        static T Tab<T>(Form1 form) where T : Control
        {
            return Field<Panel>(form, "TabItemsHolder").Controls.OfType<T>().LastOrDefault();
        }

        static List<string> Names(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
        }

        /// <summary>
        /// The channel's playlist, uploads and favorites lists sit in Panel2 of splitContainer1;
        /// the first visible one is the list now shown, or null before any has opened.
        /// </summary>
        static IControl VisibleChild(ctrUserChannelInfo channel)
        {
            return Field<SplitContainer>(channel, "splitContainer1").Panel2.Controls.Cast<IControl>().FirstOrDefault(c => c.Visible);
        }

        static List<string> Titles(IControl videos)
        {
            // Sorted so comparisons do not depend on the order the rows arrived in.
            return videos.Project.DataTable.Rows.Cast<DataRow>().Select(r => (string)r["Title"]).OrderBy(t => t).ToList();
        }

        [Fact]
        public void ChannelShowsProfileSubscriptionsPlaylistsVideosFavoritesAndSubscribes()
        {
            var catalogue = StandIn.Server.Catalogue;
            var form = Start("tubeadmin", "secret");
            var travelbug = catalogue.FindUser("travelbug");
            // Gives travelbug a second playlist for this test so the drop-down has two entries;
            // finally removes it again by its id.
            travelbug.Playlists.Add(new StandInServer.Playlist { Id = "PLtravel2", Title = "Food stops", Summary = "" });
            try
            {
                // Assert.Empty on WithModals' result means no dialog may open during the block;
                // any that does is answered with Ok.
                Assert.Empty(WithModals(() =>
                {
                    var channel = new ctrUserChannelInfo();
                    form.NewTab(false, channel, "travelbug");
                    var details = Field<ObjectListView>(channel, "objectListView1");
                    var subscriptions = Field<ListView>(channel, "subscribeList");
                    var picture = Field<PictureBox>(channel, "pictureBox1");
                    // The channel loads in the background, so the test polls until the page-rank
                    // row, the picture and the one subscription have all arrived before reading
                    // any of them.
                    Assert.True(StandIn.WaitFor(() => Values(details, PageRankName).Count == 1 && picture.Image != null && subscriptions.Items.Count == 1));
                    Assert.Equal(new[] { "travelbug" }, Values(details, "UserName"));
                    Assert.Equal(new[] { "Sydney" }, Values(details, "Hometown"));
                    Assert.Equal(new[] { "3" }, Values(details, PageRankName));
                    Assert.Equal(new[] { "chefmaria" }, Names(subscriptions));
                    // travelbug is not the logged-in tubeadmin, so this is another user's channel.
                    Assert.False(channel.IsMyChannel);

                    // Playlists: the drop-down lists them (no Management item on another's channel), each
                    // again when it reopens; one opens its videos.
                    var playlists = Field<ToolStripDropDownButton>(channel, "toolStripSplitButton3");
                    // Opening the drop-down loads the playlists; with two playlists and no
                    // Management item the count is exactly 2.
                    playlists.ShowDropDown();
                    Assert.True(StandIn.WaitFor(() => playlists.DropDownItems.Cast<ToolStripItem>().Any(i => i.Text == "City walks")));
                    Assert.Equal(2, playlists.DropDownItems.Count);
                    playlists.HideDropDown();
                    playlists.ShowDropDown();
                    // Closing and reopening must not leave any of the items listed the first time
                    // hidden.
                    Assert.All(playlists.DropDownItems.Cast<ToolStripItem>(), i => Assert.True(i.Visible));
                    playlists.HideDropDown();
                    // The first item opens its playlist as a child list, which the test waits to
                    // fill with three rows.
                    playlists.DropDownItems[0].PerformClick();
                    Assert.True(StandIn.WaitFor(() => VisibleChild(channel) != null && VisibleChild(channel).Project.DataTable.Rows.Count == 3));
                    Assert.Contains("Rome in One Day", Titles(VisibleChild(channel)));

                    // Videos and favorites open as child lists of the channel's own uploads and favorites.
                    Field<ToolStripSplitButton>(channel, "toolStripMenuItem14").PerformButtonClick();
                    // Each child list is told apart by its control Name; the uploads must match
                    // the catalogue's travelbug videos in sorted title order.
                    Assert.True(StandIn.WaitFor(() => VisibleChild(channel).Name == "VideosControl" && VisibleChild(channel).Project.DataTable.Rows.Count == 3));
                    Assert.Equal(catalogue.Videos.Where(v => v.User == "travelbug").Select(v => v.Title).OrderBy(t => t), Titles(VisibleChild(channel)));
                    Field<ToolStripSplitButton>(channel, "toolStripButton7").PerformButtonClick();
                    Assert.True(StandIn.WaitFor(() => VisibleChild(channel).Name == "FavoriteControl" && VisibleChild(channel).Project.DataTable.Rows.Count == 2));
                    Assert.Contains("Spaghetti Carbonara the Roman Way", Titles(VisibleChild(channel)));

                    // Subscribe writes the subscription to the logged-in user's account.
                    var subscribe = Field<ToolStripButton>(channel, "btnSubscribe");
                    // The Subscribe button is offered on another user's channel; on one's own
                    // channel the next test finds it not Available.
                    Assert.True(subscribe.Visible);
                    subscribe.PerformClick();
                    // The click writes to the catalogue before it returns, so this check needs no
                    // wait.
                    Assert.Contains(catalogue.Users.Single(u => u.Name == "tubeadmin").Subscriptions, s => s.Value == "travelbug");
                }, Ok));
            }
            finally
            {
                // Runs whatever failed above: the added playlist goes first, then
                // RestoreCatalogue, then Stop logs out and closes the window.
                travelbug.Playlists.RemoveAll(p => p.Id == "PLtravel2");
                RestoreCatalogue();
                Stop(form);
            }
        }

        [Fact]
        public void MyChannelLoadsMoreSubscriptionsAppendingRefreshesUnsubscribesAndGatesTheEditor()
        {
            var tubeadmin = StandIn.Server.Catalogue.Users.Single(u => u.Name == "tubeadmin");
            var form = Start("tubeadmin", "secret");
            // Saved so finally can put back the page size and the hometown, both changed below.
            int pageSize = Settingx.Instance.DefaultResultCount;
            string hometown = tubeadmin.Profile["hometown"];
            // Stays null unless the unsubscribe step ran, so finally re-adds a subscription only
            // when one was removed.
            string removed = null;
            try
            {
                // The block must raise exactly one dialog, whose title is AdminYourTube, and it is
                // answered with Ok.
                Assert.Equal(new[] { "AdminYourTube" }, WithModals(() =>
                {
                    // A page size of 1 makes each page of subscriptions hold one name, so listing
                    // them all takes one Load more click per remaining subscription.
                    Settingx.Instance.DefaultResultCount = 1;
                    // Opening My Channel from the main page adds a channel tab, which Tab then
                    // fetches.
                    form.ServeMainControl(ctrMain.YTMyChannel);
                    var channel = Tab<ctrUserChannelInfo>(form);
                    var subscriptions = Field<ListView>(channel, "subscribeList");
                    var total = Field<Label>(channel, "labelDynamic");
                    var details = Field<ObjectListView>(channel, "objectListView1");
                    // total.Tag holds the full subscription count as an int once the first page
                    // has loaded, so the wait checks its type before the cast below.
                    Assert.True(StandIn.WaitFor(() => subscriptions.Items.Count == 1 && total.Tag is int && details.GetItemCount() > 0));
                    Assert.True(channel.IsMyChannel);
                    Assert.False(Field<ToolStripButton>(channel, "btnSubscribe").Available);

                    // Load more asks for the next page and adds it after the names already listed.
                    var expected = tubeadmin.Subscriptions.Where(s => s.Type == "channel").Select(s => s.Value).ToList();
                    // Only channel-type subscriptions count, and the label's total must equal that
                    // number.
                    Assert.Equal(expected.Count, (int)total.Tag);
                    // With three channel subscriptions, for example, this loop clicks twice; each
                    // click waits until the list grows so no click is sent while a page is still
                    // loading.
                    while (subscriptions.Items.Count < expected.Count)
                    {
                        int before = subscriptions.Items.Count;
                        Field<ToolStripMenuItem>(channel, "toolStripMenuItem17").PerformClick();
                        Assert.True(StandIn.WaitFor(() => subscriptions.Items.Count > before));
                    }
                    // The names match the account's order, which shows each later page was
                    // appended after the ones already listed.
                    Assert.Equal(expected, Names(subscriptions));

                    // Refresh reloads the channel from its stored search: new profile values, each row once.
                    tubeadmin.Profile["hometown"] = "Dallas";
                    // Refresh starts again from page one, so the list drops back to one name, and
                    // the details must show the new hometown once with no second UserName row.
                    Field<ToolStripButton>(channel, "toolStripButton2").PerformClick();
                    Assert.True(StandIn.WaitFor(() => Values(details, "Hometown").Contains("Dallas") && subscriptions.Items.Count == 1));
                    Assert.Equal(new[] { "Dallas" }, Values(details, "Hometown"));
                    Assert.Single(Values(details, "UserName"));

                    // Unsubscribe deletes the subscription from the account.
                    removed = subscriptions.Items[0].Text;
                    subscriptions.Items[0].Selected = true;
                    Field<ToolStripMenuItem>(channel, "toolStripMenuItem8").PerformClick();
                    // The item is gone without any wait, so the delete completes inside the click.
                    Assert.Empty(subscriptions.Items);
                    Assert.DoesNotContain(tubeadmin.Subscriptions, s => s.Value == removed);

                    // On my channel the playlists menu ends with Management, whose editor is behind the EditPlayList gate.
                    var playlists = Field<ToolStripDropDownButton>(channel, "toolStripSplitButton3");
                    playlists.ShowDropDown();
                    // The drop-down holds two more items than the account has playlists, with
                    // Management last.
                    Assert.True(StandIn.WaitFor(() => playlists.DropDownItems.Count == tubeadmin.Playlists.Count + 2));
                    var management = playlists.DropDownItems[playlists.DropDownItems.Count - 1];
                    // The click reaches the gate, which throws; only the message naming
                    // EditPlayList is checked.
                    Assert.Contains("EditPlayList", Assert.ThrowsAny<Exception>(() => management.PerformClick()).Message);
                }, Ok));
            }
            finally
            {
                // The page size and hometown are put back, and the removed channel is re-added
                // through WebHelper before Stop clears the login globals.
                Settingx.Instance.DefaultResultCount = pageSize;
                tubeadmin.Profile["hometown"] = hometown;
                if (removed != null)
                    new WebHelper().AddSubscription(SubscriptionEntry.SubscriptionType.channel, removed);
                Stop(form);
            }
        }

        /// <summary>
        /// The editor's constructor starts with the EditPlayList gate, so this runs what its workers run behind
        /// it: the load (GetPlayLists for the logged-in user), then the save's add, update and delete.
        /// </summary>
        [Fact]
        public void PlaylistEditorLoadsAddsRenamesAndDeletesPlaylists()
        {
            var tubeadmin = StandIn.Server.Catalogue.Users.Single(u => u.Name == "tubeadmin");
            var form = Start("tubeadmin", "secret");
            try
            {
                // Building the editor throws at the gate, so the test calls the WebHelper methods
                // its workers call instead.
                Assert.ThrowsAny<Exception>(() => new frmPlayListEditor(null));
                var helper = new WebHelper();
                // The loaded titles must match the account's playlists in the same order.
                List<Playlist> loaded = helper.GetPlayLists(WebHelper.YouTubeUserName);
                Assert.Equal(tubeadmin.Playlists.Select(p => p.Title), loaded.Select(p => p.Title));

                // AddPlayList returns the created entry; it is renamed and sent to UpdateEntry,
                // and the entry UpdateEntry returns is the one passed to DeleteEntry.
                Playlist added = helper.AddPlayList(new Playlist { Title = "Nouvelle liste", Summary = "Trips" });
                Assert.Contains(tubeadmin.Playlists, p => p.Title == "Nouvelle liste" && p.Summary == "Trips");
                added.Title = "Road trips";
                added = helper.UpdateEntry(added);
                Assert.Contains(tubeadmin.Playlists, p => p.Title == "Road trips");
                // The rename replaces the old title rather than adding a second playlist.
                Assert.DoesNotContain(tubeadmin.Playlists, p => p.Title == "Nouvelle liste");
                helper.DeleteEntry(added);
                Assert.DoesNotContain(tubeadmin.Playlists, p => p.Title == "Road trips");
                // After add, rename and delete, the count equals what was loaded, so nothing is
                // left behind.
                Assert.Equal(loaded.Count, tubeadmin.Playlists.Count);
            }
            finally
            {
                Stop(form);
            }
        }

        [Fact]
        public void SimilarKeywordsListSuggestionsCheckPageOneAndOpenTheVideosList()
        {
            // Logged out: the similar-keywords view needs no account.
            var form = Start(null, null);
            try
            {
                Assert.Empty(WithModals(() =>
                {
                    var keywords = new ctrYouTubeKeyword();
                    // The marks change the bound rows, so they are written on the UI thread.
                    int ui = Thread.CurrentThread.ManagedThreadId;
                    // Set if any cell change happens on a thread other than the one running this
                    // block, the same thread the window's controls were created on.
                    bool markedOffUi = false;
                    keywords.Project.DataTable.ColumnChanged += (s, e) => markedOffUi |= Thread.CurrentThread.ManagedThreadId != ui;
                    form.NewTab(false, keywords, "guitar");
                    Func<List<YouTubeKeyword>> rows = () => keywords.Project.DataTable.Rows.Cast<YouTubeKeyword>().ToList();
                    // The page-one marks are filled in after the rows appear, so the wait runs
                    // until every row has one, with a limit of 60 instead of the default.
                    Assert.True(StandIn.WaitFor(() => rows().Count > 0 && rows().All(r => !string.IsNullOrEmpty(r.VidOnPage1)), 60));
                    Assert.Contains(rows(), r => r.Title == "guitar lesson 1 - basic chords for beginners");
                    // Every row must carry the same + mark.
                    Assert.All(rows(), r => Assert.Equal("+", r.VidOnPage1));
                    Assert.False(markedOffUi);

                    // Every column shows a field of the keyword rows, the group column too.
                    var list = Field<DataListView>(keywords, "dataListView1");
                    var fields = keywords.Project.DataTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
                    // Each list column's AspectName must be a DataTable column, so no column reads
                    // a field the rows lack.
                    Assert.All(list.AllColumns, c => Assert.Contains(c.AspectName, fields));
                    Assert.Equal(rows().Count, list.GetItemCount());
                    // The list groups by the searched keyword, so the first row's group value is
                    // guitar.
                    Assert.Equal("guitar", list.AlwaysGroupByColumn.GetValue(list.GetModelObject(0)));

                    // Videos list opens a YouTube Analyzer tab searching the selected suggestion.
                    list.SelectedObject = list.GetModelObject(0);
                    // The selected row's title is what the new videos tab must search for.
                    string title = (string)((DataRowView)list.SelectedObject)["Title"];
                    // A click on the menu item raises the menu's ItemClicked (Mono's PerformClick does not).
                    var menu = Field<ContextMenuStrip>(keywords, "contextMenuStrip1");
                    menu.Show(list, new System.Drawing.Point(10, 30));
                    // Show with the list as the control sets the menu's source control;
                    // OnItemClicked is then called with the menu item so the ItemClicked handler
                    // runs.
                    Call(menu, "OnItemClicked", new ToolStripItemClickedEventArgs(Field<ToolStripMenuItem>(keywords, "openSelectItemToolStripMenuItem")));
                    var videos = Tab<ctrYouTubeVideo>(form);
                    Assert.NotNull(videos);
                    // The new tab keeps its search in the project's parameters property, whose
                    // Value must be the suggestion's title.
                    Assert.Equal(title, ((Parameters)videos.Project.ExtendedProperties["parameters"]).Value);
                }, Ok));
            }
            finally
            {
                Stop(form);
            }
        }

        [Fact]
        public void SuggestAnswerGivesEachSuggestionItsOwnNumbersUpToTheResultCount()
        {
            var catalogue = StandIn.Server.Catalogue;
            // ResultsCount 3 caps the suggestions, so exactly three rows come back.
            var rows = new WebHelper { ResultsCount = 3 }.GetSimilarKeywords("guitar").Rows.Cast<YouTubeKeyword>().ToList();
            Assert.Equal(3, rows.Count);
            foreach (YouTubeKeyword row in rows)
            {
                // Broad is the summed views of the videos matching the suggestion plus one, exact
                // a tenth and phrase a quarter, each at least 1: 40 views give 41, 4 and 10; no
                // matching videos give 1, 1 and 1.
                int broad = catalogue.SearchVideos(row.Title).Sum(v => v.Views) + 1;
                Assert.Equal(new[] { broad, Math.Max(1, broad / 10), Math.Max(1, broad / 4) }, new[] { row.Broad, row.Exact, row.Phrase });
                // WordCount counts parts split on single spaces and CharCount is the whole title's
                // length.
                Assert.Equal(row.Title.Split(' ').Length, row.WordCount);
                Assert.Equal(row.Title.Length, row.CharCount);
                Assert.Equal("guitar", row.SearchKeyword);
            }
            // A word with no suggestions gives an empty table rather than an error.
            Assert.Equal(0, new WebHelper().GetSimilarKeywords("zzqx").Rows.Count);
        }

        [Fact]
        public void PageOneCheckLooksAtEveryLinkIncludingTheLast()
        {
            IEnumerable sites = new[] { "", "www.youtube.com", "www.vimeo.com" };
            Func<string[], int[]> rank = urls =>
            {
                // Builds one list item per url and calls the private GetGoogleRankForVideosInHtml
                // by reflection; the method writes its second argument back into args, so the
                // value is read from the array after the call.
                object[] args = { string.Concat(urls.Select(u => "<li><a href=\"" + u + "\">title</a></li>")), 0, sites };
                int position = (int)Call(new WebHelper(), "GetGoogleRankForVideosInHtml", args);
                // Returns the position the method gives and the value it wrote into the second
                // argument.
                return new[] { position, (int)args[1] };
            };
            // A match in the last link still counts, so a YouTube link as the third of three gives
            // position 3.
            Assert.Equal(new[] { 3, 1 }, rank(new[] { "http://a.example/", "http://b.example/", "http://www.youtube.com/watch?v=x" }));
            Assert.Equal(new[] { 1, 2 }, rank(new[] { "http://www.vimeo.com/1", "http://a.example/", "http://www.youtube.com/watch?v=x" }));
            // With no listed site in any link the position is -1, and a host that merely contains
            // the word youtube does not match.
            Assert.Equal(new[] { -1, 0 }, rank(new[] { "http://a.example/", "http://youtube.example/" }));
        }
    }
}
