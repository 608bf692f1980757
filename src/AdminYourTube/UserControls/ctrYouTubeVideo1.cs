using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace AdminYourTube.UserControls
{
    public partial class ctrYouTubeVideo : IControl
    {
        /// <summary>
        /// Layout stays suspended until every control is configured, then resumes once.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctrYouTubeVideo));
            videoContextMenuStrip = new ContextMenuStrip(components);
            defaultToolStripMenuItem = new ToolStripMenuItem();
            videoToolStripMenuItem1 = new ToolStripMenuItem();
            videoToolStripMenuItem2 = new ToolStripMenuItem();
            videoToolStripMenuItem3 = new ToolStripMenuItem();
            videoToolStripMenuItem4 = new ToolStripMenuItem();
            videoToolStripMenuItem5 = new ToolStripMenuItem();
            manageToolStripMenuItem = new ToolStripMenuItem();
            manageToolStripMenuItem1 = new ToolStripMenuItem();
            manageToolStripMenuItem2 = new ToolStripMenuItem();
            addToPlaylistToolStripMenuItem = new ToolStripMenuItem();
            addToPlaylistLoadingToolStripMenuItem = new ToolStripMenuItem();
            manageToolStripMenuItem3 = new ToolStripMenuItem();
            rateToolStripMenuItem = new ToolStripMenuItem();
            ratingContextMenuStrip = new ContextMenuStrip(components);
            rating10ToolStripMenuItem = new ToolStripMenuItem();
            rating8ToolStripMenuItem = new ToolStripMenuItem();
            rating6ToolStripMenuItem = new ToolStripMenuItem();
            rating4ToolStripMenuItem = new ToolStripMenuItem();
            rating2ToolStripMenuItem = new ToolStripMenuItem();
            manageToolStripMenuItem4 = new ToolStripMenuItem();
            manageToolStripMenuItem5 = new ToolStripMenuItem();
            menuSeparator1 = new ToolStripSeparator();
            videoToolStripMenuItem6 = new ToolStripMenuItem();
            playlistsToolStripMenuItem = new ToolStripMenuItem();
            playlistsEmptyToolStripMenuItem = new ToolStripMenuItem();
            menuSeparator2 = new ToolStripSeparator();
            videoToolStripMenuItem7 = new ToolStripMenuItem();
            videoToolStripMenuItem8 = new ToolStripMenuItem();
            videoToolStripMenuItem9 = new ToolStripMenuItem();
            videoToolStripMenuItem10 = new ToolStripMenuItem();
            menuSeparator3 = new ToolStripSeparator();
            videoToolStripMenuItem11 = new ToolStripMenuItem();
            emptyToolStripMenuItem = new ToolStripMenuItem();
            menuSeparator4 = new ToolStripSeparator();
            optionsToolStripMenuItem = new ToolStripMenuItem();
            optionsToolStripMenuItem1 = new ToolStripMenuItem();
            optionsToolStripMenuItem2 = new ToolStripMenuItem();
            optionsToolStripMenuItem3 = new ToolStripMenuItem();
            videoToolStripMenuItem12 = new ToolStripMenuItem();
            videoToolStripMenuItem13 = new ToolStripMenuItem();
            menuSeparator5 = new ToolStripSeparator();
            cancelToolStripMenuItem = new ToolStripMenuItem();
            toolTip = new ToolTip(components);
            mappedImageRenderer = new MappedImageRenderer();
            rendererImageList = new ImageList(components);
            largeImageList = new ImageList(components);
            extraImageList = new ImageList(components);
            selectionContextMenuStrip = new ContextMenuStrip(components);
            selectionToolStripMenuItem1 = new ToolStripMenuItem();
            selectionToolStripMenuItem2 = new ToolStripMenuItem();
            exportSaveFileDialog = new SaveFileDialog();
            detailsBackgroundWorker = new AbortableBackgroundWorker();
            menuBackgroundWorker = new AbortableBackgroundWorker();
            mainSplitContainer = new SplitContainer();
            contentSplitContainer = new SplitContainer();
            listSplitContainer = new SplitContainer();
            gridSplitContainer = new SplitContainer();
            olvVideos = new DataListView();
            olvColumn1 = new OLVColumn();
            olvColumn2 = new OLVColumn();
            olvColumn3 = new OLVColumn();
            olvColumn4 = new OLVColumn();
            olvColumn5 = new OLVColumn();
            olvColumn6 = new OLVColumn();
            olvColumn7 = new OLVColumn();
            olvColumn8 = new OLVColumn();
            olvColumn9 = new OLVColumn();
            olvColumn10 = new OLVColumn();
            olvColumn11 = new OLVColumn();
            olvColumn12 = new OLVColumn();
            olvColumn13 = new OLVColumn();
            olvColumn14 = new OLVColumn();
            olvColumn15 = new OLVColumn();
            olvColumn16 = new OLVColumn();
            olvColumn17 = new OLVColumn();
            olvColumn18 = new OLVColumn();
            olvColumn19 = new OLVColumn();
            toolStripVideos = new ToolStrip();
            toggleToolStripButton = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            moveLastToolStripButton = new ToolStripButton();
            moveNextToolStripButton = new ToolStripButton();
            filterToolStripTextBox = new ToolStripTextBox();
            movePreviousToolStripButton = new ToolStripButton();
            moveFirstToolStripButton = new ToolStripButton();
            propertiesLinkLabel = new LinkLabel();
            propertyGridVideo = new PropertyGrid();
            thumbnailsFlowLayoutPanel = new FlowLayoutPanel();
            thumbnailsToolStrip = new ToolStrip();
            thumbnailsToolStripButton1 = new ToolStripButton();
            thumbnailsToolStripButton2 = new ToolStripButton();
            thumbnailsToolStripButton3 = new ToolStripButton();
            hideToolStripButton = new ToolStripButton();
            detailsCloseLinkLabel = new LinkLabel();
            statusCloseLinkLabel = new LinkLabel();
            statusLabel = new Label();
            pingBackgroundWorker = new AbortableBackgroundWorker();
            deleteBackgroundWorker = new AbortableBackgroundWorker();
            videoContextMenuStrip.SuspendLayout();
            ratingContextMenuStrip.SuspendLayout();
            selectionContextMenuStrip.SuspendLayout();
            mainSplitContainer.Panel1.SuspendLayout();
            mainSplitContainer.Panel2.SuspendLayout();
            mainSplitContainer.SuspendLayout();
            contentSplitContainer.Panel1.SuspendLayout();
            contentSplitContainer.Panel2.SuspendLayout();
            contentSplitContainer.SuspendLayout();
            listSplitContainer.Panel1.SuspendLayout();
            listSplitContainer.Panel2.SuspendLayout();
            listSplitContainer.SuspendLayout();
            gridSplitContainer.Panel1.SuspendLayout();
            gridSplitContainer.Panel2.SuspendLayout();
            gridSplitContainer.SuspendLayout();
            ((ISupportInitialize)olvVideos).BeginInit();
            toolStripVideos.SuspendLayout();
            thumbnailsToolStrip.SuspendLayout();
            SuspendLayout();
            // 
            // videoContextMenuStrip
            // 
            videoContextMenuStrip.Items.AddRange(new ToolStripItem[] {
                defaultToolStripMenuItem,
                videoToolStripMenuItem1,
                videoToolStripMenuItem2,
                videoToolStripMenuItem3,
                videoToolStripMenuItem4,
                videoToolStripMenuItem5,
                manageToolStripMenuItem,
                menuSeparator1,
                videoToolStripMenuItem6,
                playlistsToolStripMenuItem,
                menuSeparator2,
                videoToolStripMenuItem7,
                videoToolStripMenuItem8,
                videoToolStripMenuItem9,
                videoToolStripMenuItem10,
                menuSeparator3,
                videoToolStripMenuItem11,
                menuSeparator4,
                optionsToolStripMenuItem,
                videoToolStripMenuItem12,
                videoToolStripMenuItem13,
                menuSeparator5,
                cancelToolStripMenuItem});
            videoContextMenuStrip.Name = StringTable.Get(35244);
            videoContextMenuStrip.Size = new Size(200, 430);
            videoContextMenuStrip.Opening += new CancelEventHandler(cmsVideo_Opening);
            videoContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(cmsVideo_ItemClicked);
            // 
            // defaultToolStripMenuItem
            // 
            defaultToolStripMenuItem.Font = new Font(StringTable.Get(482013), 9F, FontStyle.Bold);
            defaultToolStripMenuItem.Image = (Image)resources.GetObject(StringTable.Get(482030));
            defaultToolStripMenuItem.Name = StringTable.Get(482087);
            defaultToolStripMenuItem.Size = new Size(199, 22);
            defaultToolStripMenuItem.Text = StringTable.Get(482132);
            // 
            // videoToolStripMenuItem1
            // 
            videoToolStripMenuItem1.Image = (Image)resources.GetObject(StringTable.Get(482143));
            videoToolStripMenuItem1.Name = StringTable.Get(482216);
            videoToolStripMenuItem1.Size = new Size(199, 22);
            videoToolStripMenuItem1.Text = StringTable.Get(482277);
            // 
            // videoToolStripMenuItem2
            // 
            videoToolStripMenuItem2.Image = (Image)resources.GetObject(StringTable.Get(477606));
            videoToolStripMenuItem2.Name = StringTable.Get(477679);
            videoToolStripMenuItem2.Size = new Size(199, 22);
            videoToolStripMenuItem2.Text = StringTable.Get(482310);
            // 
            // videoToolStripMenuItem3
            // 
            videoToolStripMenuItem3.Image = (Image)resources.GetObject(StringTable.Get(482341));
            videoToolStripMenuItem3.Name = StringTable.Get(482422);
            videoToolStripMenuItem3.Size = new Size(199, 22);
            videoToolStripMenuItem3.Text = StringTable.Get(482491);
            // 
            // videoToolStripMenuItem4
            // 
            videoToolStripMenuItem4.Image = (Image)resources.GetObject(StringTable.Get(482530));
            videoToolStripMenuItem4.Name = StringTable.Get(482605);
            videoToolStripMenuItem4.Size = new Size(199, 22);
            videoToolStripMenuItem4.Text = StringTable.Get(482668);
            // 
            // videoToolStripMenuItem5
            // 
            videoToolStripMenuItem5.Image = (Image)resources.GetObject(StringTable.Get(482699));
            videoToolStripMenuItem5.Name = StringTable.Get(482762);
            videoToolStripMenuItem5.Size = new Size(199, 22);
            videoToolStripMenuItem5.Text = StringTable.Get(476460);
            // 
            // manageToolStripMenuItem
            // 
            manageToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                manageToolStripMenuItem1,
                manageToolStripMenuItem2,
                addToPlaylistToolStripMenuItem,
                manageToolStripMenuItem3,
                rateToolStripMenuItem,
                manageToolStripMenuItem4,
                manageToolStripMenuItem5});
            manageToolStripMenuItem.Image = (Image)resources.GetObject(StringTable.Get(482813));
            manageToolStripMenuItem.Name = StringTable.Get(482872);
            manageToolStripMenuItem.Size = new Size(199, 22);
            manageToolStripMenuItem.Text = StringTable.Get(482919);
            manageToolStripMenuItem.DropDownOpening += new EventHandler(videoMenu_DropDownOpening);
            manageToolStripMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(tsAnalyzer_ItemClicked);
            // 
            // manageToolStripMenuItem1
            // 
            manageToolStripMenuItem1.Name = StringTable.Get(482932);
            manageToolStripMenuItem1.Size = new Size(234, 22);
            manageToolStripMenuItem1.Text = StringTable.Get(482979);
            // 
            // manageToolStripMenuItem2
            // 
            manageToolStripMenuItem2.Image = (Image)resources.GetObject(StringTable.Get(477771));
            manageToolStripMenuItem2.Name = StringTable.Get(477830);
            manageToolStripMenuItem2.Size = new Size(234, 22);
            manageToolStripMenuItem2.Text = StringTable.Get(477877);
            manageToolStripMenuItem2.Visible = false;
            // 
            // addToPlaylistToolStripMenuItem
            // 
            addToPlaylistToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                addToPlaylistLoadingToolStripMenuItem});
            addToPlaylistToolStripMenuItem.Name = StringTable.Get(482992);
            addToPlaylistToolStripMenuItem.Size = new Size(234, 22);
            addToPlaylistToolStripMenuItem.Text = StringTable.Get(483053);
            addToPlaylistToolStripMenuItem.DropDownOpening += new EventHandler(msInfo_Opening);
            addToPlaylistToolStripMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(msInfo_ItemClicked);
            // 
            // addToPlaylistLoadingToolStripMenuItem
            // 
            addToPlaylistLoadingToolStripMenuItem.Image = Properties.Resources.Loading;
            addToPlaylistLoadingToolStripMenuItem.Name = StringTable.Get(43912);
            addToPlaylistLoadingToolStripMenuItem.Size = new Size(123, 22);
            addToPlaylistLoadingToolStripMenuItem.Text = StringTable.Get(35795);
            // 
            // manageToolStripMenuItem3
            // 
            manageToolStripMenuItem3.Image = (Image)resources.GetObject(StringTable.Get(483084));
            manageToolStripMenuItem3.Name = StringTable.Get(483157);
            manageToolStripMenuItem3.Size = new Size(234, 22);
            manageToolStripMenuItem3.Text = StringTable.Get(483218);
            // 
            // rateToolStripMenuItem
            // 
            rateToolStripMenuItem.DropDown = ratingContextMenuStrip;
            rateToolStripMenuItem.Name = StringTable.Get(483249);
            rateToolStripMenuItem.Size = new Size(234, 22);
            rateToolStripMenuItem.Text = StringTable.Get(483292);
            // 
            // ratingContextMenuStrip
            // 
            ratingContextMenuStrip.Items.AddRange(new ToolStripItem[] {
                rating10ToolStripMenuItem,
                rating8ToolStripMenuItem,
                rating6ToolStripMenuItem,
                rating4ToolStripMenuItem,
                rating2ToolStripMenuItem});
            ratingContextMenuStrip.Name = StringTable.Get(483301);
            ratingContextMenuStrip.OwnerItem = rateToolStripMenuItem;
            ratingContextMenuStrip.Size = new Size(146, 114);
            ratingContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(cmsVideoMenu_ItemClicked);
            // 
            // rating10ToolStripMenuItem
            // 
            rating10ToolStripMenuItem.AutoSize = false;
            rating10ToolStripMenuItem.Image = Properties.Resources.star__10_;
            rating10ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            rating10ToolStripMenuItem.Name = StringTable.Get(483336);
            rating10ToolStripMenuItem.Size = new Size(120, 22);
            rating10ToolStripMenuItem.Tag = StringTable.Get(471973);
            rating10ToolStripMenuItem.Text = StringTable.Get(471973);
            rating10ToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // rating8ToolStripMenuItem
            // 
            rating8ToolStripMenuItem.AutoSize = false;
            rating8ToolStripMenuItem.Image = Properties.Resources.star__8_;
            rating8ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            rating8ToolStripMenuItem.Name = StringTable.Get(483373);
            rating8ToolStripMenuItem.Size = new Size(120, 22);
            rating8ToolStripMenuItem.Tag = StringTable.Get(483410);
            rating8ToolStripMenuItem.Text = StringTable.Get(483410);
            rating8ToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // rating6ToolStripMenuItem
            // 
            rating6ToolStripMenuItem.AutoSize = false;
            rating6ToolStripMenuItem.Image = Properties.Resources.star__6_;
            rating6ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            rating6ToolStripMenuItem.Name = StringTable.Get(483413);
            rating6ToolStripMenuItem.Size = new Size(120, 22);
            rating6ToolStripMenuItem.Tag = StringTable.Get(483450);
            rating6ToolStripMenuItem.Text = StringTable.Get(483450);
            rating6ToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // rating4ToolStripMenuItem
            // 
            rating4ToolStripMenuItem.AutoSize = false;
            rating4ToolStripMenuItem.Image = Properties.Resources.star__4_;
            rating4ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            rating4ToolStripMenuItem.Name = StringTable.Get(483453);
            rating4ToolStripMenuItem.Size = new Size(120, 22);
            rating4ToolStripMenuItem.Tag = StringTable.Get(483490);
            rating4ToolStripMenuItem.Text = StringTable.Get(483490);
            rating4ToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // rating2ToolStripMenuItem
            // 
            rating2ToolStripMenuItem.AutoSize = false;
            rating2ToolStripMenuItem.Image = Properties.Resources.star__2_;
            rating2ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            rating2ToolStripMenuItem.Name = StringTable.Get(483493);
            rating2ToolStripMenuItem.Size = new Size(120, 22);
            rating2ToolStripMenuItem.Tag = StringTable.Get(38773);
            rating2ToolStripMenuItem.Text = StringTable.Get(38773);
            rating2ToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // manageToolStripMenuItem4
            // 
            manageToolStripMenuItem4.Name = StringTable.Get(483530);
            manageToolStripMenuItem4.Size = new Size(234, 22);
            manageToolStripMenuItem4.Text = StringTable.Get(483587);
            // 
            // manageToolStripMenuItem5
            // 
            manageToolStripMenuItem5.Image = (Image)resources.GetObject(StringTable.Get(483616));
            manageToolStripMenuItem5.Name = StringTable.Get(483715);
            manageToolStripMenuItem5.Size = new Size(234, 22);
            manageToolStripMenuItem5.Text = StringTable.Get(483802);
            // 
            // menuSeparator1
            // 
            menuSeparator1.Name = StringTable.Get(483861);
            menuSeparator1.Size = new Size(196, 6);
            // 
            // videoToolStripMenuItem6
            // 
            videoToolStripMenuItem6.Image = (Image)resources.GetObject(StringTable.Get(483900));
            videoToolStripMenuItem6.Name = StringTable.Get(483985);
            videoToolStripMenuItem6.Size = new Size(199, 22);
            videoToolStripMenuItem6.Text = StringTable.Get(484058);
            // 
            // playlistsToolStripMenuItem
            // 
            playlistsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                playlistsEmptyToolStripMenuItem});
            playlistsToolStripMenuItem.Image = (Image)resources.GetObject(StringTable.Get(484101));
            playlistsToolStripMenuItem.Name = StringTable.Get(484170);
            playlistsToolStripMenuItem.Size = new Size(199, 22);
            playlistsToolStripMenuItem.Text = StringTable.Get(484227);
            // 
            // playlistsEmptyToolStripMenuItem
            // 
            playlistsEmptyToolStripMenuItem.Name = StringTable.Get(484252);
            playlistsEmptyToolStripMenuItem.Size = new Size(93, 22);
            playlistsEmptyToolStripMenuItem.Text = StringTable.Get(484297);
            // 
            // menuSeparator2
            // 
            menuSeparator2.Name = StringTable.Get(484306);
            menuSeparator2.Size = new Size(196, 6);
            // 
            // videoToolStripMenuItem7
            // 
            videoToolStripMenuItem7.Image = (Image)resources.GetObject(StringTable.Get(484345));
            videoToolStripMenuItem7.Name = StringTable.Get(484420);
            videoToolStripMenuItem7.Size = new Size(199, 22);
            videoToolStripMenuItem7.Text = StringTable.Get(37497);
            // 
            // videoToolStripMenuItem8
            // 
            videoToolStripMenuItem8.Image = (Image)resources.GetObject(StringTable.Get(484483));
            videoToolStripMenuItem8.Name = StringTable.Get(484568);
            videoToolStripMenuItem8.Size = new Size(199, 22);
            videoToolStripMenuItem8.Text = StringTable.Get(484641);
            // 
            // videoToolStripMenuItem9
            // 
            videoToolStripMenuItem9.Name = StringTable.Get(484686);
            videoToolStripMenuItem9.Size = new Size(199, 22);
            videoToolStripMenuItem9.Text = StringTable.Get(484745);
            // 
            // videoToolStripMenuItem10
            // 
            videoToolStripMenuItem10.Image = (Image)resources.GetObject(StringTable.Get(484772));
            videoToolStripMenuItem10.Name = StringTable.Get(484831);
            videoToolStripMenuItem10.Size = new Size(199, 22);
            videoToolStripMenuItem10.Text = StringTable.Get(484878);
            // 
            // menuSeparator3
            // 
            menuSeparator3.Name = StringTable.Get(484891);
            menuSeparator3.Size = new Size(196, 6);
            // 
            // videoToolStripMenuItem11
            // 
            videoToolStripMenuItem11.DropDownItems.AddRange(new ToolStripItem[] {
                emptyToolStripMenuItem});
            videoToolStripMenuItem11.Image = (Image)resources.GetObject(StringTable.Get(484930));
            videoToolStripMenuItem11.Name = StringTable.Get(37526);
            videoToolStripMenuItem11.Size = new Size(199, 22);
            videoToolStripMenuItem11.Text = StringTable.Get(37569);
            videoToolStripMenuItem11.DropDownOpening += new EventHandler(tsmiSendMessage_DropDownOpening);
            videoToolStripMenuItem11.DropDownItemClicked += new ToolStripItemClickedEventHandler(tsmiSendMessage_DropDownItemClicked);
            // 
            // emptyToolStripMenuItem
            // 
            emptyToolStripMenuItem.Name = StringTable.Get(484985);
            emptyToolStripMenuItem.Size = new Size(93, 22);
            emptyToolStripMenuItem.Text = StringTable.Get(484297);
            // 
            // menuSeparator4
            // 
            menuSeparator4.Name = StringTable.Get(42229);
            menuSeparator4.Size = new Size(196, 6);
            // 
            // optionsToolStripMenuItem
            // 
            optionsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                optionsToolStripMenuItem1,
                optionsToolStripMenuItem2,
                optionsToolStripMenuItem3});
            optionsToolStripMenuItem.Name = StringTable.Get(485028);
            optionsToolStripMenuItem.Size = new Size(199, 22);
            optionsToolStripMenuItem.Text = StringTable.Get(469808);
            optionsToolStripMenuItem.DropDownOpening += new EventHandler(viewMenu_Opening);
            optionsToolStripMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(viewMenu_ItemClicked);
            // 
            // optionsToolStripMenuItem1
            // 
            optionsToolStripMenuItem1.Image = (Image)resources.GetObject(StringTable.Get(485071));
            optionsToolStripMenuItem1.Name = StringTable.Get(485140);
            optionsToolStripMenuItem1.Size = new Size(171, 22);
            optionsToolStripMenuItem1.Text = StringTable.Get(485197);
            // 
            // optionsToolStripMenuItem2
            // 
            optionsToolStripMenuItem2.Image = (Image)resources.GetObject(StringTable.Get(485222));
            optionsToolStripMenuItem2.Name = StringTable.Get(485297);
            optionsToolStripMenuItem2.Size = new Size(171, 22);
            optionsToolStripMenuItem2.Text = StringTable.Get(485360);
            // 
            // optionsToolStripMenuItem3
            // 
            optionsToolStripMenuItem3.Image = (Image)resources.GetObject(StringTable.Get(485391));
            optionsToolStripMenuItem3.Name = StringTable.Get(485458);
            optionsToolStripMenuItem3.Size = new Size(171, 22);
            optionsToolStripMenuItem3.Text = StringTable.Get(485513);
            // 
            // videoToolStripMenuItem12
            // 
            videoToolStripMenuItem12.Image = (Image)resources.GetObject(StringTable.Get(485536));
            videoToolStripMenuItem12.Name = StringTable.Get(485597);
            videoToolStripMenuItem12.Size = new Size(199, 22);
            videoToolStripMenuItem12.Text = StringTable.Get(23930);
            // 
            // videoToolStripMenuItem13
            // 
            videoToolStripMenuItem13.Name = StringTable.Get(485646);
            videoToolStripMenuItem13.Size = new Size(199, 22);
            videoToolStripMenuItem13.Text = StringTable.Get(485711);
            // 
            // menuSeparator5
            // 
            menuSeparator5.Name = StringTable.Get(41776);
            menuSeparator5.Size = new Size(196, 6);
            // 
            // cancelToolStripMenuItem
            // 
            cancelToolStripMenuItem.Image = (Image)resources.GetObject(StringTable.Get(485746));
            cancelToolStripMenuItem.Name = StringTable.Get(485813);
            cancelToolStripMenuItem.Size = new Size(199, 22);
            cancelToolStripMenuItem.Text = StringTable.Get(485868);
            // 
            // mappedImageRenderer
            // 
            mappedImageRenderer.ImageList = rendererImageList;
            // 
            // rendererImageList
            // 
            rendererImageList.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.Get(37578));
            rendererImageList.TransparentColor = Color.Transparent;
            rendererImageList.Images.SetKeyName(0, StringTable.Get(485889));
            rendererImageList.Images.SetKeyName(1, StringTable.Get(37733));
            // 
            // largeImageList
            // 
            largeImageList.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.Get(485906));
            largeImageList.TransparentColor = Color.Transparent;
            largeImageList.Images.SetKeyName(0, StringTable.Get(485959));
            // 
            // extraImageList
            // 
            extraImageList.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.Get(485970));
            extraImageList.TransparentColor = Color.Transparent;
            extraImageList.Images.SetKeyName(0, StringTable.Get(485959));
            // 
            // selectionContextMenuStrip
            // 
            selectionContextMenuStrip.Items.AddRange(new ToolStripItem[] {
                selectionToolStripMenuItem1,
                selectionToolStripMenuItem2});
            selectionContextMenuStrip.Name = StringTable.Get(486023);
            selectionContextMenuStrip.Size = new Size(157, 48);
            selectionContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(vlvThumnails_ItemClicked);
            // 
            // selectionToolStripMenuItem1
            // 
            selectionToolStripMenuItem1.Image = (Image)resources.GetObject(StringTable.Get(486058));
            selectionToolStripMenuItem1.Name = StringTable.Get(486129);
            selectionToolStripMenuItem1.Size = new Size(156, 22);
            selectionToolStripMenuItem1.Text = StringTable.Get(486188);
            // 
            // selectionToolStripMenuItem2
            // 
            selectionToolStripMenuItem2.Image = (Image)resources.GetObject(StringTable.Get(486217));
            selectionToolStripMenuItem2.Name = StringTable.Get(486282);
            selectionToolStripMenuItem2.Size = new Size(156, 22);
            selectionToolStripMenuItem2.Text = StringTable.Get(486335);
            // 
            // detailsBackgroundWorker
            // 
            detailsBackgroundWorker.WorkerReportsProgress = true;
            detailsBackgroundWorker.WorkerSupportsCancellation = true;
            detailsBackgroundWorker.DoWork += new DoWorkEventHandler(thumbnailWorker_DoWork);
            // 
            // menuBackgroundWorker
            // 
            menuBackgroundWorker.WorkerReportsProgress = true;
            menuBackgroundWorker.WorkerSupportsCancellation = true;
            menuBackgroundWorker.DoWork += new DoWorkEventHandler(bw_DoWork);
            menuBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            menuBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            // 
            // mainSplitContainer
            // 
            mainSplitContainer.Dock = DockStyle.Fill;
            mainSplitContainer.FixedPanel = FixedPanel.Panel2;
            mainSplitContainer.IsSplitterFixed = true;
            mainSplitContainer.Location = new Point(0, 0);
            mainSplitContainer.Name = StringTable.Get(35104);
            mainSplitContainer.Orientation = Orientation.Horizontal;
            mainSplitContainer.Panel1.Controls.Add(contentSplitContainer);
            mainSplitContainer.Panel2.Controls.Add(statusCloseLinkLabel);
            mainSplitContainer.Panel2.Controls.Add(statusLabel);
            mainSplitContainer.Size = new Size(749, 376);
            mainSplitContainer.SplitterDistance = 302;
            mainSplitContainer.TabIndex = 33;
            // 
            // contentSplitContainer
            // 
            contentSplitContainer.Dock = DockStyle.Fill;
            contentSplitContainer.FixedPanel = FixedPanel.Panel1;
            contentSplitContainer.Location = new Point(0, 0);
            contentSplitContainer.Name = StringTable.Get(44212);
            contentSplitContainer.Panel1.Controls.Add(listSplitContainer);
            contentSplitContainer.Panel2.Controls.Add(detailsCloseLinkLabel);
            contentSplitContainer.Size = new Size(749, 302);
            contentSplitContainer.SplitterDistance = 340;
            contentSplitContainer.TabIndex = 5;
            // 
            // listSplitContainer
            // 
            listSplitContainer.Dock = DockStyle.Fill;
            listSplitContainer.FixedPanel = FixedPanel.Panel2;
            listSplitContainer.Location = new Point(0, 0);
            listSplitContainer.Name = StringTable.Get(486356);
            listSplitContainer.Panel1.Controls.Add(gridSplitContainer);
            listSplitContainer.Panel2.Controls.Add(thumbnailsFlowLayoutPanel);
            listSplitContainer.Panel2.Controls.Add(thumbnailsToolStrip);
            listSplitContainer.Size = new Size(340, 302);
            listSplitContainer.SplitterDistance = 218;
            listSplitContainer.TabIndex = 4;
            // 
            // gridSplitContainer
            // 
            gridSplitContainer.Dock = DockStyle.Fill;
            gridSplitContainer.FixedPanel = FixedPanel.Panel2;
            gridSplitContainer.Location = new Point(0, 0);
            gridSplitContainer.Name = StringTable.Get(486387);
            gridSplitContainer.Panel1.Controls.Add(olvVideos);
            gridSplitContainer.Panel1.Controls.Add(toolStripVideos);
            gridSplitContainer.Panel2.Controls.Add(propertiesLinkLabel);
            gridSplitContainer.Panel2.Controls.Add(propertyGridVideo);
            gridSplitContainer.Size = new Size(218, 302);
            gridSplitContainer.SplitterDistance = 72;
            gridSplitContainer.TabIndex = 4;
            // 
            // olvVideos
            // 
            olvVideos.Alignment = ListViewAlignment.SnapToGrid;
            olvVideos.AllColumns.Add(olvColumn1);
            olvVideos.AllColumns.Add(olvColumn2);
            olvVideos.AllColumns.Add(olvColumn3);
            olvVideos.AllColumns.Add(olvColumn4);
            olvVideos.AllColumns.Add(olvColumn5);
            olvVideos.AllColumns.Add(olvColumn6);
            olvVideos.AllColumns.Add(olvColumn7);
            olvVideos.AllColumns.Add(olvColumn8);
            olvVideos.AllColumns.Add(olvColumn9);
            olvVideos.AllColumns.Add(olvColumn10);
            olvVideos.AllColumns.Add(olvColumn11);
            olvVideos.AllColumns.Add(olvColumn12);
            olvVideos.AllColumns.Add(olvColumn13);
            olvVideos.AllColumns.Add(olvColumn14);
            olvVideos.AllColumns.Add(olvColumn15);
            olvVideos.AllColumns.Add(olvColumn16);
            olvVideos.AllColumns.Add(olvColumn17);
            olvVideos.AllColumns.Add(olvColumn18);
            olvVideos.AllColumns.Add(olvColumn19);
            olvVideos.AlternateRowBackColor = Color.GhostWhite;
            olvVideos.CheckedAspectName = "";
            olvVideos.Columns.AddRange(new ColumnHeader[] {
                olvColumn1,
                olvColumn2,
                olvColumn3,
                olvColumn4,
                olvColumn5,
                olvColumn6,
                olvColumn7,
                olvColumn8,
                olvColumn9,
                olvColumn10,
                olvColumn11,
                olvColumn12,
                olvColumn13,
                olvColumn14,
                olvColumn15,
                olvColumn16,
                olvColumn17,
                olvColumn18});
            olvVideos.ContextMenuStrip = videoContextMenuStrip;
            olvVideos.Cursor = Cursors.Default;
            olvVideos.DataSource = null;
            olvVideos.Dock = DockStyle.Fill;
            olvVideos.EmptyListMsg = StringTable.Get(35774);
            olvVideos.FullRowSelect = true;
            olvVideos.HideSelection = false;
            olvVideos.LabelEdit = true;
            olvVideos.LargeImageList = largeImageList;
            olvVideos.Location = new Point(0, 25);
            olvVideos.MenuLabelTurnOffGroups = "";
            olvVideos.MenuLabelUnlockGroupingOn = "";
            olvVideos.Name = StringTable.Get(37356);
            olvVideos.OwnerDraw = true;
            olvVideos.OwnerDrawnHeader = true;
            olvVideos.SelectedColumnTint = Color.FromArgb(15, 255, 255, 255);
            olvVideos.ShowCommandMenuOnRightClick = true;
            olvVideos.ShowHeaderInAllViews = false;
            olvVideos.ShowImagesOnSubItems = true;
            olvVideos.ShowItemCountOnGroups = true;
            olvVideos.Size = new Size(72, 277);
            olvVideos.SortGroupItemsByPrimaryColumn = false;
            olvVideos.TabIndex = 3;
            olvVideos.TileSize = new Size(300, 100);
            olvVideos.UseAlternatingBackColors = true;
            olvVideos.UseCompatibleStateImageBehavior = false;
            olvVideos.UseFiltering = true;
            olvVideos.UseTranslucentSelection = true;
            olvVideos.View = View.Details;
            olvVideos.HyperlinkClicked += new EventHandler<HyperlinkClickedEventArgs>(olvVideos_HyperlinkClicked);
            olvVideos.AfterLabelEdit += new LabelEditEventHandler(olvVideos_LabelEdit);
            olvVideos.BeforeLabelEdit += new LabelEditEventHandler(olvVideos_LabelEdit);
            olvVideos.SelectedIndexChanged += new EventHandler(olvVideos_SelectionChanged);
            olvVideos.DoubleClick += new EventHandler(olvVideos_DoubleClick);
            olvVideos.KeyDown += new KeyEventHandler(olvVideos_KeyDown);
            // 
            // olvColumn1
            // 
            olvColumn1.AspectName = StringTable.Get(24240);
            olvColumn1.Groupable = false;
            olvColumn1.ImageAspectName = StringTable.Get(37349);
            olvColumn1.IsEditable = false;
            olvColumn1.IsTileViewColumn = true;
            olvColumn1.Name = StringTable.Get(24240);
            olvColumn1.Text = StringTable.Get(24240);
            olvColumn1.Width = 108;
            // 
            // olvColumn2
            // 
            olvColumn2.AspectName = StringTable.Get(471173);
            olvColumn2.Groupable = false;
            olvColumn2.ImageAspectName = "";
            olvColumn2.IsEditable = false;
            olvColumn2.IsTileViewColumn = true;
            olvColumn2.Name = StringTable.Get(471173);
            olvColumn2.Text = StringTable.Get(471173);
            olvColumn2.Width = 37;
            // 
            // olvColumn3
            // 
            olvColumn3.AspectName = StringTable.Get(37349);
            olvColumn3.Groupable = false;
            olvColumn3.IsEditable = false;
            olvColumn3.Name = StringTable.Get(37349);
            olvColumn3.Text = StringTable.Get(37349);
            olvColumn3.Width = 250;
            // 
            // olvColumn4
            // 
            olvColumn4.AspectName = StringTable.Get(486418);
            olvColumn4.AspectToStringFormat = StringTable.Get(486435);
            olvColumn4.Groupable = false;
            olvColumn4.IsEditable = false;
            olvColumn4.IsTileViewColumn = true;
            olvColumn4.Text = StringTable.Get(486418);
            // 
            // olvColumn5
            // 
            olvColumn5.AspectName = StringTable.Get(37321);
            olvColumn5.Groupable = false;
            olvColumn5.IsEditable = false;
            olvColumn5.Name = StringTable.Get(37321);
            olvColumn5.Text = StringTable.Get(37321);
            olvColumn5.Width = 108;
            // 
            // olvColumn6
            // 
            olvColumn6.AspectName = StringTable.Get(480914);
            olvColumn6.Groupable = false;
            olvColumn6.IsEditable = false;
            olvColumn6.Name = StringTable.Get(480914);
            olvColumn6.Text = StringTable.Get(480914);
            olvColumn6.Width = 108;
            // 
            // olvColumn7
            // 
            olvColumn7.AspectName = StringTable.Get(481007);
            olvColumn7.AspectToStringFormat = StringTable.Get(37421);
            olvColumn7.Groupable = false;
            olvColumn7.IsEditable = false;
            olvColumn7.Name = StringTable.Get(481007);
            olvColumn7.Text = StringTable.Get(481007);
            olvColumn7.Width = 108;
            // 
            // olvColumn8
            // 
            olvColumn8.AspectName = StringTable.Get(486468);
            olvColumn8.AspectToStringFormat = StringTable.Get(37421);
            olvColumn8.Groupable = false;
            olvColumn8.IsEditable = false;
            olvColumn8.Name = StringTable.Get(486468);
            olvColumn8.Text = StringTable.Get(486468);
            olvColumn8.Width = 108;
            // 
            // olvColumn9
            // 
            olvColumn9.AspectName = StringTable.Get(33884);
            olvColumn9.Groupable = false;
            olvColumn9.IsEditable = false;
            olvColumn9.Name = StringTable.Get(33884);
            olvColumn9.Text = StringTable.Get(33884);
            olvColumn9.Width = 108;
            // 
            // olvColumn10
            // 
            olvColumn10.AspectName = StringTable.Get(486485);
            olvColumn10.Groupable = false;
            olvColumn10.HeaderTextAlign = HorizontalAlignment.Center;
            olvColumn10.IsEditable = false;
            olvColumn10.Name = StringTable.Get(486485);
            olvColumn10.Renderer = mappedImageRenderer;
            olvColumn10.Text = StringTable.Get(486485);
            olvColumn10.TextAlign = HorizontalAlignment.Center;
            olvColumn10.Width = 108;
            // 
            // olvColumn11
            // 
            olvColumn11.AspectName = StringTable.Get(486516);
            olvColumn11.AspectToStringFormat = StringTable.Get(37421);
            olvColumn11.Groupable = false;
            olvColumn11.IsEditable = false;
            olvColumn11.IsTileViewColumn = true;
            olvColumn11.Name = StringTable.Get(486516);
            olvColumn11.Text = StringTable.Get(486516);
            olvColumn11.Width = 108;
            // 
            // olvColumn12
            // 
            olvColumn12.AspectName = StringTable.Get(35150);
            olvColumn12.AspectToStringFormat = StringTable.Get(37421);
            olvColumn12.Groupable = false;
            olvColumn12.IsEditable = false;
            olvColumn12.Name = StringTable.Get(35150);
            olvColumn12.Text = StringTable.Get(35150);
            olvColumn12.Width = 108;
            // 
            // olvColumn13
            // 
            olvColumn13.AspectName = StringTable.Get(486527);
            olvColumn13.AspectToStringFormat = StringTable.Get(37421);
            olvColumn13.Groupable = false;
            olvColumn13.IsEditable = false;
            olvColumn13.Name = StringTable.Get(486527);
            olvColumn13.Text = StringTable.Get(486527);
            olvColumn13.Width = 108;
            // 
            // olvColumn14
            // 
            olvColumn14.AspectName = StringTable.Get(486546);
            olvColumn14.Groupable = false;
            olvColumn14.IsEditable = false;
            olvColumn14.Name = StringTable.Get(486546);
            olvColumn14.Text = StringTable.Get(486546);
            olvColumn14.Width = 108;
            // 
            // olvColumn15
            // 
            olvColumn15.AspectName = StringTable.Get(486565);
            olvColumn15.Groupable = false;
            olvColumn15.IsEditable = false;
            olvColumn15.Name = StringTable.Get(486565);
            olvColumn15.Text = StringTable.Get(486565);
            olvColumn15.Width = 108;
            // 
            // olvColumn16
            // 
            olvColumn16.AspectName = StringTable.Get(34142);
            olvColumn16.Groupable = false;
            olvColumn16.IsEditable = false;
            olvColumn16.Name = StringTable.Get(34142);
            olvColumn16.Text = StringTable.Get(34142);
            olvColumn16.Width = 108;
            // 
            // olvColumn17
            // 
            olvColumn17.AspectName = StringTable.Get(35180);
            olvColumn17.Groupable = false;
            olvColumn17.IsEditable = false;
            olvColumn17.IsTileViewColumn = true;
            olvColumn17.Name = StringTable.Get(35180);
            olvColumn17.Text = StringTable.Get(35180);
            olvColumn17.Width = 108;
            // 
            // olvColumn18
            // 
            olvColumn18.AspectName = StringTable.Get(486574);
            olvColumn18.CheckBoxes = true;
            olvColumn18.Groupable = false;
            olvColumn18.Name = StringTable.Get(486574);
            olvColumn18.Text = StringTable.Get(486574);
            olvColumn18.Width = 108;
            // 
            // olvColumn19
            // 
            olvColumn19.AspectName = StringTable.Get(471195);
            olvColumn19.DisplayIndex = 17;
            olvColumn19.IsVisible = false;
            olvColumn19.MaximumWidth = 1;
            olvColumn19.MinimumWidth = 0;
            olvColumn19.Text = StringTable.Get(471222);
            olvColumn19.Width = 1;
            // 
            // toolStripVideos
            // 
            toolStripVideos.GripStyle = ToolStripGripStyle.Hidden;
            toolStripVideos.Items.AddRange(new ToolStripItem[] {
                toggleToolStripButton,
                toolStripSeparator1,
                moveLastToolStripButton,
                moveNextToolStripButton,
                filterToolStripTextBox,
                movePreviousToolStripButton,
                moveFirstToolStripButton});
            toolStripVideos.Location = new Point(0, 0);
            toolStripVideos.Name = StringTable.Get(27897);
            toolStripVideos.Size = new Size(72, 25);
            toolStripVideos.TabIndex = 4;
            toolStripVideos.Text = StringTable.Get(27897);
            toolStripVideos.ItemClicked += new ToolStripItemClickedEventHandler(tsbPNavigation_Click);
            // 
            // toggleToolStripButton
            // 
            toggleToolStripButton.Alignment = ToolStripItemAlignment.Right;
            toggleToolStripButton.CheckOnClick = true;
            toggleToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toggleToolStripButton.Image = (Image)resources.GetObject(StringTable.Get(486593));
            toggleToolStripButton.ImageTransparentColor = Color.Magenta;
            toggleToolStripButton.Name = StringTable.Get(486648);
            toggleToolStripButton.Size = new Size(53, 22);
            toggleToolStripButton.Text = StringTable.Get(486691);
            toggleToolStripButton.ToolTipText = StringTable.Get(486704);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Alignment = ToolStripItemAlignment.Right;
            toolStripSeparator1.Name = StringTable.Get(486825);
            toolStripSeparator1.Size = new Size(6, 25);
            // 
            // moveLastToolStripButton
            // 
            moveLastToolStripButton.Alignment = ToolStripItemAlignment.Right;
            moveLastToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            moveLastToolStripButton.Image = Properties.Resources.DataContainer_MoveLastHS;
            moveLastToolStripButton.ImageTransparentColor = Color.Magenta;
            moveLastToolStripButton.Name = StringTable.Get(486864);
            moveLastToolStripButton.RightToLeftAutoMirrorImage = true;
            moveLastToolStripButton.Size = new Size(23, 20);
            moveLastToolStripButton.Tag = "";
            moveLastToolStripButton.Text = StringTable.Get(486911);
            // 
            // moveNextToolStripButton
            // 
            moveNextToolStripButton.Alignment = ToolStripItemAlignment.Right;
            moveNextToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            moveNextToolStripButton.Image = Properties.Resources.DataContainer_MoveNextHS;
            moveNextToolStripButton.ImageTransparentColor = Color.Magenta;
            moveNextToolStripButton.Name = StringTable.Get(486930);
            moveNextToolStripButton.RightToLeftAutoMirrorImage = true;
            moveNextToolStripButton.Size = new Size(23, 20);
            moveNextToolStripButton.Tag = "";
            moveNextToolStripButton.Text = StringTable.Get(486977);
            // 
            // filterToolStripTextBox
            // 
            filterToolStripTextBox.Alignment = ToolStripItemAlignment.Right;
            filterToolStripTextBox.Name = StringTable.Get(486996);
            filterToolStripTextBox.Size = new Size(30, 23);
            filterToolStripTextBox.ToolTipText = StringTable.Get(487047);
            filterToolStripTextBox.KeyPress += new KeyPressEventHandler(tsTextPage_KeyPress);
            filterToolStripTextBox.MouseEnter += new EventHandler(tsTextPage_MouseHover);
            filterToolStripTextBox.Leave += new EventHandler(tsTextPage_Leave);
            // 
            // movePreviousToolStripButton
            // 
            movePreviousToolStripButton.Alignment = ToolStripItemAlignment.Right;
            movePreviousToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            movePreviousToolStripButton.Image = Properties.Resources.DataContainer_MovePreviousHS;
            movePreviousToolStripButton.ImageTransparentColor = Color.Magenta;
            movePreviousToolStripButton.Name = StringTable.Get(487070);
            movePreviousToolStripButton.RightToLeftAutoMirrorImage = true;
            movePreviousToolStripButton.Size = new Size(23, 20);
            movePreviousToolStripButton.Tag = "";
            movePreviousToolStripButton.Text = StringTable.Get(487125);
            // 
            // moveFirstToolStripButton
            // 
            moveFirstToolStripButton.Alignment = ToolStripItemAlignment.Right;
            moveFirstToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            moveFirstToolStripButton.Image = Properties.Resources.DataContainer_MoveFirstHS;
            moveFirstToolStripButton.ImageTransparentColor = Color.Magenta;
            moveFirstToolStripButton.Name = StringTable.Get(487152);
            moveFirstToolStripButton.RightToLeftAutoMirrorImage = true;
            moveFirstToolStripButton.Size = new Size(23, 20);
            moveFirstToolStripButton.Tag = "";
            moveFirstToolStripButton.Text = StringTable.Get(487201);
            // 
            // propertiesLinkLabel
            // 
            propertiesLinkLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            propertiesLinkLabel.AutoSize = true;
            propertiesLinkLabel.BackColor = SystemColors.Control;
            propertiesLinkLabel.Font = new Font(StringTable.Get(20529), 8F, FontStyle.Bold);
            propertiesLinkLabel.LinkBehavior = LinkBehavior.NeverUnderline;
            propertiesLinkLabel.LinkColor = Color.Black;
            propertiesLinkLabel.Location = new Point(107, 1);
            propertiesLinkLabel.Name = StringTable.Get(487222);
            propertiesLinkLabel.Size = new Size(32, 13);
            propertiesLinkLabel.TabIndex = 32;
            propertiesLinkLabel.TabStop = true;
            propertiesLinkLabel.Text = StringTable.Get(34566);
            propertiesLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkHideProperties_LinkClicked);
            // 
            // propertyGridVideo
            // 
            propertyGridVideo.Dock = DockStyle.Fill;
            propertyGridVideo.HelpVisible = false;
            propertyGridVideo.Location = new Point(0, 0);
            propertyGridVideo.Name = StringTable.Get(487243);
            propertyGridVideo.Size = new Size(142, 302);
            propertyGridVideo.TabIndex = 4;
            // 
            // thumbnailsFlowLayoutPanel
            // 
            thumbnailsFlowLayoutPanel.AutoScroll = true;
            thumbnailsFlowLayoutPanel.Dock = DockStyle.Fill;
            thumbnailsFlowLayoutPanel.Location = new Point(0, 0);
            thumbnailsFlowLayoutPanel.Name = StringTable.Get(487270);
            thumbnailsFlowLayoutPanel.Size = new Size(118, 277);
            thumbnailsFlowLayoutPanel.TabIndex = 0;
            // 
            // thumbnailsToolStrip
            // 
            thumbnailsToolStrip.Dock = DockStyle.Bottom;
            thumbnailsToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            thumbnailsToolStrip.Items.AddRange(new ToolStripItem[] {
                thumbnailsToolStripButton1,
                thumbnailsToolStripButton2,
                thumbnailsToolStripButton3,
                hideToolStripButton});
            thumbnailsToolStrip.Location = new Point(0, 277);
            thumbnailsToolStrip.Name = StringTable.Get(23807);
            thumbnailsToolStrip.RenderMode = ToolStripRenderMode.System;
            thumbnailsToolStrip.Size = new Size(118, 25);
            thumbnailsToolStrip.TabIndex = 1;
            thumbnailsToolStrip.Text = StringTable.Get(23807);
            thumbnailsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(cmsThumbnails_ItemClicked);
            // 
            // thumbnailsToolStripButton1
            // 
            thumbnailsToolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            thumbnailsToolStripButton1.Image = (Image)resources.GetObject(StringTable.Get(487303));
            thumbnailsToolStripButton1.ImageTransparentColor = Color.Black;
            thumbnailsToolStripButton1.Name = StringTable.Get(487358);
            thumbnailsToolStripButton1.Size = new Size(23, 22);
            thumbnailsToolStripButton1.Text = StringTable.Get(487401);
            // 
            // thumbnailsToolStripButton2
            // 
            thumbnailsToolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            thumbnailsToolStripButton2.Image = (Image)resources.GetObject(StringTable.Get(487416));
            thumbnailsToolStripButton2.ImageTransparentColor = Color.Magenta;
            thumbnailsToolStripButton2.Name = StringTable.Get(487469);
            thumbnailsToolStripButton2.Size = new Size(23, 22);
            thumbnailsToolStripButton2.Text = StringTable.Get(487510);
            // 
            // thumbnailsToolStripButton3
            // 
            thumbnailsToolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            thumbnailsToolStripButton3.Image = (Image)resources.GetObject(StringTable.Get(487555));
            thumbnailsToolStripButton3.ImageTransparentColor = Color.Black;
            thumbnailsToolStripButton3.Name = StringTable.Get(487612);
            thumbnailsToolStripButton3.Size = new Size(23, 22);
            thumbnailsToolStripButton3.Text = StringTable.Get(487657);
            // 
            // hideToolStripButton
            // 
            hideToolStripButton.Alignment = ToolStripItemAlignment.Right;
            hideToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            hideToolStripButton.Image = (Image)resources.GetObject(StringTable.Get(28784));
            hideToolStripButton.ImageTransparentColor = Color.Magenta;
            hideToolStripButton.Name = StringTable.Get(28829);
            hideToolStripButton.Size = new Size(23, 22);
            hideToolStripButton.Text = StringTable.Get(34566);
            hideToolStripButton.Click += new EventHandler(tsbRefreshThumbnails_Click);
            // 
            // detailsCloseLinkLabel
            // 
            detailsCloseLinkLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            detailsCloseLinkLabel.AutoSize = true;
            detailsCloseLinkLabel.BackColor = Color.White;
            detailsCloseLinkLabel.Font = new Font(StringTable.Get(20529), 8F, FontStyle.Bold);
            detailsCloseLinkLabel.LinkBehavior = LinkBehavior.NeverUnderline;
            detailsCloseLinkLabel.LinkColor = Color.Black;
            detailsCloseLinkLabel.Location = new Point(370, 1);
            detailsCloseLinkLabel.Name = StringTable.Get(20542);
            detailsCloseLinkLabel.Size = new Size(32, 13);
            detailsCloseLinkLabel.TabIndex = 31;
            detailsCloseLinkLabel.TabStop = true;
            detailsCloseLinkLabel.Text = StringTable.Get(34566);
            detailsCloseLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(closeLinkLabel_LinkClicked);
            // 
            // statusCloseLinkLabel
            // 
            statusCloseLinkLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            statusCloseLinkLabel.AutoSize = true;
            statusCloseLinkLabel.BackColor = Color.White;
            statusCloseLinkLabel.LinkBehavior = LinkBehavior.NeverUnderline;
            statusCloseLinkLabel.Location = new Point(718, 5);
            statusCloseLinkLabel.Name = StringTable.Get(24735);
            statusCloseLinkLabel.Size = new Size(28, 13);
            statusCloseLinkLabel.TabIndex = 30;
            statusCloseLinkLabel.TabStop = true;
            statusCloseLinkLabel.Text = StringTable.Get(34566);
            statusCloseLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(closeLinkLabel_LinkClicked);
            // 
            // statusLabel
            // 
            statusLabel.BackColor = Color.White;
            statusLabel.BorderStyle = BorderStyle.Fixed3D;
            statusLabel.Dock = DockStyle.Fill;
            statusLabel.Font = new Font(StringTable.Get(487674), 12F);
            statusLabel.ForeColor = Color.Blue;
            statusLabel.Location = new Point(0, 0);
            statusLabel.Name = StringTable.Get(24547);
            statusLabel.Size = new Size(749, 70);
            statusLabel.TabIndex = 29;
            // 
            // pingBackgroundWorker
            // 
            pingBackgroundWorker.WorkerReportsProgress = true;
            pingBackgroundWorker.WorkerSupportsCancellation = true;
            pingBackgroundWorker.DoWork += new DoWorkEventHandler(bwGetPlayLists_DoWork);
            pingBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwGetPlayLists_RunWorkerCompleted);
            // 
            // deleteBackgroundWorker
            // 
            deleteBackgroundWorker.WorkerReportsProgress = true;
            deleteBackgroundWorker.WorkerSupportsCancellation = true;
            deleteBackgroundWorker.DoWork += new DoWorkEventHandler(pageRankWorker_DoWork);
            // 
            // ctrYouTubeVideo
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(mainSplitContainer);
            Name = StringTable.Get(487685);
            Size = new Size(749, 376);
            videoContextMenuStrip.ResumeLayout(false);
            ratingContextMenuStrip.ResumeLayout(false);
            selectionContextMenuStrip.ResumeLayout(false);
            mainSplitContainer.Panel1.ResumeLayout(false);
            mainSplitContainer.Panel2.ResumeLayout(false);
            mainSplitContainer.Panel2.PerformLayout();
            mainSplitContainer.ResumeLayout(false);
            contentSplitContainer.Panel1.ResumeLayout(false);
            contentSplitContainer.Panel2.ResumeLayout(false);
            contentSplitContainer.Panel2.PerformLayout();
            contentSplitContainer.ResumeLayout(false);
            listSplitContainer.Panel1.ResumeLayout(false);
            listSplitContainer.Panel2.ResumeLayout(false);
            listSplitContainer.Panel2.PerformLayout();
            listSplitContainer.ResumeLayout(false);
            gridSplitContainer.Panel1.ResumeLayout(false);
            gridSplitContainer.Panel1.PerformLayout();
            gridSplitContainer.Panel2.ResumeLayout(false);
            gridSplitContainer.Panel2.PerformLayout();
            gridSplitContainer.ResumeLayout(false);
            ((ISupportInitialize)olvVideos).EndInit();
            toolStripVideos.ResumeLayout(false);
            toolStripVideos.PerformLayout();
            thumbnailsToolStrip.ResumeLayout(false);
            thumbnailsToolStrip.PerformLayout();
            ResumeLayout(false);
        }

        private ContextMenuStrip videoContextMenuStrip;
        private ToolStripMenuItem defaultToolStripMenuItem;
        private ToolStripMenuItem videoToolStripMenuItem1;
        private ToolStripMenuItem videoToolStripMenuItem2;
        private ToolStripMenuItem videoToolStripMenuItem3;
        private ToolStripMenuItem videoToolStripMenuItem4;
        private ToolStripMenuItem videoToolStripMenuItem5;
        private ToolStripMenuItem manageToolStripMenuItem;
        private ToolStripMenuItem manageToolStripMenuItem1;
        private ToolStripMenuItem manageToolStripMenuItem2;
        private ToolStripMenuItem addToPlaylistToolStripMenuItem;
        private ToolStripMenuItem addToPlaylistLoadingToolStripMenuItem;
        private ToolStripMenuItem manageToolStripMenuItem3;
        private ToolStripMenuItem rateToolStripMenuItem;
        private ContextMenuStrip ratingContextMenuStrip;
        private ToolStripMenuItem rating10ToolStripMenuItem;
        private ToolStripMenuItem rating8ToolStripMenuItem;
        private ToolStripMenuItem rating6ToolStripMenuItem;
        private ToolStripMenuItem rating4ToolStripMenuItem;
        private ToolStripMenuItem rating2ToolStripMenuItem;
        private ToolStripMenuItem manageToolStripMenuItem4;
        private ToolStripMenuItem manageToolStripMenuItem5;
        private ToolStripSeparator menuSeparator1;
        private ToolStripMenuItem videoToolStripMenuItem6;
        private ToolStripMenuItem playlistsToolStripMenuItem;
        private ToolStripMenuItem playlistsEmptyToolStripMenuItem;
        private ToolStripSeparator menuSeparator2;
        private ToolStripMenuItem videoToolStripMenuItem7;
        private ToolStripMenuItem videoToolStripMenuItem8;
        private ToolStripMenuItem videoToolStripMenuItem9;
        private ToolStripMenuItem videoToolStripMenuItem10;
        private ToolStripSeparator menuSeparator3;
        private ToolStripMenuItem videoToolStripMenuItem11;
        private ToolStripMenuItem emptyToolStripMenuItem;
        private ToolStripSeparator menuSeparator4;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem1;
        private ToolStripMenuItem optionsToolStripMenuItem2;
        private ToolStripMenuItem optionsToolStripMenuItem3;
        private ToolStripMenuItem videoToolStripMenuItem12;
        private ToolStripMenuItem videoToolStripMenuItem13;
        private ToolStripSeparator menuSeparator5;
        private ToolStripMenuItem cancelToolStripMenuItem;
        private ToolTip toolTip;
        private MappedImageRenderer mappedImageRenderer;
        private ImageList rendererImageList;
        private ImageList largeImageList;
        private ImageList extraImageList;
        private ContextMenuStrip selectionContextMenuStrip;
        private ToolStripMenuItem selectionToolStripMenuItem1;
        private ToolStripMenuItem selectionToolStripMenuItem2;
        private SaveFileDialog exportSaveFileDialog;
        private AbortableBackgroundWorker detailsBackgroundWorker;
        private AbortableBackgroundWorker menuBackgroundWorker;
        private SplitContainer mainSplitContainer;
        private SplitContainer contentSplitContainer;
        private SplitContainer listSplitContainer;
        private SplitContainer gridSplitContainer;
        private DataListView olvVideos;
        private OLVColumn olvColumn14;
        private OLVColumn olvColumn15;
        private OLVColumn olvColumn16;
        private OLVColumn olvColumn17;
        private OLVColumn olvColumn18;
        private OLVColumn olvColumn19;
        private ToolStrip toolStripVideos;
        private ToolStripButton toggleToolStripButton;
        private ToolStripButton moveLastToolStripButton;
        private ToolStripButton moveNextToolStripButton;
        private ToolStripTextBox filterToolStripTextBox;
        private ToolStripButton movePreviousToolStripButton;
        private ToolStripButton moveFirstToolStripButton;
        private LinkLabel propertiesLinkLabel;
        private PropertyGrid propertyGridVideo;
        private FlowLayoutPanel thumbnailsFlowLayoutPanel;
        private ToolStrip thumbnailsToolStrip;
        private ToolStripButton thumbnailsToolStripButton1;
        private ToolStripButton thumbnailsToolStripButton2;
        private ToolStripButton thumbnailsToolStripButton3;
        private ToolStripButton hideToolStripButton;
        private LinkLabel detailsCloseLinkLabel;
        private LinkLabel statusCloseLinkLabel;
        private Label statusLabel;
        private AbortableBackgroundWorker pingBackgroundWorker;
        private AbortableBackgroundWorker deleteBackgroundWorker;
    }
}
