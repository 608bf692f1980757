/*
 * Loads a page of YouTube videos into this control's table from a playlist, a single URL, a file
 * of URLs or a search, and runs the paging toolbar and the side panels (thumbnails, property grid,
 * embedded browser, averages) for the chosen row. The total result count is kept in the project's
 * ExtendedProperties, and the page number is derived from the WebHelper's start index and page
 * size. Setting PageIndex only moves that start index; the Enter handler of the page box is the
 * one place that clamps the page and reloads with the parameters stored in the project. After each
 * fill, updatePaginBar recomputes which navigation buttons are usable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using System.Reflection;

using BrightIdeasSoftware;

using AdminYourTube.Forms;
using AdminYourTube.DataTypes;


namespace AdminYourTube.UserControls
{
    public partial class ctrYouTubeVideo : IControl
    {
        #region Data

        // Which view the embedded player shows: true the video, false its statistics page.
        private bool state;

        /// <summary>
        /// Kept in the project's ExtendedProperties rather than a field. Any failure while reading
        /// it, such as no value stored yet, makes the getter return 0, which disables paging.
        /// </summary>
        public int TotalFeedResult
        {
            get
            {
                try
                {
                    return (int)Project.ExtendedProperties["TotalFeedResult"];
                }
                catch
                {
                    return 0;
                }

            }
            private set
            {
                Project.ExtendedProperties["TotalFeedResult"] = value;
            }
        }
        /// <summary>
        /// Ceiling division of total results by page size: with 45 results and 20 per page, (45 +
        /// 19) / 20 = 3 pages; with 40 it is 59 / 20 = 2; with 0 results it is 0 pages.
        /// </summary>
        public int PagesCount { get { return (TotalFeedResult + Project.WebHelper.ResultsCount - 1) / Project.WebHelper.ResultsCount; } }
        /// <summary>
        /// Derived from the start index, so it truncates: a start index of 40 or 45 with 20 per
        /// page both read as page 2, and setting page 2 writes a start index of 40.
        /// </summary>
        public int PageIndex
        {
            get
            {
                return Project.WebHelper.ResultsStartIndex / Project.WebHelper.ResultsCount;
            }
            set { Project.WebHelper.ResultsStartIndex = (value) * Project.WebHelper.ResultsCount; }
        }


        public override DataTableManger GetDataTable(bool appendData, Parameters parameters)
        {

            IEnumerable feedVideos = null;
            object videoFeed = null;
            WebHelper Manager = Project.WebHelper;
            // Concatenating with an empty string turns a null Value into "", which fails the URL
            // and file tests and ends in the search branch.
            string config = parameters.Value + "";

            if (parameters.Value is Google.YouTube.Playlist)
            {
                videoFeed = Manager.GetPlayListVideos(
                        parameters.Value as Google.YouTube.Playlist);
            }
            else
                if (config.Contains("http://"))
                {
                    // The single video is wrapped in an array so all branches produce an
                    // IEnumerable of entries.
                    feedVideos = new Google.YouTube.Video[] { Manager.GetVideo(config) };
                }
                else
                    if (File.Exists(config) && Path.IsPathRooted(config))
                    {
                        feedVideos = new List<Google.YouTube.Video>();
                        foreach (string url in File.ReadAllLines(config))
                        {
                            (feedVideos as List<Google.YouTube.Video>).Add(Manager.GetVideo(url));
                        }
                    }
                    else
                    {
                        videoFeed = Manager.GetVideos(parameters);
                    }

            // Only the playlist and search branches leave this null. Their feed is read through
            // reflection, so any feed type with an Entries property works.
            if (feedVideos == null)
                feedVideos = videoFeed.GetType().GetProperty("Entries").GetValue(videoFeed, null) as IEnumerable;

            // The single-URL and file branches leave videoFeed null, so their total is 0 and
            // updatePaginBar disables paging for them.
            TotalFeedResult = videoFeed != null ? (int)videoFeed.GetType().GetProperty("TotalResults").GetValue(videoFeed, null) : 0;

            return Manager.ConvertYoutubeVideoClass(feedVideos, config);
        }
        /// <summary>
        /// After the base fill, each fetched row's OriginalVideo is copied onto the row with the
        /// same URL in the project's table, found through Rows.Find with the URL as key; rows with
        /// no match are skipped. The paging bar is refreshed last, when TotalFeedResult already
        /// holds the new total.
        /// </summary>
        public override void FillData(bool appendData, DataTableManger list)
        {
            base.FillData(appendData, list);
            //update original video column
            foreach (YouTubeVideo item in list.Rows)
            {
                YouTubeVideo v = Project.DataTable.Rows.Find(item.URL) as YouTubeVideo;
                if (v != null)
                {
                    v.OriginalVideo = item.OriginalVideo;
                }
            }
            updatePaginBar();
        }
        void updatePaginBar()
        {
            // Paging only makes sense when the results span more than one page: a total of 20 with
            // 20 per page disables it, while 21 enables it with 2 pages.
            bool enabled = TotalFeedResult > Project.WebHelper.ResultsCount;
            tsTextPage.Enabled = enabled;

            // First and Previous need a page before this one; Next and Last need a page after it,
            // the last being PagesCount - 1.
            moveFirstToolStripButton.Enabled = enabled && PageIndex > 0;
            moveNextToolStripButton.Enabled = enabled && PageIndex < PagesCount - 1;
            movePreviousToolStripButton.Enabled = enabled && PageIndex > 0;
            moveLastToolStripButton.Enabled = enabled && PageIndex < PagesCount - 1;

            // The box shows pages counted from one while PageIndex counts from zero.
            tsTextPage.Text = (PageIndex + 1) + "";
            toggleToolStripButton.Enabled = enabled;


        }
        /// <summary>
        /// The paging buttons follow the bound project; without one they keep their state.
        /// </summary>
        void SetViewButtonsState()
        {
            if (Project != null)
                updatePaginBar();
        }
        /// <summary>
        /// Enter parses the one-based text, clamps it to the range 0 to PagesCount - 1, moves the
        /// start index and reloads with the stored parameters, passing the toggle button's checked
        /// state. Backspace, Ctrl+C, Ctrl+V, Ctrl+X and digits pass through; any other key is
        /// swallowed by setting KeyChar to 0. Empty or unparsable text on Enter ends in the catch
        /// and an error message.
        /// </summary>
        void tsTextPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)13)
                {
                    int toolStripTextPage = int.Parse(tsTextPage.Text) - 1;


                    // Example with 3 pages: "0" becomes -1 and is raised to 0; "9" becomes 8 and
                    // is lowered to 2.
                    if (toolStripTextPage < 0)
                        toolStripTextPage = 0;
                    else if (toolStripTextPage >= PagesCount - 1)
                        toolStripTextPage = PagesCount - 1;

                    PageIndex = toolStripTextPage;

                    if (Project.ExtendedProperties["parameters"] is Parameters)
                    {
                        FillDataAsy(
                            toggleToolStripButton.Checked,
                            true, Project.ExtendedProperties["parameters"] as Parameters
                                            );
                    }
                }
                else
                    if (e.KeyChar == (char)8 || e.KeyChar == (char)3 || e.KeyChar == (char)22 || e.KeyChar == (char)24 || char.IsDigit(e.KeyChar))
                    {
                    }
                    else
                        e.KeyChar = (char)0;
            }
            catch (Exception ex)
            {
                Helper.ShowErrorMessage(ex);
            }
        }
        /// <summary>
        /// Refills an empty box with "1" on leaving, without loading anything.
        /// </summary>
        void tsTextPage_Leave(object sender, EventArgs e)
        {
            if (tsTextPage.Text == "")
                tsTextPage.Text = "1";
        }
        void tsTextPage_MouseHover(object sender, EventArgs e)
        {
            tsTextPage.ToolTipText = "Pages Count is " + PagesCount;
        }
        /// <summary>
        /// Computes the zero-based target page, writes it one-based into the page box, then raises
        /// Enter through the key handler so the clamping and reload happen there. On page 0,
        /// Previous writes "0", which that handler clamps back to page 0. Items other than the four
        /// navigation buttons return without changes.
        /// </summary>
        void tsbPNavigation_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            int toolStripTextPage = 0;

            if (e.ClickedItem == moveFirstToolStripButton)
            {
                toolStripTextPage = 0;
            }
            else
                if (e.ClickedItem == moveLastToolStripButton)
                {
                    toolStripTextPage = PagesCount - 1;
                }
                else
                    if (e.ClickedItem == moveNextToolStripButton)
                    {
                        toolStripTextPage = PageIndex + 1;
                    }
                    else
                        if (e.ClickedItem == movePreviousToolStripButton)
                        {
                            toolStripTextPage = PageIndex - 1;
                        }
                        else
                            return;
            tsTextPage.Text = (toolStripTextPage + 1) + "";
            tsTextPage_KeyPress(null, new KeyPressEventArgs((char)13));

        }
        /// <summary>
        /// Hides both menus, does nothing without a selected row, then posts a rating for the
        /// selected video with a null comment and reports the action in the main form's status bar.
        /// </summary>
        void ratingContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                videoContextMenuStrip.Hide();
                ratingContextMenuStrip.Hide();

                if (olvVideos.SelectedItems.Count == 0)
                    return;



                YouTubeVideo ytv = SelectedVideo;
                // The stars run from five (first item) down to one (last item).
                new WebHelper().PostComments_Ratings(ytv.GetVideo,
                    null, ratingContextMenuStrip.Items.Count - ratingContextMenuStrip.Items.IndexOf(e.ClickedItem));

                Form1.Instance.SetStatusText("Post Or Rate",null);
            }
            catch (Exception ex)
            {
                Helper.ShowErrorMessage(ex);

            }
        }
        #endregion

        #region >>>>>>>>>>>>>>> Thumnails <<<<<<<<<<<<<<

        /// <summary>
        /// False collapses the thumbnails panel and stops there. True unwraps a DataRowView to its
        /// row, replaces the old boxes with one PictureBox per thumbnail entry and starts or
        /// cancels the loader worker. A row without thumbnails returns early, leaving the panel
        /// open with its previous boxes.
        /// </summary>
        public void ShowThumbnails(object row, bool YesNo)
        {
            this.listSplitContainer.Panel2Collapsed = !YesNo;
            if (!YesNo)
                return;
            var _row = row as System.Data.DataRowView;

            // A DataRowView is unwrapped to its underlying row.
            if (_row != null)//even if its dataRowView
            {
                row = _row.Row;
            }


            var v = row as YouTubeVideo;
            if (v.Thumbnails == null)
                return;

            listSplitContainer.Panel2Collapsed = false;

            // The old picture boxes are released, not only removed.
            while (thumbnailsFlowLayoutPanel.Controls.Count > 0)
                thumbnailsFlowLayoutPanel.Controls[0].Dispose();

            foreach (var item in v.Thumbnails)
            {
                // The box gets no Image here; its Tag holds the thumbnail entry, which the
                // selection menu later copies or uses for a file name.
                var img = new PictureBox();
                img.SizeMode = PictureBoxSizeMode.StretchImage;
                img.ContextMenuStrip = selectionContextMenuStrip;
                // 120 by 85 is the base size that the thumbnails toolbar's reset button also
                // restores.
                img.Size = new System.Drawing.Size(120, 85);
                img.Tag = item;

                thumbnailsFlowLayoutPanel.Controls.Add(img);
            }

            // A load already running is cancelled here and then starts again on the new thumbnails.
            if (!bwLoadThumbnails.IsBusy)
                bwLoadThumbnails.RunWorkerAsync();
            else
                bwLoadThumbnails.CancelAsync();
        }
        /// <summary>
        /// The first button grows every picture box by 10 pixels in both width and height, the
        /// third resets them to 120 by 85, and any other item shrinks them by 10: one grow takes
        /// 120 by 85 to 130 by 95.
        /// </summary>
        void thumbnailsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                int heightWidth = e.ClickedItem == thumbnailsToolStripButton1 ? 10 : -10;

                foreach (Control t in thumbnailsFlowLayoutPanel.Controls)
                    if (t is PictureBox)
                    {
                        var i = t as PictureBox;
                        if (e.ClickedItem == thumbnailsToolStripButton3)
                            i.Size = new System.Drawing.Size(120, 85);
                        else
                        {
                            i.Width += heightWidth;
                            i.Height += heightWidth;
                        }

                        i.SizeMode = PictureBoxSizeMode.StretchImage;
                    }

            }
            catch (Exception ex)
            {
                Helper.ShowErrorMessage(ex);

            }

        }
        #endregion

        #region >>>>>>>>>>>> Properties <<<<<<<<<<<<
        /// <summary>
        /// Shows the row, unwrapped from a DataRowView if needed, in the property grid; a row that
        /// is not a YouTubeVideo sets the grid's object to null.
        /// </summary>
        public void ShowProerties(object row, bool YesNo)
        {
            gridSplitContainer.Panel2Collapsed = !YesNo;
            if (!YesNo)
                return;
            var _row = row as System.Data.DataRowView;

            if (_row != null)//even if its dataRowView
            {
                row = _row.Row;
            }


            var v = row as YouTubeVideo;

            propertyGridVideo.SelectedObject = v;
        }
        #endregion

        #region >>>>>>>>>>>>> Watch Video <<<<<<<<<<<<<<

        /// <summary>
        /// Outside a new tab, this records the mode in state, shows or hides the inline panel and
        /// tears down any earlier inline browser before building a new one. With NewTab the inline
        /// browser is left alone and the new browser goes into a tab titled with the video's title.
        /// </summary>
        public void WatchVideo(object row, bool YesNo, bool VideoOrState, bool NewTab)
        {
            if (!NewTab)
            {
                state = VideoOrState;
                contentSplitContainer.Panel2Collapsed = !YesNo;
                var webBrowser = contentSplitContainer.Panel2.Controls["webBrowser1"] as WebBrowser;
                if (webBrowser != null)
                {
                    webBrowser.Stop();
                    webBrowser.Url = null;
                    // The close link label is detached first because disposing a control also
                    // disposes its child controls, and the label is reused with the next browser.
                    webBrowser.Parent = detailsCloseLinkLabel.Parent = null;
                    webBrowser.Dispose();
                }
            }//if


            if (YesNo)
            {
                var _row = row as System.Data.DataRowView;
                if (_row != null)//even if its dataRowView
                {
                    row = _row.Row;
                }
                var v = row as YouTubeVideo;


                // The name webBrowser1 is what the lookup in the panel's controls searches for, so
                // the next call can find and dispose this browser.
                var browser = new WebBrowser()
                {
                    WebBrowserShortcutsEnabled = true,
                    Dock = DockStyle.Fill,
                    IsWebBrowserContextMenuEnabled = false,
                    Name = "webBrowser1",
                    ScriptErrorsSuppressed = true,
                };
                if (NewTab)
                {
                    var tpage = Form1.Instance.NewTab(browser, false);
                    tpage.Text = v.Title;
                    Form1.Instance.StartFlashButton(tpage);
                }
                else
                {
                    contentSplitContainer.Panel2.Controls.Add(browser);
                    // Placing the close link label inside the browser puts it over the page
                    // content.
                    browser.Controls.Add(detailsCloseLinkLabel);
                }

                // True shows the embedded player's HTML. False renders the statistics HTML.
                if (VideoOrState)
                    browser.DocumentText = WebHelper.GetEmbededYouTubeVideoHtml(v.URL);
                else
                    browser.DocumentText = new WebHelper().GetVideoStatsHtml(v.URL);
            }
        }

        #endregion

        #region >>>>>>>>>>>>>> Averages <<<<<<<<<<<<<<<<<

        /// <summary>
        /// Toggles the averages panel and keeps the menu text in step, as "Hide Averages" or "Show
        /// Averages"; the status label is recomputed from GetAveragesText only when showing.
        /// </summary>
        public void ShowAverages(bool YesNo)
        {
            mainSplitContainer.Panel2Collapsed = !YesNo;
            tsmiShowAverages.Text = (YesNo ? "Hide" : "Show") + " Averages";
            if (!YesNo)
                return;

            statusLabel.Text = this.GetAveragesText();
        }


        #endregion

        /// <summary>
        /// SourceControl is the picture box that opened the menu; anything else returns early. The
        /// first item copies the box's Tag text; the second proposes the Tag's last path segment as
        /// the file name and saves the box's image when the dialog returns OK.
        /// </summary>
        void selectionContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                var pictBox = selectionContextMenuStrip.SourceControl as PictureBox;
                if (pictBox == null)
                    return;
                selectionContextMenuStrip.Hide();

                if (e.ClickedItem == selectionToolStripMenuItem1)
                {
                    Clipboard.SetText(pictBox.Tag + "");
                }//if
                else
                    if (e.ClickedItem == selectionToolStripMenuItem2)
                    {
                        sfdThumnails.FileName = Path.GetFileName(pictBox.Tag + "");
                        if (System.Windows.Forms.DialogResult.OK == sfdThumnails.ShowDialog(this))
                            pictBox.Image.Save(sfdThumnails.FileName);
                    }
            }
            catch (Exception ex)
            {
                Helper.ShowErrorMessage(ex);

            }
        }

    }
}
