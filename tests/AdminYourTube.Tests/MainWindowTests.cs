/*
 * Drives the main window through Form1 and its ctrMain page: tiles and pins, the YouTube login,
 * search dialogs and tabs, settings, and the help menu, and checks what each shows or writes.
 * StartForm clears tabs left by earlier tests before creating the window, and each test that opens
 * the window closes it at the end. Dialogs raised during a block are collected by WithModals,
 * compared by title and answered by handlers such as Search, which types into the search box and
 * presses OK. Shared state changed here, such as settings and the login globals, is set back
 * before the test ends.
 */
namespace AdminYourTube.Tests
{
    /// <summary>
    /// The main window: the main page (tiles, pins, ads, YouTube login), searches, tabs, settings,
    /// register / about / links / updates, through Form1 and ctrMain as Program joins them.
    /// </summary>
    public class MainWindowTests
    {
        static Form1 StartForm()
        {
            // No tabs of an earlier test's session.
            ClearTabs();
            return Start();
        }

        static ctrMain Main(Form1 form)
        {
            // The main page control is kept in the Tag of the Main toolbar button.
            return (ctrMain)Field<ToolStripButton>(form, "btMain").Tag;
        }

        /// <summary>Types the search into the search dialog's box and presses OK.</summary>
        static Action<Form> Search(string text, List<string> prefilled = null)
        {
            return f =>
            {
                ComboBox box = Field<ComboBox>(f, "cbSearch");
                // When a list is given, records what the box held before it is overwritten, so a
                // test can see what the dialog opened with.
                if (prefilled != null) prefilled.Add(box.Text);
                box.Text = text;
                Call(f, "btnOk_Click", null, EventArgs.Empty);
            };
        }

