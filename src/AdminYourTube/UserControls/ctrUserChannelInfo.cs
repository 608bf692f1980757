/*
 * Shows one channel, taken from row 0 of Project.DataTable. It builds a name/value list of that
 * row's columns, a thumbnail with a page-rank row, a paged subscription list with its own
 * thumbnails, and a playlist drop-down menu. Setting Project or calling FillData runs FillPanel,
 * which resets the view and starts the background workers. Video, favorite, back-link and playlist
 * lists are hosted one at a time in splitContainer1.Panel2. Export, filter and report-column
 * commands go to whichever of those is visible, and otherwise act on the name/value list. Several
 * DoWork handlers touch controls directly from worker threads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using AdminYourTube.DataTypes;
using AdminYourTube.Forms;
using BrightIdeasSoftware;
using AdminYourTube.Properties;
using Google.GData.YouTube;
using Google.YouTube;

namespace AdminYourTube.UserControls
{
	public class ctrUserChannelInfo : IControl
	{
		/// <summary>
		/// Names under which child lists are stored in splitContainer1.Panel2.Controls and found
		/// again. Playlist lists use the playlist Id as their name instead.
		/// </summary>
		private const string VideosControl = "VideosControl";
		private const string BackLinksControl = "BackLinksControl";
		private const string FavoriteControl = "FavoriteControl";

		/// <summary>
		/// Backing field for Project. Assigning through the property also rebuilds the panel.
		/// </summary>
		private Project _Project;

		private System.Windows.Forms.BindingSource bindingSource1;
		/// <summary>
		/// Its Tag carries the downloaded thumbnail from backgroundWorker1_DoWork to the completed
		/// handler.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private BrightIdeasSoftware.ObjectListView objectListView1;
		private BrightIdeasSoftware.OLVColumn olvColumnName;
		private BrightIdeasSoftware.OLVColumn olvColumnValue;
		private System.ComponentModel.AbortableBackgroundWorker backgroundWorker1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripMenuItem12;
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		private System.Windows.Forms.ToolStripSplitButton toolStripMenuItem14;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripSplitButton toolStripButton7;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripButton toolStripMenuItem15;
		/// <summary>
		/// Besides showing the count, its Tag holds the total subscription count (an int) from the
		/// last feed. Until the first page arrives the Tag is not an int, and the context menu
		/// stays closed.
		/// </summary>
		private System.Windows.Forms.Label labelDynamic;
		private System.Windows.Forms.ToolStripDropDownButton toolStripSplitButton3;
		private System.Windows.Forms.ListView subscribeList;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Label labelLoading;
		private System.Windows.Forms.ContextMenuStrip subscribeListContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Downloads a thumbnail for each subscription-list item.
		/// </summary>
		private System.ComponentModel.AbortableBackgroundWorker backgroundWorker2;
		/// <summary>
		/// Fetches the channel's playlists for the Playlists drop-down.
		/// </summary>
		private System.ComponentModel.AbortableBackgroundWorker DropDownFavoritesBackgroundWorker;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
		/// <summary>
		/// Loads one page of subscriptions per run, starting after the items already listed.
		/// </summary>
		private System.ComponentModel.AbortableBackgroundWorker SubscribeListBackgroundWorker;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
		private System.Windows.Forms.ToolStripButton btnSubscribe;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.ComponentModel.IContainer components = null;

		public ctrUserChannelInfo()
		{
			InitializeComponent();
			// The child-list pane stays hidden until GetControl shows a child.
			this.splitContainer1.Panel2Collapsed = true;
			// This property is static, so it turns off the check for every control in the process.
			// The DoWork handlers rely on it to write to list views and image lists off the UI
			// thread.
			Control.CheckForIllegalCrossThreadCalls = false;
			// Goes through the Project setter, so FillPanel runs at once. FillPanel returns early
			// if the table has no rows.
			this.Project = new Project(typeof(UserChannelInfo));
		}

		public override Project Project
		{
			get
			{
				return this._Project;
			}
			set
			{
				this._Project = value;
				// Every assignment clears the menus and lists and restarts loading for the new row
				// 0.
				this.FillPanel();
			}
		}

		/// <summary>
		/// Return true if is same chanel line as login user name
		/// </summary>
		public bool IsMyChannel
		{
			get
			{
				UserChannelInfo Info;
				// With no project or no rows the answer is false, which means the Subscribe button
				// is shown.
				if (this.Project == null || this.Project.DataTable.Rows.Count == 0) { return false; }
				Info = this.Project.DataTable.Rows[0] as UserChannelInfo;
				// The comparison ignores case under the current culture. For example, "Alice" and
				// "alice" count as the same channel.
				return String.Equals(WebHelper.YouTubeUserName, Info.UserName, StringComparison.CurrentCultureIgnoreCase);
			}
		}

		/// <summary>
		/// Returns the child named controlName, building it first if absent. The type must
		/// implement IControl and have a parameterless constructor. The lookup is repeated at the
		/// end so that a new control also goes through GetControl's show-only-this step.
		/// </summary>
		private IControl CreateControl(Type type, string controlName, bool visible)
		{
			IControl Ctrl = GetControl(controlName, visible);
			if (Ctrl == null)
			{
				Ctrl = (IControl)Activator.CreateInstance(type);
				Ctrl.Name = controlName;
				Ctrl.Dock = DockStyle.Fill;
				Ctrl.Visible = visible;
				this.splitContainer1.Panel2.Controls.Add(Ctrl);
			}
			return this.GetControl(controlName, visible);
		}

		/// <summary>
		/// Finds a Panel2 child by Name and returns null if there is none. Only when it exists and
		/// visible is true does it become the sole visible child; the main form then refreshes its
		/// enabled commands and the pane opens. With visible false it has no side effects.
		/// </summary>
		private IControl GetControl(string controlName, bool visible)
		{
			IControl Ctrl = this.splitContainer1.Panel2.Controls[controlName] as IControl;
			if (Ctrl != null && (visible == true))
			{
				// Each child is cast to IControl, so Panel2 must hold only controls added by
				// CreateControl.
				foreach (IControl control in this.splitContainer1.Panel2.Controls)
				{
					control.Visible = (control == Ctrl);
				}
				Form1.Instance.RefreshEnable();
				this.splitContainer1.Panel2Collapsed = false;
			}
			return Ctrl;
		}

		/// <summary>
		/// Returns the first visible child or null. The forwarding members below use this to decide
		/// between the child list and the info list.
		/// </summary>
		private IControl GetVisibleControl()
		{
			foreach (IControl Ctrl in this.splitContainer1.Panel2.Controls)
			{
				if (Ctrl.Visible)
				{
					return Ctrl;
				}
			}
			return null;
		}

		public override DataTableManger GetDataTable(bool appendData, Parameters parameters)
		{
			// This loader only replaces data. A request to append throws instead of fetching more.
			if (appendData == true) { throw new Exception("适配器不支持追加数据"); }

			// The parameter value is turned into a string and used as the channel name for the
			// lookup.
			String str = String.Concat(parameters.Value);
			DataTableManger dataTable = new WebHelper().GetChannelInfo(str);

			return dataTable;
		}

		public override void FillData(bool appendData, DataTableManger list)
		{
			// The base call stores the new table first, so FillPanel reads the fresh row 0.
			base.FillData(appendData, list);
			this.FillPanel();
		}

		/// <summary>
		/// Resets the playlist menu, subscriptions, child lists and name/value rows, then starts
		/// every loader for the current row 0.
		/// </summary>
		private void FillPanel()
		{
			this.toolStripSplitButton3.DropDownItems.Clear();
			// Leaving only the placeholder item in the menu is what makes the next drop-down open
			// reload the playlists.
			this.toolStripSplitButton3.DropDownItems.Add(this.toolStripMenuItem16);

			this.subscribeList.Items.Clear();
			if (this.Project.DataTable.Rows.Count == 0){return;}
			UserChannelInfo Info = this.Project.DataTable.Rows[0] as UserChannelInfo;

			this.splitContainer1.Panel2Collapsed = true;
			// Child lists were loaded for the previous channel; they are disposed (their loaders
			// stop), not only removed.
			while (this.splitContainer1.Panel2.Controls.Count > 0) { this.splitContainer1.Panel2.Controls[0].Dispose(); }
			this.btnSubscribe.Visible = this.IsMyChannel == false;

			// RunWorkerAsync throws when the worker is busy, so it is only started when idle.
			if (this.backgroundWorker1.IsBusy == false)
			{
				this.backgroundWorker1.RunWorkerAsync();
			}

			// The subscription list was just cleared, so this loads the first page (start index
			// 0).
			this.btnLoadDataAsy_Click(null, null);

			this.objectListView1.ClearObjects();
			foreach (DataColumn Col in Info.Table.Columns)
			{
				// DBNull converts to an empty string, so null columns are skipped as well as empty
				// ones.
				if (String.IsNullOrEmpty(Info[Col].ToString())) { continue; }

				NameValue NameValue;

				// This is true for Int32 columns and also for object-typed columns. For example,
				// 1234567 becomes "1,234,567" with the culture's group separator, and 0 becomes an
				// empty string because every digit is optional.
				if (Col.DataType.IsAssignableFrom(typeof(Int32)))
				{
					NameValue = new NameValue(Col.ColumnName, String.Format("{0:#,###,###}", Info[Col]));
				}
				else
				{
					NameValue = new NameValue(Col.ColumnName, Info[Col].ToString());
				}

				this.objectListView1.AddObject(NameValue);
			}
		}

		/// <summary>
		/// Row type for objectListView1. The columns read Name and Value through their AspectName
		/// settings.
		/// </summary>
		public class NameValue
		{
			private string _Name;
			private string _Value;

			public NameValue(string Name, string Value)
			{
				this.Name = Name;
				this.Value = Value;
			}


			public string Name
			{
				get
				{
					return this._Name;
				}
				set
				{
					this._Name = value;
				}
			}

			public string Value
			{
				get
				{
					return this._Value;
				}
				set
				{
					this._Value = value;
				}
			}

		}

		/// <summary>
		/// Returns null with no rows, the visible child's list when one is shown, and otherwise the
		/// base list.
		/// </summary>
		public override DataListView ProjectListView
		{
			get 
			{
				if (this.Project.DataTable.Rows.Count == 0) { return null; }
				if (this.GetVisibleControl() != null)
				{
					return this.GetVisibleControl().ProjectListView;
				}
				else
				{
					return base.ProjectListView;
				}
			}
		}

		public override void ExportData()
		{
			if (this.Project.DataTable.Rows.Count == 0) { return; }
			if (this.GetVisibleControl() != null)
			{
				this.GetVisibleControl().ExportData();
				return;
			}

			// Clicking the Export button routes through toolStripMenuItem5_Click, which exports
			// the name/value list.
			this.toolStripButton3.PerformClick();
		}

		public override List<string> ShowReportColumnsDialog()
		{
			if (this.GetVisibleControl() != null)
			{
				return this.GetVisibleControl().ShowReportColumnsDialog();
			}
			// Without a child list, the report columns come from the name/value rows turned into a
			// DataTable.
			return base.ShowReportColumnsDialog(Helper.ListviewToDataTable(this.objectListView1, true), null);
		}

		public override string GetDataTableFilter()
		{
			if (this.GetVisibleControl() != null)
			{
				return this.GetVisibleControl().GetDataTableFilter();
			}
			// The info list has no filter, so the filter members below do nothing while no child
			// is visible.
			return "";
		}

		public override void FilterData(string filterText)
		{
			if (this.GetVisibleControl() == null) { return; }
			this.GetVisibleControl().FilterData(filterText);
		}

		public override void ShowFilterDialog()
		{
			if (this.GetVisibleControl() != null)
				this.GetVisibleControl().ShowFilterDialog();
		}

		public override string GetControlTitle()
		{
			UserChannelInfo Info;
			// With no rows this returns a fixed "channel" title; otherwise it is the user name
			// plus a "'s channel" suffix.
			if (this.Project.DataTable.Rows.Count == 0) { return "频道"; }
			Info = this.Project.DataTable.Rows[0] as UserChannelInfo;
			return Info.UserName + "的频道";
		}

		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on a worker thread and assumes row 0 exists, which FillPanel ensured before
			// starting it.
			UserChannelInfo Info = this.Project.DataTable.Rows[0] as UserChannelInfo;
			string url = WebHelper.BaseUrl + Info.UserName;

			// The page-rank row is inserted at index 0, so it appears above the column rows
			// FillPanel adds. An exception here also skips the thumbnail download.
			this.objectListView1.InsertObjects(0, new NameValue[] { new NameValue(Resources.PageRank, GooglePageRank.MyPR(url) + "") });
			this.pictureBox1.Tag = WebHelper.DownloadImage(Info.Thumbnail);
		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				if (e.Error != null)
				{
					// Any DoWork failure shows the picture box's error image instead of the
					// thumbnail.
					this.pictureBox1.Image = this.pictureBox1.ErrorImage;
					return;
				}

				// If the Tag does not hold an Image, the cast gives null and the picture is
				// cleared.
				pictureBox1.Image = pictureBox1.Tag as Image;
			}
			catch (Exception exx)
			{
				Helper.ShowErrorMessage(exx);
			}

		}

		#region subscribeList

		private void subscribeListContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			// Stays cancelled until SubscribeListBackgroundWorker has stored the int total in
			// labelDynamic.Tag.
			if (!(this.labelDynamic.Tag is int)) { e.Cancel = true; return; }

			this.toolStripMenuItem6.Visible = this.subscribeList.SelectedItems.Count > 0;

			bool canSubscribe = (this.IsMyChannel == false && Helper.IsLogin) && (this.subscribeList.SelectedItems.Count > 0);
			this.toolStripMenuItem7.Visible = canSubscribe;

			bool canUnsubscribe = (this.IsMyChannel == true) && (this.subscribeList.SelectedItems.Count > 0);
			this.toolStripMenuItem8.Visible = canUnsubscribe;

			// For example, with 25 of 40 subscriptions loaded and no load running, Load more is
			// shown.
			bool canLoadMore = this.SubscribeListBackgroundWorker.IsBusy == false && this.subscribeList.Items.Count < (int)this.labelDynamic.Tag;
			this.toolStripMenuItem17.Visible = canLoadMore;

			this.toolStripSeparator20.Visible = canSubscribe || canUnsubscribe;
			// The second separator only appears when items exist on both sides of it. Example: own
			// channel, a selection, all loaded gives the first separator visible and the second
			// hidden.
			this.toolStripSeparator21.Visible = (canSubscribe || canUnsubscribe) && canLoadMore;
		}

		/// <summary>
		/// Shared handler for the three context-menu commands, chosen by sender. It acts on the
		/// first selected item, and the list allows only one selection.
		/// </summary>
		private void addToSubscribeListToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.subscribeList.SelectedItems.Count == 0)
				{
					return;
				}

				String userName = this.subscribeList.SelectedItems[0].Text;

				if (sender == this.toolStripMenuItem6)
				{
					// Opens a new tab with a fresh instance of this control, passing the user name
					// as the tab's parameter.
					ctrUserChannelInfo ctrl = new ctrUserChannelInfo();
					Form1.Instance.NewTab(false, ctrl, userName);
					return;
				}

				if (sender == this.toolStripMenuItem7)
				{
					new WebHelper().AddSubscription(SubscriptionEntry.SubscriptionType.channel, userName);
					Form1.Instance.SetStatusText( Resources.Subscribed + userName + Resources.YouAllDone, null);
					return;
				}

				if (sender == this.toolStripMenuItem8)
				{
					if (MessageBox.Show(Resources.AreYouSureUnSubscribeThismem, Resources.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK) { return; }
					// The Tag holds the SubscriptionEntry attached when the page was added. It is
					// wrapped in a Subscription so it can be deleted.
					SubscriptionEntry AtomEntry = this.subscribeList.SelectedItems[0].Tag as SubscriptionEntry;
					Subscription subscription = new Subscription();
					subscription.AtomEntry = AtomEntry;

					new WebHelper().DeleteEntry<Subscription>(subscription);

					// The item is removed only after the delete returns; a thrown error leaves it
					// and is shown.
					this.subscribeList.SelectedItems[0].Remove();
					return;
				}
			}
			catch (Exception ex)
			{
				Helper.ShowErrorMessage(ex);
			}

		}

		#endregion

		/// <summary>
		/// Shared handler for the toolbar buttons and their "new tab" items, chosen by sender. Each
		/// branch reads row 0, so it returns when there are no rows.
		/// </summary>
		private void toolStripMenuItem5_Click(object sender, EventArgs e)
		{
			try
			{
				UserChannelInfo Info;
				ctrYouTubeVideo ctrVideos;
				ctrBackLinks CtrBackLinks;
			
				if (this.Project.DataTable.Rows.Count == 0) { return; }
				Info = this.Project.DataTable.Rows[0] as UserChannelInfo;

				if (sender == this.toolStripMenuItem12)
				{
					Helper.SendMessage(this, Info.UserName, "频道", null, true);
					return;
				}

				if (sender == this.toolStripMenuItem15)
				{
					Process.Start(WebHelper.BaseUrl + Info.UserName);
					return;
				}

				if (sender == this.toolStripMenuItem14)
				{
					// A list that was already built is just shown again without reloading. Only
					// the first click creates it and starts the "user:" query.
					if (this.GetControl(VideosControl, true) == null)
					{
						ctrVideos = this.CreateControl(typeof(ctrYouTubeVideo), VideosControl, true) as ctrYouTubeVideo;
						// Set before FillDataAsy so the flag is in place when the load starts.
						ctrVideos.IsMyVideos = true;
						ctrVideos.FillDataAsy(false, true, "user:" + Info.UserName);
					}
					return;
				}

				if (sender == this.toolStripMenuItem1)
				{
					// The "new tab" item runs the same query in a separate tab instead of this
					// panel.
					ctrYouTubeVideo ctrl = new ctrYouTubeVideo();
					ctrl.Text = Info.UserName + "的频道";
					Form1.Instance.NewTab(false, ctrl, "user:" + Info.UserName);
					return;
				}
				#region Button Click

				if (sender == this.btnSubscribe)
				{
					// The button is hidden before the request, so a failure leaves it hidden and
					// shows the error.
					this.btnSubscribe.Visible = false;
					new WebHelper().AddSubscription(SubscriptionEntry.SubscriptionType.channel, Info.UserName);
					Form1.Instance.SetStatusText(Resources.Subscribed + Info.UserName + Resources.YouAllDone, null);
					return;
				}

				if (sender == this.toolStripButton7)
				{
					if (this.GetControl(FavoriteControl, true) == null)
					{
						// Same reuse pattern as the videos list, using the "fav:" query.
						ctrVideos = this.CreateControl(typeof(ctrYouTubeVideo), FavoriteControl, true) as ctrYouTubeVideo;
						ctrVideos.IsMyFavorite = true;
						ctrVideos.FillDataAsy(false, true, "fav:" + Info.UserName);
					}
					return;
				}

				if (sender == this.toolStripMenuItem2)
				{
					ctrYouTubeVideo ctrl = new ctrYouTubeVideo();
					ctrl.Text = Info.UserName + "的频道";
					Form1.Instance.NewTab(false, ctrl, "fav:" + Info.UserName);
					return;
				}

				if (sender == this.toolStripButton3)
				{
					// Also reached from ExportData through PerformClick when no child list is
					// visible.
					ExportData(Helper.ListviewToDataTable(this.objectListView1, false), null);
					return;
				}

				if (sender == this.toolStripButton1)
				{
					if (this.GetControl(BackLinksControl, true) == null)
					{
						CtrBackLinks = this.CreateControl(typeof(ctrBackLinks), BackLinksControl, true) as ctrBackLinks;
						// Back links are looked up for the channel's page URL, the same URL the
						// Browse button opens.
						CtrBackLinks.FillDataAsy(false, true, WebHelper.BaseUrl + Info.UserName);
					}
					return;
				}

				if (sender == this.toolStripButton2)
				{
					// Reloads with the parameters kept on the project. FillData then runs
					// FillPanel, which discards the child lists.
					this.FillDataAsy(false, true, this.Project.ExtendedProperties["parameters"] as Parameters);
					return;
				}
				#endregion

			}
			catch (Exception ex)
			{
				Helper.ShowErrorMessage(ex);
			}
		}

		#region Subscription thumbnails
		/// <summary>
		/// Fetches a thumbnail for each listed subscription. The cancellation check runs before
		/// each item so a restart can pick up newly added rows.
		/// </summary>
		private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
		{
			for (int i = 0; i < this.subscribeList.Items.Count; i++)
			{
				try
				{
					if (this.backgroundWorker2.CancellationPending) { e.Cancel = true; return; }

					// ImageKey holds the user name, so the cache key and the row's image key
					// match.
					string userName = this.subscribeList.Items[i].ImageKey;
					// Thumbnails already cached are skipped, so a restart only downloads rows
					// added since.
					if (this.imageList1.Images.ContainsKey(userName)) { continue; }

					UserChannelInfo Info = new WebHelper().GetChannelInfo(userName).Rows[0] as UserChannelInfo;
					this.imageList1.Images.Add(userName, WebHelper.DownloadImage(Info.Thumbnail));
				}
				catch
				{
				}
			}
		}

		private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Restarts only after a cancel. SubscribeListBackgroundWorker_RunWorkerCompleted
			// cancels a running pass when a new page arrives, and this rerun covers the new rows.
			if (e.Cancelled == false) { return; }
			this.backgroundWorker2.RunWorkerAsync();
		}
		#endregion

		#region Dynamic menu
		private void toolStripSplitButton3_DropDownOpening(object sender, EventArgs e)
		{
			ToolStripItemCollection Items = this.toolStripSplitButton3.DropDownItems;
			// Puts the placeholder back if the menu is empty.
			if (Items.Count == 0)
			{
				Items.Add(this.toolStripMenuItem16);
			}

			// The placeholder has an owner only while it sits in the menu, that is, before a
			// successful load. After a load replaces it, later opens only adjust the separator.
			if (this.toolStripMenuItem16.Owner != null && this.DropDownFavoritesBackgroundWorker.IsBusy == false)
			{
				this.DropDownFavoritesBackgroundWorker.RunWorkerAsync();
				return;
			}

			// On the owner's channel the menu ends with the separator and the management item, so
			// index Count - 2 is the separator. With no playlists Count is 2 and it stays hidden;
			// with one playlist Count is 3 and it shows. Another user's menu holds playlists alone.
			if (Items.Count <= 1 || !(Items[Items.Count - 2] is ToolStripSeparator)) { return; }
			// Shows the separator only when at least one playlist precedes it.
			Items[Items.Count - 2].Visible = Items.Count > 2;
		}

		private void DropDownFavoritesBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			UserChannelInfo Info = this.Project.DataTable.Rows[0] as UserChannelInfo;
			// Result is the list of playlists read by the completed handler.
			e.Result = new WebHelper().GetPlayLists(Info.UserName);
		}

		private void DropDownFavoritesBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// On error the placeholder stays, so the next open tries again.
			if (e.Error != null)
			{
				Helper.ShowErrorMessage(e.Error);
				return;
			}

			this.toolStripSplitButton3.DropDownItems.Clear();
			foreach (Playlist FavoritesList in (List<Playlist>)e.Result)
			{
				// Each playlist item carries its Playlist in Tag.
				// toolStripSplitButton3_DropDownItemClicked uses that Tag to tell playlists from
				// other items.
				this.toolStripSplitButton3.DropDownItems.Add(FavoritesList.Title).Tag = FavoritesList;
			}

			if (this.IsMyChannel == true)
			{
				this.toolStripSplitButton3.DropDownItems.Add(new ToolStripSeparator() { Visible = ((List<Playlist>)e.Result).Count > 0 });
				// The management item captures this call's playlist list and opens it in the
				// editor.
				this.toolStripSplitButton3.DropDownItems.Add(Resources.Management).Click += new EventHandler(delegate(object o, EventArgs arg)
				{
					using (frmPlayListEditor play = new frmPlayListEditor((List<Playlist>)e.Result))
					{
						if (DialogResult.OK != play.ShowDialog(this)) { return; }
						// On OK, the menu is rebuilt from the editor's result list by calling this
						// handler directly, with no error and no cancel, instead of fetching
						// again.
						this.DropDownFavoritesBackgroundWorker_RunWorkerCompleted(sender, new RunWorkerCompletedEventArgs(play.ResultsPlayLists, null, false));
					}
				});
			}
		}

		private void toolStripSplitButton3_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				// The placeholder, separator and management item carry no Playlist, so clicks on
				// them are ignored.
				if (!(e.ClickedItem.Tag is Playlist)) { return; }
				Playlist FavoritesList = e.ClickedItem.Tag as Playlist;

				// Playlist lists are keyed by Id, so reopening a playlist only shows its existing
				// list again.
				if (this.GetControl(FavoritesList.Id, true) == null)
				{
					ctrYouTubeVideo CtrlFavorites = this.CreateControl(typeof(ctrYouTubeVideo), FavoritesList.Id, true) as ctrYouTubeVideo;
					CtrlFavorites.FillDataAsy(false, true, new Parameters(FavoritesList));
				}
			}
			catch (Exception ex)
			{
				Helper.ShowErrorMessage(ex);
			}
		}
		#endregion

		#region subscribeListFunction

		private void SubscribeListBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			UserChannelInfo Info = this.Project.DataTable.Rows[0] as UserChannelInfo;
			WebHelper webHelper = new WebHelper();

			// The argument is the number of items already listed, so each run continues after
			// them. FillPanel starts at 0 and Load more passes the current count.
			if (e.Argument is Int32)
			{
				webHelper.ResultsStartIndex = (Int32)e.Argument;
			}

			Google.GData.YouTube.SubscriptionFeed Feed = webHelper.GetSubscriptions(Info.UserName);
			List<SubscriptionEntry> EntryCollection = new List<SubscriptionEntry>();

			foreach (SubscriptionEntry Sub in Feed.Entries)
			{
				EntryCollection.Add(Sub);
			}

			e.Result = EntryCollection;
			// The total is stored here for the Opening handler and the label text.
			this.labelDynamic.Tag = Feed.TotalResults;
		}

		private void SubscribeListBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				// Hidden before the error check so it also clears on failure; an error leaves the
				// list and count label unchanged, and is shown.
				this.labelLoading.Visible = false;

				if (e.Error != null)
				{
					throw e.Error;
				}

				this.labelDynamic.Text = Resources.Subscribed + this.labelDynamic.Tag + Resources.Individual;

				if (e.Result is List<SubscriptionEntry>)
				{
					foreach (SubscriptionEntry Entry in (List<SubscriptionEntry>)e.Result)
					{
						// The user name serves as both text and image key, so the row shows its
						// picture once backgroundWorker2 adds an image under that key.
						this.subscribeList.Items.Add(Entry.UserName, Entry.UserName).Tag = Entry;
					}
				}

				// Starts the thumbnail pass, or cancels a running one so its completed handler
				// restarts it over the enlarged list.
				if (this.backgroundWorker2.IsBusy == false)
				{
					this.backgroundWorker2.RunWorkerAsync();
				}
				else
				{
					this.backgroundWorker2.CancelAsync();
				}

			}
			catch(Exception ex)
			{
				Helper.ShowErrorMessage(ex);
			}
		}
		#endregion

		#region subscribeListTabButton_Click
		private void goToUserChannelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A double-click runs the same path as the Open channel menu item.
			this.addToSubscribeListToolStripMenuItem_Click(toolStripMenuItem6, null);
		}

		private void btnLoadDataAsy_Click(object sender, EventArgs e)
		{
			// Clicks are ignored while a page is loading, so two pages never load at once.
			if (this.SubscribeListBackgroundWorker.IsBusy)
			{
				return;
			}
			this.labelLoading.Visible = true;
			this.SubscribeListBackgroundWorker.RunWorkerAsync(this.subscribeList.Items.Count);
		}

#endregion
		#region Dispose

		/// <summary>
		/// Disposes the parts registered in the components container, then the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Designer layout and event wiring. Every toolbar button except Playlists goes to
		/// toolStripMenuItem5_Click, the context-menu commands go to
		/// addToSubscribeListToolStripMenuItem_Click, and Load more goes to btnLoadDataAsy_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrUserChannelInfo));
			this.subscribeListContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
			this.backgroundWorker1 = new System.ComponentModel.AbortableBackgroundWorker();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.labelLoading = new System.Windows.Forms.Label();
			this.subscribeList = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.labelDynamic = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.objectListView1 = new BrightIdeasSoftware.ObjectListView();
			this.olvColumnName = new BrightIdeasSoftware.OLVColumn();
			this.olvColumnValue = new BrightIdeasSoftware.OLVColumn();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripButton();
			this.btnSubscribe = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSplitButton();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripButton7 = new System.Windows.Forms.ToolStripSplitButton();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSplitButton3 = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripButton();
			this.backgroundWorker2 = new System.ComponentModel.AbortableBackgroundWorker();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.DropDownFavoritesBackgroundWorker = new System.ComponentModel.AbortableBackgroundWorker();
			this.SubscribeListBackgroundWorker = new System.ComponentModel.AbortableBackgroundWorker();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.subscribeListContextMenuStrip.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objectListView1)).BeginInit();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.SuspendLayout();
			// 
			// subscribeListContextMenuStrip
			// 
			this.subscribeListContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem6,
			this.toolStripSeparator20,
			this.toolStripMenuItem7,
			this.toolStripMenuItem8,
			this.toolStripSeparator21,
			this.toolStripMenuItem17});
			this.subscribeListContextMenuStrip.Name = "subscribeListContextMenuStrip";
			this.subscribeListContextMenuStrip.Size = new System.Drawing.Size(217, 104);
			this.subscribeListContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.subscribeListContextMenuStrip_Opening);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem6.Image")));
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(216, 22);
			this.toolStripMenuItem6.Text = "Open channel";
			this.toolStripMenuItem6.Click += new System.EventHandler(this.addToSubscribeListToolStripMenuItem_Click);
			// 
			// toolStripSeparator20
			// 
			this.toolStripSeparator20.Name = "toolStripSeparator20";
			this.toolStripSeparator20.Size = new System.Drawing.Size(213, 6);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem7.Image")));
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(216, 22);
			this.toolStripMenuItem7.Text = "Subscribe";
			this.toolStripMenuItem7.Click += new System.EventHandler(this.addToSubscribeListToolStripMenuItem_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem8.Image")));
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(216, 22);
			this.toolStripMenuItem8.Text = "Unsubscribe";
			this.toolStripMenuItem8.Click += new System.EventHandler(this.addToSubscribeListToolStripMenuItem_Click);
			// 
			// toolStripSeparator21
			// 
			this.toolStripSeparator21.Name = "toolStripSeparator21";
			this.toolStripSeparator21.Size = new System.Drawing.Size(213, 6);
			// 
			// toolStripMenuItem17
			// 
			this.toolStripMenuItem17.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem17.Image")));
			this.toolStripMenuItem17.Name = "toolStripMenuItem17";
			this.toolStripMenuItem17.Size = new System.Drawing.Size(216, 22);
			this.toolStripMenuItem17.Text = "Load more";
			this.toolStripMenuItem17.Click += new System.EventHandler(this.btnLoadDataAsy_Click);
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.WorkerReportsProgress = true;
			this.backgroundWorker1.WorkerSupportsCancellation = true;
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
			this.splitContainer1.Size = new System.Drawing.Size(825, 376);
			this.splitContainer1.SplitterDistance = 718;
			this.splitContainer1.TabIndex = 12;
			// 
			// labelLoading
			// 
			this.labelLoading.Image = Resources.Loading;
			this.labelLoading.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelLoading.Location = new System.Drawing.Point(237, 3);
			this.labelLoading.Name = "labelLoading";
			this.labelLoading.Size = new System.Drawing.Size(72, 13);
			this.labelLoading.TabIndex = 15;
			this.labelLoading.Text = "Loading...";
			this.labelLoading.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelLoading.Visible = false;
			// 
			// subscribeList
			// 
			this.subscribeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.subscribeList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1});
			this.subscribeList.ContextMenuStrip = this.subscribeListContextMenuStrip;
			this.subscribeList.LargeImageList = this.imageList1;
			this.subscribeList.Location = new System.Drawing.Point(137, 19);
			this.subscribeList.MultiSelect = false;
			this.subscribeList.Name = "subscribeList";
			this.subscribeList.Size = new System.Drawing.Size(581, 128);
			this.subscribeList.SmallImageList = this.imageList1;
			this.subscribeList.TabIndex = 14;
			this.subscribeList.UseCompatibleStateImageBehavior = false;
			this.subscribeList.DoubleClick += new System.EventHandler(this.goToUserChannelToolStripMenuItem_Click);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Name";
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(64, 64);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// labelDynamic
			// 
			this.labelDynamic.AutoSize = true;
			this.labelDynamic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.labelDynamic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.labelDynamic.Location = new System.Drawing.Point(137, 3);
			this.labelDynamic.Name = "labelDynamic";
			this.labelDynamic.Size = new System.Drawing.Size(83, 13);
			this.labelDynamic.TabIndex = 13;
			this.labelDynamic.Text = "Subscriptions";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Location = new System.Drawing.Point(3, 19);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(128, 128);
			this.pictureBox1.TabIndex = 7;
			this.pictureBox1.TabStop = false;
			// 
			// objectListView1
			// 
			this.objectListView1.AllColumns.Add(this.olvColumnName);
			this.objectListView1.AllColumns.Add(this.olvColumnValue);
			this.objectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.olvColumnName,
			this.olvColumnValue});
			this.objectListView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objectListView1.FullRowSelect = true;
			this.objectListView1.GridLines = true;
			this.objectListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.objectListView1.HideSelection = false;
			this.objectListView1.Location = new System.Drawing.Point(0, 0);
			this.objectListView1.MultiSelect = false;
			this.objectListView1.Name = "objectListView1";
			this.objectListView1.OwnerDraw = true;
			this.objectListView1.ShowGroups = false;
			this.objectListView1.Size = new System.Drawing.Size(718, 197);
			this.objectListView1.TabIndex = 11;
			this.objectListView1.UseCompatibleStateImageBehavior = false;
			this.objectListView1.UseExplorerTheme = true;
			this.objectListView1.UseTranslucentSelection = true;
			this.objectListView1.View = System.Windows.Forms.View.Details;
			// 
			// olvColumnName
			// 
			this.olvColumnName.AspectName = "Name";
			this.olvColumnName.Text = "Name";
			this.olvColumnName.Width = 108;
			// 
			// olvColumnValue
			// 
			this.olvColumnValue.AspectName = "Value";
			this.olvColumnValue.Text = "Value";
			this.olvColumnValue.Width = 177;
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem12,
			this.btnSubscribe,
			this.toolStripButton3,
			this.toolStripMenuItem14,
			this.toolStripButton7,
			this.toolStripButton1,
			this.toolStripSplitButton3,
			this.toolStripButton2,
			this.toolStripMenuItem15});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(718, 25);
			this.toolStrip1.TabIndex = 12;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripMenuItem12
			// 
			this.toolStripMenuItem12.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem12.Image")));
			this.toolStripMenuItem12.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			this.toolStripMenuItem12.Size = new System.Drawing.Size(69, 22);
			this.toolStripMenuItem12.Text = "Message";
			this.toolStripMenuItem12.ToolTipText = "Send a message";
			this.toolStripMenuItem12.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
			// 
			// btnSubscribe
			// 
			this.btnSubscribe.Image = ((System.Drawing.Image)(resources.GetObject("btnSubscribe.Image")));
			this.btnSubscribe.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSubscribe.Name = "btnSubscribe";
			this.btnSubscribe.Size = new System.Drawing.Size(78, 22);
			this.btnSubscribe.Text = "Subscribe";
			this.btnSubscribe.ToolTipText = "Subscribe";
			this.btnSubscribe.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
			this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Size = new System.Drawing.Size(60, 22);
			this.toolStripButton3.Text = "Export";
			this.toolStripButton3.ToolTipText = "Export data";
			this.toolStripButton3.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
			// 
			// toolStripMenuItem14
			// 
			this.toolStripMenuItem14.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem1});
			this.toolStripMenuItem14.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem14.Image")));
			this.toolStripMenuItem14.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripMenuItem14.Name = "toolStripMenuItem14";
			this.toolStripMenuItem14.Size = new System.Drawing.Size(74, 22);
			this.toolStripMenuItem14.Text = "Videos";
			this.toolStripMenuItem14.ToolTipText = "Show uploaded videos";
			this.toolStripMenuItem14.ButtonClick += new System.EventHandler(this.toolStripMenuItem5_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(161, 22);
			this.toolStripMenuItem1.Text = "Open in new tab";
			this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
			// 
			// toolStripButton7
			// 
			this.toolStripButton7.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem2});
			this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
			this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton7.Name = "toolStripButton7";
			this.toolStripButton7.Size = new System.Drawing.Size(81, 22);
			this.toolStripButton7.Text = "Favorites";
			this.toolStripButton7.ToolTipText = "Show favorite videos";
			this.toolStripButton7.ButtonClick += new System.EventHandler(this.toolStripMenuItem5_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(161, 22);
			this.toolStripMenuItem2.Text = "Open in new tab";
			this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(79, 22);
			this.toolStripButton1.Text = "Back links";
			this.toolStripButton1.ToolTipText = "Show back links";
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
			// 
			// toolStripSplitButton3
			// 
			this.toolStripSplitButton3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem16});
			this.toolStripSplitButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton3.Image")));
			this.toolStripSplitButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButton3.Name = "toolStripSplitButton3";
			this.toolStripSplitButton3.Size = new System.Drawing.Size(81, 22);
			this.toolStripSplitButton3.Text = "Playlists";
			this.toolStripSplitButton3.DropDownOpening += new System.EventHandler(this.toolStripSplitButton3_DropDownOpening);
			this.toolStripSplitButton3.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripSplitButton3_DropDownItemClicked);
			// 
			// toolStripMenuItem16
			// 
			this.toolStripMenuItem16.Image = Resources.Loading;
			this.toolStripMenuItem16.Name = "toolStripMenuItem16";
			this.toolStripMenuItem16.Size = new System.Drawing.Size(123, 22);
			this.toolStripMenuItem16.Text = "Loading...";
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
			this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new System.Drawing.Size(66, 22);
			this.toolStripButton2.Text = "Refresh";
			this.toolStripButton2.ToolTipText = "Reload channel information";
			this.toolStripButton2.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
			// 
			// toolStripMenuItem15
			// 
			this.toolStripMenuItem15.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem15.Image")));
			this.toolStripMenuItem15.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripMenuItem15.Name = "toolStripMenuItem15";
			this.toolStripMenuItem15.Size = new System.Drawing.Size(69, 22);
			this.toolStripMenuItem15.Text = "Browse";
			this.toolStripMenuItem15.ToolTipText = "Open the channel in the browser";
			this.toolStripMenuItem15.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
			// 
			// backgroundWorker2
			// 
			this.backgroundWorker2.WorkerReportsProgress = true;
			this.backgroundWorker2.WorkerSupportsCancellation = true;
			this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
			this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(AdminYourTube.DataTypes.UserChannelInfo);
			// 
			// DropDownFavoritesBackgroundWorker
			// 
			this.DropDownFavoritesBackgroundWorker.WorkerReportsProgress = true;
			this.DropDownFavoritesBackgroundWorker.WorkerSupportsCancellation = true;
			this.DropDownFavoritesBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DropDownFavoritesBackgroundWorker_DoWork);
			this.DropDownFavoritesBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DropDownFavoritesBackgroundWorker_RunWorkerCompleted);
			// 
			// SubscribeListBackgroundWorker
			// 
			this.SubscribeListBackgroundWorker.WorkerReportsProgress = true;
			this.SubscribeListBackgroundWorker.WorkerSupportsCancellation = true;
			this.SubscribeListBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.SubscribeListBackgroundWorker_DoWork);
			this.SubscribeListBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.SubscribeListBackgroundWorker_RunWorkerCompleted);
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer2.Location = new System.Drawing.Point(0, 25);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.objectListView1);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.pictureBox1);
			this.splitContainer2.Panel2.Controls.Add(this.labelLoading);
			this.splitContainer2.Panel2.Controls.Add(this.labelDynamic);
			this.splitContainer2.Panel2.Controls.Add(this.subscribeList);
			this.splitContainer2.Size = new System.Drawing.Size(718, 351);
			this.splitContainer2.SplitterDistance = 197;
			this.splitContainer2.TabIndex = 16;
			// 
			// ctrUserChannelInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Name = "ctrUserChannelInfo";
			this.Size = new System.Drawing.Size(825, 376);
			this.subscribeListContextMenuStrip.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objectListView1)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.Panel2.PerformLayout();
			this.splitContainer2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

	}

}
