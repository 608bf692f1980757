namespace AdminYourTube.UserControls
{
    using AdminYourTube.Properties;

    partial class ctrMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] { "Open Project", "Open a saved project (*.ayt_project) in a new tab." }, "open", System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold));
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] { "YouTube Analyzer", "Search YouTube videos by keyword, video URL, user or playlist and compare their figures." }, "youtube", System.Drawing.Color.Black, System.Drawing.Color.Empty, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold));
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] { "YouTube Analyzer from File", "Analyze the YouTube videos listed in a file, one URL per line." }, "youtubefile", System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold));
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
                new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Similar Keywords", System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold)),
                new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Find keywords similar to yours and see whether your video is on their first page.", System.Drawing.SystemColors.WindowText, System.Drawing.Color.FromArgb(255, 255, 192), new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 7F))}, "keyword");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] { "Site BackLinks", "List the pages that link to a web site or a video." }, "backlinks", System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold));
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] { "YouTube Channel", "Browse a YouTube user's profile, subscriptions, playlists, videos and favorites." }, "channel", System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold));
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] { "My Channel", "Your own YouTube channel: playlists, subscriptions, videos and favorites." }, "mychannel", System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold));
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] { "YouTube Downloader", "Download YouTube videos in the format you choose." }, "download", System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold));
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new string[] { "Adword Keywords", "Look up keyword ideas on the AdWords keyword page." }, "adword", System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold));
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem(new string[] { "Adword Keywords from CSV", "Import an AdWords keyword list saved as CSV." }, "adwordcsv", System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold));
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem(new string[] { "Url Rank", "PageRank and backlinks of web addresses." }, "urlrank", System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold));
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem(new string[] { "Url Rank from File", "PageRank and backlinks of the web addresses listed in a file, one per line." }, "urlrankfile", System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold));
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem(new string[] { "Web Search", "The rank of a site on Google, Yahoo, Bing and YouTube for your keywords." }, "searchengine", System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold));
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem(new string[] { "Settings", "Result count, download folder, safe search, proxy and licence." }, "settings", System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold));
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem(new string[] { "Help", "Read the online help." }, "help", System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold));
            System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem(new string[] { "Web Site", "Visit the AdminYourTube web site." }, "explorer", System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold));
            System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem(new string[] { "Contact Us", "Write us an e-mail." }, "contactus", System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold));
            System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem(new string[] { "Buy Now", "Buy an AdminYourTube licence." }, "buynow", System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold));
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrMain));
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this.lvMain = new System.Windows.Forms.ListView();
            this.chTitle = new System.Windows.Forms.ColumnHeader();
            this.chDescription = new System.Windows.Forms.ColumnHeader();
            this.cmMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.copyEmailAddressToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiPinButton = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemovePin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsep2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiYoutubeGrabber = new System.Windows.Forms.ToolStripMenuItem();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.picSeparator = new System.Windows.Forms.PictureBox();
            this.pnlLogin = new System.Windows.Forms.SplitContainer();
            this.gbLogin = new System.Windows.Forms.GroupBox();
            this.llLogin = new System.Windows.Forms.LinkLabel();
            this.chkStoreLogin = new System.Windows.Forms.CheckBox();
            this.llCreateAccount = new System.Windows.Forms.LinkLabel();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.picLoginStatus = new System.Windows.Forms.PictureBox();
            this.llLogout = new System.Windows.Forms.LinkLabel();
            this.lblLoginStatus = new System.Windows.Forms.Label();
            this.pnlDescription = new System.Windows.Forms.Panel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.picOverlayCloseButton = new System.Windows.Forms.PictureBox();
            this.picOverlay = new System.Windows.Forms.PictureBox();
            this.timerUpdateCheck = new System.Windows.Forms.Timer(this.components);
            this.timerImageChange = new System.Windows.Forms.Timer(this.components);
            this.pnlOverlay = new System.Windows.Forms.Panel();
            this.ctrHeader1 = new ctrHeader();
            this.bwAds = new System.ComponentModel.AbortableBackgroundWorker();
            this.bwYoutubeLogin = new System.ComponentModel.AbortableBackgroundWorker();
            this.cmMain.SuspendLayout();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSeparator)).BeginInit();
            this.pnlLogin.Panel1.SuspendLayout();
            this.pnlLogin.Panel2.SuspendLayout();
            this.pnlLogin.SuspendLayout();
            this.gbLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoginStatus)).BeginInit();
            this.pnlDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOverlayCloseButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOverlay)).BeginInit();
            this.pnlOverlay.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListSmall
            // 
            this.imageListSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListSmall.ImageSize = new System.Drawing.Size(64, 64);
            this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lvMain
            // 
            this.lvMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chTitle,
            this.chDescription});
            this.lvMain.ContextMenuStrip = this.cmMain;
            this.lvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            listViewGroup1.Header = "";
            listViewGroup1.Name = "gMyDirectory";
            listViewGroup2.Header = "";
            listViewGroup2.Name = "";
            listViewGroup3.Header = "";
            listViewGroup3.Name = "";
            this.lvMain.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3});
            listViewItem1.Group = listViewGroup1;
            listViewItem1.Tag = "open";
            listViewItem2.Group = listViewGroup1;
            listViewItem2.Tag = "youtube";
            listViewItem3.Group = listViewGroup1;
            listViewItem3.Tag = "";
            listViewItem4.Checked = true;
            listViewItem4.Group = listViewGroup1;
            listViewItem4.IndentCount = 1;
            listViewItem4.StateImageIndex = 1;
            listViewItem4.Tag = "keyword";
            listViewItem5.Group = listViewGroup1;
            listViewItem5.Tag = "backlinks";
            listViewItem6.Group = listViewGroup1;
            listViewItem6.Tag = "channel";
            listViewItem7.Group = listViewGroup1;
            listViewItem8.Group = listViewGroup1;
            listViewItem9.Group = listViewGroup2;
            listViewItem9.Tag = "adword";
            listViewItem10.Group = listViewGroup2;
            listViewItem10.Tag = "adwordcsv";
            listViewItem11.Group = listViewGroup2;
            listViewItem11.Tag = "urlrank";
            listViewItem12.Group = listViewGroup2;
            listViewItem12.Tag = "urlrankfile";
            listViewItem13.Group = listViewGroup2;
            listViewItem14.Group = listViewGroup2;
            listViewItem14.Tag = "settings";
            listViewItem15.Group = listViewGroup3;
            listViewItem15.Tag = "help";
            listViewItem16.Group = listViewGroup3;
            listViewItem16.Tag = "explorer";
            listViewItem17.Group = listViewGroup3;
            listViewItem17.Tag = "contactus";
            listViewItem18.Group = listViewGroup3;
            this.lvMain.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15,
            listViewItem16,
            listViewItem17,
            listViewItem18});
            this.lvMain.LargeImageList = this.imageListSmall;
            this.lvMain.Location = new System.Drawing.Point(0, 0);
            this.lvMain.MultiSelect = false;
            this.lvMain.Name = "lvMain";
            this.lvMain.Size = new System.Drawing.Size(737, 395);
            this.lvMain.SmallImageList = this.imageListSmall;
            this.lvMain.TabIndex = 0;
            this.lvMain.TileSize = new System.Drawing.Size(200, 72);
            this.lvMain.UseCompatibleStateImageBehavior = false;
            this.lvMain.View = System.Windows.Forms.View.Tile;
            this.lvMain.SelectedIndexChanged += new System.EventHandler(this.lvMain_SelectedIndexChanged);
            this.lvMain.DoubleClick += new System.EventHandler(this.lvMain_DoubleClick);
            this.lvMain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvMain_KeyPress);
            this.lvMain.MouseHover += new System.EventHandler(this.lvMain_MouseHover);
            this.lvMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvMain_MouseMove);
            // 
            // cmMain
            // 
            this.cmMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpen,
            this.copyEmailAddressToClipboardToolStripMenuItem,
            this.tsep1,
            this.tsmiPinButton,
            this.tsmiRemovePin,
            this.tsep2,
            this.tsmiYoutubeGrabber});
            this.cmMain.Name = "cmMain";
            this.cmMain.Size = new System.Drawing.Size(200, 126);
            this.cmMain.Opening += new System.ComponentModel.CancelEventHandler(this.cmMain_Opening);
            // 
            // tsmiOpen
            // 
            this.tsmiOpen.Image = Resources.ok16;
            this.tsmiOpen.Name = "tsmiOpen";
            this.tsmiOpen.Size = new System.Drawing.Size(199, 22);
            this.tsmiOpen.Text = "Open";
            this.tsmiOpen.Click += new System.EventHandler(this.picMain_DoubleClick);
            // 
            // copyEmailAddressToClipboardToolStripMenuItem
            // 
            this.copyEmailAddressToClipboardToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyEmailAddressToClipboardToolStripMenuItem.Image")));
            this.copyEmailAddressToClipboardToolStripMenuItem.Name = "copyEmailAddressToClipboardToolStripMenuItem";
            this.copyEmailAddressToClipboardToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.copyEmailAddressToClipboardToolStripMenuItem.Text = "Copy the e-mail address";
            this.copyEmailAddressToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyEmailAddressToClipboardToolStripMenuItem_Click);
            // 
            // tsep1
            // 
            this.tsep1.Name = "tsep1";
            this.tsep1.Size = new System.Drawing.Size(196, 6);
            // 
            // tsmiPinButton
            // 
            this.tsmiPinButton.Image = ((System.Drawing.Image)(resources.GetObject("tsmiPinButton.Image")));
            this.tsmiPinButton.Name = "tsmiPinButton";
            this.tsmiPinButton.Size = new System.Drawing.Size(199, 22);
            this.tsmiPinButton.Text = "Pin to the toolbar";
            this.tsmiPinButton.Click += new System.EventHandler(this.tsmiPinButton_Click);
            // 
            // tsmiRemovePin
            // 
            this.tsmiRemovePin.Image = ((System.Drawing.Image)(resources.GetObject("tsmiRemovePin.Image")));
            this.tsmiRemovePin.Name = "tsmiRemovePin";
            this.tsmiRemovePin.Size = new System.Drawing.Size(199, 22);
            this.tsmiRemovePin.Text = "Remove from the toolbar";
            this.tsmiRemovePin.Click += new System.EventHandler(this.tsmiRemovePin_Click);
            // 
            // tsep2
            // 
            this.tsep2.Name = "tsep2";
            this.tsep2.Size = new System.Drawing.Size(196, 6);
            // 
            // tsmiYoutubeGrabber
            // 
            this.tsmiYoutubeGrabber.Name = "tsmiYoutubeGrabber";
            this.tsmiYoutubeGrabber.Size = new System.Drawing.Size(199, 22);
            this.tsmiYoutubeGrabber.Text = "YouTube grabber";
            this.tsmiYoutubeGrabber.Click += new System.EventHandler(this.tsmiYoutubeGrabber_Click);
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scMain.IsSplitterFixed = true;
            this.scMain.Location = new System.Drawing.Point(0, 77);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.lvMain);
            this.scMain.Panel1.Controls.Add(this.picSeparator);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.pnlLogin);
            this.scMain.Panel2.Controls.Add(this.pnlDescription);
            this.scMain.Panel2.Controls.Add(this.lblInfo);
            this.scMain.Size = new System.Drawing.Size(888, 395);
            this.scMain.SplitterDistance = 740;
            this.scMain.TabIndex = 1;
            // 
            // picSeparator
            // 
            this.picSeparator.Dock = System.Windows.Forms.DockStyle.Right;
            this.picSeparator.Image = ((System.Drawing.Image)(resources.GetObject("picSeparator.Image")));
            this.picSeparator.Location = new System.Drawing.Point(737, 0);
            this.picSeparator.Name = "picSeparator";
            this.picSeparator.Size = new System.Drawing.Size(3, 395);
            this.picSeparator.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSeparator.TabIndex = 1;
            this.picSeparator.TabStop = false;
            // 
            // pnlLogin
            // 
            this.pnlLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLogin.Location = new System.Drawing.Point(3, 262);
            this.pnlLogin.Name = "pnlLogin";
            // 
            // pnlLogin.Panel1
            // 
            this.pnlLogin.Panel1.Controls.Add(this.gbLogin);
            // 
            // pnlLogin.Panel2
            // 
            this.pnlLogin.Panel2.Controls.Add(this.picLoginStatus);
            this.pnlLogin.Panel2.Controls.Add(this.llLogout);
            this.pnlLogin.Panel2.Controls.Add(this.lblLoginStatus);
            this.pnlLogin.Panel2Collapsed = true;
            this.pnlLogin.Size = new System.Drawing.Size(138, 121);
            this.pnlLogin.SplitterDistance = 108;
            this.pnlLogin.TabIndex = 2;
            // 
            // gbLogin
            // 
            this.gbLogin.Controls.Add(this.llLogin);
            this.gbLogin.Controls.Add(this.chkStoreLogin);
            this.gbLogin.Controls.Add(this.llCreateAccount);
            this.gbLogin.Controls.Add(this.txtPassword);
            this.gbLogin.Controls.Add(this.lblPassword);
            this.gbLogin.Controls.Add(this.txtUsername);
            this.gbLogin.Controls.Add(this.lblUsername);
            this.gbLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLogin.Location = new System.Drawing.Point(0, 0);
            this.gbLogin.Name = "gbLogin";
            this.gbLogin.Size = new System.Drawing.Size(138, 121);
            this.gbLogin.TabIndex = 0;
            this.gbLogin.TabStop = false;
            this.gbLogin.Text = "YouTube login";
            // 
            // llLogin
            // 
            this.llLogin.AutoSize = true;
            this.llLogin.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.llLogin.Location = new System.Drawing.Point(98, 98);
            this.llLogin.Name = "llLogin";
            this.llLogin.Size = new System.Drawing.Size(32, 13);
            this.llLogin.TabIndex = 3;
            this.llLogin.TabStop = true;
            this.llLogin.Text = "Login";
            this.llLogin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.picOverlaySetStore_Click);
            // 
            // chkStoreLogin
            // 
            this.chkStoreLogin.AutoSize = true;
            this.chkStoreLogin.Location = new System.Drawing.Point(6, 97);
            this.chkStoreLogin.Name = "chkStoreLogin";
            this.chkStoreLogin.Size = new System.Drawing.Size(94, 17);
            this.chkStoreLogin.TabIndex = 2;
            this.chkStoreLogin.Text = "Remember me";
            this.toolTip.SetToolTip(this.chkStoreLogin, "");
            this.chkStoreLogin.UseVisualStyleBackColor = true;
            // 
            // llCreateAccount
            // 
            this.llCreateAccount.AutoSize = true;
            this.llCreateAccount.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.llCreateAccount.Location = new System.Drawing.Point(98, 16);
            this.llCreateAccount.Name = "llCreateAccount";
            this.llCreateAccount.Size = new System.Drawing.Size(34, 13);
            this.llCreateAccount.TabIndex = 4;
            this.llCreateAccount.TabStop = true;
            this.llCreateAccount.Text = "";
            this.toolTip.SetToolTip(this.llCreateAccount, "");
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(6, 71);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(126, 20);
            this.txtPassword.TabIndex = 1;
            this.toolTip.SetToolTip(this.txtPassword, "");
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(3, 55);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 13);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Password:";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(6, 32);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(126, 20);
            this.txtUsername.TabIndex = 0;
            this.toolTip.SetToolTip(this.txtUsername, "");
            this.txtUsername.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(3, 16);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(46, 13);
            this.lblUsername.TabIndex = 0;
            this.lblUsername.Text = "User name:";
            // 
            // picLoginStatus
            // 
            this.picLoginStatus.Image = ((System.Drawing.Image)(resources.GetObject("picLoginStatus.Image")));
            this.picLoginStatus.Location = new System.Drawing.Point(5, 72);
            this.picLoginStatus.Name = "picLoginStatus";
            this.picLoginStatus.Size = new System.Drawing.Size(32, 32);
            this.picLoginStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLoginStatus.TabIndex = 2;
            this.picLoginStatus.TabStop = false;
            // 
            // llLogout
            // 
            this.llLogout.AutoSize = true;
            this.llLogout.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.llLogout.Location = new System.Drawing.Point(89, 108);
            this.llLogout.Name = "llLogout";
            this.llLogout.Size = new System.Drawing.Size(43, 13);
            this.llLogout.TabIndex = 1;
            this.llLogout.TabStop = true;
            this.llLogout.Text = "Logout";
            this.llLogout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llLogout_LinkClicked);
            // 
            // lblLoginStatus
            // 
            this.lblLoginStatus.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold);
            this.lblLoginStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLoginStatus.Location = new System.Drawing.Point(39, 76);
            this.lblLoginStatus.Name = "lblLoginStatus";
            this.lblLoginStatus.Size = new System.Drawing.Size(93, 32);
            this.lblLoginStatus.TabIndex = 0;
            this.lblLoginStatus.Text = "";
            // 
            // pnlDescription
            // 
            this.pnlDescription.Controls.Add(this.lblDescription);
            this.pnlDescription.Controls.Add(this.lblTitle);
            this.pnlDescription.Controls.Add(this.picLogo);
            this.pnlDescription.Location = new System.Drawing.Point(0, 0);
            this.pnlDescription.Name = "pnlDescription";
            this.pnlDescription.Size = new System.Drawing.Size(144, 249);
            this.pnlDescription.TabIndex = 0;
            this.pnlDescription.Visible = false;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(6, 105);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(135, 139);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "";
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Red;
            this.lblTitle.Location = new System.Drawing.Point(3, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(132, 28);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "";
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(6, 38);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(64, 64);
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold);
            this.lblInfo.ForeColor = System.Drawing.Color.Blue;
            this.lblInfo.Location = new System.Drawing.Point(18, 16);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(104, 13);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "";
            // 
            // picOverlayCloseButton
            // 
            this.picOverlayCloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picOverlayCloseButton.BackColor = System.Drawing.Color.Transparent;
            this.picOverlayCloseButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picOverlayCloseButton.Image = ((System.Drawing.Image)(resources.GetObject("picOverlayCloseButton.Image")));
            this.picOverlayCloseButton.Location = new System.Drawing.Point(108, 3);
            this.picOverlayCloseButton.Name = "picOverlayCloseButton";
            this.picOverlayCloseButton.Size = new System.Drawing.Size(16, 16);
            this.picOverlayCloseButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picOverlayCloseButton.TabIndex = 4;
            this.picOverlayCloseButton.TabStop = false;
            this.toolTip.SetToolTip(this.picOverlayCloseButton, "");
            this.picOverlayCloseButton.Visible = false;
            this.picOverlayCloseButton.Click += new System.EventHandler(this.picOverlayCloseButton_Click);
            // 
            // picOverlay
            // 
            this.picOverlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picOverlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picOverlay.Location = new System.Drawing.Point(6, 0);
            this.picOverlay.Name = "picOverlay";
            this.picOverlay.Size = new System.Drawing.Size(132, 71);
            this.picOverlay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOverlay.TabIndex = 3;
            this.picOverlay.TabStop = false;
            this.picOverlay.Click += new System.EventHandler(this.picOverlay_Click);
            // 
            // timerUpdateCheck
            // 
            this.timerUpdateCheck.Enabled = true;
            this.timerUpdateCheck.Interval = 600000;
            this.timerUpdateCheck.Tick += new System.EventHandler(this.timerUpdateCheck_Tick);
            // 
            // timerImageChange
            // 
            this.timerImageChange.Enabled = true;
            this.timerImageChange.Interval = 10000;
            this.timerImageChange.Tick += new System.EventHandler(this.timerImageChange_Tick);
            // 
            // pnlOverlay
            // 
            this.pnlOverlay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOverlay.AutoScroll = true;
            this.pnlOverlay.Controls.Add(this.picOverlayCloseButton);
            this.pnlOverlay.Controls.Add(this.picOverlay);
            this.pnlOverlay.Location = new System.Drawing.Point(744, 0);
            this.pnlOverlay.Name = "pnlOverlay";
            this.pnlOverlay.Size = new System.Drawing.Size(141, 71);
            this.pnlOverlay.TabIndex = 5;
            // 
            // ctrHeader1
            // 
            this.ctrHeader1.BackColor = System.Drawing.SystemColors.Control;
            this.ctrHeader1.CausesValidation = false;
            this.ctrHeader1.Description = "";
            this.ctrHeader1.DescriptionColor = System.Drawing.Color.Blue;
            this.ctrHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrHeader1.Image = ((System.Drawing.Image)(resources.GetObject("ctrHeader1.Image")));
            this.ctrHeader1.Location = new System.Drawing.Point(0, 0);
            this.ctrHeader1.Name = "ctrHeader1";
            this.ctrHeader1.Size = new System.Drawing.Size(888, 77);
            this.ctrHeader1.TabIndex = 2;
            this.ctrHeader1.Title = "";
            this.ctrHeader1.TitleColor = System.Drawing.Color.Red;
            // 
            // bwAds
            // 
            this.bwAds.WorkerReportsProgress = true;
            this.bwAds.WorkerSupportsCancellation = true;
            this.bwAds.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwAds_DoWork);
            this.bwAds.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwAds_RunWorkerCompleted);
            // 
            // bwYoutubeLogin
            // 
            this.bwYoutubeLogin.WorkerReportsProgress = true;
            this.bwYoutubeLogin.WorkerSupportsCancellation = true;
            this.bwYoutubeLogin.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwYoutubeLogin_DoWork);
            this.bwYoutubeLogin.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwYoutubeLogin_RunWorkerCompleted);
            // 
            // ctrMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlOverlay);
            this.Controls.Add(this.scMain);
            this.Controls.Add(this.ctrHeader1);
            this.Name = "ctrMain";
            this.Size = new System.Drawing.Size(888, 472);
            this.Load += new System.EventHandler(this.ctrMain_Load);
            this.cmMain.ResumeLayout(false);
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel1.PerformLayout();
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.Panel2.PerformLayout();
            this.scMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSeparator)).EndInit();
            this.pnlLogin.Panel1.ResumeLayout(false);
            this.pnlLogin.Panel2.ResumeLayout(false);
            this.pnlLogin.Panel2.PerformLayout();
            this.pnlLogin.ResumeLayout(false);
            this.gbLogin.ResumeLayout(false);
            this.gbLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoginStatus)).EndInit();
            this.pnlDescription.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOverlayCloseButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOverlay)).EndInit();
            this.pnlOverlay.ResumeLayout(false);
            this.pnlOverlay.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageListSmall;
        private System.Windows.Forms.ListView lvMain;
        private System.Windows.Forms.ColumnHeader chTitle;
        private System.Windows.Forms.ColumnHeader chDescription;
        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.Panel pnlDescription;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ContextMenuStrip cmMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpen;
        private ctrHeader ctrHeader1;
        private System.Windows.Forms.PictureBox picSeparator;
        private System.Windows.Forms.ToolStripMenuItem copyEmailAddressToClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiPinButton;
        private System.Windows.Forms.ToolStripSeparator tsep1;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemovePin;
        private System.Windows.Forms.GroupBox gbLogin;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.LinkLabel llCreateAccount;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.CheckBox chkStoreLogin;
        private System.Windows.Forms.SplitContainer pnlLogin;
        private System.Windows.Forms.LinkLabel llLogout;
        private System.Windows.Forms.Label lblLoginStatus;
        private System.Windows.Forms.PictureBox picLoginStatus;
        private System.Windows.Forms.PictureBox picOverlay;
        private System.ComponentModel.AbortableBackgroundWorker bwAds;
        private System.Windows.Forms.Timer timerUpdateCheck;
        private System.Windows.Forms.Timer timerImageChange;
        private System.Windows.Forms.PictureBox picOverlayCloseButton;
        private System.ComponentModel.AbortableBackgroundWorker bwYoutubeLogin;
        private System.Windows.Forms.Panel pnlOverlay;
        private System.Windows.Forms.LinkLabel llLogin;
        private System.Windows.Forms.ToolStripSeparator tsep2;
        private System.Windows.Forms.ToolStripMenuItem tsmiYoutubeGrabber;
    }
}
