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
            tsmiWatch = new ToolStripMenuItem();
            tsmiWatchHigh = new ToolStripMenuItem();
            tsmiWatchSmall = new ToolStripMenuItem();
            tsmiWatchOnline = new ToolStripMenuItem();
            tsmiThumbnails = new ToolStripMenuItem();
            tsmiDownload = new ToolStripMenuItem();
            tsmiAccountAction = new ToolStripMenuItem();
            tsmiAddToFavorites = new ToolStripMenuItem();
            tsmiSubscribe = new ToolStripMenuItem();
            addToPlaylistToolStripMenuItem = new ToolStripMenuItem();
            addToPlaylistLoadingToolStripMenuItem = new ToolStripMenuItem();
            tsmiComments = new ToolStripMenuItem();
            rateToolStripMenuItem = new ToolStripMenuItem();
            ratingContextMenuStrip = new ContextMenuStrip(components);
            rating10ToolStripMenuItem = new ToolStripMenuItem();
            rating8ToolStripMenuItem = new ToolStripMenuItem();
            rating6ToolStripMenuItem = new ToolStripMenuItem();
            rating4ToolStripMenuItem = new ToolStripMenuItem();
            rating2ToolStripMenuItem = new ToolStripMenuItem();
            tsmiEdit = new ToolStripMenuItem();
            tsmiDelete = new ToolStripMenuItem();
            menuSeparator1 = new ToolStripSeparator();
            tsmiCopyVideo = new ToolStripMenuItem();
            copyColumnToolStripMenuItem = new ToolStripMenuItem();
            playlistsEmptyToolStripMenuItem = new ToolStripMenuItem();
            selectionItem2 = new ToolStripSeparator();
            tsmiBackLinks = new ToolStripMenuItem();
            tsmiOpenUserChannel = new ToolStripMenuItem();
            tsmiShowHeader = new ToolStripMenuItem();
            tsmiShowAverages = new ToolStripMenuItem();
            tssUserSeparator = new ToolStripSeparator();
            tsmiSendMessage = new ToolStripMenuItem();
            emptyToolStripMenuItem = new ToolStripMenuItem();
            selectionItem3 = new ToolStripSeparator();
            optionsToolStripMenuItem = new ToolStripMenuItem();
            tsmiDetailsView = new ToolStripMenuItem();
            tsmiTileView = new ToolStripMenuItem();
            tsmiLargeIconView = new ToolStripMenuItem();
            tsmiReload = new ToolStripMenuItem();
            tsmiUpload = new ToolStripMenuItem();
            tsmiProperties = new ToolStripMenuItem();
            propertiesSeparator = new ToolStripSeparator();
            cancelToolStripMenuItem = new ToolStripMenuItem();
            toolTip = new ToolTip(components);
            mappedImageRenderer = new MappedImageRenderer();
            rendererImageList = new ImageList(components);
            largeImageList = new ImageList(components);
            extraImageList = new ImageList(components);
            selectionContextMenuStrip = new ContextMenuStrip(components);
            selectionToolStripMenuItem1 = new ToolStripMenuItem();
            selectionToolStripMenuItem2 = new ToolStripMenuItem();
            sfdThumnails = new SaveFileDialog();
            thumbnailWorker = new AbortableBackgroundWorker();
            bwLoadThumbnails = new AbortableBackgroundWorker();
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
            tsTextPage = new ToolStripTextBox();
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
            bwGetPlayLists = new AbortableBackgroundWorker();
            pageRankWorker = new AbortableBackgroundWorker();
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
                tsmiWatch,
                tsmiWatchHigh,
                tsmiWatchSmall,
                tsmiWatchOnline,
                tsmiThumbnails,
                tsmiDownload,
                tsmiAccountAction,
                menuSeparator1,
                tsmiCopyVideo,
                copyColumnToolStripMenuItem,
                selectionItem2,
                tsmiBackLinks,
                tsmiOpenUserChannel,
                tsmiShowHeader,
                tsmiShowAverages,
                tssUserSeparator,
                tsmiSendMessage,
                selectionItem3,
                optionsToolStripMenuItem,
                tsmiReload,
                tsmiUpload,
                tsmiProperties,
                propertiesSeparator,
                cancelToolStripMenuItem});
            videoContextMenuStrip.Name = StringTable.Get(35244);
            videoContextMenuStrip.Size = new Size(200, 430);
            videoContextMenuStrip.Opening += new CancelEventHandler(cmsVideo_Opening);
            videoContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(cmsVideo_ItemClicked);
            // 
            // tsmiWatch
            // 
            tsmiWatch.Font = new Font(StringTable.Get(482013), 9F, FontStyle.Bold);
            tsmiWatch.Image = (Image)resources.GetObject(StringTable.Get(482030));
            tsmiWatch.Name = StringTable.Get(482087);
            tsmiWatch.Size = new Size(199, 22);
            tsmiWatch.Text = StringTable.Get(482132);
            // 
            // tsmiWatchHigh
            // 
            tsmiWatchHigh.Image = (Image)resources.GetObject(StringTable.Get(482143));
            tsmiWatchHigh.Name = StringTable.Get(482216);
            tsmiWatchHigh.Size = new Size(199, 22);
            tsmiWatchHigh.Text = StringTable.Get(482277);
            // 
            // tsmiWatchSmall
            // 
            tsmiWatchSmall.Image = (Image)resources.GetObject(StringTable.Get(477606));
            tsmiWatchSmall.Name = StringTable.Get(477679);
            tsmiWatchSmall.Size = new Size(199, 22);
            tsmiWatchSmall.Text = StringTable.Get(482310);
            // 
            // tsmiWatchOnline
            // 
            tsmiWatchOnline.Image = (Image)resources.GetObject(StringTable.Get(482341));
            tsmiWatchOnline.Name = StringTable.Get(482422);
            tsmiWatchOnline.Size = new Size(199, 22);
            tsmiWatchOnline.Text = StringTable.Get(482491);
            // 
            // tsmiThumbnails
            // 
            tsmiThumbnails.Image = (Image)resources.GetObject(StringTable.Get(482530));
            tsmiThumbnails.Name = StringTable.Get(482605);
            tsmiThumbnails.Size = new Size(199, 22);
            tsmiThumbnails.Text = StringTable.Get(482668);
            // 
            // tsmiDownload
            // 
            tsmiDownload.Image = (Image)resources.GetObject(StringTable.Get(482699));
            tsmiDownload.Name = StringTable.Get(482762);
            tsmiDownload.Size = new Size(199, 22);
            tsmiDownload.Text = StringTable.Get(476460);
            // 
            // tsmiAccountAction
            // 
            tsmiAccountAction.DropDownItems.AddRange(new ToolStripItem[] {
                tsmiAddToFavorites,
                tsmiSubscribe,
                addToPlaylistToolStripMenuItem,
                tsmiComments,
                rateToolStripMenuItem,
                tsmiEdit,
                tsmiDelete});
            tsmiAccountAction.Image = (Image)resources.GetObject(StringTable.Get(482813));
            tsmiAccountAction.Name = StringTable.Get(482872);
            tsmiAccountAction.Size = new Size(199, 22);
            tsmiAccountAction.Text = StringTable.Get(482919);
            tsmiAccountAction.DropDownOpening += new EventHandler(tsmiAccountAction_DropDownOpening);
            tsmiAccountAction.DropDownItemClicked += new ToolStripItemClickedEventHandler(tsmiAccountAction_DropDownItemClicked);
            // 
            // tsmiAddToFavorites
            // 
            tsmiAddToFavorites.Name = StringTable.Get(482932);
            tsmiAddToFavorites.Size = new Size(234, 22);
            tsmiAddToFavorites.Text = StringTable.Get(482979);
            // 
            // tsmiSubscribe
            // 
            tsmiSubscribe.Image = (Image)resources.GetObject(StringTable.Get(477771));
            tsmiSubscribe.Name = StringTable.Get(477830);
            tsmiSubscribe.Size = new Size(234, 22);
            tsmiSubscribe.Text = StringTable.Get(477877);
            tsmiSubscribe.Visible = false;
            // 
            // addToPlaylistToolStripMenuItem
            // 
            addToPlaylistToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                addToPlaylistLoadingToolStripMenuItem});
            addToPlaylistToolStripMenuItem.Name = StringTable.Get(482992);
            addToPlaylistToolStripMenuItem.Size = new Size(234, 22);
            addToPlaylistToolStripMenuItem.Text = StringTable.Get(483053);
            addToPlaylistToolStripMenuItem.DropDownOpening += new EventHandler(addToPlaylistToolStripMenuItem_DropDownOpening);
            addToPlaylistToolStripMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(addToPlaylistToolStripMenuItem_DropDownItemClicked);
            // 
            // addToPlaylistLoadingToolStripMenuItem
            // 
            addToPlaylistLoadingToolStripMenuItem.Image = Properties.Resources.Loading;
            addToPlaylistLoadingToolStripMenuItem.Name = StringTable.Get(43912);
            addToPlaylistLoadingToolStripMenuItem.Size = new Size(123, 22);
            addToPlaylistLoadingToolStripMenuItem.Text = StringTable.Get(35795);
            // 
            // tsmiComments
            // 
            tsmiComments.Image = (Image)resources.GetObject(StringTable.Get(483084));
            tsmiComments.Name = StringTable.Get(483157);
            tsmiComments.Size = new Size(234, 22);
            tsmiComments.Text = StringTable.Get(483218);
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
            ratingContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(ratingContextMenuStrip_ItemClicked);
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
            // tsmiEdit
            // 
            tsmiEdit.Name = StringTable.Get(483530);
            tsmiEdit.Size = new Size(234, 22);
            tsmiEdit.Text = StringTable.Get(483587);
            // 
            // tsmiDelete
            // 
            tsmiDelete.Image = (Image)resources.GetObject(StringTable.Get(483616));
            tsmiDelete.Name = StringTable.Get(483715);
            tsmiDelete.Size = new Size(234, 22);
            tsmiDelete.Text = StringTable.Get(483802);
            // 
            // menuSeparator1
            // 
            menuSeparator1.Name = StringTable.Get(483861);
            menuSeparator1.Size = new Size(196, 6);
            // 
            // tsmiCopyVideo
            // 
            tsmiCopyVideo.Image = (Image)resources.GetObject(StringTable.Get(483900));
            tsmiCopyVideo.Name = StringTable.Get(483985);
            tsmiCopyVideo.Size = new Size(199, 22);
            tsmiCopyVideo.Text = StringTable.Get(484058);
            // 
            // copyColumnToolStripMenuItem
            // 
            copyColumnToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                playlistsEmptyToolStripMenuItem});
            copyColumnToolStripMenuItem.Image = (Image)resources.GetObject(StringTable.Get(484101));
            copyColumnToolStripMenuItem.Name = StringTable.Get(484170);
            copyColumnToolStripMenuItem.Size = new Size(199, 22);
            copyColumnToolStripMenuItem.Text = StringTable.Get(484227);
            // 
            // playlistsEmptyToolStripMenuItem
            // 
            playlistsEmptyToolStripMenuItem.Name = StringTable.Get(484252);
            playlistsEmptyToolStripMenuItem.Size = new Size(93, 22);
            playlistsEmptyToolStripMenuItem.Text = StringTable.Get(484297);
            // 
            // selectionItem2
            // 
            selectionItem2.Name = StringTable.Get(484306);
            selectionItem2.Size = new Size(196, 6);
            // 
            // tsmiBackLinks
            // 
            tsmiBackLinks.Image = (Image)resources.GetObject(StringTable.Get(484345));
            tsmiBackLinks.Name = StringTable.Get(484420);
            tsmiBackLinks.Size = new Size(199, 22);
            tsmiBackLinks.Text = StringTable.Get(37497);
            // 
            // tsmiOpenUserChannel
            // 
            tsmiOpenUserChannel.Image = (Image)resources.GetObject(StringTable.Get(484483));
            tsmiOpenUserChannel.Name = StringTable.Get(484568);
            tsmiOpenUserChannel.Size = new Size(199, 22);
            tsmiOpenUserChannel.Text = StringTable.Get(484641);
            // 
            // tsmiShowHeader
            // 
            tsmiShowHeader.Name = StringTable.Get(484686);
            tsmiShowHeader.Size = new Size(199, 22);
            tsmiShowHeader.Text = StringTable.Get(484745);
            // 
            // tsmiShowAverages
            // 
            tsmiShowAverages.Image = (Image)resources.GetObject(StringTable.Get(484772));
            tsmiShowAverages.Name = StringTable.Get(484831);
            tsmiShowAverages.Size = new Size(199, 22);
            tsmiShowAverages.Text = StringTable.Get(484878);
            // 
            // tssUserSeparator
            // 
            tssUserSeparator.Name = StringTable.Get(484891);
            tssUserSeparator.Size = new Size(196, 6);
            // 
            // tsmiSendMessage
            // 
            tsmiSendMessage.DropDownItems.AddRange(new ToolStripItem[] {
                emptyToolStripMenuItem});
            tsmiSendMessage.Image = (Image)resources.GetObject(StringTable.Get(484930));
            tsmiSendMessage.Name = StringTable.Get(37526);
            tsmiSendMessage.Size = new Size(199, 22);
            tsmiSendMessage.Text = StringTable.Get(37569);
            tsmiSendMessage.DropDownOpening += new EventHandler(tsmiSendMessage_DropDownOpening);
            tsmiSendMessage.DropDownItemClicked += new ToolStripItemClickedEventHandler(tsmiSendMessage_DropDownItemClicked);
            // 
            // emptyToolStripMenuItem
            // 
            emptyToolStripMenuItem.Name = StringTable.Get(484985);
            emptyToolStripMenuItem.Size = new Size(93, 22);
            emptyToolStripMenuItem.Text = StringTable.Get(484297);
            // 
            // selectionItem3
            // 
            selectionItem3.Name = StringTable.Get(42229);
            selectionItem3.Size = new Size(196, 6);
            // 
            // optionsToolStripMenuItem
            // 
            optionsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                tsmiDetailsView,
                tsmiTileView,
                tsmiLargeIconView});
            optionsToolStripMenuItem.Name = StringTable.Get(485028);
            optionsToolStripMenuItem.Size = new Size(199, 22);
            optionsToolStripMenuItem.Text = StringTable.Get(469808);
            optionsToolStripMenuItem.DropDownOpening += new EventHandler(viewMenu_Opening);
            optionsToolStripMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(viewMenu_ItemClicked);
            // 
            // tsmiDetailsView
            // 
            tsmiDetailsView.Image = (Image)resources.GetObject(StringTable.Get(485071));
            tsmiDetailsView.Name = StringTable.Get(485140);
            tsmiDetailsView.Size = new Size(171, 22);
            tsmiDetailsView.Text = StringTable.Get(485197);
            // 
            // tsmiTileView
            // 
            tsmiTileView.Image = (Image)resources.GetObject(StringTable.Get(485222));
            tsmiTileView.Name = StringTable.Get(485297);
            tsmiTileView.Size = new Size(171, 22);
            tsmiTileView.Text = StringTable.Get(485360);
            // 
            // tsmiLargeIconView
            // 
            tsmiLargeIconView.Image = (Image)resources.GetObject(StringTable.Get(485391));
            tsmiLargeIconView.Name = StringTable.Get(485458);
            tsmiLargeIconView.Size = new Size(171, 22);
            tsmiLargeIconView.Text = StringTable.Get(485513);
            // 
            // tsmiReload
            // 
            tsmiReload.Image = (Image)resources.GetObject(StringTable.Get(485536));
            tsmiReload.Name = StringTable.Get(485597);
            tsmiReload.Size = new Size(199, 22);
            tsmiReload.Text = StringTable.Get(23930);
            // 
            // tsmiUpload
            // 
            tsmiUpload.Name = "tsmiUpload";
            tsmiUpload.Size = new Size(199, 22);
            tsmiUpload.Text = "Upload video";
            // 
            // tsmiProperties
            // 
            tsmiProperties.Name = StringTable.Get(485646);
            tsmiProperties.Size = new Size(199, 22);
            tsmiProperties.Text = StringTable.Get(485711);
            // 
            // propertiesSeparator
            // 
            propertiesSeparator.Name = StringTable.Get(41776);
            propertiesSeparator.Size = new Size(196, 6);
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
            selectionContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(selectionContextMenuStrip_ItemClicked);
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
            // thumbnailWorker
            // 
            thumbnailWorker.WorkerReportsProgress = true;
            thumbnailWorker.WorkerSupportsCancellation = true;
            thumbnailWorker.DoWork += new DoWorkEventHandler(thumbnailWorker_DoWork);
            // 
            // bwLoadThumbnails
            // 
            bwLoadThumbnails.WorkerReportsProgress = true;
            bwLoadThumbnails.WorkerSupportsCancellation = true;
            bwLoadThumbnails.DoWork += new DoWorkEventHandler(bwLoadThumbnails_DoWork);
            bwLoadThumbnails.ProgressChanged += new ProgressChangedEventHandler(bwLoadThumbnails_ProgressChanged);
            bwLoadThumbnails.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwLoadThumbnails_RunWorkerCompleted);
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
                tsTextPage,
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
            // tsTextPage
            // 
            tsTextPage.Alignment = ToolStripItemAlignment.Right;
            tsTextPage.Name = StringTable.Get(486996);
            tsTextPage.Size = new Size(30, 23);
            tsTextPage.ToolTipText = StringTable.Get(487047);
            tsTextPage.KeyPress += new KeyPressEventHandler(tsTextPage_KeyPress);
            tsTextPage.MouseEnter += new EventHandler(tsTextPage_MouseHover);
            tsTextPage.Leave += new EventHandler(tsTextPage_Leave);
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
            thumbnailsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(thumbnailsToolStrip_ItemClicked);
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
            hideToolStripButton.Click += new EventHandler(hideToolStripButton_Click);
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
            // bwGetPlayLists
            // 
            bwGetPlayLists.WorkerReportsProgress = true;
            bwGetPlayLists.WorkerSupportsCancellation = true;
            bwGetPlayLists.DoWork += new DoWorkEventHandler(bwGetPlayLists_DoWork);
            bwGetPlayLists.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwGetPlayLists_RunWorkerCompleted);
            // 
            // pageRankWorker
            // 
            pageRankWorker.WorkerReportsProgress = true;
            pageRankWorker.WorkerSupportsCancellation = true;
            pageRankWorker.DoWork += new DoWorkEventHandler(pageRankWorker_DoWork);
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
        private ToolStripMenuItem tsmiWatch;
        private ToolStripMenuItem tsmiWatchHigh;
        private ToolStripMenuItem tsmiWatchSmall;
        private ToolStripMenuItem tsmiWatchOnline;
        private ToolStripMenuItem tsmiThumbnails;
        private ToolStripMenuItem tsmiDownload;
        private ToolStripMenuItem tsmiAccountAction;
        private ToolStripMenuItem tsmiAddToFavorites;
        private ToolStripMenuItem tsmiSubscribe;
        private ToolStripMenuItem addToPlaylistToolStripMenuItem;
        private ToolStripMenuItem addToPlaylistLoadingToolStripMenuItem;
        private ToolStripMenuItem tsmiComments;
        private ToolStripMenuItem rateToolStripMenuItem;
        private ContextMenuStrip ratingContextMenuStrip;
        private ToolStripMenuItem rating10ToolStripMenuItem;
        private ToolStripMenuItem rating8ToolStripMenuItem;
        private ToolStripMenuItem rating6ToolStripMenuItem;
        private ToolStripMenuItem rating4ToolStripMenuItem;
        private ToolStripMenuItem rating2ToolStripMenuItem;
        private ToolStripMenuItem tsmiEdit;
        private ToolStripMenuItem tsmiDelete;
        private ToolStripSeparator menuSeparator1;
        private ToolStripMenuItem tsmiCopyVideo;
        private ToolStripMenuItem copyColumnToolStripMenuItem;
        private ToolStripMenuItem playlistsEmptyToolStripMenuItem;
        private ToolStripSeparator selectionItem2;
        private ToolStripMenuItem tsmiBackLinks;
        private ToolStripMenuItem tsmiOpenUserChannel;
        private ToolStripMenuItem tsmiShowHeader;
        private ToolStripMenuItem tsmiShowAverages;
        private ToolStripSeparator tssUserSeparator;
        private ToolStripMenuItem tsmiSendMessage;
        private ToolStripMenuItem emptyToolStripMenuItem;
        private ToolStripSeparator selectionItem3;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem tsmiDetailsView;
        private ToolStripMenuItem tsmiTileView;
        private ToolStripMenuItem tsmiLargeIconView;
        private ToolStripMenuItem tsmiReload;
        private ToolStripMenuItem tsmiUpload;
        private ToolStripMenuItem tsmiProperties;
        private ToolStripSeparator propertiesSeparator;
        private ToolStripMenuItem cancelToolStripMenuItem;
        private ToolTip toolTip;
        private MappedImageRenderer mappedImageRenderer;
        private ImageList rendererImageList;
        private ImageList largeImageList;
        private ImageList extraImageList;
        private ContextMenuStrip selectionContextMenuStrip;
        private ToolStripMenuItem selectionToolStripMenuItem1;
        private ToolStripMenuItem selectionToolStripMenuItem2;
        private SaveFileDialog sfdThumnails;
        private AbortableBackgroundWorker thumbnailWorker;
        private AbortableBackgroundWorker bwLoadThumbnails;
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
        private ToolStripTextBox tsTextPage;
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
        private AbortableBackgroundWorker bwGetPlayLists;
        private AbortableBackgroundWorker pageRankWorker;
    }
}
