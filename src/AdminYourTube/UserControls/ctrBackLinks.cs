/*
 * Shows backlinks for a URL in a list bound to the current project's table view. The constructor
 * configures columns and the context menu, then assigns a new Backlinks-typed Project, which binds
 * the list. GetDataTable fetches backlinks for the parameter value, and FillData relabels the
 * first column with the table's TotalCount.
 */
using System.Windows.Forms;
using AdminYourTube.DataTypes;
using AdminYourTube.Properties;
using BrightIdeasSoftware;
using DataRowView=System.Data.DataRowView;

namespace AdminYourTube.UserControls
{
	public partial class ctrBackLinks : IControl
	{
		private Project project;


		private ExportMenuBuilder exportMenuBuilder;

		public ctrBackLinks()
		{
			InitializeComponent();
			// Rows are always grouped by the hidden Type column, whose aspect is SearchKeyword.
			lvBackLinks.AlwaysGroupByColumn = olvColumnType;

			Helper.GenerateCopyColumnsItems(tsOpenLink, lvBackLinks);
			
			exportMenuBuilder = new ExportMenuBuilder(this, true);
			cmItemActions.Items.Insert(0, exportMenuBuilder.ExportItem);
			
			olvColumnPageRank.ImageGetter = pageRankImageGetter;
			olvColumnPageRank.AspectToStringConverter = pageRankTextConverter;
			lvBackLinks.CustomSorter = HandleObjectListviewSorting;
			lvBackLinks.CellToolTipShowing +=
				HandleObjectListviewToolTipsForImageColumns1;

			
			// Assigned last, after the list is configured, so the binding happens on a ready list.
			Project = new Project(typeof(AdminYourTube.DataTypes.Backlinks));
		}
		
		
		public override Project Project
		{
			get { return project; }
			set
			{
				project = value;

				// A null project unbinds the list instead of reading its table view.
				if (project == null)
				{
					lvBackLinks.DataSource = null;
					return;
				}
				

				lvBackLinks.DataSource = project.DataTableView;
			}
		}

		protected void HandleObjectListviewToolTipsForImageColumns1(object sender, ToolTipShowingEventArgs e)
		{
			var row = ((e.Item.RowObject as DataRowView).Row) as Backlinks;
			// Only PageRank gets a custom tooltip; other columns fall back to the base handler.
			if (e.Column.AspectName == "PageRank")
				e.Text = row.PageRank + " out of 10";
			else
				HandleObjectListviewToolTipsForImageColumns(sender, e);
		}

		
		public override DataTableManger GetDataTable(bool appendData, Parameters parameters)
		{
			// Concatenating with "" turns a null Value into an empty string.
			string url = parameters.Value + "";

			DataTableManger table = Project.WebHelper.GetBacklinks(url);
			return table;
		}

		public override void FillData(bool appendData, DataTableManger list)
		{
			base.FillData(appendData, list);
			
			lvBackLinks.Columns[0].Text = "Total links found:" + Project.DataTable.ExtendedProperties["TotalCount"] + " page structure";
		}

		private void HandleContextMenuItemsOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Both items are shown only while at least one row is selected.
			tsOpenLink.Visible =
				exportMenuBuilder.ExportItem.Visible =
				lvBackLinks.SelectedItems.Count > 0;
		}

		static ImageGetterDelegate pageRankImageGetter =
			(rowObject) => {
				 var row = ((rowObject as DataRowView)
					.Row) as Backlinks;
				// The resource name is built from the rank, e.g. rank 4 gives "bar4green".
				return Resources.ResourceManager.GetObject("bar" + row.PageRank + "green");
			};

		static AspectToStringConverterDelegate pageRankTextConverter =
			(rowObject) => {
				// Empty text, so the cell shows only the bar image.
				return "";
			};
	}
}
