/*
 * Loads the video list's thumbnails in the background, fills and handles the "add to playlist"
 * submenu, renames videos through label edits, builds the control's title and disposes the
 * control. bwLoadThumbnails downloads one image per picture box in the flow panel on its worker
 * thread and hands each result to the UI thread with Invoke; its completion handler starts it
 * again while boxes are still empty. The playlist submenu begins with a loading placeholder:
 * opening it starts bwGetPlayLists, whose completion swaps the placeholder for tagged playlist
 * items, a separator and "Add Playlist". Clicking a tagged item adds the selected video to that
 * playlist. A label edit is sent to the service before the row's Title changes, and SelectedVideo
 * maps the list selection to its data row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Google.YouTube;
using AdminYourTube.DataTypes;
using BrightIdeasSoftware;
using System.Web;

namespace AdminYourTube.UserControls
{
    public partial class ctrYouTubeVideo : IControl
    {
        private void bwLoadThumbnails_DoWork(object sender, DoWorkEventArgs e)
        {
            foreach (PictureBox pb in thumbnailsFlowLayoutPanel.Controls)
            {
                // The download runs here; the picture boxes are set on the UI thread.
                try
                {
                    // The picture box's Tag is the address passed to the download. Appending ""
                    // turns a null Tag into an empty string instead of a null argument.
                    Image image = WebHelper.DownloadImage(pb.Tag + "");
                    // Invoke is synchronous, so the worker waits until the UI thread has set this
                    // box before it downloads the next image.
                    Invoke((MethodInvoker)delegate
                    {
                        pb.Image = image;
                        pb.SizeMode = PictureBoxSizeMode.Normal;
                    });
                }
                catch
                {
                    // A failed download gets the box's error image, centred. Because of this, a
                    // box whose image is still null is one the loop never reached.
                    Invoke((MethodInvoker)delegate
                    {
                        pb.Image = pb.ErrorImage;
                        pb.SizeMode = PictureBoxSizeMode.CenterImage;
                    });
                }
                // Cancellation is checked only between thumbnails, so a download that has already
                // started finishes first.
                if (bwLoadThumbnails.CancellationPending)
                    break;
            }
        }

        private void bwLoadThumbnails_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void bwLoadThumbnails_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Thumbnails shown while a load ran (cancelled, or just ending) get a new run.
            if (e.Cancelled || (e.Error == null && thumbnailsFlowLayoutPanel.Controls.Cast<PictureBox>().Any(pb => pb.Image == null)))
            {
                // RunWorkerCompleted is raised after the worker stops being busy, so starting it
                // again here does not throw.
                bwLoadThumbnails.RunWorkerAsync();
            }
        }

        private void olvVideos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                // F2 opens the title editor only when exactly one row is selected. The edited text
                // then goes through olvVideos_LabelEdit.
                if (olvVideos.SelectedItems.Count == 1)
                {
                    olvVideos.SelectedItem.BeginEdit();
                }
            }
        }

        private void hideToolStripButton_Click(object sender, EventArgs e)
        {
            ShowThumbnails(null, false);
        }

        public override string GetControlTitle()
        {
            string ct = base.GetControlTitle();

            // The video title is put in front only when the base title lacks "YouTube Videos" and
            // there is at least one row. For example, base "Search" and first row "Cats" give
            // "Cats - Search".
            if (!ct.Contains("YouTube Videos"))
                if (Project.DataTable.Rows.Count != 0)
                {
                    AdminYourTube.DataTypes.YouTubeVideo v = Project.DataTable.Rows[0] as AdminYourTube.DataTypes.YouTubeVideo;
                    return v.Title + " - " + ct;
                }
            return ct;
        }

        private void addToPlaylistToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripItemCollection col = addToPlaylistToolStripMenuItem.DropDownItems;

            if (col.Count == 0)
            {
                col.Add(addToPlaylistLoadingToolStripMenuItem);
            }
            // The placeholder has an owner only while it is still in the dropdown. Once a load
            // clears the items, later openings reuse the loaded playlists without fetching again.
            ToolStrip owner = addToPlaylistLoadingToolStripMenuItem.Owner;
            if ((owner != null) && (!bwGetPlayLists.IsBusy))
            {
                bwGetPlayLists.RunWorkerAsync();
                return;
            }
            if (col.Count > 1)
            {
                // The item before last is the separator, shown only when at least one playlist
                // precedes it. With no playlists, the items are separator and "Add Playlist", so
                // Count is 2 and the separator is hidden.
                col[col.Count - 2].Visible = col.Count > 2;
            }
        }

        private void bwGetPlayLists_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            e.Result = new WebHelper().GetPlayLists(AdminYourTube.Forms.frmLogin.Username);
        }

        private void bwGetPlayLists_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // On error the placeholder stays in the menu, so the next opening tries the fetch
                // again.
                Helper.ShowErrorMessage(e.Error);
                return;
            }
            addToPlaylistToolStripMenuItem.DropDownItems.Clear();
            // The Playlist in Tag is what the click handler uses to tell playlist items from the
            // separator and "Add Playlist".
            foreach (Playlist pl in (List<Playlist>)e.Result)
                addToPlaylistToolStripMenuItem.DropDownItems.Add(pl.Title).Tag = pl;


            ToolStripSeparator t1 = new ToolStripSeparator();
            t1.Visible = (e.Result as List<Playlist>).Count > 0;
            addToPlaylistToolStripMenuItem.DropDownItems.Add(t1);

            ToolStripItem t = addToPlaylistToolStripMenuItem.DropDownItems.Add("Add Playlist");
            t.Click += (_sender, _e) =>
            {
                try
                {
                    ShowPlayListEditor(_sender, e);
                }
                catch (Exception ex)
                {
                    Helper.ShowErrorMessage(ex);
                }
            };

        }

        private void addToPlaylistToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                videoContextMenuStrip.Hide();
                if (olvVideos.SelectedItems.Count == 0)
                    return;

                // ItemClicked also fires for the separator and "Add Playlist". The Tag test limits
                // the add to playlist items.
                if (e.ClickedItem.Tag is Playlist)
                {
                    AdminYourTube.DataTypes.YouTubeVideo v = SelectedVideo;
                    Playlist pl = e.ClickedItem.Tag as Playlist;

                    PlayListMember plm = new WebHelper().AddPlayListVideo(pl, v.URL);
                    AdminYourTube.Forms.Form1.Instance.SetStatusText(v.Title + "' added successful", null);
                }
            }
            catch (Exception ex)
            {
                Helper.ShowErrorMessage(ex);
            }
        }

        private void olvVideos_LabelEdit(object sender, LabelEditEventArgs e)
        {
            try
            {
                AdminYourTube.DataTypes.YouTubeVideo v = SelectedVideo;
                if (v != null)
                {
                    // An edit is allowed only when the logged-in user owns the video (compared
                    // without regard to case) and the new label is not empty.
                    e.CancelEdit = !string.Equals(AdminYourTube.Forms.frmLogin.Username, v.User, StringComparison.CurrentCultureIgnoreCase) || (e.Label == "");
                    // Label is null when the edit ended without a new text.
                    if (!e.CancelEdit && e.Label != null && v.Title != e.Label)
                    {
                        // The service is updated before the local Title. If the update throws, the
                        // catch cancels the edit and the row keeps its old title.
                        new WebHelper().UpdateVideo(v.GetVideo, e.Label, v.Description);
                        v.Title = e.Label;
                    }
                }
                else e.CancelEdit = true;
            }
            catch (Exception ex)
            {
                e.CancelEdit = true;
                Helper.ShowErrorMessage(ex);
            }
        }

        AdminYourTube.DataTypes.YouTubeVideo SelectedVideo
        {
            get
            {
                System.Data.DataRowView drv = olvVideos.SelectedObject as System.Data.DataRowView;
                return drv != null ? drv.Row as AdminYourTube.DataTypes.YouTubeVideo : null;
            }
        }

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The thumbnail and page-rank loops never end on their own: they stop with the control.
            thumbnailWorker.Abort();
            pageRankWorker.Abort();
            // The two aborts run on both dispose paths. The components are released only when
            // disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
