using System;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace AdminYourTube.UserControls {
	
	public partial class ctrBackLinks {
		
		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer method - do not modify using code editor!
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrBackLinks));
			this.olvColumnSite = new BrightIdeasSoftware.OLVColumn();
			this.olvColumnURL = new BrightIdeasSoftware.OLVColumn();
			this.lvBackLinks = new BrightIdeasSoftware.DataListView();
			this.olvColumnPageRank = new BrightIdeasSoftware.OLVColumn();
			this.olvColumnType = new BrightIdeasSoftware.OLVColumn();
			this.cmItemActions = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsOpenLink = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.lvBackLinks)).BeginInit();
			this.cmItemActions.SuspendLayout();
			this.SuspendLayout();
			// 
			// Site
			// 
			this.olvColumnSite.AspectName = "AnchorText";
			this.olvColumnSite.Groupable = false;
			this.olvColumnSite.IsEditable = false;
			this.olvColumnSite.IsTileViewColumn = true;
			this.olvColumnSite.Name = "Site";
			this.olvColumnSite.Text = "IP / ID";
			this.olvColumnSite.Width = 108;
			// 
			// URL
			// 
			this.olvColumnURL.AspectName = "URL";
			this.olvColumnURL.Groupable = false;
			this.olvColumnURL.Hyperlink = true;
			this.olvColumnURL.IsEditable = false;
			this.olvColumnURL.IsTileViewColumn = true;
			this.olvColumnURL.Name = "URL";
			this.olvColumnURL.Text = "URL";
			this.olvColumnURL.Width = 260;
			// 
			// lvBackLinks
			// 
			this.lvBackLinks.AllColumns.Add(this.olvColumnSite);
			this.lvBackLinks.AllColumns.Add(this.olvColumnURL);
			this.lvBackLinks.AllColumns.Add(this.olvColumnPageRank);
			this.lvBackLinks.AllColumns.Add(this.olvColumnType);
			this.lvBackLinks.AlternateRowBackColor = System.Drawing.Color.GhostWhite;
			this.lvBackLinks.CheckedAspectName = "";
			this.lvBackLinks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.olvColumnSite,
			this.olvColumnURL,
			this.olvColumnPageRank});
			this.lvBackLinks.ContextMenuStrip = this.cmItemActions;
			this.lvBackLinks.Cursor = System.Windows.Forms.Cursors.Default;
			this.lvBackLinks.DataSource = null;
			this.lvBackLinks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvBackLinks.EmptyListMsg = "Nothing found, please try again later...";
			this.lvBackLinks.FullRowSelect = true;
			this.lvBackLinks.HideSelection = false;
			this.lvBackLinks.Location = new System.Drawing.Point(0, 0);
			this.lvBackLinks.MenuLabelTurnOffGroups = "";
			this.lvBackLinks.MenuLabelUnlockGroupingOn = "";
			this.lvBackLinks.Name = "lvExtensions";
			this.lvBackLinks.OwnerDraw = true;
			this.lvBackLinks.OwnerDrawnHeader = true;
			this.lvBackLinks.SelectedColumnTint = System.Drawing.Color.FromArgb(15, 255, 255, 255);
			this.lvBackLinks.ShowCommandMenuOnRightClick = true;
			this.lvBackLinks.ShowImagesOnSubItems = true;
			this.lvBackLinks.ShowItemCountOnGroups = true;
			this.lvBackLinks.Size = new System.Drawing.Size(469, 376);
			this.lvBackLinks.SortGroupItemsByPrimaryColumn = false;
			this.lvBackLinks.TabIndex = 4;
			this.lvBackLinks.UseAlternatingBackColors = true;
			this.lvBackLinks.UseCompatibleStateImageBehavior = false;
			this.lvBackLinks.UseFiltering = true;
			this.lvBackLinks.UseHyperlinks = true;
			this.lvBackLinks.UseTranslucentSelection = true;
			this.lvBackLinks.View = System.Windows.Forms.View.Details;
			// 
			// PageRank
			// 
			this.olvColumnPageRank.AspectName = "PageRank";
			this.olvColumnPageRank.AspectToStringFormat = "{0:n0}";
			this.olvColumnPageRank.Groupable = false;
			this.olvColumnPageRank.Text = "PageRank";
			this.olvColumnPageRank.Width = 89;
			// 
			// Type
			// 
			this.olvColumnType.AspectName = "SearchKeyword";
			this.olvColumnType.DisplayIndex = 3;
			this.olvColumnType.IsVisible = false;
			this.olvColumnType.MaximumWidth = 1;
			this.olvColumnType.MinimumWidth = 0;
			this.olvColumnType.Text = "Type";
			this.olvColumnType.Width = 1;
			// 
			// cmItemActions
			// 
			this.cmItemActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsOpenLink});
			this.cmItemActions.Name = "cmSelectedActions";
			this.cmItemActions.Size = new System.Drawing.Size(153, 48);
			this.cmItemActions.Opening += new System.ComponentModel.CancelEventHandler(this.HandleContextMenuItemsOpening);
			// 
			// tsOpenLink
			// 
			this.tsOpenLink.Name = "tsOpenLink";
			this.tsOpenLink.Size = new System.Drawing.Size(152, 22);
			this.tsOpenLink.Text = "Open link";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "accept_16.png");
			this.imageList1.Images.SetKeyName(1, "exclamation_16.png");
			this.imageList1.Images.SetKeyName(2, "error_16.png");
			this.imageList1.Images.SetKeyName(3, "fail_2.gif");
			this.imageList1.Images.SetKeyName(4, "fail.gif");
			// 
			// ctrBackLinks
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lvBackLinks);
			this.Name = "ctrBackLinks";
			this.Size = new System.Drawing.Size(469, 376);
			((System.ComponentModel.ISupportInitialize)(this.lvBackLinks)).EndInit();
			this.cmItemActions.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		private OLVColumn olvColumnURL;
		private BrightIdeasSoftware.DataListView lvBackLinks;
		private OLVColumn olvColumnPageRank;
		private ImageList imageList1;
		private System.Windows.Forms.ContextMenuStrip cmItemActions;
		private OLVColumn olvColumnSite;
		private System.Windows.Forms.ToolStripMenuItem tsOpenLink;
		private OLVColumn olvColumnType;
	}
}
