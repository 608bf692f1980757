/*
 * Drives the video list's context menus, view switching, link clicks and two background loops that
 * fill in thumbnails and page ranks. The opening handlers set which menu items are visible from
 * three things: the selection count, whether the selected video belongs to the logged-in user, and
 * whether this control sits inside a ctrUserChannelInfo. The click handler then dispatches on the
 * clicked item and opens tabs, dialogs or web calls through Forms.Form1.Instance and WebHelper.
 * Both workers loop without end over Project.DataTableView, skip rows the model filter rejects,
 * and write their results into image lists or row fields. lastSelectedObject carries the previous
 * single selection between selection events so the side panels are not reloaded for the same row.
 */
using System;
using System.Windows.Forms;
using AdminYourTube.DataTypes;

namespace AdminYourTube.UserControls
{
    public partial class ctrYouTubeVideo : IControl
    {
        /// <summary>
        /// Holds the row last handled by olvVideos_SelectionChanged, so the thumbnail and property
        /// panels refresh only when a different single row becomes selected.
        /// </summary>
        private object lastSelectedObject;

        #region UI Event handlers
        /// <summary>
        /// Central dispatcher for context-menu and account-submenu clicks. Items that need no
        /// selection are tested first; every other branch runs only when at least one row is
        /// selected. Any exception, including the one rethrown by delete, is caught and shown
        /// through Helper.ShowErrorMessage.
        /// </summary>
        void cmsVideo_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // The menu is closed before any branch below opens a modal dialog that would block
                // this handler.
                videoContextMenuStrip.Hide();

