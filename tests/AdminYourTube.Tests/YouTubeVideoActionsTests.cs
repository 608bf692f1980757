/*
 * Tests the Analyzer tab's actions on one selected video: posting a comment, renaming by label
 * edit, deleting and opening the player. It also checks that the default order is left to the
 * service and that the video menu opens by right-click or keyboard. Analyzer opens a tab as the
 * main page does and selects the first row, and Click invokes the video menu handler for a named
 * item. Modal dialogs are driven through WithModals, whose callback fills in or confirms each
 * form. The test that changes the catalogue puts the video back where it was found.
 */
namespace AdminYourTube.Tests
{
    public class YouTubeVideoActionsTests
    {
        /// <summary>An Analyzer tab as the main page opens it, its first video selected.</summary>
        static ctrYouTubeVideo Analyzer(Form1 form, string word)
        {
            // NewTab given a type returns the tab item, and its Tag holds the control it created.
            var control = (ctrYouTubeVideo)form.NewTab(false, typeof(ctrYouTubeVideo), new Parameters(word)).Tag;
            Assert.True(WaitFor(() => !control.IsBusy && control.Project.DataTable.Rows.Count > 0));
            var list = Field<DataListView>(control, "olvVideos");
            // Only the first listed row is selected.
            list.SelectedObjects = list.Objects.Cast<object>().Take(1).ToList();
            return control;
        }

        static void Click(ctrYouTubeVideo control, string item)
        {
            Call(control, "cmsVideo_ItemClicked", control, new ToolStripItemClickedEventArgs(Field<ToolStripItem>(control, item)));
        }

        [Fact]
        public void OwnVideoIsCommentedRenamedAndDeletedJustBehindTheManageGate()
        {
            ClearTabs();
            Form1 form = Start();
            var catalogue = Server.Catalogue;
            var video = catalogue.FindVideo("seoBasics12");
            string title = video.Title, description = video.Description;
            var playlist = catalogue.FindUser("tubeadmin").Playlists.First(p => p.Videos.Contains(video.Id));
            // The video's positions in the catalogue and in its playlist are saved so the deletion
            // below can be undone at the same places.
            int at = catalogue.Videos.IndexOf(video), inPlaylist = playlist.Videos.IndexOf(video.Id);
            var control = Analyzer(form, "seo");
            var list = Field<DataListView>(control, "olvVideos");

            // Comments: the dialog posts the typed text as the signed-in user.
            WithModals(() => Click(control, "tsmiComments"), f =>
            {
                Field<TextBox>(f, "txtComment").Text = "Clear and to the point";
                Field<Button>(f, "btnPost").PerformClick();
            });
            Assert.Contains(video.Comments, c => c.Author == "tubeadmin" && c.Text == "Clear and to the point");

            // Rename: the title edit starts only for the logged-in uploader; ending it renames the video.
            string user = Globals.YoutubeUserName;
            var others = new LabelEditEventArgs(0);
            // The current user is not the uploader, so the edit is cancelled before it starts.
            Call(control, "olvVideos_LabelEdit", list, others);
            Assert.True(others.CancelEdit);
            Globals.YoutubeUserName = "tubeadmin";
            var edited = new LabelEditEventArgs(0, "SEO Basics, renamed");
            // As tubeadmin the edit goes through and renames both the catalogue entry and the
            // listed row.
            Call(control, "olvVideos_LabelEdit", list, edited);
            Globals.YoutubeUserName = user;
            Assert.False(edited.CancelEdit);
            Assert.Equal("SEO Basics, renamed", video.Title);
            Assert.Equal("SEO Basics, renamed", ((YouTubeVideo)control.Project.DataTable.Rows[0]).Title);

            // Delete, once confirmed: gone from the service and from the list.
            WithModals(() => Click(control, "tsmiDelete"), f => f.DialogResult = DialogResult.OK);
            // Confirming with OK removes the video from the catalogue and its only row from the
            // table.
            Assert.Null(catalogue.FindVideo("seoBasics12"));
            Assert.Equal(0, control.Project.DataTable.Rows.Count);

            // The catalogue goes back as it was for the other tests.
            catalogue.Videos.Insert(at, video);
            playlist.Videos.Insert(inPlaylist, video.Id);
            video.Title = title;
            video.Description = description;
            // Clearing the comments undoes the post made above.
            video.Comments.Clear();
            Close(form);
        }

