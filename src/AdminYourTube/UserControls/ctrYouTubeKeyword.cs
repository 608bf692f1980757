/*
 * Shows keyword suggestions in an ObjectListView grid grouped by search keyword, and in the
 * background marks each keyword by whether a search for it finds a video on the first page.
 * GetDataTable fetches similar keywords through the project's WebHelper, and the Project setter
 * binds the project's DataTableView to the grid. A 2-second timer keeps calling
 * StartCheckVideoInFirstPage, whose worker walks the view, queries each unmarked title and writes
 * "+" or "-" into VidOnPage1, which rankRender draws as an image. Loading new data cancels a
 * running pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace AdminYourTube.UserControls
{
    public class ctrYouTubeKeyword : IControl
    {
        public ctrYouTubeKeyword()
        {
            InitializeComponent();
            // Groups rows by their search keyword, in the hidden, 1-pixel-wide olvCategory column.
            this.dataListView1.AlwaysGroupByColumn = this.olvCategory;
            Helper.GenerateCopyColumnsItems(this.copyColumnsToolStripMenuItem, this.dataListView1);
            // The export item goes in at index 2, after the two designer items "Videos list" and
            // "Copy".
            exportMenu = new ExportMenuBuilder(this, true);
            this.contextMenuStrip1.Items.Insert(2, exportMenu.ExportItem);
            // This is a static setting, so it turns off cross-thread checking for every control in
            // the process, not only this one.
            Control.CheckForIllegalCrossThreadCalls = false;
            this.dataListView1.CustomSorter = new SortDelegate(HandleObjectListviewSorting);
            this.dataListView1.CellToolTipShowing += new EventHandler<ToolTipShowingEventArgs>(HandleObjectListviewToolTipsForImageColumns);

            this.rankRender.Add("+", 3);
            this.rankRender.Add("-", 4);
            // Setting Project here binds the grid before any data is loaded.
            this.Project = new Project(typeof(AdminYourTube.DataTypes.YouTubeKeyword));
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A running page-one check stops with the control; its timer goes with components.
                this.backgroundWorker1.Abort();
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrYouTubeKeyword));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openSelectItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWorker1 = new System.ComponentModel.AbortableBackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.rankRender = new BrightIdeasSoftware.MappedImageRenderer();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.olvCategory = new BrightIdeasSoftware.OLVColumn();
            this.dataListView1 = new BrightIdeasSoftware.DataListView();
            this.olvTitle = new BrightIdeasSoftware.OLVColumn();
            this.olvBroad = new BrightIdeasSoftware.OLVColumn();
            this.olvExact = new BrightIdeasSoftware.OLVColumn();
            this.olvPhrase = new BrightIdeasSoftware.OLVColumn();
            this.olvVidOnPage = new BrightIdeasSoftware.OLVColumn();
            this.olvWordCount = new BrightIdeasSoftware.OLVColumn();
            this.olvCharCount = new BrightIdeasSoftware.OLVColumn();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataListView1)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openSelectItemToolStripMenuItem,
            this.copyColumnsToolStripMenuItem});
            this.contextMenuStrip1.Name = "NoInternetContextMenu";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 70);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // openSelectItemToolStripMenuItem
            // 
            this.openSelectItemToolStripMenuItem.Name = "openSelectItemToolStripMenuItem";
            this.openSelectItemToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.openSelectItemToolStripMenuItem.Text = "Videos list";
            // 
            // copyColumnsToolStripMenuItem
            // 
            this.copyColumnsToolStripMenuItem.Name = "copyColumnsToolStripMenuItem";
            this.copyColumnsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.copyColumnsToolStripMenuItem.Text = "Copy";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_OnTick);
            // 
            // rankRender
            // 
            this.rankRender.ImageList = this.imageList1;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "New.bmp");
            this.imageList1.Images.SetKeyName(1, "Closed.bmp");
            this.imageList1.Images.SetKeyName(2, "Changed.bmp");
            this.imageList1.Images.SetKeyName(3, "+.png");
            this.imageList1.Images.SetKeyName(4, "-.png");
            this.imageList1.Images.SetKeyName(5, "PageEmpty.png");
            this.imageList1.Images.SetKeyName(6, "PageFull.png");
            // 
            // olvCategory
            // 
            this.olvCategory.AspectName = "SearchKeyword";
            ((System.Windows.Forms.ColumnHeader)(this.olvCategory)).DisplayIndex = 5;
            this.olvCategory.IsVisible = false;
            this.olvCategory.MaximumWidth = 1;
            this.olvCategory.MinimumWidth = 0;
            ((System.Windows.Forms.ColumnHeader)(this.olvCategory)).Text = "Category";
            this.olvCategory.Width = 1;
            // 
            // dataListView1
            // 
            this.dataListView1.AllColumns.Add(this.olvTitle);
            this.dataListView1.AllColumns.Add(this.olvBroad);
            this.dataListView1.AllColumns.Add(this.olvExact);
            this.dataListView1.AllColumns.Add(this.olvPhrase);
            this.dataListView1.AllColumns.Add(this.olvWordCount);
            this.dataListView1.AllColumns.Add(this.olvCharCount);
            this.dataListView1.AllColumns.Add(this.olvVidOnPage);
            this.dataListView1.AllColumns.Add(this.olvCategory);
            this.dataListView1.AlternateRowBackColor = System.Drawing.Color.GhostWhite;
            this.dataListView1.CheckedAspectName = "";
            this.dataListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvTitle,
            this.olvBroad,
            this.olvExact,
            this.olvPhrase,
            this.olvWordCount,
            this.olvCharCount,
            this.olvVidOnPage});
            this.dataListView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataListView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.dataListView1.DataSource = null;
            this.dataListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataListView1.EmptyListMsg = "This search returned 0 result";
            this.dataListView1.FullRowSelect = true;
            this.dataListView1.HideSelection = false;
            this.dataListView1.Location = new System.Drawing.Point(0, 0);
            this.dataListView1.MenuLabelTurnOffGroups = "";
            this.dataListView1.MenuLabelUnlockGroupingOn = "";
            this.dataListView1.Name = "dataListView1";
            this.dataListView1.OwnerDraw = true;
            this.dataListView1.OwnerDrawnHeader = true;
            this.dataListView1.SelectedColumnTint = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dataListView1.ShowCommandMenuOnRightClick = true;
            this.dataListView1.ShowItemCountOnGroups = true;
            this.dataListView1.Size = new System.Drawing.Size(469, 376);
            this.dataListView1.SortGroupItemsByPrimaryColumn = false;
            this.dataListView1.SpaceBetweenGroups = 5;
            this.dataListView1.TabIndex = 1;
            this.dataListView1.UseAlternatingBackColors = true;
            this.dataListView1.UseCompatibleStateImageBehavior = false;
            this.dataListView1.UseFiltering = true;
            this.dataListView1.UseHyperlinks = true;
            this.dataListView1.UseTranslucentSelection = true;
            this.dataListView1.View = System.Windows.Forms.View.Details;
            this.dataListView1.HyperlinkClicked += new System.EventHandler<BrightIdeasSoftware.HyperlinkClickedEventArgs>(this.dataListView1_HyperlinkClicked);
            // 
            // olvTitle
            // 
            this.olvTitle.AspectName = "Title";
            this.olvTitle.Groupable = false;
            this.olvTitle.Hyperlink = true;
            this.olvTitle.IsEditable = false;
            this.olvTitle.IsTileViewColumn = true;
            ((System.Windows.Forms.ColumnHeader)(this.olvTitle)).Text = "Title";
            this.olvTitle.Width = 131;
            // 
            // olvBroad
            // 
            this.olvBroad.AspectName = "Broad";
            this.olvBroad.AspectToStringFormat = "{0:N0}";
            this.olvBroad.Groupable = false;
            this.olvBroad.IsEditable = false;
            this.olvBroad.IsTileViewColumn = true;
            ((System.Windows.Forms.ColumnHeader)(this.olvBroad)).Text = "Broad";
            this.olvBroad.Width = 75;
            // 
            // olvExact
            // 
            this.olvExact.AspectName = "Exact";
            this.olvExact.AspectToStringFormat = "{0:N0}";
            this.olvExact.Groupable = false;
            this.olvExact.IsEditable = false;
            this.olvExact.IsTileViewColumn = true;
            ((System.Windows.Forms.ColumnHeader)(this.olvExact)).Text = "Exact";
            this.olvExact.Width = 88;
            // 
            // olvPhrase
            // 
            this.olvPhrase.AspectName = "Phrase";
            this.olvPhrase.AspectToStringFormat = "{0:N0}";
            this.olvPhrase.Groupable = false;
            this.olvPhrase.IsEditable = false;
            this.olvPhrase.IsTileViewColumn = true;
            ((System.Windows.Forms.ColumnHeader)(this.olvPhrase)).Text = "Phrase";
            this.olvPhrase.Width = 84;
            // 
            // olvWordCount
            // 
            this.olvWordCount.AspectName = "WordCount";
            this.olvWordCount.Groupable = false;
            this.olvWordCount.IsEditable = false;
            ((System.Windows.Forms.ColumnHeader)(this.olvWordCount)).Text = "Words";
            this.olvWordCount.Width = 50;
            // 
            // olvCharCount
            // 
            this.olvCharCount.AspectName = "CharCount";
            this.olvCharCount.Groupable = false;
            this.olvCharCount.IsEditable = false;
            ((System.Windows.Forms.ColumnHeader)(this.olvCharCount)).Text = "Chars";
            this.olvCharCount.Width = 50;
            // 
            // olvVidOnPage
            // 
            this.olvVidOnPage.AspectName = "VidOnPage1";
            this.olvVidOnPage.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvVidOnPage.IsEditable = false;
            this.olvVidOnPage.IsTileViewColumn = true;
            this.olvVidOnPage.Renderer = this.rankRender;
            ((System.Windows.Forms.ColumnHeader)(this.olvVidOnPage)).Text = "VidOnPage1";
            this.olvVidOnPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvVidOnPage.Width = 85;
            // 
            // QuerySearchKeyword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataListView1);
            this.Name = "QuerySearchKeyword";
            this.Size = new System.Drawing.Size(469, 376);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataListView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.AbortableBackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem openSelectItemToolStripMenuItem;
        private BrightIdeasSoftware.MappedImageRenderer rankRender;
        private System.Windows.Forms.ImageList imageList1;
        private BrightIdeasSoftware.OLVColumn olvTitle;
        private BrightIdeasSoftware.OLVColumn olvBroad;
        private BrightIdeasSoftware.OLVColumn olvExact;
        private BrightIdeasSoftware.OLVColumn olvPhrase;
        private BrightIdeasSoftware.OLVColumn olvVidOnPage;
        private BrightIdeasSoftware.OLVColumn olvWordCount;
        private BrightIdeasSoftware.OLVColumn olvCharCount;
        private BrightIdeasSoftware.DataListView dataListView1;
        private System.Windows.Forms.ToolStripMenuItem copyColumnsToolStripMenuItem;
        private BrightIdeasSoftware.OLVColumn olvCategory;
        private Project project;
        private ExportMenuBuilder exportMenu;
        private System.ComponentModel.IContainer components = null;

        public override Project Project
        {
            get { return this.project; }
            set
            {
                // A null project clears the grid. Otherwise the grid is bound to the project's
                // DataTableView, which is the same view the background check walks.
                this.project = value;
                if (this.project == null)
                {
                    this.dataListView1.DataSource = null;
                    return;
                }
                this.dataListView1.DataSource = this.project.DataTableView;
            }
        }

        public override DataTypes.DataTableManger GetDataTable(bool appendData, Parameters parameters)
        {
            // A running check is cancelled first because its rows are about to be replaced.
            // CancelAsync only sets a flag, which the worker reads at the start of each row. The
            // CancellationPending test keeps repeated calls from cancelling twice.
            if (this.backgroundWorker1.IsBusy && !this.backgroundWorker1.CancellationPending)
                this.backgroundWorker1.CancelAsync();
            // string.Concat turns parameters.Value into the single query text passed to
            // GetSimilarKeywords.
            string text = string.Concat(parameters.Value);
            DataTypes.DataTableManger dataTable = this.Project.WebHelper.GetSimilarKeywords(text);
            return dataTable;
        }
        public override void FillData(bool appendData, DataTypes.DataTableManger list)
        {
            if (this.backgroundWorker1.IsBusy && !this.backgroundWorker1.CancellationPending)
                this.backgroundWorker1.CancelAsync();
            base.FillData(appendData, list);
        }
        public void StartCheckVideoInFirstPage()
        {
            // This returns at once while a pass is running or still winding down after a cancel.
            // Because timer1 calls it every 2 seconds, a new pass starts within about 2 seconds of
            // the previous one ending.
            if (this.backgroundWorker1.IsBusy || this.backgroundWorker1.CancellationPending)
                return;
            this.backgroundWorker1.RunWorkerAsync();
        }
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            WebHelper helper = new WebHelper();
            // Count is re-read on each iteration, so rows added to the view during a pass are also
            // visited.
            for (int i = 0; i < this.project.DataTableView.Count; i++)
            {
                if (this.backgroundWorker1.CancellationPending)
                    return;
                var row = (this.project.DataTableView[i].Row) as DataTypes.YouTubeKeyword;
                // Rows that already hold "+" or "-" are skipped, so repeated passes only query
                // titles still unmarked.
                if (!string.IsNullOrEmpty(row.VidOnPage1))
                    continue;
                int totalVideos;
                int res = helper.GetGoogleRankForVideos(row.Title, out totalVideos, AdminYourTube.Properties.Settings.Default.VideoSites);
                // The network call can take long enough for the view to shrink. If, for example, i
                // is 7 and the view now holds 5 rows, i becomes -1 and the loop's increment
                // restarts the pass at row 0.
                if (this.project.DataTableView.Count <= i)
                {
                    i = -1;
                    continue;
                }
                // Any result other than -1 counts as a video on the first page. The "+" and "-"
                // strings are the keys rankRender maps to images 3 and 4. The bound row is written
                // on the UI thread.
                this.Invoke((MethodInvoker)delegate
                {
                    if (res != -1)
                        row.VidOnPage1 = "+";
                    else
                        row.VidOnPage1 = "-";
                });
                this.backgroundWorker1.ReportProgress(i);
            }
            // If any row is still unmarked, for example rows added behind the current index, the
            // method calls itself to run another pass on the same worker thread.
            if (this.CheckFirstPageSearch())
                return;
            this.backgroundWorker1_DoWork(sender, e);
        }
        private bool CheckFirstPageSearch()
        {
            // This returns true when every row in the view has a VidOnPage1 value. An empty view
            // also returns true.
            for (int i = 0; i < this.project.DataTableView.Count; i++)
            {
                var row = (this.project.DataTableView[i].Row) as DataTypes.YouTubeKeyword;
                if (string.IsNullOrEmpty(row.VidOnPage1))
                    return false;
            }
            return true;
        }

        private void timer1_OnTick(object sender, EventArgs e)
        {
            this.StartCheckVideoInFirstPage();
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The first selected row is read for any clicked item, but only "Videos list" acts on
            // it. It opens a new tab with a ctrYouTubeVideo titled by that row's Title.
            this.contextMenuStrip1.Hide();
            var rows = this.dataListView1.SelectedObjects;
            if (rows.Count == 0)
                return;
            DataRowView view = rows[0] as System.Data.DataRowView;
            DataTypes.YouTubeKeyword video = view.Row as DataTypes.YouTubeKeyword;
            if (e.ClickedItem != this.openSelectItemToolStripMenuItem)
                return;
            Forms.Form1.Instance.NewTab(false, new UserControls.ctrYouTubeVideo(), video.Title);
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The export, "Videos list" and "Copy" items are hidden when nothing is selected,
            // since each of them works on the selected rows.
            bool show = this.dataListView1.SelectedItems.Count > 0;
            exportMenu.ExportItem.Visible = show;
            this.openSelectItemToolStripMenuItem.Visible = show;
            this.copyColumnsToolStripMenuItem.Visible = show;
        }
        private void dataListView1_HyperlinkClicked(object sender, HyperlinkClickedEventArgs e)
        {
            // Setting Handled stops the list from opening e.Url itself. Instead, the URL built by
            // GetGoogleSearchUrl is opened. Title is the only hyperlink column.
            e.Handled = true;
            Process.Start(WebHelper.GetGoogleSearchUrl(e.Url, 10));
        }
    }
}
