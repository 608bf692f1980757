/*
 * Shows search-engine result rows in a grouped, filterable list, then fills in each row's
 * PageRank, backlink count and missing page title in the background. GetDataTable fetches the rows
 * through the project's WebHelper. FillData and FilterData hand the rows to the base control, then
 * call StartGetBackLinksAndPageRank, which runs one worker per engine name over the bound view.
 * The context menu opens a backlinks or videos tab for the first selected row and switches the
 * grouping column. Dispose asks the workers to cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using AdminYourTube;
using AdminYourTube.AdminYourTubeService;
using AdminYourTube.DataTypes;
using AdminYourTube.Forms;
using BrightIdeasSoftware;

namespace AdminYourTube.UserControls
{
	public partial class ctrSearchEngine : IControl
	{
		private Project _Project;
		private ExportMenuBuilder _ExportMenu;
		/// <summary>
		/// One worker per engine name, keyed without regard to case, created on the first call to
		/// StartGetBackLinksAndPageRank and kept for the control's lifetime.
		/// </summary>
		private Dictionary<String, AbortableBackgroundWorker> _BgWorkerBachlinks;
		
		public ctrSearchEngine()
		{
			Permissions.Test(EQuery.WebSearch, true);
			InitializeComponent();
			
			//Configure searchEngine;
			objectListView1.AlwaysGroupByColumn = hiddenColumn;
			Helper.GenerateCopyColumnsItems(copyColumnsToolStripMenuItem,objectListView1);

			
			
			this._ExportMenu = new ExportMenuBuilder(this, true);
			// Index 1 places Export between "Show BackLinks" and "Show Videos".
			this.contextMenuStrip1.Items.Insert(1, this._ExportMenu.ExportItem);
			// Picks the icon resource named from the rank. For example, a PageRank of 4 looks up
			// "pr4.png". A row whose PageRank is still empty gets -1 instead of an image.
			this.colRankPR.ImageGetter = delegate(object row)
			{
				var rowO = (((DataRowView) row).Row as DataTypes.SearchEngine);
				if (rowO["PageRank"] == null || rowO["PageRank"]==DBNull.Value) return -1;
				var icon = Properties.Resources.ResourceManager.GetObject("pr" + rowO.PageRank + ".png");
				return icon;
			};

			// The cell shows only the icon; the number appears in the tooltip set in
			// HandleObjectListviewToolTipsForImageColumns1.
			this.colRankPR.AspectToStringConverter = delegate(object row) { return ""; };


			this.objectListView1.CustomSorter = HandleObjectListviewSorting;

			this.objectListView1.CellToolTipShowing += (HandleObjectListviewToolTipsForImageColumns1);
			
			// Assigning through the property binds the list to the new project's DataTableView.
			Project = new Project(typeof(DataTypes.SearchEngine));
		}
		public override Project Project { get { return _Project;} set { _Project = value; 
			// A null project unbinds the list, so the grid never points at a stale view.
			if (_Project == null) { objectListView1.DataSource = null; return; }
			objectListView1.DataSource = _Project.DataTableView;
		}}


		protected void HandleObjectListviewToolTipsForImageColumns1(Object sender, ToolTipShowingEventArgs e)
		{
			var rowO = (((DataRowView) e.Item.RowObject).Row as SearchEngine);
			// For the PageRank column, a rank of 7 gives the tooltip "7/10 Page Rank". Every other
			// column falls through to the base handler.
			if (e.Column.AspectName == "PageRank")
			{
				e.Text = rowO.PageRank + "/10 Page Rank";


				return;
			}

			HandleObjectListviewToolTipsForImageColumns(sender, e);

		}
		
		/// <summary>
		/// Appending "" turns a null parameter value into an empty keyword. The engine choice is
		/// read from the "Search Engine" parameter and cast to ESearchEngine.
		/// </summary>
		public override DataTableManger GetDataTable(bool appendData, Parameters parameters)
		{
			// The engines ticked in SearchWebSearchControl; the workers fill PageRank and backlinks
			// afterwards.
			return Project.WebHelper.GetSearchEngineResults(parameters.Value + "", false, (ESearchEngine)parameters["Search Engine"]);
		}

		public override void FillData(Boolean appendData, DataTableManger list)
		{
			base.FillData(appendData, list);
			// Rows just loaded still lack PageRank, so the lookups start once the base has bound
			// them.
			StartGetBackLinksAndPageRank();
		}


		/// <summary>
		/// The items that act on a row are hidden when nothing is selected; Group By stays visible.
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			var hasSelection = this.objectListView1.SelectedItems.Count > 0;
			backinksToolStripMenuItem.Visible = hasSelection;
			this._ExportMenu.ExportItem.Visible = hasSelection;
			copyColumnsToolStripMenuItem.Visible = hasSelection;
			showViedosToolStripMenuItem.Visible = hasSelection;
		}

		private void backinksToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (objectListView1.SelectedItems.Count == 0) return;
			// Only the first selected row is used, even when several are selected.
			var firstSelectedItem = objectListView1.SelectedObjects[0];
			var currentRow = ((DataRowView)firstSelectedItem).Row as DataTypes.SearchEngine;
			AdminYourTube.Forms.Form1.Instance.NewTab(false, new ctrBackLinks(), currentRow.URL);
		}

		private void showViedosToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (objectListView1.SelectedItems.Count == 0) return;
			var firstSelectedItem = objectListView1.SelectedObjects[0];
			var currentRow = ((DataRowView)firstSelectedItem).Row as DataTypes.SearchEngine;
			
			AdminYourTube.Forms.Form1.Instance.NewTab(false, new ctrYouTubeVideo(), currentRow.SearchKeyword);
		}

		void groupByToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			// Exactly one item is checked when the grouping column is one of these four. The
			// "Rank" item maps to colEngine, whose aspect is Rank.
			noextractToolStripMenuItem.Checked = this.objectListView1.AlwaysGroupByColumn == this.hiddenColumn;
			filenameToolStripMenuItem.Checked = this.objectListView1.AlwaysGroupByColumn == this.colSearchKeyword;
			
			rankPRToolStripMenuItem.Checked = this.objectListView1.AlwaysGroupByColumn == this.colEngine;
			backinksToolStripMenuItem1.Checked = this.objectListView1.AlwaysGroupByColumn == this.colURL;
		}

		void groupByToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Groups are switched on first so that BuildGroups has a visible effect.
			if (!this.objectListView1.ShowGroups) this.objectListView1.ShowGroups = true;
			
			if (e.ClickedItem == this.noextractToolStripMenuItem)
				this.objectListView1.AlwaysGroupByColumn = this.hiddenColumn;
			if (e.ClickedItem == this.filenameToolStripMenuItem)
				this.objectListView1.AlwaysGroupByColumn = this.colSearchKeyword;
			if (e.ClickedItem == this.rankPRToolStripMenuItem)
				this.objectListView1.AlwaysGroupByColumn = this.colEngine;
			if (e.ClickedItem == this.backinksToolStripMenuItem1)
				this.objectListView1.AlwaysGroupByColumn = this.colURL;
			// A click on anything other than the four items leaves the grouping column unchanged,
			// and the groups are rebuilt anyway.
			this.objectListView1.BuildGroups();
		}
		#region Load BackLinks And PageRank

		public override void FilterData(String filterText)
		{
			base.FilterData(filterText);
			// A new filter changes which rows the view holds, so lookups are started for the rows
			// now visible.
			StartGetBackLinksAndPageRank();
		}

		public void StartGetBackLinksAndPageRank()
		{
			// These names match the image-list keys, and each is compared case-insensitively with
			// a row's Engine.
			var engines = new[] { "msn", "bing", "yahoo", "google" };

			if (_BgWorkerBachlinks == null)
			{
				_BgWorkerBachlinks = new Dictionary<String, AbortableBackgroundWorker>(StringComparer.CurrentCultureIgnoreCase);
				foreach (var engine in engines)
				{
					_BgWorkerBachlinks[engine] = new AbortableBackgroundWorker();
					_BgWorkerBachlinks[engine].DoWork += GetBackLinks;
				}
			}
			foreach (var engine in engines)
			{
				// A busy worker is skipped. Its running pass picks up new rows through the
				// IsAllProcessed re-check at its end.
				if (_BgWorkerBachlinks[engine].IsBusy) continue;
				_BgWorkerBachlinks[engine].RunWorkerAsync(engine);
			}
		}

		/// <summary>
		/// Runs on one worker thread per engine and only touches rows of that engine whose PageRank
		/// is still empty, so a filled PageRank marks a row as done. It walks the rows DataTableView
		/// holds when the pass begins, so rows hidden by the current filter are not fetched. The view
		/// is read and the rows are written on the UI thread (through the main window, as the tab may
		/// not be shown yet), which changes the view and owns the list bound to it; only the lookups
		/// run on the worker thread.
		/// </summary>
		private void GetBackLinks(Object sender, DoWorkEventArgs e)
		{

			var currentEngine = e.Argument + "";
			// The view is copied into an array so the loop does not see rows added or removed
			// during the pass.
			var rows = (DataRowView[])Form1.Instance.Invoke((Func<DataRowView[]>)delegate
			{
				var view = new DataRowView[this.Project.DataTableView.Count];
				this.Project.DataTableView.CopyTo(view, 0);
				return view;
			});
			for (var i = 0; i < rows.Length; i++)
			{
				if (((BackgroundWorker)sender).CancellationPending) return;
				
				var row = rows[i].Row as DataTypes.SearchEngine;
				if (!(string.Equals(row.Engine, currentEngine, StringComparison.CurrentCultureIgnoreCase))) continue;
				// A filled PageRank means the row was done in an earlier pass.
				if (row["PageRank"] != null && row["PageRank"] != DBNull.Value) continue;

				var pageRank = GooglePageRank.MyPR(row.URL);
				
				String siteTitle;
				var backLinks = MajesticSEO.Helper.GetBakLinksCount(row.URL, out siteTitle);

				// Invoke blocks the worker until the row is written, so rows are updated one at a
				// time.
				Form1.Instance.Invoke((MethodInvoker)delegate
				{
					row.PageRank = pageRank;
					row.BackLinks = backLinks;
					if (String.IsNullOrEmpty(row.PageTitle))
						row.PageTitle = siteTitle;
				});
			}

			// Rows of this engine may have arrived or become visible during the pass. If any still
			// lack PageRank, the method calls itself with the same arguments and takes a fresh
			// snapshot.
			if (!(bool)Form1.Instance.Invoke((Func<bool>)delegate { return IsAllProcessed(currentEngine); })) GetBackLinks(sender,e);
		}

		/// <summary>
		/// Reads the live view, so callers run it on the UI thread through Invoke. It returns true
		/// when the engine has no rows at all.
		/// </summary>
		private Boolean IsAllProcessed(string currentEngine)
		{
			for (var i = 0; i < this.Project.DataTableView.Count; i++)
			{
				var row = this.Project.DataTableView[i].Row as DataTypes.SearchEngine;
				if (!(string.Equals(row.Engine, currentEngine, StringComparison.CurrentCultureIgnoreCase))) continue;
				if (row["PageRank"] == null || row["PageRank"] == DBNull.Value) return false;
			
			}
			return true;
		}
		#endregion


		protected override void Dispose(bool disposing)
		{
			// The context menu and image list were created with this container, so disposing it
			// disposes them too.
			if (disposing && (components != null)) components.Dispose();
			// The lookups stop with the tab; a pass checks for the cancel before each row.
			if (disposing && _BgWorkerBachlinks != null)
				foreach (var worker in _BgWorkerBachlinks.Values) worker.CancelAsync();
			
			base.Dispose(disposing);
		}
	}
}