        [Fact]
        public void PlayerOpensInANewTab()
        {
            ClearTabs();
            Form1 form = Start();
            var control = Analyzer(form, "pasta");
            var video = (YouTubeVideo)((DataRowView)Field<DataListView>(control, "olvVideos").SelectedObject).Row;

            // The player is HTML, not an address: no error, and a tab named after the video.
            Assert.Empty(WithModals(() => Click(control, "tsmiWatchHigh")));
            // The player tab is the one whose Tag is a WebBrowser. Its text may be cut short with
            // "...", so that is removed before the prefix check.
            var player = Field<ToolStrip>(form, "TabControl").Items.Cast<ToolStripItem>().Single(t => t.Tag is WebBrowser);
            Assert.StartsWith(player.Text.Replace("...", ""), video.Title);
            Close(form);
        }

        [Fact]
        public void DefaultOrderIsLeftToTheService()
        {
            Assert.NotNull(Server);
            var search = new YouTubeSearchControl();
            Field<ComboBox>(search, "comboBox").Text = "pasta";
            Field<SplitContainer>(search, "splitContainer1").Panel1Collapsed = true;
            var order = Field<ComboBox>(search, "comboBox4");
            // The query is rebuilt on each call, so it follows the order box's current selection.
            Func<string> query = () => ((YouTubeQuery)Call(new WebHelper(), "GetYouTubeQuery", search.GetSearchPatterns())).Uri.AbsoluteUri;

            order.SelectedItem = YTQueryParams.EYouTubeOrderBy.None;
            // With None no orderby parameter is sent at all.
            Assert.DoesNotContain("orderby", query());
            order.SelectedItem = YTQueryParams.EYouTubeOrderBy.ViewCount;
            Assert.Contains("orderby=viewCount", query());
        }

        [Fact]
        public void RightClickOnARowOpensTheVideoMenuAndOnTheHeaderTheColumnChooser()
        {
            ClearTabs();
            Form1 form = Start();
            var control = Analyzer(form, "pasta");
            var list = Field<DataListView>(control, "olvVideos");
            var videoMenu = Field<ContextMenuStrip>(control, "videoContextMenuStrip");
            // Mono's ListView holds its rows and its header in child windows of their own.
            Func<string, bool> rightClick = window =>
            {
                // The click point is the selected row's top-left corner in screen coordinates.
                System.Drawing.Point at = list.PointToScreen(list.SelectedItems[0].Bounds.Location);
                // The point is packed with Y in the high 16 bits and X in the low 16 bits, so
                // (100, 40) gives 40 × 65536 + 100 = 2621540. The other argument is the handle of
                // the child window named by window.
                var message = Message.Create(list.Handle, 0x7B, Field<Control>(list, window).Handle, (IntPtr)((at.Y << 16) | at.X));
                // WndProc is invoked directly with the message rather than posted to the list.
                list.GetType().GetMethod("WndProc", Any).Invoke(list, new object[] { message });
                return WaitFor(() => videoMenu.Visible, 2);
            };

            // On the rows the video menu opens and shows its Properties item.
            Assert.True(rightClick("item_control"));
            Assert.True(Field<ToolStripItem>(control, "tsmiProperties").Visible);
            videoMenu.Close();
            // On the header the video menu stays closed and the list's column menu opens instead.
            Assert.False(rightClick("header_control"));
            Assert.True(Field<ContextMenuStrip>(list, "columnMenu").Visible);
            Field<ContextMenuStrip>(list, "columnMenu").Close();

            // Shift+F10 (or the Menu key) on the selected row opens the video menu too.
            list.GetType().GetMethod("OnKeyDown", Any).Invoke(list, new object[] { new KeyEventArgs(Keys.Shift | Keys.F10) });
            Assert.True(WaitFor(() => videoMenu.Visible, 2));
            videoMenu.Close();
            Close(form);
        }
    }
}
