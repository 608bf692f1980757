namespace AdminYourTube.UserControls
{
	partial class ctrSearchEngine
	{
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrSearchEngine));
			this.colURL = new BrightIdeasSoftware.OLVColumn();
			this.objectListView1 = new BrightIdeasSoftware.DataListView();
			this.colEngine = new BrightIdeasSoftware.OLVColumn();
			this.colSearchKeyword = new BrightIdeasSoftware.OLVColumn();
			this.colPageTitle = new BrightIdeasSoftware.OLVColumn();
			this.colRankPR = new BrightIdeasSoftware.OLVColumn();
			this.colBackLinks = new BrightIdeasSoftware.OLVColumn();
			this.hiddenColumn = new BrightIdeasSoftware.OLVColumn();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.backinksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showViedosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.groupByToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.noextractToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.filenameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rankPRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.backinksToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.objectListView1)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// colURL
			// 
			this.colURL.AspectName = "URL";
			this.colURL.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colURL.Hyperlink = true;
			this.colURL.IsEditable = false;
			this.colURL.IsTileViewColumn = true;
			this.colURL.Name = "URL";
			this.colURL.Text = "URL";
			this.colURL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colURL.Width = 267;
			// 
			// objectListView1
			// 
			this.objectListView1.AllColumns.Add(this.colEngine);
			this.objectListView1.AllColumns.Add(this.colSearchKeyword);
			this.objectListView1.AllColumns.Add(this.colURL);
			this.objectListView1.AllColumns.Add(this.colPageTitle);
			this.objectListView1.AllColumns.Add(this.colRankPR);
			this.objectListView1.AllColumns.Add(this.colBackLinks);
			this.objectListView1.AllColumns.Add(this.hiddenColumn);
			this.objectListView1.AlternateRowBackColor = System.Drawing.Color.GhostWhite;
			this.objectListView1.CheckedAspectName = "";
			this.objectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colEngine,
			this.colSearchKeyword,
			this.colURL,
			this.colPageTitle,
			this.colRankPR,
			this.colBackLinks});
			this.objectListView1.ContextMenuStrip = this.contextMenuStrip1;
			this.objectListView1.Cursor = System.Windows.Forms.Cursors.Default;
			this.objectListView1.DataSource = null;
			this.objectListView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objectListView1.EmptyListMsg = "No results";
			this.objectListView1.FullRowSelect = true;
			this.objectListView1.HideSelection = false;
			this.objectListView1.LargeImageList = this.imageList1;
			this.objectListView1.Location = new System.Drawing.Point(0, 0);
			this.objectListView1.MenuLabelLockGroupingOn = "";
			this.objectListView1.MenuLabelUnlockGroupingOn = "";
			this.objectListView1.Name = "objectListView1";
			this.objectListView1.OwnerDraw = true;
			this.objectListView1.OwnerDrawnHeader = true;
			this.objectListView1.SelectedColumnTint = System.Drawing.Color.FromArgb(15, 255, 255, 255);
			this.objectListView1.ShowCommandMenuOnRightClick = true;
			this.objectListView1.ShowImagesOnSubItems = true;
			this.objectListView1.ShowItemCountOnGroups = true;
			this.objectListView1.Size = new System.Drawing.Size(469, 376);
			this.objectListView1.SmallImageList = this.imageList1;
			this.objectListView1.SortGroupItemsByPrimaryColumn = false;
			this.objectListView1.TabIndex = 4;
			this.objectListView1.UseAlternatingBackColors = true;
			this.objectListView1.UseCompatibleStateImageBehavior = false;
			this.objectListView1.UseFiltering = true;
			this.objectListView1.UseHyperlinks = true;
			this.objectListView1.UseTranslucentSelection = true;
			this.objectListView1.View = System.Windows.Forms.View.Details;
			// 
			// colEngine
			// 
			this.colEngine.AspectName = "Rank";
			this.colEngine.ImageAspectName = "Engine";
			this.colEngine.Text = "Rank";
			// 
			// colSearchKeyword
			// 
			this.colSearchKeyword.AspectName = "SearchKeyword";
			this.colSearchKeyword.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colSearchKeyword.Text = "Search Keyword";
			this.colSearchKeyword.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colSearchKeyword.Width = 100;
			// 
			// colPageTitle
			// 
			this.colPageTitle.AspectName = "PageTitle";
			this.colPageTitle.Groupable = false;
			this.colPageTitle.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colPageTitle.Text = "Page Title";
			this.colPageTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// colRankPR
			// 
			this.colRankPR.AspectName = "PageRank";
			this.colRankPR.Groupable = false;
			this.colRankPR.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colRankPR.Text = "Page Rank";
			this.colRankPR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colRankPR.Width = 89;
			// 
			// colBackLinks
			// 
			this.colBackLinks.AspectName = "BackLinks";
			this.colBackLinks.AspectToStringFormat = "{0:N0}";
			this.colBackLinks.Groupable = false;
			this.colBackLinks.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colBackLinks.Text = "BackLinks";
			this.colBackLinks.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// hiddenColumn
			// 
			this.hiddenColumn.AspectName = "Engine";
			this.hiddenColumn.IsVisible = false;
			this.hiddenColumn.Text = "Engine";
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.backinksToolStripMenuItem,
			this.showViedosToolStripMenuItem,
			this.copyColumnsToolStripMenuItem,
			this.groupByToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(159, 114);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// backinksToolStripMenuItem
			// 
			this.backinksToolStripMenuItem.Name = "backinksToolStripMenuItem";
			this.backinksToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.backinksToolStripMenuItem.Text = "Show BackLinks";
			this.backinksToolStripMenuItem.Click += new System.EventHandler(this.backinksToolStripMenuItem_Click);
			// 
			// showViedosToolStripMenuItem
			// 
			this.showViedosToolStripMenuItem.Name = "showViedosToolStripMenuItem";
			this.showViedosToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.showViedosToolStripMenuItem.Text = "Show Videos";
			this.showViedosToolStripMenuItem.Click += new System.EventHandler(this.showViedosToolStripMenuItem_Click);
			// 
			// copyColumnsToolStripMenuItem
			// 
			this.copyColumnsToolStripMenuItem.Name = "copyColumnsToolStripMenuItem";
			this.copyColumnsToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.copyColumnsToolStripMenuItem.Text = "Copy";
			// 
			// groupByToolStripMenuItem
			// 
			this.groupByToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.noextractToolStripMenuItem,
			this.filenameToolStripMenuItem,
			this.rankPRToolStripMenuItem,
			this.backinksToolStripMenuItem1});
			this.groupByToolStripMenuItem.Name = "groupByToolStripMenuItem";
			this.groupByToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.groupByToolStripMenuItem.Text = "Group By";
			this.groupByToolStripMenuItem.DropDownOpening += new System.EventHandler(this.groupByToolStripMenuItem_DropDownOpening);
			this.groupByToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.groupByToolStripMenuItem_DropDownItemClicked);
			// 
			// noextractToolStripMenuItem
			// 
			this.noextractToolStripMenuItem.Name = "noextractToolStripMenuItem";
			this.noextractToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.noextractToolStripMenuItem.Text = "Search Engine";
			// 
			// filenameToolStripMenuItem
			// 
			this.filenameToolStripMenuItem.Name = "filenameToolStripMenuItem";
			this.filenameToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.filenameToolStripMenuItem.Text = "Search Keyword";
			// 
			// rankPRToolStripMenuItem
			// 
			this.rankPRToolStripMenuItem.Name = "rankPRToolStripMenuItem";
			this.rankPRToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.rankPRToolStripMenuItem.Text = "Rank";
			// 
			// backinksToolStripMenuItem1
			// 
			this.backinksToolStripMenuItem1.Name = "backinksToolStripMenuItem1";
			this.backinksToolStripMenuItem1.Size = new System.Drawing.Size(158, 22);
			this.backinksToolStripMenuItem1.Text = "URL";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "msn");
			this.imageList1.Images.SetKeyName(1, "bing");
			this.imageList1.Images.SetKeyName(2, "yahoo");
			this.imageList1.Images.SetKeyName(3, "google");
			// 
			// ctrSearchEngine
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.objectListView1);
			this.Name = "ctrSearchEngine";
			this.Size = new System.Drawing.Size(469, 376);
			((System.ComponentModel.ISupportInitialize)(this.objectListView1)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private BrightIdeasSoftware.OLVColumn colEngine;
		private BrightIdeasSoftware.OLVColumn colURL;
		private BrightIdeasSoftware.DataListView objectListView1;
		private BrightIdeasSoftware.OLVColumn colRankPR;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private BrightIdeasSoftware.OLVColumn colBackLinks;
		private System.Windows.Forms.ToolStripMenuItem backinksToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyColumnsToolStripMenuItem;
		private BrightIdeasSoftware.OLVColumn hiddenColumn;
		private BrightIdeasSoftware.OLVColumn colSearchKeyword;
		private System.Windows.Forms.ToolStripMenuItem groupByToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem noextractToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem filenameToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rankPRToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem backinksToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem showViedosToolStripMenuItem;
		private BrightIdeasSoftware.OLVColumn colPageTitle;
	}
}
