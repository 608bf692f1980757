namespace AdminYourTube.UserControls
{
    partial class ctrAdwordKeyword
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Forms Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrAdwordKeyword));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.searchOnGoogleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abortableBackgroundWorker1 = new System.ComponentModel.AbortableBackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.barRenderer1 = new BrightIdeasSoftware.BarRenderer();
            this.imageRenderer1 = new BrightIdeasSoftware.MappedImageRenderer();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.olvColumn1 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn2 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn3 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn4 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn5 = new BrightIdeasSoftware.OLVColumn();
            this.dataListView1 = new BrightIdeasSoftware.DataListView();
            this.olvColumn6 = new BrightIdeasSoftware.OLVColumn();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataListView1)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchOnGoogleToolStripMenuItem,
            this.copyImagesToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(142, 48);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // searchOnGoogleToolStripMenuItem
            // 
            this.searchOnGoogleToolStripMenuItem.Name = "searchOnGoogleToolStripMenuItem";
            this.searchOnGoogleToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.searchOnGoogleToolStripMenuItem.Text = "Search on Google";
            // 
            // copyImagesToolStripMenuItem
            // 
            this.copyImagesToolStripMenuItem.Name = "copyImagesToolStripMenuItem";
            this.copyImagesToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.copyImagesToolStripMenuItem.Text = "Copy";
            // 
            // abortableBackgroundWorker1
            // 
            this.abortableBackgroundWorker1.WorkerReportsProgress = true;
            this.abortableBackgroundWorker1.WorkerSupportsCancellation = true;
            this.abortableBackgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.abortableBackgroundWorker1_DoWork);
            this.abortableBackgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.abortableBackgroundWorker1_ProgressChanged);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // barRenderer1
            // 
            this.barRenderer1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.barRenderer1.GradientEndColor = System.Drawing.Color.DodgerBlue;
            this.barRenderer1.MaximumValue = 1D;
            // 
            // imageRenderer1
            // 
            this.imageRenderer1.ImageList = this.imageList1;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "google.png");
            this.imageList1.Images.SetKeyName(1, "youtube.png");
            this.imageList1.Images.SetKeyName(2, "copy.png");
            this.imageList1.Images.SetKeyName(3, "yes.png");
            this.imageList1.Images.SetKeyName(4, "no.png");
            this.imageList1.Images.SetKeyName(5, "up.png");
            this.imageList1.Images.SetKeyName(6, "down.png");
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "Title";
            this.olvColumn1.Groupable = false;
            this.olvColumn1.Hyperlink = true;
            this.olvColumn1.IsEditable = false;
            this.olvColumn1.IsTileViewColumn = true;
            this.olvColumn1.Text = "Title";
            this.olvColumn1.Width = 131;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "Competition";
            this.olvColumn2.Groupable = false;
            this.olvColumn2.IsEditable = false;
            this.olvColumn2.IsTileViewColumn = true;
            this.olvColumn2.Renderer = this.barRenderer1;
            this.olvColumn2.Text = "Competition";
            this.olvColumn2.Width = 75;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = "GlobalSearch";
            this.olvColumn3.AspectToStringFormat = "{0:N0}";
            this.olvColumn3.Groupable = false;
            this.olvColumn3.IsEditable = false;
            this.olvColumn3.IsTileViewColumn = true;
            this.olvColumn3.Text = "Global Searches";
            this.olvColumn3.Width = 88;
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = "LocalSearch";
            this.olvColumn4.AspectToStringFormat = "{0:N0}";
            this.olvColumn4.Groupable = false;
            this.olvColumn4.IsEditable = false;
            this.olvColumn4.IsTileViewColumn = true;
            this.olvColumn4.Text = "Local Searches";
            this.olvColumn4.Width = 84;
            // 
            // olvColumn5
            // 
            this.olvColumn5.AspectName = "VidOnPage1";
            this.olvColumn5.AspectToStringFormat = "";
            this.olvColumn5.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn5.IsEditable = false;
            this.olvColumn5.IsTileViewColumn = true;
            this.olvColumn5.Renderer = this.imageRenderer1;
            this.olvColumn5.Text = "VidOnPage1";
            this.olvColumn5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn5.Width = 85;
            // 
            // dataListView1
            // 
            this.dataListView1.AllColumns.Add(this.olvColumn1);
            this.dataListView1.AllColumns.Add(this.olvColumn2);
            this.dataListView1.AllColumns.Add(this.olvColumn3);
            this.dataListView1.AllColumns.Add(this.olvColumn4);
            this.dataListView1.AllColumns.Add(this.olvColumn5);
            this.dataListView1.AllColumns.Add(this.olvColumn6);
            this.dataListView1.AlternateRowBackColor = System.Drawing.Color.GhostWhite;
            this.dataListView1.CheckedAspectName = "";
            this.dataListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.olvColumn2,
            this.olvColumn3,
            this.olvColumn4,
            this.olvColumn5});
            this.dataListView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataListView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.dataListView1.DataSource = null;
            this.dataListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataListView1.EmptyListMsg = "No results";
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
            this.dataListView1.TabIndex = 2;
            this.dataListView1.UseAlternatingBackColors = true;
            this.dataListView1.UseCompatibleStateImageBehavior = false;
            this.dataListView1.UseFiltering = true;
            this.dataListView1.UseHyperlinks = true;
            this.dataListView1.UseTranslucentSelection = true;
            this.dataListView1.View = System.Windows.Forms.View.Details;
            this.dataListView1.HyperlinkClicked += new System.EventHandler<BrightIdeasSoftware.HyperlinkClickedEventArgs>(this.dataListView1_HyperlinkClicked);
            // 
            // olvColumn6
            // 
            this.olvColumn6.AspectName = "SearchKeyword";
            this.olvColumn6.DisplayIndex = 5;
            this.olvColumn6.IsVisible = false;
            this.olvColumn6.MaximumWidth = 0;
            this.olvColumn6.MinimumWidth = 0;
            this.olvColumn6.Text = "Search Keyword";
            this.olvColumn6.Width = 0;
            // 
            // ctrAdwordKeyword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataListView1);
            this.Name = "ctrAdwordKeyword";
            this.Size = new System.Drawing.Size(469, 376);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataListView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.AbortableBackgroundWorker abortableBackgroundWorker1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem searchOnGoogleToolStripMenuItem;
        private BrightIdeasSoftware.BarRenderer barRenderer1;
        private System.Windows.Forms.ImageList imageList1;
        private BrightIdeasSoftware.MappedImageRenderer imageRenderer1;
        private BrightIdeasSoftware.OLVColumn olvColumn1;
        private BrightIdeasSoftware.OLVColumn olvColumn2;
        private BrightIdeasSoftware.OLVColumn olvColumn3;
        private BrightIdeasSoftware.OLVColumn olvColumn4;
        private BrightIdeasSoftware.OLVColumn olvColumn5;
        private BrightIdeasSoftware.DataListView dataListView1;
        private System.Windows.Forms.ToolStripMenuItem copyImagesToolStripMenuItem;
        private BrightIdeasSoftware.OLVColumn olvColumn6;
    }
}
