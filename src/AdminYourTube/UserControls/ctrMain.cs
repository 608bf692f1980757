/*
 * Runs the start page: a tile list of tools, a description panel for the selected tile, a YouTube
 * login box and a rotating ad picture. Opening a tile, by double-click, Enter or the Open menu
 * item, passes the tile's ImageKey to Form1.Instance.ServeMainControl, and the context menu pins
 * or unpins that same key. Logging in runs on bwYoutubeLogin with the boxes' text; on success the
 * hidden "mychannel" tile is put back, and logging out removes it again. Ads are fetched on bwAds
 * and shared with the UI through m_lstAds, which timerImageChange shows one at a time.
 */
#region Using directives
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Threading;
using System.ComponentModel;
using AdminYourTube.Forms;
using AdminYourTube.AdminYourTubeService;
using AdminYourTube.Properties;
#endregion

namespace AdminYourTube.UserControls
{
    public partial class ctrMain : UserControl
    {
        // The tags of the tiles: each is the tile's ImageKey, which the tiles, the pinned buttons
        // and Form1.ServeMainControl pass around. Each value is the tile whose case it serves in
        // ServeMainControl.
        public const string OpenTag = "open";
        public const string YTAnalyzerTag = "youtube";
        public const string YTVideoTag = "youtubefile";
        public const string YTSimilarKeywordsTag = "keyword";
        public const string BLWSiteBacklinksTag = "backlinks";
        public const string YTUserChannelIdTag = "channel";
        public const string YTMyChannel = "mychannel";
        public const string YTDownloaderTag = "download";
        public const string ADWPageTag = "adword";
        public const string ADWStartListTag = "adwordcsv";
        public const string BLWUrlrankTag = "urlrank";
        public const string BLWNewUrlRankReportTag = "urlrankfile";
        public const string BLWFindSearchEngineTag = "searchengine";
        public const string SettingsTag = "settings";
        public const string HelpTag = "help";
        public const string GoToWebTag = "explorer";
        public const string ContactUsTag = "contactus";
        public const string BuyNowTag = "buynow";

        /// <summary>
        /// Pairs an ad with its image, downloaded once on the worker thread, so the rotation never
        /// downloads again.
        /// </summary>
        private struct SponsoredAd
        {
            public Ad Ad;
            public Image Image;

            public SponsoredAd(Ad Ad, Image Image)
            {
                this.Ad = Ad;
                this.Image = Image;
            }
        }
        /// <summary>
        /// Holds the "mychannel" tile while it is out of the list, so it can be added back after a
        /// login.
        /// </summary>
        private ListViewItem _lviLogout = null;
        /// <summary>
        /// Null until the first ad fetch succeeds; the fetch replaces the whole list rather than
        /// filling this one.
        /// </summary>
        private List<SponsoredAd> m_lstAds = null;
        /// <summary>
        /// Index of the next ad to show; it may be past the end after a fetch returns fewer ads.
        /// </summary>
        private int m_iCurImgIndex = 0;
        private Point m_ptLastMousePosition = new Point();

        public ctrMain()
        {
            InitializeComponent();

            // Making the close button a child of picOverlay draws it on top of the ad image, at
            // the image's top-left corner.
            picOverlay.Controls.Add(picOverlayCloseButton);
            picOverlayCloseButton.Location = new Point(0, 0);
            // Starts the first ad fetch at once instead of waiting for the timer's first
            // ten-minute interval.
            timerUpdateCheck_Tick(null, null);

            // The My Channel tile is shown only while logged in, so it is taken out here and kept
            // for bwYoutubeLogin_RunWorkerCompleted.
            _lviLogout = GetItem("mychannel");
            _lviLogout.Remove();

            txtUsername.Text = Globals.YoutubeUserName;
            txtPassword.Text = Globals.YoutubePassword;

            // A simulated Enter logs in with the stored name and password; its null sender marks
            // the login as not started by the user, and an empty name takes the logout path
            // instead.
            txtPassword_KeyPress(null, new KeyPressEventArgs(Convert.ToChar(Keys.Enter)));
            // "Remember me" starts ticked only when a user name was stored, so a stored login
            // stays stored unless the user unticks it.
            chkStoreLogin.Checked = !String.IsNullOrEmpty(txtUsername.Text);
           Form1.Instance.FormClosing += new FormClosingEventHandler(MainForm_FormClosing);

            // Tiles find their pictures by key, so each key added here must match an ImageKey set
            // on a tile; the 64x64 size comes from imageListSmall.
            imageListSmall.Images.Clear();
            imageListSmall.Images.Add("adword", Resources.adword64);
            imageListSmall.Images.Add("adwordcsv", Resources.adwordcsv64);
            imageListSmall.Images.Add("backlinks", Resources.backlinks64);
            imageListSmall.Images.Add("urlrank", Resources.urlrank64);
            imageListSmall.Images.Add("urlrankfile", Resources.urlrankfile64);
            imageListSmall.Images.Add("youtubefile", Resources.youtubefile64);
            imageListSmall.Images.Add("settings", Resources.settings64);
            imageListSmall.Images.Add("keyword", Resources.keyword64);
            imageListSmall.Images.Add("channel", Resources.channel64);
            imageListSmall.Images.Add("mychannel", Resources.mychannel64);
            imageListSmall.Images.Add("download", Resources.download64);
            imageListSmall.Images.Add("youtube", Resources.youtube64);
            imageListSmall.Images.Add("open", Resources.open64);
            imageListSmall.Images.Add("explorer", Resources.explorer64);
            imageListSmall.Images.Add("help", Resources.help64);
            imageListSmall.Images.Add("contactus", Resources.contactus64);
            imageListSmall.Images.Add("searchengine", Resources.searchengine64);
            imageListSmall.Images.Add("buynow", Resources.buynow64);

            // Selecting the first tile raises SelectedIndexChanged, so the description panel is
            // filled from the start.
            lvMain.Items[0].Selected = true;
           
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With "Remember me" unticked, the name and password are blanked when the main form
            // closes.
            if (!chkStoreLogin.Checked)
                Globals.YoutubeUserName = Globals.YoutubePassword = ""; 
        }

