namespace AdminYourTube.UserControls
{
    partial class ctrUrlRank
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ctrUrlRank ) );
            this.olvcURL = new BrightIdeasSoftware.OLVColumn();
            this.listViewUrlRank = new BrightIdeasSoftware.DataListView();
            this.olvcImage = new BrightIdeasSoftware.OLVColumn();
            this.olvcPageRank = new BrightIdeasSoftware.OLVColumn();
            this.contextMenuListViewUrlRank = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.tsmiOpenInNewTab = new System.Windows.Forms.ToolStripMenuItem();
            this.miCopyColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList( this.components );
            ( ( System.ComponentModel.ISupportInitialize )( this.listViewUrlRank ) ).BeginInit();
            this.contextMenuListViewUrlRank.SuspendLayout();
            this.SuspendLayout();
            // 
            // olvcURL
            // 
            this.olvcURL.AspectName = "URL";
            this.olvcURL.Groupable = false;
            this.olvcURL.Hyperlink = true;
            this.olvcURL.IsEditable = false;
            this.olvcURL.IsTileViewColumn = true;
            this.olvcURL.Name = "URL";
            this.olvcURL.Text = "URL";
            this.olvcURL.Width = 260;
            // 
            // listViewUrlRank
            // 
            this.listViewUrlRank.AllColumns.Add( this.olvcURL );
            this.listViewUrlRank.AllColumns.Add( this.olvcImage );
            this.listViewUrlRank.AllColumns.Add( this.olvcPageRank );
            this.listViewUrlRank.AlternateRowBackColor = System.Drawing.Color.GhostWhite;
            this.listViewUrlRank.CheckedAspectName = "";
            this.listViewUrlRank.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.olvcURL,
            this.olvcImage,
            this.olvcPageRank} );
            this.listViewUrlRank.ContextMenuStrip = this.contextMenuListViewUrlRank;
            this.listViewUrlRank.Cursor = System.Windows.Forms.Cursors.Default;
            this.listViewUrlRank.DataSource = null;
            this.listViewUrlRank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewUrlRank.EmptyListMsg = "Nothing to show";
            this.listViewUrlRank.FullRowSelect = true;
            this.listViewUrlRank.HideSelection = false;
            this.listViewUrlRank.Location = new System.Drawing.Point( 0, 0 );
            this.listViewUrlRank.Name = "listViewUrlRank";
            this.listViewUrlRank.OwnerDraw = true;
            this.listViewUrlRank.OwnerDrawnHeader = true;
            this.listViewUrlRank.SelectedColumnTint = System.Drawing.Color.FromArgb( 15, 255, 255, 255 );
            this.listViewUrlRank.ShowCommandMenuOnRightClick = true;
            this.listViewUrlRank.ShowGroups = false;
            this.listViewUrlRank.ShowImagesOnSubItems = true;
            this.listViewUrlRank.ShowItemCountOnGroups = true;
            this.listViewUrlRank.Size = new System.Drawing.Size( 469, 376 );
            this.listViewUrlRank.SortGroupItemsByPrimaryColumn = false;
            this.listViewUrlRank.TabIndex = 4;
            this.listViewUrlRank.UseAlternatingBackColors = true;
            this.listViewUrlRank.UseCompatibleStateImageBehavior = false;
            this.listViewUrlRank.UseFiltering = true;
            this.listViewUrlRank.UseHyperlinks = true;
            this.listViewUrlRank.UseTranslucentSelection = true;
            this.listViewUrlRank.View = System.Windows.Forms.View.Details;
            // 
            // olvcImage
            // 
            this.olvcImage.AspectName = "PageRank";
            this.olvcImage.Groupable = false;
            this.olvcImage.Text = "Page Rank";
            this.olvcImage.Width = 89;
            // 
            // olvcPageRank
            // 
            this.olvcPageRank.AspectName = "PageRank";
            this.olvcPageRank.AspectToStringFormat = "{0}/10";
            this.olvcPageRank.Groupable = false;
            this.olvcPageRank.Text = "PageRank";
            // 
            // contextMenuListViewUrlRank
            // 
            this.contextMenuListViewUrlRank.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpenInNewTab,
            this.miCopyColumns} );
            this.contextMenuListViewUrlRank.Name = "contextMenuListViewUrlRank";
            this.contextMenuListViewUrlRank.Size = new System.Drawing.Size( 159, 48 );
            this.contextMenuListViewUrlRank.Opening += new System.ComponentModel.CancelEventHandler( this.contextMenuListViewOverview_Opening );
            // 
            // tsmiOpenInNewTab
            // 
            this.tsmiOpenInNewTab.Name = "tsmiOpenInNewTab";
            this.tsmiOpenInNewTab.Size = new System.Drawing.Size( 158, 22 );
            this.tsmiOpenInNewTab.Text = "Open in New Tab";
            this.tsmiOpenInNewTab.Click += new System.EventHandler( this.tsmiOpenInNewTab_Click );
            // 
            // miCopyColumns
            // 
            this.miCopyColumns.Name = "miCopyColumns";
            this.miCopyColumns.Size = new System.Drawing.Size( 158, 22 );
            this.miCopyColumns.Text = "Copy";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ( ( System.Windows.Forms.ImageListStreamer )( resources.GetObject( "imageList1.ImageStream" ) ) );
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName( 0, "image0.png" );
            this.imageList1.Images.SetKeyName( 1, "image1.png" );
            this.imageList1.Images.SetKeyName( 2, "image2.png" );
            this.imageList1.Images.SetKeyName( 3, "image3.png" );
            this.imageList1.Images.SetKeyName( 4, "image4.png" );
            // 
            // ctrUrlRank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.listViewUrlRank );
            this.Name = "ctrUrlRank";
            this.Size = new System.Drawing.Size( 469, 376 );
            ( ( System.ComponentModel.ISupportInitialize )( this.listViewUrlRank ) ).EndInit();
            this.contextMenuListViewUrlRank.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        private BrightIdeasSoftware.OLVColumn olvcURL;
        private BrightIdeasSoftware.DataListView listViewUrlRank;
        private BrightIdeasSoftware.OLVColumn olvcImage;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuListViewUrlRank;
        private BrightIdeasSoftware.OLVColumn olvcPageRank;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenInNewTab;
        private System.Windows.Forms.ToolStripMenuItem miCopyColumns;
    }
}