        [Fact]
        public void EveryTileHasATitleAndDescriptionAndOpensItsTool_PinCopyAndTheEmptyAdBanner()
        {
            var form = StartForm();
            var main = Main(form);
            ListView lv = Field<ListView>(main, "lvMain");
            foreach (ListViewItem item in lv.Items)
                Assert.True(item.Text != "" && item.SubItems[1].Text != "", item.ImageKey);
            // Selecting a tile shows its title and description in the side labels.
            main.GetItem(ctrMain.BLWFindSearchEngineTag).Selected = true;
            Assert.Equal("Web Search", Field<Label>(main, "lblTitle").Text);
            Assert.Equal(main.GetItem(ctrMain.BLWFindSearchEngineTag).SubItems[1].Text, Field<Label>(main, "lblDescription").Text);

            // Search tiles open the search dialog of the row type their case names; file tiles a file
            // dialog; links fail quietly without a browser.
            var dialogs = new Dictionary<string, string>
            {
                { ctrMain.YTAnalyzerTag, "YouTube Analyzer" }, { ctrMain.YTSimilarKeywordsTag, "Similar Keywords" },
                { ctrMain.BLWSiteBacklinksTag, "Site BackLinks" }, { ctrMain.YTUserChannelIdTag, "YouTube Channel" },
                { ctrMain.YTDownloaderTag, "YouTube Downloader" }, { ctrMain.BLWUrlrankTag, "Url Rank" },
                { ctrMain.BLWFindSearchEngineTag, "Web Search" },
            };
            // Each search tile opens exactly one dialog, titled with its kind of search.
            foreach (var tile in dialogs)
                Assert.Equal(new[] { tile.Value }, WithModals(() => form.ServeMainControl(tile.Key)));
            // Each of these opens one dialog; its title is not checked.
            foreach (string tag in new[] { ctrMain.OpenTag, ctrMain.YTVideoTag, ctrMain.BLWNewUrlRankReportTag, ctrMain.ADWStartListTag })
                Assert.Single(WithModals(() => form.ServeMainControl(tag)));
            // Any dialog these raise must be an Error box; raising none also passes.
            foreach (string tag in new[] { ctrMain.HelpTag, ctrMain.GoToWebTag, ctrMain.ContactUsTag, ctrMain.BuyNowTag })
                Assert.All(WithModals(() => form.ServeMainControl(tag)), t => Assert.Equal("Error", t));
            // None of the tiles above leaves a tab open, while Settings opens one holding a
            // ctrSettings.
            Assert.Empty(form.OpenedTabs);
            form.ServeMainControl(ctrMain.SettingsTag);
            Assert.IsType<ctrSettings>(Assert.Single(form.OpenedTabs).Tag);

            // Pin from the tile menu: the toolbar button shows the tile; pinning twice keeps one.
            main.GetItem(ctrMain.YTSimilarKeywordsTag).Selected = true;
            Call(main, "tsmiPinButton_Click", null, EventArgs.Empty);
            // The pinned button takes the tile's text, with its description as tooltip.
            PennedButton pinned = form.GetPennedButton(ctrMain.YTSimilarKeywordsTag);
            Assert.Equal("Similar Keywords", pinned.Text);
            Assert.Equal(main.GetItem(ctrMain.YTSimilarKeywordsTag).SubItems[1].Text, pinned.ToolTipText);
            // Adding the same tile again returns the existing button rather than a second one, and
            // an unknown tag returns null.
            Assert.Same(pinned, form.AddPinnedButton(ctrMain.YTSimilarKeywordsTag));
            Assert.Null(form.AddPinnedButton("no such tile"));
            // The pinned button opens the same dialog as its tile.
            Assert.Equal(new[] { "Similar Keywords" }, WithModals(() => pinned.PerformClick()));
            Call(main, "tsmiRemovePin_Click", null, EventArgs.Empty);
            Assert.Empty(form.PinnedButtons);

            main.GetItem(ctrMain.ContactUsTag).Selected = true;
            // With the contact tile selected, its menu copies the tile's address to the clipboard.
            Call(main, "copyEmailAddressToClipboardToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("support@example.com", Clipboard.GetText());

            // The ad service answered (the list is set only then) with no ads: no banner.
            Assert.True(StandIn.WaitFor(() => !Field<BackgroundWorker>(main, "bwAds").IsBusy));
            Assert.NotNull(Field<object>(main, "m_lstAds"));
            Assert.Empty((System.Collections.ICollection)Field<object>(main, "m_lstAds"));
            Assert.False(Field<PictureBox>(main, "picOverlay").Visible);
            form.Close();
        }

        [Fact]
        public void YouTubeLoginIsGatedAndFromBehindTheGateConnectsShowsMyChannelAndLogsOut()
        {
            var form = StartForm();
            var main = Main(form);
            TextBox user = Field<TextBox>(main, "txtUsername"), password = Field<TextBox>(main, "txtPassword");
            BackgroundWorker login = Field<BackgroundWorker>(main, "bwYoutubeLogin");
            user.Text = "tubeadmin";
            password.Text = "secret";
            Assert.Equal(new[] { "Error" }, WithModals(() =>
            {
                // Enter in the password box starts the login; the wait runs until the worker has
                // ended and the login panel is enabled again, and the one Error dialog is the
                // refusal.
                Call(main, "txtPassword_KeyPress", password, new KeyPressEventArgs('\r'));
                Assert.True(StandIn.WaitFor(() => !login.IsBusy && Field<SplitContainer>(main, "pnlLogin").Enabled));
            }));
            Assert.False(Globals.IsLoggedIn);
            // A refused login leaves the state logged out, with no My Channel tile.
            Assert.Null(main.GetItem(ctrMain.YTMyChannel));

            // Behind the gate: the ClientLogin of AuthenticateYoutubeLogin, then its completion.
            var service = new YouTubeService(AdministratorAppName.YouTubeAppName);
            service.setUserCredentials("tubeadmin", "wrong");
            // A wrong password must fail the ClientLogin token request before the right one
            // succeeds.
            Assert.ThrowsAny<Exception>(() => service.QueryClientLoginToken());
            service.setUserCredentials("tubeadmin", "secret");
            service.QueryClientLoginToken();
            // Calls the completion handler directly with no error and not cancelled, as the worker
            // would end after a successful login.
            Call(main, "bwYoutubeLogin_RunWorkerCompleted", login, new RunWorkerCompletedEventArgs(null, null, false));
            Assert.True(Globals.IsLoggedIn);
            Assert.Equal("tubeadmin", Globals.YoutubeUserName);
            Assert.Equal("Status: Connected tubeadmin", Field<Label>(main, "lblLoginStatus").Text);
            // The My Channel tile now appears, in the gMyDirectory group.
            Assert.Equal("gMyDirectory", main.GetItem(ctrMain.YTMyChannel).Group.Name);

            // Logout clears both name and password, removes My Channel and shows Disconnected in
            // the status bar.
            Call(main, "llLogout_LinkClicked", null, null);
            Assert.False(Globals.IsLoggedIn);
            Assert.Equal("", Globals.YoutubeUserName + Globals.YoutubePassword);
            Assert.Null(main.GetItem(ctrMain.YTMyChannel));
            Assert.StartsWith("Disconnected", Field<ToolStripStatusLabel>(form, "StatusLabel").Text);
            form.Close();
        }

        [Fact]
        public void NewSearchAndAppendInATabWithTheLastSearchAndHistory()
        {
            var form = StartForm();
            // Search answers the dialog with guitar; one Similar Keywords dialog and one tab
            // result.
            Assert.Equal(new[] { "Similar Keywords" }, WithModals(() => form.ServeMainControl(ctrMain.YTSimilarKeywordsTag), Search("guitar")));
            var tab = (ctrYouTubeKeyword)Assert.Single(form.OpenedTabs).Tag;
            Assert.True(StandIn.WaitFor(() => !tab.IsBusy && tab.Project.DataTable.Rows.Count > 0));
            // The row count of the first search, the baseline for append and new search.
            int guitarRows = tab.Project.DataTable.Rows.Count;

            // Append: the dialog opens with this tab's last search and the history.
            var prefilled = new List<string>();
            // The append dialog must already list guitar in its history before blues is typed over
            // it.
            WithModals(() => Field<ToolStripMenuItem>(form, "appendSearchToolStripMenuItem").PerformClick(), f =>
            {
                Assert.Contains("guitar", Field<ComboBox>(f, "cbSearch").Items.Cast<string>());
                Search("blues", prefilled)(f);
            });
            // The box opened with this tab's last search.
            Assert.Equal(new[] { "guitar" }, prefilled);
            Assert.True(StandIn.WaitFor(() => !tab.IsBusy && tab.Project.DataTable.Rows.Count > guitarRows));
            // History lists the newest search first.
            Assert.Equal(new[] { "blues", "guitar" }, Project.GetLastSearchs(typeof(YouTubeKeyword)).Cast<string>().Take(2));

            // New search reuses the same tab and replaces its rows: the count falls below the
            // guitar count and no title still holds guitar.
            WithModals(() => Field<ToolStripMenuItem>(form, "newSearchToolStripMenuItem").PerformClick(), Search("pasta", prefilled));
            // The second dialog opened with blues, this tab's last search by then.
            Assert.Equal("blues", prefilled[1]);
            Assert.True(StandIn.WaitFor(() => !tab.IsBusy && tab.Project.DataTable.Rows.Count < guitarRows));
            Assert.All(tab.Project.DataTable.Rows.Cast<DataRow>(), r => Assert.DoesNotContain("guitar", r["Title"] + ""));
            Assert.Same(tab, Assert.Single(form.OpenedTabs).Tag);
            form.Close();
        }

        [Fact]
        public void TheSearchDialogHostsTheSearchControlThatTheRowTypeNames()
        {
            Assert.NotNull(StandIn.Server);
            var dialog = new frmSelectKeyword();
            // Setting ObjectType picks the search control: YouTube videos get
            // YouTubeSearchControl, web search gets SearchWebSearchControl and the title Web
            // Search, and keyword rows get none.
            dialog.ObjectType = typeof(YouTubeVideo);
            var search = Assert.IsType<YouTubeSearchControl>(Field<ISearchControl>(dialog, "xSearchControl"));
            // The advanced-options button sits inside the dialog, at the right of the search box.
            var button = Field<Button>(search, "button");
            // The button's left edge lies between the combo box's right edge and the point where
            // the button would overflow the client area.
            Assert.InRange(button.Left, Field<ComboBox>(search, "comboBox").Right, search.ClientSize.Width - button.Width);
            dialog.ObjectType = typeof(SearchEngine);
            Assert.IsType<SearchWebSearchControl>(Field<ISearchControl>(dialog, "xSearchControl"));
            Assert.Equal("Web Search", dialog.Text);
            dialog.ObjectType = typeof(YouTubeKeyword);
            Assert.Null(Field<ISearchControl>(dialog, "xSearchControl"));
            // SearchPatterns puts its value in the combo box.
            dialog.SearchPatterns = new Parameters("rome");
            Assert.Equal("rome", Field<ComboBox>(dialog, "cbSearch").Text);
            dialog.Dispose();
        }

        [Fact]
        public void TabsSwitchAndClose()
        {
            var form = StartForm();
            form.ServeMainControl(ctrMain.SettingsTag);
            var keywords = new ctrYouTubeKeyword();
            // Opened after Settings, so it is the second tab and the current one.
            form.NewTab(false, keywords, new Parameters("guitar lessons for beginners"));
            Assert.True(StandIn.WaitFor(() => !keywords.IsBusy));
            var settingsTab = (ToolStripButton)form.OpenedTabs[0];
            var keywordsTab = (ToolStripButton)form.OpenedTabs[1];
            Assert.True(keywordsTab.Checked && keywords.Visible);
            // The long search text is cut to 20 characters ending in three dots, that is 17
            // characters of text plus the dots.
            Assert.Equal(20, keywordsTab.Text.Length);
            Assert.EndsWith("...", keywordsTab.Text);

            settingsTab.PerformClick();
            Assert.True(settingsTab.Checked && !keywordsTab.Checked && !keywords.Visible);

            // Close: the tab on the right takes the place; with none left, the main page.
            settingsTab.PerformClick();
            // With Settings current, closing it makes the keywords tab on its right current;
            // closing that too leaves no tabs and checks the Main button.
            Call(form, "closeToolStripButton_Click", null, EventArgs.Empty);
            Assert.True(keywordsTab.Checked);
            Call(form, "closeToolStripButton_Click", null, EventArgs.Empty);
            Assert.Empty(form.OpenedTabs);
            Assert.True(Field<ToolStripButton>(form, "btMain").Checked);
            form.Close();
        }

        [Fact]
        public void StopFromTheTabMenuEndsASearchWaitingForItsReplyAndLaterSearchesGetTheirRows()
        {
            var form = StartForm();
            var menu = Field<ContextMenuStrip>(form, "contextMenuStrip1");
            // Two open replies hold the two connections allowed per host, so each search waits in GetResponse.
            var held = Enumerable.Range(0, 2).Select(i => System.Net.WebRequest.Create("http://gdata.youtube.com/feeds/api/users/guitarguru").GetResponse()).ToList();
            try
            {
                // Each search waits for a free connection; Stop from its tab's menu must end it,
                // finish the control's work and close its tab, twice in a row.
                foreach (string text in new[] { "cooking", "guitar" })
                {
                    var stopped = new ctrYouTubeVideo();
                    form.NewTab(false, stopped, new Parameters(text));
                    // The control's single AbortableBackgroundWorker is found among the keys of
                    // its DicIsBusy map.
                    var worker = Field<Dictionary<object, int>>(stopped, "DicIsBusy").Keys.OfType<AbortableBackgroundWorker>().Single();
                    // Waits until the worker thread is blocked, then sleeps briefly so the request
                    // is inside GetResponse when Stop is sent.
                    Assert.True(StandIn.WaitFor(() => (Field<Thread>(worker, "workerThread")?.ThreadState & ThreadState.WaitSleepJoin) == ThreadState.WaitSleepJoin));
                    Thread.Sleep(300);
                    // The menu's Tag names the tab it was opened on, so it is set to this tab
                    // before the handler is called.
                    menu.Tag = form.GetControlTab(stopped, false);
                    Call(form, "contextMenuStrip1_ItemClicked", menu, new ToolStripItemClickedEventArgs(Field<ToolStripItem>(form, "stopToolStripMenuItem")));
                    Assert.True(StandIn.WaitFor(() => !stopped.IsBusy, 10));
                    Assert.Empty(form.OpenedTabs);
                }
            }
            finally
            {
                // Closing the two replies frees the connections, so the next search can get its
                // rows.
                held.ForEach(r => r.Close());
            }
            var search = new ctrYouTubeVideo();
            form.NewTab(false, search, new Parameters("travel"));
            // With connections free, a new search must finish with rows, within the longer limit
            // of 20.
            Assert.True(StandIn.WaitFor(() => !search.IsBusy && search.Project.DataTable.Rows.Count > 0, 20));
            form.Close();
        }

        [Fact]
        public void SettingsAreSavedShownAgainAndTheLicenceCheckIsRefused()
        {
            var form = StartForm();
            string folder = Path.Combine(StandIn.Home, "elsewhere");
            try
            {
                form.ServeMainControl(ctrMain.SettingsTag);
                var settings = (ctrSettings)Assert.Single(form.OpenedTabs).Tag;
                // Each option is filled in, then Save closes the tab and writes the values to
                // Settingx and to Settings.xml.
                Field<ComboBox>(settings, "cbResultCount").Text = "7";
                Field<TextBox>(settings, "txtDownload").Text = folder;
                Field<ComboBox>(settings, "cbSafeSearch").SelectedItem = YouTubeQuery.SafeSearchValues.Strict;
                Field<RadioButton>(settings, "rbNoProxy").Checked = true;
                Field<TextBox>(settings, "txtAddress").Text = "127.0.0.1";
                Field<TextBox>(settings, "txtPort").Text = StandIn.Server.Port.ToString();
                settings.ButtonSave.PerformClick();
                Assert.Empty(form.OpenedTabs);
                Assert.Equal(7, Settingx.Instance.DefaultResultCount);
                Assert.Equal(folder, Settingx.Instance.DownloadFolder);
                Assert.Equal(YouTubeQuery.SafeSearchValues.Strict, Settingx.Instance.SafeSearch);
                // Settings.xml sits in the same folder as the open projects path.
                var file = new XmlFile(Path.Combine(Path.GetDirectoryName(Settingx.OpenProjectsPath), "Settings.xml"));
                Assert.Equal("7", file.GetValue("Settings", "DefaultResultCount"));
                // UseSystemProxy is written as False because no proxy was chosen.
                Assert.Equal("False", file.GetValue("Settings", "UseSystemProxy"));

                // Opening Settings again shows the saved values.
                form.ServeMainControl(ctrMain.SettingsTag);
                settings = (ctrSettings)Assert.Single(form.OpenedTabs).Tag;
                Assert.Equal("7", Field<ComboBox>(settings, "cbResultCount").Text);
                Assert.Equal(folder, Field<TextBox>(settings, "txtDownload").Text);
                settings.SelectOption("License");
                Field<TextBox>(settings, "txtSeatName").Text = "me@example.com";
                Field<Button>(settings, "btnLicense").PerformClick();
                // The licence check is refused and Program.CurrentUser stays null.
                Assert.Equal("The license was not found", Field<Label>(settings, "lblLicense").Text);
                Assert.Null(Program.CurrentUser);
            }
            finally
            {
                // Puts back the values the other tests start from: 10 results, moderate safe
                // search and the downloads folder under StandIn.Home.
                Settingx.Instance.DefaultResultCount = 10;
                Settingx.Instance.SafeSearch = YouTubeQuery.SafeSearchValues.Moderate;
                Settingx.Instance.DownloadFolder = Path.Combine(StandIn.Home, "downloads");
                form.Close();
            }
        }

        [Fact]
        public void RegisterIsRefusedAboutShowsTheVersionAndUpdatesAreOffUnlicensed()
        {
            var form = StartForm();
            var messages = new List<string>();
            // The register dialog is filled in and OK pressed, and its message label is read while
            // the dialog is still open.
            WithModals(() => Call(form, "registerToolStripMenuItem_Click", null, EventArgs.Empty), f =>
            {
                Field<TextBox>(f, "txtEmail").Text = "me@example.com";
                Field<TextBox>(f, "txtPassword").Text = "pw";
                Call(f, "btnOk_Click", null, EventArgs.Empty);
                messages.Add(Field<Label>(f, "lblMessage").Text);
            });
            Assert.Equal(new[] { "The license was not found" }, messages);
            Assert.Null(Program.CurrentUser);
            // The window title stays the plain app name while unlicensed.
            Assert.Equal("AdminYourTube", form.Text);
            Assert.Equal(new[] { "About AdminYourTube" }, WithModals(() => Call(form, "aboutToolStripMenuItem1_Click", null, EventArgs.Empty)));
            Assert.All(WithModals(() => Call(form, "helpContentsToolStripMenuItem_Click", null, EventArgs.Empty)), t => Assert.Equal("Error", t));

            ToolStripMenuItem tools = Field<ToolStripMenuItem>(form, "toolsToolStripMenuItem");
            tools.ShowDropDown();
            // Check for updates is disabled while unlicensed; it is read while the menu is open.
            Assert.False(Field<ToolStripMenuItem>(form, "checkForUpdatesToolStripMenuItem").Enabled);
            tools.HideDropDown();
            BackgroundWorker updates = Field<BackgroundWorker>(form, "searcheForUpdatesWorker");
            // Even when asked to check, the worker does not start.
            form.CheckUpdates(true, true);
            Assert.False(updates.IsBusy);

            // Behind the gate: the service knows no newer version.
            form.GetType().GetField("xReCheckUpdate", Any).SetValue(form, true);
            Assert.Equal(new[] { "AdminYourTube" }, WithModals(() =>
            {
                updates.RunWorkerAsync(Assembly.GetAssembly(typeof(Form1)).GetName().Version);
                Assert.True(StandIn.WaitFor(() => !updates.IsBusy));
                // Waits the full limit of 1 so the completion's dialog, titled AdminYourTube,
                // opens inside the block.
                StandIn.WaitFor(() => false, 1);
            }));
            form.Close();
        }
    }
}