        /// <summary>
        /// Show or hide the description panel, when not a single item is selected we dont 
        /// want to clutter space.
        /// </summary>
        private void lvMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvMain.SelectedItems.Count > 0)
            {
                pnlDescription.Visible = true;

                lblTitle.Text = lvMain.SelectedItems[0].Text;
                // Each tile's picture is looked up by its ImageKey; its second subitem holds the
                // description text.
                picLogo.Image = imageListSmall.Images[lvMain.SelectedItems[0].ImageKey];
                lblDescription.Text = lvMain.SelectedItems[0].SubItems[1].Text;
            }
            else
                pnlDescription.Visible = false;
        }

        /// <summary>
        /// Returns listviewitem by its buttontype, this buttontype is the same as the imageKey.
        /// Every imageKey is connected to its button type.
        /// </summary>
        /// <param name="buttonTag"></param>
        /// <returns></returns>
        public ListViewItem GetItem(string buttonTag)
        {
            // Returns the first tile whose ImageKey matches, or null; a tile removed from the
            // list, such as "mychannel" while logged out, is not found.
            foreach (ListViewItem item in lvMain.Items)
            {
                if (item.ImageKey == buttonTag)
                    return item;
            }
            return null;
        }

        #region Events

        /// <summary>
        /// Framework to add meta destinations when double clicking, 
        /// clicking on the dropdownbutton destinastion for instance
        /// this will call an "ServeMainControl" method in Form1.cs
        /// with a ButtonType as a string.
        /// </summary>
        private void lvMain_DoubleClick(object sender, EventArgs e)
        {
            if (lvMain.SelectedItems.Count == 0)
                return;

            // The ImageKey, not the Tag, is what identifies the tool to open.
            Form1.Instance.ServeMainControl(lvMain.SelectedItems[0].ImageKey);
        }

        /// <summary>
        /// Duplicate of "LvMain_DoubleClick", only this works from the open
        /// item in the context menu.
        /// </summary>
        private void picMain_DoubleClick(object sender, EventArgs e)
        {
            lvMain_DoubleClick(null, null);
        }

        /// <summary>
        /// Dymamic contextmenu, listing depends on buttontype tag on the list
        /// view items.
        /// </summary>
        private void cmMain_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With nothing selected the menu does not open at all, so the handlers below can rely
            // on a selection.
            e.Cancel = (lvMain.SelectedItems.Count==0);
            if (e.Cancel) 
                return;

            // Special Case: BuyNow
            String strButtonType = lvMain.SelectedItems[0].ImageKey;
            copyEmailAddressToClipboardToolStripMenuItem.Visible = strButtonType == "contactus";
            tsep1.Visible = strButtonType != "buynow";
            // Pin and Remove are exclusive: for a "download" tile that GetPennedButton returns
            // null for, Pin shows and Remove hides, and the separator and YouTube grabber item
            // show too.
            tsmiPinButton.Visible = strButtonType != "buynow" && Form1.Instance.GetPennedButton(strButtonType)==null;
            tsmiRemovePin.Visible = strButtonType != "buynow" && Form1.Instance.GetPennedButton(strButtonType) != null;
            tsep2.Visible = tsmiYoutubeGrabber.Visible = strButtonType == "download";
           
        }

        /// <summary>
        /// Here we copy the emailaddress to the clipboard.
        /// </summary>
        private void copyEmailAddressToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Resources.Email is placed on the clipboard as plain text.
            Clipboard.SetText(Resources.Email);
        }

        /// <summary>
        /// Simply adds the button to pinned list.
        /// </summary>
        private void tsmiPinButton_Click(object sender, EventArgs e)
        {
            if (lvMain.SelectedItems.Count == 0)
                return;

            Form1.Instance.AddPinnedButton(lvMain.SelectedItems[0].ImageKey);
        }

        /// <summary>
        /// Removes item from pinned buttons list.
        /// </summary>
        private void tsmiRemovePin_Click(object sender, EventArgs e)
        {
            if (lvMain.SelectedItems.Count == 0)
                return;

            Form1.Instance.RemovePennedButton(lvMain.SelectedItems[0].ImageKey);
        }

        #endregion


        /// <summary>
        /// Pressing enter opens the selected item.
        /// </summary>
        private void lvMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != Convert.ToChar(Keys.Enter))
                return;

            lvMain_DoubleClick(null, null);
        }

        /// <summary>
        /// Logs out and clears the stored login.
        /// </summary>
        private void llLogout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Form1.Instance.SetStatusText("Disconnected from Youtube.com, some services will not work.", null);

            Globals.IsLoggedIn = false;
            // One chained assignment empties the status label, the stored credentials and both
            // boxes.
            lblLoginStatus.Text = Globals.YoutubeUserName = Globals.YoutubePassword = 
                txtUsername.Text = txtPassword.Text = "";
            txtUsername.Select();
            _lviLogout.Remove();
            // Collapsing the status half brings the login box back.
            pnlLogin.Panel2Collapsed = true;

        }


        private void bwAds_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            List<SponsoredAd> lstAds = new List<SponsoredAd>();
            // On an exception here m_lstAds keeps its earlier list, since it is assigned only
            // after every ad and image has been loaded.
            foreach (Ad a in Globals.WebService.Ad_GetActiveAds())
                lstAds.Add(new SponsoredAd(a, WebHelper.DownloadImage(a.ImageUrl)));
            m_lstAds = lstAds;
        }

        private void bwAds_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // On success the overlay shows only when at least one ad came back, and the first
                // image is shown at once rather than after ten seconds.
                picOverlay.Visible = picOverlayCloseButton.Visible = (m_lstAds.Count > 0);
                timerImageChange_Tick(null, null);
            }
            // The update timer was turned off by its tick; turning it on here, even after an
            // error, schedules the next fetch 600000 ms (ten minutes) after this one ended.
            timerUpdateCheck.Enabled = true;
        }

        private void timerUpdateCheck_Tick(object sender, EventArgs e)
        {
            // The timer stays off until the fetch completes, so fetches never overlap.
            timerUpdateCheck.Enabled = false;
            if (bwAds.IsBusy)
                return;
            bwAds.RunWorkerAsync();
        }

        private void timerImageChange_Tick(object sender, EventArgs e)
        {
            // Off while it runs; an early return for a null or empty list leaves it off until the
            // next successful fetch calls this tick again.
            timerImageChange.Enabled = false;
            try
            {
                if (m_lstAds == null || m_lstAds.Count == 0)
                    return;

                // Wraps the rotation: with three ads the indexes go 0, 1, 2 and then back to 0.
                if (m_iCurImgIndex >= m_lstAds.Count)
                    m_iCurImgIndex = 0;

                picOverlay.Image = m_lstAds[m_iCurImgIndex].Image;
                // The ad's link is kept in the picture's Tag for picOverlay_Click.
                picOverlay.Tag = m_lstAds[m_iCurImgIndex].Ad.Url;
                toolTip.SetToolTip(picOverlay, m_lstAds[m_iCurImgIndex].Ad.ImageTooltip);
                m_iCurImgIndex++;
            }
            catch
            {
            }
            timerImageChange.Enabled = true;
        }

        private void picOverlay_Click(object sender, EventArgs e)
        {
            try
            {
                Uri adUri;
                // String.Concat turns a null Tag into an empty string, which fails TryCreate, so a
                // click before any ad has loaded does nothing.
                if (!Uri.TryCreate(String.Concat(picOverlay.Tag), UriKind.Absolute, out adUri))
                    return;
                // Only absolute http and https addresses are handed to the shell to open.
                if (adUri.Scheme != Uri.UriSchemeHttp && adUri.Scheme != Uri.UriSchemeHttps)
                    return;
                System.Diagnostics.Process.Start(adUri.AbsoluteUri);
            }
            catch (System.Exception ex)
            {
                ex.ShowErrorMessage();
            }
        }

        private void picOverlayCloseButton_Click(object sender, EventArgs e)
        {
            picOverlayCloseButton.Visible = picOverlay.Visible = false;
        }

        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by both text boxes and by the Login link, which calls it with a null sender.
            if (!gbLogin.Visible) return;
            if (e.KeyChar != Convert.ToChar(Keys.Enter))
                return;
            // Enter with an empty user name logs out rather than trying to log in.
            if (String.IsNullOrEmpty(txtUsername.Text))
            {
                llLogout_LinkClicked(null, null);
                return;
            }
            // A second Enter while a login is running is ignored.
            if (bwYoutubeLogin.IsBusy)
                return;
            pnlLogin.Enabled = false;
            // The sender is kept so the completed handler can tell a login the user typed from one
            // started in code.
            pnlLogin.Tag = sender;
            Globals.IsLoggedIn = false;
            // The name and password are copied into the worker's argument here, on the UI thread.
            bwYoutubeLogin.RunWorkerAsync(new string[] { txtUsername.Text, txtPassword.Text });
        }

        /// <summary>
        /// Perform the WebHelper.AuthenticateYoutubeLogin call in aseperate thread
        /// this will stop the Interface from being blocked.
        /// </summary>
        private void bwYoutubeLogin_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // A login started in the constructor may run before the main form exists, so the
            // worker polls once a second until Globals.MainForm is set.
            while (Globals.MainForm == null)
            {
                System.Threading.Thread.Sleep(1000);
            }
            // The user name and password were read from the boxes on the UI thread.
            string[] login = (string[])e.Argument;
            // Any exception thrown here reaches the completed handler as e.Error.
            WebHelper.AuthenticateYoutubeLogin(login[0], login[1]);
        }

        /// <summary>
        /// This event is to cleanup after beeing logged in.
        /// </summary>
        private void bwYoutubeLogin_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                e.Error.ShowErrorMessage();
            }

            // After an error the user is sent back to the name box only when they started the
            // login; a login started in code leaves IsLoggedIn false and the panel as it was.
            if (e.Error != null && pnlLogin.Tag != null)
            {
                Globals.IsLoggedIn = false;
                txtUsername.Focus();

            }
            else if (e.Error == null)
            {
                Globals.IsLoggedIn = true;
                Globals.YoutubeUserName = txtUsername.Text;
                Globals.YoutubePassword = txtPassword.Text;

                lblLoginStatus.Text = "Status: Connected " + Globals.YoutubeUserName;
                // The stored password is saved above, before the box is masked; an eight-character
                // password shows as eight asterisks.
                txtPassword.Text = new String('*', txtPassword.Text.Length);

                if (Globals.MainForm != null)
                    Form1.Instance.SetStatusText("Feedback clicking here => ", null);

                // Add or make sure logout button is visible under my directory.
                if (_lviLogout.ListView==null)
                {
                    lvMain.Items.Add(_lviLogout); 
                    _lviLogout.Group = lvMain.Groups["gMyDirectory"];
                }

                // Collapsing the login half shows the status half with its Logout link.
                pnlLogin.Panel1Collapsed = true;
            }
            pnlLogin.Enabled = true;
        }

        private void picOverlaySetStore_Click(object sender, EventArgs e)
        {
            txtPassword_KeyPress(null, new KeyPressEventArgs(Convert.ToChar(Keys.Enter)));
        }

        /// <summary>
        /// Shows the drop form listener on load when the settings ask for it.
        /// </summary>
        private void ctrMain_Load(object sender, EventArgs e)
        {
            // PerformClick runs tsmiYoutubeGrabber_Click just as a menu click would.
            if (Settingx.Instance.ShowDropForm)
                tsmiYoutubeGrabber.PerformClick();
        }

        /// <summary>
        /// Toolstrip item simply launches the drop form listener.
        /// </summary>
        private void tsmiYoutubeGrabber_Click(object sender, EventArgs e)
        {
            try
            {
                // If the shared instance throws, a new drop form is created and shown instead.
                frmUrlDrop.Instance.Show();
            }
            catch
            {
                new frmUrlDrop().Show();
            }
        }


        private void lvMain_MouseHover(object sender, EventArgs e)
        {

        }

        private void lvMain_MouseMove(object sender, MouseEventArgs e)
        {
        }

    }
}