                if (e.ClickedItem == tsmiShowAverages)
                {// show averages
                    // Passing the current collapsed state makes this a toggle: a collapsed panel
                    // yields true and is shown, while an open panel yields false and is hidden.
                    ShowAverages(mainSplitContainer.Panel2Collapsed);
                }
                else if (e.ClickedItem == tsmiShowHeader)
                {//  show hideheader
                    olvVideos.ShowHeaderInAllViews = !olvVideos.ShowHeaderInAllViews;
                    // The label describes the next action. Once the header has just been turned
                    // on, the item reads "Hide header".
                    tsmiShowHeader.Text = ((olvVideos.ShowHeaderInAllViews) ? "Hide" : "Show") + " header";
                }
                else if (e.ClickedItem == tsmiReload)
                {
                    // Reload runs only when the project's extended property holds a Parameters;
                    // otherwise the click does nothing. That same Parameters object is handed back
                    // to FillDataAsy.
                    if (this.Project.ExtendedProperties[EncodedStrings.Get(35753)] is Parameters)
                    {
                        FillDataAsy(false, true, this.Project.ExtendedProperties[EncodedStrings.Get(35753)] as Parameters);                        
                    }
                }
                else if (e.ClickedItem == tsmiUpload)
                {// upload
                    new Forms.frmYouTubeUploader().ShowDialog(Forms.Form1.Instance);
                }
                else if (olvVideos.SelectedObjects.Count > 0)
                {
                    // Every branch below acts on this single video, except download, which reads
                    // all selected rows.
                    var y = SelectedVideo;
                    if (e.ClickedItem == tsmiWatchOnline)
                    {//watch online
                        System.Diagnostics.Process.Start(y.URL);
                    }
                    else if (e.ClickedItem == tsmiOpenUserChannel)
                    {// open user channel
                        Forms.Form1.Instance.NewTab(false, new ctrUserChannelInfo(), y.User);
                    }
                    else if (e.ClickedItem == tsmiAddToFavorites)
                    {// add to favorite
                        new WebHelper().AddToFav(y.GetVideo);
                        Forms.Form1.Instance.SetStatusText(y.Title + EncodedStrings.Get(481545), null);
                    }
                    else if (e.ClickedItem == tsmiBackLinks)
                    {// backlink video
                        Forms.Form1.Instance.NewTab(false, new ctrBackLinks(), y.URL);
                    }
                    else if (e.ClickedItem == tsmiThumbnails)
                    {// view thumbnails
                        ShowThumbnails(y, true);
                    }
                    else if (e.ClickedItem == tsmiCopyVideo)
                    {// copy video
                        Forms.Form1.Instance.NewTab(false, new ctrYouTubeVideo(), EncodedStrings.Get(467517) + WebHelper.GetVideoIDFromUrl(y.URL));
                    }
                    else if (e.ClickedItem == tsmiDownload)
                    {// download videos
                        // Collects one column from each selected row into a string list. Appending
                        // "" turns each value into a string, so a null cell becomes an empty
                        // entry. The whole list goes to one new downloader tab.
                        var x = olvVideos.SelectedObjects;
                        System.Collections.Generic.List<string> bag = new System.Collections.Generic.List<string>();
                        foreach (System.Data.DataRowView dataRow in x)
                            bag.Add(dataRow[EncodedStrings.Get(37)] + "");

                        Forms.Form1.Instance.NewTab(true, typeof(ctrYouTubeDownloader), new Parameters(bag.ToArray()));
                    }
                    else if (e.ClickedItem == tsmiWatch)
                    {// Watch
                        // The three watch items differ only in the last two flags. High quality
                        // sets the fourth flag, and small sets the third flag to false.
                        WatchVideo(y, true, true, false);
                    }
                    else if (e.ClickedItem == tsmiWatchHigh)
                    {// watch high
                        WatchVideo(y, true, true, true);
                    }
                    else if (e.ClickedItem == tsmiWatchSmall)
                    {// watch small
                        WatchVideo(y, true, false, false);
                    }
                    else if (e.ClickedItem == tsmiProperties)
                    {// properties
                        ShowProerties(y, true);
                    }
                    else if (e.ClickedItem == tsmiDelete)
                    {// delete video
                        // Deletion needs an OK in the confirmation box. The remote delete runs
                        // before the local row is removed, so a failed web call leaves the row in
                        // the table. A failure in either step is replaced by an exception with a
                        // fixed message.
                        if (DialogResult.OK == MessageBox.Show(EncodedStrings.Get(481592), A.c90349cdcca4fdfec3445e803ff95b644.c795dd93813adfca25b1dd5d52a364f56, MessageBoxButtons.OKCancel))
                            try
                            {
                                new WebHelper().DeleteVideo(y.GetVideo);
                                // The selected video is itself the table row, so it can be removed
                                // from Project.DataTable directly.
                                Project.DataTable.Rows.Remove(y);
                            }
                            catch
                            {
                                throw new Exception(EncodedStrings.Get(481717));
                            }
                    }
                    else if (e.ClickedItem == tsmiComments)
                    {// comments
                        // The status text is set only when the comment dialog returns OK.
                        if (DialogResult.OK == new Forms.frmPostComments(y).ShowDialog(this))
                            Forms.Form1.Instance.SetStatusText(EncodedStrings.Get(481816), null);
                    }
                    else if (e.ClickedItem == tsmiEdit)
                    {// Edit
                        // Edit reuses the F2 key handler instead of repeating its code.
                        olvVideos_KeyDown(olvVideos, new KeyEventArgs(Keys.F2));
                    }
                    else if (e.ClickedItem == tsmiSubscribe)
                    {//subscribe
                        // Subscribes to the uploader's channel by user name, then reports it in
                        // the status bar.
                        new WebHelper().AddSubscription(Google.GData.YouTube.SubscriptionEntry.SubscriptionType.channel, y.User);
                        Forms.Form1.Instance.SetStatusText(EncodedStrings.Get(41142) + y.User + EncodedStrings.Get(41346), null);
                    }
                }
            }
            catch (Exception E)
            {
                Helper.ShowErrorMessage(E);
            }
        }


        /// <summary>
        /// The account submenu's clicks are routed through the context-menu handler, so both share
        /// one set of actions.
        /// </summary>
        private void tsmiAccountAction_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            bool dd = Permissions.Test(AdminYourTubeService.EQuery.AnalyzerManage, true);

            cmsVideo_ItemClicked(sender, e);
        }


        /// <summary>
        /// Runs before the context menu shows. Per-video items need exactly one selected row, bulk
        /// items need any selection, and list-wide items (header, reload, upload) need an empty
        /// selection. For example, with two rows selected, download, copy column and export are
        /// visible, while watch, thumbnails and properties are hidden.
        /// </summary>
        void cmsVideo_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var y = SelectedVideo;
            // Case-insensitive match of the logged-in user name against the video's user. It is
            // false when nothing is selected.
            var IsMyVideo = y != null && string.Equals(Globals.YoutubeUserName, y.User, StringComparison.CurrentCultureIgnoreCase);
            // Non-null only when this control is hosted inside a ctrUserChannelInfo, which Reload
            // requires.
            var c = FindParent(this) as ctrUserChannelInfo;
            var SelectCount = olvVideos.SelectedObjects.Count;


            tsmiWatchOnline.Visible = SelectCount == 1;
            tsmiCopyVideo.Visible = SelectCount == 1;
            tsmiOpenUserChannel.Visible = !IsMyVideo && SelectCount == 1;
            tsmiBackLinks.Visible = SelectCount == 1;
            tsmiDownload.Visible = SelectCount > 0;
            tsmiSendMessage.Visible = !IsMyVideo && SelectCount == 1;
            tsmiThumbnails.Visible = SelectCount == 1;
            tsmiWatchSmall.Visible = SelectCount == 1;
            tsmiWatchHigh.Visible = tsmiWatch.Visible = SelectCount == 1;
            copyColumnToolStripMenuItem.Visible = SelectCount > 0;
            selectionItem2.Visible = SelectCount > 0;
            tssUserSeparator.Visible = SelectCount == 1 && !IsMyVideo;
            selectionItem3.Visible = SelectCount > 0;
            exportMenuBuilder.ExportItem.Visible = SelectCount > 0;
            // The header toggle is offered only with no selection and outside Details view.
            tsmiShowHeader.Visible = SelectCount == 0 && olvVideos.View != View.Details;
            tsmiReload.Visible = SelectCount == 0 && c != null;
            tsmiProperties.Visible = propertiesSeparator.Visible = SelectCount == 1;
            tsmiAccountAction.Visible = Globals.IsLoggedIn && SelectCount == 1;
            tsmiUpload.Visible = SelectCount == 0 && IsMyVideos;
        }

        /// <summary>
        /// Edit and Delete appear only inside a channel view whose IsMyChannel is true. Favourites
        /// are hidden when IsMyFavorite is set, and Subscribe is hidden for the user's own video.
        /// Errors are shown, not thrown.
        /// </summary>
        void tsmiAccountAction_DropDownOpening(object sender, EventArgs e)
        {
            try
            {// initial context menu before show
                var y = SelectedVideo;
                var IsMyVideo = y != null && string.Equals(Globals.YoutubeUserName, y.User, StringComparison.CurrentCultureIgnoreCase);
                var c = FindParent(this) as ctrUserChannelInfo;

                tsmiEdit.Visible = tsmiDelete.Visible = c != null && c.IsMyChannel;
                tsmiAddToFavorites.Visible = !IsMyFavorite;
                tsmiSubscribe.Visible = !IsMyVideo;
            }
            catch (Exception E)
            {
                Helper.ShowErrorMessage(E);
            }
        }


        /// <summary>
        /// Outside Details view the hyperlink click is marked handled and ignored. In Details view,
        /// a click in the column whose lower-cased aspect name matches opens the user's channel by
        /// clicking tsmiOpenUserChannel in code.
        /// </summary>
        void olvVideos_HyperlinkClicked(object sender, BrightIdeasSoftware.HyperlinkClickedEventArgs e)
        {
            if (olvVideos.View != View.Details)
            {
                e.Handled = true;
                return;
            }
            if (e.Column.AspectName.ToLower() == EncodedStrings.Get(481881))
                tsmiOpenUserChannel.PerformClick();
        }


        /// <summary>
        /// One handler serves two link labels, told apart by sender.
        /// </summary>
        void closeLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (sender == statusCloseLinkLabel)
            {
                ShowAverages(false);
                return;
            }

            if (sender == detailsCloseLinkLabel)
            {// hide
                // Calling with null and show set to false for both values of the third flag closes
                // both player variants.
                WatchVideo(null, false, true, false);
                WatchVideo(null, false, false, false);
                return;
            }
        }

        void SetView(View view)
        {
            olvVideos.View = view;
        }

        /// <summary>
        /// Details returns early and the other views fall through; an item that matches none leaves
        /// the view unchanged.
        /// </summary>
        void viewMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            videoContextMenuStrip.Hide();

            if (e.ClickedItem == tsmiDetailsView)
            {// list view
                SetView(View.Details);
                return;
            }

            if (e.ClickedItem == tsmiTileView)
            {// tile view
                SetView(View.Tile);
            }
            else if (e.ClickedItem == tsmiLargeIconView)
            {// large icon view
                SetView(View.LargeIcon);
            }
        }


        /// <summary>
        /// Checks the item matching the current view. A view outside these three leaves all of them
        /// unchecked.
        /// </summary>
        void viewMenu_Opening(object sender, EventArgs e)
        {
            tsmiDetailsView.Checked = olvVideos.View == View.Details;
            tsmiTileView.Checked = olvVideos.View == View.Tile;
            tsmiLargeIconView.Checked = olvVideos.View == View.LargeIcon;
        }
        /// <summary>
        /// Rebuilt on every opening so template changes appear at once. The layout is a fixed first
        /// item, one item per template with the template in Tag, a separator, then a fixed last
        /// item.
        /// </summary>
        void tsmiSendMessage_DropDownOpening(object sender, EventArgs e)
        {
            //load MessageTemplates
            tsmiSendMessage.DropDownItems.Clear();
            tsmiSendMessage.DropDownItems.Add(EncodedStrings.Get(481890));
            foreach (var t in MessageTemplateManger.Instance.FetchAll())
                tsmiSendMessage.DropDownItems.Add(t.Subject).Tag = t;

            tsmiSendMessage.DropDownItems.Add(new ToolStripSeparator());
            tsmiSendMessage.DropDownItems.Add(EncodedStrings.Get(481917));
        }

        /// <summary>
        /// The two fixed items are matched by comparing text with the same strings used when
        /// building, and they differ only in the last flag. The text checks run first, so a
        /// template whose Subject equals either fixed text is handled as that fixed item.
        /// </summary>
        void tsmiSendMessage_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var y = SelectedVideo;
            if (e.ClickedItem.Text == EncodedStrings.Get(481890))
                Helper.SendMessage(this, y.User, y.Title, null, false);
            else if (e.ClickedItem.Text == EncodedStrings.Get(481917))
                Helper.SendMessage(this, y.User, y.Title, null, true);
            else if (e.ClickedItem.Tag is MessageTemplate)
                Helper.SendMessage(this, y.User, y.Title, e.ClickedItem.Tag as MessageTemplate, false);
        }
        #endregion

        #region Background Task
        /// <summary>
        /// Never returns. Each pass walks the view's rows; for each row that passes the filter and
        /// has no cached image, it loads the first thumbnail into both image lists keyed by URL and
        /// refreshes the row. Per-row and per-pass exceptions are swallowed so one bad row does not
        /// stop the loop.
        /// </summary>
        void thumbnailWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            while (true)
            {
                try
                {
                    for (int rowIndex = 0; rowIndex < Project.DataTableView.Count; rowIndex++)
                    {
                        try
                        {
                            // The break ends only the current pass; the outer loop retries after
                            // one second, so switching back to Tile or LargeIcon resumes loading.
                            if (olvVideos.View == View.Details)
                                break;               

                            var dataRow = Project.DataTableView[rowIndex];
                            if (!olvVideos.IsFiltering || olvVideos.ModelFilter.Filter(dataRow))
                            {
                                var v = dataRow.Row as YouTubeVideo;
                                // Only extraImageList is checked, and both lists are filled
                                // together, so each URL is loaded once.
                                if (!extraImageList.Images.ContainsKey(v.URL))
                                {
                                    extraImageList.Images.Add(v.URL, v.GetFirstThumbnail());
                                    largeImageList.Images.Add(v.URL, v.GetFirstThumbnail());
                                    olvVideos.RefreshObject(dataRow);
                                    // Pauses 60 ms after each newly loaded thumbnail; rows already
                                    // cached add no delay.
                                    System.Threading.Thread.Sleep(60);
                                }
                            }                        
                        }
                        catch
                        { }                                        
                    }
                }
                catch
                { }

                System.Threading.Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Same pattern as the thumbnail loop. A PageRank below zero marks a rank not yet fetched:
        /// it is fetched on the worker thread and assigned on the UI thread.
        /// </summary>
        void pageRankWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            while (true)
            {
                try
                {
                    for (int rowIndex = 0; rowIndex < Project.DataTableView.Count; rowIndex++)
                    {
                        try
                        {                     
                            var dataRow = Project.DataTableView[rowIndex];

                            if (!olvVideos.IsFiltering || olvVideos.ModelFilter.Filter(dataRow))
                            {
                                var v = dataRow.Row as YouTubeVideo;
                                // The rank is fetched here and written to the bound row on the UI thread.
                                if (v.PageRank < 0)
                                {
                                    int pageRank = GooglePageRank.MyPR(v.URL);
                                    // Invoke blocks this worker until the UI thread has written
                                    // the value to the bound row.
                                    Invoke((MethodInvoker)delegate { v.PageRank = pageRank; });
                                }

                                // Pauses 50 ms after every row that passes the filter, ranked or
                                // not. For example, 100 visible rows take about 5 s per pass, plus
                                // the 2 s wait between passes.
                                System.Threading.Thread.Sleep(50);
                            }
                        }
                        catch
                        { }
                    }
                }
                catch
                { }

                System.Threading.Thread.Sleep(2000);
            }        
        }
        #endregion


        /// <summary>
        /// Acts only on a single selection. An empty or multiple selection leaves the panels and
        /// lastSelectedObject unchanged.
        /// </summary>
        private void olvVideos_SelectionChanged(object sender, EventArgs e)
        {
            var u = olvVideos.SelectedObjects;
            if (u.Count != 1)
                return;
            if (lastSelectedObject == u[0])
                return;
            lastSelectedObject = u[0];

            // Only panels that are open are refreshed; collapsed ones are left until shown.
            if (!listSplitContainer.Panel2Collapsed)
                ShowThumbnails(u[0], true);

            if (!gridSplitContainer.Panel2Collapsed)
                ShowProerties(u[0], true);
        }

        void lnkHideProperties_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            gridSplitContainer.Panel2Collapsed = true;
        }


        /// <summary>
        /// Plays the first selected row with the same flags as the Watch item; any error is
        /// ignored.
        /// </summary>
        private void olvVideos_DoubleClick(object sender, EventArgs e)
        {
            try
            {//DoubleClick will cause video to be played
                var u = olvVideos.SelectedObjects;
                if (u.Count > 0)
                    WatchVideo(u[0], true, true, false);
            }
            catch
            {
            }
        }
    }
}
