namespace AdminYourTube.UserControls
{
	partial class ctrYouTubeDownloader
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			AdminYourTube.Forms.Form1.Instance.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(Form1_FormClosing);
			// Closing the tab (after ValidateClose's warning) stops the downloads, which have no list left.
			if (disposing && downloaders != null)
			{
				foreach (FileDownloader downloader in downloaders.Values)
				{
					downloader.RunWorkerCompleted -= FileDownloader_RunWorkerCompleted;
					downloader.ProgressChanged -= fileDownloader_ProgressChanged;
					downloader.CancelAsync();
				}
			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrYouTubeDownloader));
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.DataListeView = new BrightIdeasSoftware.DataListView();
			this.pathColumn = new BrightIdeasSoftware.OLVColumn();
			this.formatColumn = new BrightIdeasSoftware.OLVColumn();
			this.urlColumn = new BrightIdeasSoftware.OLVColumn();
			this.qualityColumn = new BrightIdeasSoftware.OLVColumn();
			this.fileSizeColumn = new BrightIdeasSoftware.OLVColumn();
			this.speedColumn = new BrightIdeasSoftware.OLVColumn();
			this.progressColumn = new BrightIdeasSoftware.OLVColumn();
			this.barRenderer1 = new BrightIdeasSoftware.BarRenderer();
			this.downloadColumn = new BrightIdeasSoftware.OLVColumn();
			this.imageRenderer1 = new BrightIdeasSoftware.MappedImageRenderer();
			this.stopColumn = new BrightIdeasSoftware.OLVColumn();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.Copier = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuVLC = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNavigateurWeb = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuStart = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuStop = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPause = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnSelectFolder = new System.Windows.Forms.Button();
			this.backgroundWorker1 = new System.ComponentModel.AbortableBackgroundWorker();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.txtFolder = new System.Windows.Forms.TextBox();
			this.cpyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.DataListeView)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// DataListeView
			// 
			this.DataListeView.AllColumns.Add(this.pathColumn);
			this.DataListeView.AllColumns.Add(this.formatColumn);
			this.DataListeView.AllColumns.Add(this.urlColumn);
			this.DataListeView.AllColumns.Add(this.qualityColumn);
			this.DataListeView.AllColumns.Add(this.fileSizeColumn);
			this.DataListeView.AllColumns.Add(this.speedColumn);
			this.DataListeView.AllColumns.Add(this.progressColumn);
			this.DataListeView.AllColumns.Add(this.downloadColumn);
			this.DataListeView.AllColumns.Add(this.stopColumn);
			this.DataListeView.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
			this.DataListeView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.pathColumn,
            this.formatColumn,
            this.qualityColumn,
            this.fileSizeColumn,
            this.speedColumn,
            this.progressColumn,
            this.downloadColumn,
            this.stopColumn});
			this.DataListeView.ContextMenuStrip = this.contextMenuStrip1;
			this.DataListeView.Cursor = System.Windows.Forms.Cursors.Default;
			this.DataListeView.DataSource = null;
			this.DataListeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DataListeView.FullRowSelect = true;
			this.DataListeView.HideSelection = false;
			this.DataListeView.Location = new System.Drawing.Point(0, 0);
			this.DataListeView.MenuLabelGroupBy = "";
			this.DataListeView.MenuLabelLockGroupingOn = "";
			this.DataListeView.MenuLabelSortAscending = "";
			this.DataListeView.MenuLabelSortDescending = "";
			this.DataListeView.MenuLabelTurnOffGroups = "";
			this.DataListeView.MenuLabelUnlockGroupingOn = "";
			this.DataListeView.MenuLabelUnsort = "";
			this.DataListeView.Name = "DataListeView";
			this.DataListeView.OwnerDraw = true;
			this.DataListeView.ShowCommandMenuOnRightClick = true;
			this.DataListeView.ShowItemToolTips = true;
			this.DataListeView.Size = new System.Drawing.Size(469, 349);
			this.DataListeView.TabIndex = 4;
			this.DataListeView.UseCompatibleStateImageBehavior = false;
			this.DataListeView.UseFiltering = true;
			this.DataListeView.UseHyperlinks = true;
			this.DataListeView.UseTranslucentSelection = true;
			this.DataListeView.View = System.Windows.Forms.View.Details;
			this.DataListeView.AboutToCreateGroups += new System.EventHandler<BrightIdeasSoftware.CreateGroupsEventArgs>(this.DataListeView_AboutToCreateGroups);
			this.DataListeView.CellEditValidating += new BrightIdeasSoftware.CellEditEventHandler(this.DataListeView_CellEditValidating);
			this.DataListeView.CellToolTipShowing += new System.EventHandler<BrightIdeasSoftware.ToolTipShowingEventArgs>(this.DataListeView_ToolTipShowing);
			this.DataListeView.HyperlinkClicked += new System.EventHandler<BrightIdeasSoftware.HyperlinkClickedEventArgs>(this.subItem_HyperlinkClicked);
			// 
			// pathColumn
			// 
			this.pathColumn.AspectName = "VideoTitle";
			this.pathColumn.Text = "";
			this.pathColumn.Width = 79;
			// 
			// formatColumn
			// 
			this.formatColumn.AspectName = "Extention";
			this.formatColumn.Groupable = false;
			this.formatColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.formatColumn.IsEditable = false;
			this.formatColumn.Text = "";
			this.formatColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// urlColumn
			// 
			this.urlColumn.AspectName = "DownloadUrl";
			this.urlColumn.Groupable = false;
			this.urlColumn.IsEditable = false;
			this.urlColumn.IsVisible = false;
			this.urlColumn.Text = "";
			this.urlColumn.UseFiltering = false;
			// 
			// qualityColumn
			// 
			this.qualityColumn.AspectName = "Dimension";
			this.qualityColumn.Groupable = false;
			this.qualityColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.qualityColumn.IsEditable = false;
			this.qualityColumn.Text = "";
			this.qualityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.qualityColumn.Width = 61;
			// 
			// fileSizeColumn
			// 
			this.fileSizeColumn.AspectName = "FileSize";
			this.fileSizeColumn.Groupable = false;
			this.fileSizeColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.fileSizeColumn.IsEditable = false;
			this.fileSizeColumn.Searchable = false;
			this.fileSizeColumn.Text = "";
			this.fileSizeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.fileSizeColumn.UseFiltering = false;
			this.fileSizeColumn.Width = 54;
			// 
			// speedColumn
			// 
			this.speedColumn.AspectName = "DownloadSpead";
			this.speedColumn.Groupable = false;
			this.speedColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.speedColumn.IsEditable = false;
			this.speedColumn.Searchable = false;
			this.speedColumn.Text = "";
			this.speedColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.speedColumn.UseFiltering = false;
			this.speedColumn.Width = 55;
			// 
			// progressColumn
			// 
			this.progressColumn.AspectName = "Progress";
			this.progressColumn.Groupable = false;
			this.progressColumn.Hideable = false;
			this.progressColumn.IsEditable = false;
			this.progressColumn.Renderer = this.barRenderer1;
			this.progressColumn.Searchable = false;
			this.progressColumn.Text = "";
			this.progressColumn.UseFiltering = false;
			this.progressColumn.Width = 101;
			// 
			// downloadColumn
			// 
			this.downloadColumn.AspectName = "DownloadLabel";
			this.downloadColumn.Groupable = false;
			this.downloadColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.downloadColumn.Hideable = false;
			this.downloadColumn.Hyperlink = true;
			this.downloadColumn.IsEditable = false;
			this.downloadColumn.MaximumWidth = 25;
			this.downloadColumn.MinimumWidth = 25;
			this.downloadColumn.Renderer = this.imageRenderer1;
			this.downloadColumn.Text = "";
			this.downloadColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.downloadColumn.Width = 25;
			// 
			// stopColumn
			// 
			this.stopColumn.AspectName = "StopLabel";
			this.stopColumn.Groupable = false;
			this.stopColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.stopColumn.Hideable = false;
			this.stopColumn.Hyperlink = true;
			this.stopColumn.IsEditable = false;
			this.stopColumn.MaximumWidth = 25;
			this.stopColumn.MinimumWidth = 25;
			this.stopColumn.Renderer = this.imageRenderer1;
			this.stopColumn.Text = "";
			this.stopColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.stopColumn.Width = 25;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Copier,
            this.mnuVLC,
            this.mnuNavigateurWeb,
            this.toolStripSeparator1,
            this.cpyToolStripMenuItem,
            this.toolStripSeparator2,
            this.toolStripMenuItem4,
            this.mnuStart,
            this.mnuStop,
            this.mnuPause});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(222, 192);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
			// 
			// Copier
			// 
			this.Copier.Image = ((System.Drawing.Image)(resources.GetObject("Copier.Image")));
			this.Copier.Name = "Copier";
			this.Copier.Size = new System.Drawing.Size(221, 22);
			this.Copier.Text = "";
			// 
			// mnuVLC
			// 
			this.mnuVLC.Image = ((System.Drawing.Image)(resources.GetObject("mnuVLC.Image")));
			this.mnuVLC.ImageTransparentColor = System.Drawing.Color.White;
			this.mnuVLC.Name = "mnuVLC";
			this.mnuVLC.Size = new System.Drawing.Size(221, 22);
			this.mnuVLC.Text = "";
			// 
			// mnuNavigateurWeb
			// 
			this.mnuNavigateurWeb.Image = ((System.Drawing.Image)(resources.GetObject("mnuNavigateurWeb.Image")));
			this.mnuNavigateurWeb.Name = "mnuNavigateurWeb";
			this.mnuNavigateurWeb.Size = new System.Drawing.Size(221, 22);
			this.mnuNavigateurWeb.Text = "";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(218, 6);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(218, 6);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem4.Image")));
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.toolStripMenuItem4.Size = new System.Drawing.Size(221, 22);
			this.toolStripMenuItem4.Text = "";
			// 
			// mnuStart
			// 
			this.mnuStart.Image = ((System.Drawing.Image)(resources.GetObject("mnuStart.Image")));
			this.mnuStart.Name = "mnuStart";
			this.mnuStart.Size = new System.Drawing.Size(221, 22);
			this.mnuStart.Text = "";
			// 
			// mnuStop
			// 
			this.mnuStop.Image = ((System.Drawing.Image)(resources.GetObject("mnuStop.Image")));
			this.mnuStop.Name = "mnuStop";
			this.mnuStop.Size = new System.Drawing.Size(221, 22);
			this.mnuStop.Text = "";
			// 
			// mnuPause
			// 
			this.mnuPause.Image = ((System.Drawing.Image)(resources.GetObject("mnuPause.Image")));
			this.mnuPause.Name = "mnuPause";
			this.mnuPause.Size = new System.Drawing.Size(221, 22);
			this.mnuPause.Text = "";
			// 
			// btnSelectFolder
			// 
			this.btnSelectFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelectFolder.BackColor = System.Drawing.Color.White;
			this.btnSelectFolder.Location = new System.Drawing.Point(435, 1);
			this.btnSelectFolder.Name = "btnSelectFolder";
			this.btnSelectFolder.Size = new System.Drawing.Size(29, 23);
			this.btnSelectFolder.TabIndex = 26;
			this.btnSelectFolder.Text = "";
			this.toolTip1.SetToolTip(this.btnSelectFolder, "");
			this.btnSelectFolder.UseVisualStyleBackColor = false;
			this.btnSelectFolder.Click += new System.EventHandler(this.SelectFolder_Click);
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.WorkerReportsProgress = true;
			this.backgroundWorker1.WorkerSupportsCancellation = true;
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.FetchFileSizes);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.txtFolder);
			this.panel1.Controls.Add(this.btnSelectFolder);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 349);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(469, 27);
			this.panel1.TabIndex = 5;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(1, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(44, 13);
			this.label1.TabIndex = 27;
			this.label1.Text = "";
			// 
			// txtFolder
			// 
			this.txtFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtFolder.BackColor = System.Drawing.Color.White;
			this.txtFolder.Location = new System.Drawing.Point(51, 3);
			this.txtFolder.Name = "txtFolder";
			this.txtFolder.Size = new System.Drawing.Size(378, 20);
			this.txtFolder.TabIndex = 25;
			// 
			// cpyToolStripMenuItem
			// 
			this.cpyToolStripMenuItem.Name = "cpyToolStripMenuItem";
			this.cpyToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this.cpyToolStripMenuItem.Text = "";
			// 
			// ctrYouTubeDownloader
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.DataListeView);
			this.Controls.Add(this.panel1);
			this.Name = "ctrYouTubeDownloader";
			this.Size = new System.Drawing.Size(469, 376);
			((System.ComponentModel.ISupportInitialize)(this.DataListeView)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private BrightIdeasSoftware.DataListView DataListeView;
		private BrightIdeasSoftware.OLVColumn pathColumn;
		private BrightIdeasSoftware.OLVColumn qualityColumn;
		private BrightIdeasSoftware.OLVColumn fileSizeColumn;
		private BrightIdeasSoftware.OLVColumn speedColumn;
		private BrightIdeasSoftware.OLVColumn progressColumn;
		private BrightIdeasSoftware.BarRenderer barRenderer1;
		private BrightIdeasSoftware.OLVColumn downloadColumn;
		private BrightIdeasSoftware.MappedImageRenderer imageRenderer1;
		private BrightIdeasSoftware.OLVColumn stopColumn;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem Copier;
		private System.Windows.Forms.ToolStripMenuItem mnuVLC;
		private System.Windows.Forms.ToolStripMenuItem mnuNavigateurWeb;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.AbortableBackgroundWorker backgroundWorker1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtFolder;
		private System.Windows.Forms.Button btnSelectFolder;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem mnuStart;
		private System.Windows.Forms.ToolStripMenuItem mnuStop;
		private System.Windows.Forms.ToolStripMenuItem mnuPause;
		private BrightIdeasSoftware.OLVColumn urlColumn;
		private BrightIdeasSoftware.OLVColumn formatColumn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem cpyToolStripMenuItem;
	}
}
