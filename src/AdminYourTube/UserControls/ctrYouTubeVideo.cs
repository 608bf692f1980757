/*
 * Shows YouTube videos from a Project's data table view in an ObjectListView, with custom sorting
 * and grouping, copy-column and export menu items, and formatted counts, durations, ratings and
 * page ranks. The constructor sets up the columns' text converters and image getters, starts the
 * thumbnail and page-rank background workers, and collapses the side panels. It then assigns a new
 * Project. The Project setter moves the ListChanged subscription from the old view to the new one
 * and rebinds the list. After that, every list change recomputes the averages while their panel is
 * visible. The averages text covers only the first videosLoadChunk rows of the view.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using AdminYourTube.DataTypes;
using AdminYourTube.Forms;
using BrightIdeasSoftware;

#endregion

namespace AdminYourTube.UserControls
{
    public partial class ctrYouTubeVideo : IControl
    {
        /// <summary>
        /// Backing field for Project; the setter keeps DataTableView_ListChanged attached only to
        /// this project's view.
        /// </summary>
        private Project project;
        private ExportMenuBuilder exportMenuBuilder;
        private bool isLoading;
        private object syncRoot;
        private OLVColumn olvColumn1;
        private OLVColumn olvColumn2;
        private OLVColumn olvColumn3;
        private OLVColumn olvColumn4;
        private OLVColumn olvColumn5;
        private OLVColumn olvColumn6;
        private OLVColumn olvColumn7;
        private OLVColumn olvColumn8;
        private OLVColumn olvColumn9;
        private OLVColumn olvColumn10;
        private OLVColumn olvColumn11;
        private OLVColumn olvColumn12;
        private ToolStripSeparator toolStripSeparator1;
        private OLVColumn olvColumn13;
        private bool isMyVideos;
        private bool isMyFavorite;
        /// <summary>
        /// Number of leading rows that GetAveragesText sums and divides over.
        /// </summary>
        private int videosLoadChunk = 10;
        /// <summary>
        /// Starts true, matching the DefaultValue on IsShowAverages.
        /// </summary>
        private bool isShowAverages = true;
        private IContainer components = null;

        public ctrYouTubeVideo()
        {
            InitializeComponent();

            // The list sorts by olvColumn1 and always groups by olvColumn16, with sorting routed
            // through HandleObjectListviewSorting.
            olvVideos.PrimarySortColumn = olvColumn1;
            olvVideos.AlwaysGroupByColumn = olvColumn16;
            olvVideos.CustomSorter = HandleObjectListviewSorting;

            Helper.GenerateCopyColumnsItems(copyColumnToolStripMenuItem, olvVideos);

            exportMenuBuilder = new ExportMenuBuilder(this, true);
            // The export item takes position 12 of the video menu and pushes later items down.
            videoContextMenuStrip.Items.Insert(12, exportMenuBuilder.ExportItem);

            // This is a static switch set before the two workers start, so it applies to every
            // control in the process, not just this one.
            Control.CheckForIllegalCrossThreadCalls = false;
            thumbnailWorker.RunWorkerAsync();
            pageRankWorker.RunWorkerAsync();

            // A chained assignment collapses all four second panels. The averages panel therefore
            // starts hidden even though isShowAverages is true, and DataTableView_ListChanged
            // skips the averages until IsShowAverages is set again.
            mainSplitContainer.Panel2Collapsed = listSplitContainer.Panel2Collapsed = contentSplitContainer.Panel2Collapsed = gridSplitContainer.Panel2Collapsed = true;

            olvVideos.CellToolTipShowing += HandleObjectListviewToolTipsForImageColumns1;
            // A value of -1 or less shows blank; any other value goes through Helper.FormatNum.
            olvColumn8.AspectToStringConverter = delegate(object x)
                                                              {
                                                                  double num = Convert.ToDouble(x);
                                                                  if (num <= -1)
                                                                      return "";
                                                                  return Helper.FormatNum(num);
                                                              };
            // Only the largest nonzero unit and the one below it are shown. For example, 1:05:30
            // gives "1 h 5 m ", 0:03:20 gives "3 m ", and 0:00:45 gives "45 s".
            olvColumn9.AspectToStringConverter = delegate(object x)
                                                       {
                                                           var timespan = (TimeSpan)x;
                                                           return timespan.Hours > 0
                                                                      ?
                                                                          String.Format("{0:0} h {1:0} m ", timespan.Hours, timespan.Minutes)
                                                                      : timespan.Minutes > 0
                                                                            ?
                                                                                String.Format("{0:0} m ", timespan.Minutes)
                                                                            : String.Format("{0:0} s", timespan.Seconds);
                                                       };
            olvColumn11.AspectToStringConverter = ConvertAspectToString;
            // The renderer maps the female id to image 0 and the male id to image 1.
            mappedImageRenderer.Add(Strings.id_female, 0);
            mappedImageRenderer.Add(Strings.id_male, 1);
            // The page rank becomes an image index: a rank of 8 gives 8 / 2 - 1 = 3. A row that is
            // not a YouTubeVideo gets index 0.
            olvColumn4.ImageGetter = delegate(object row)
                                             {
                                                 YouTubeVideo video =
                                                     (((DataRowView)row).Row as YouTubeVideo);
                                                 if (video != null)
                                                     return (video.PageRank / 2) - 1;
                                                 return 0;
                                             }
                                             ;
            // The rating is divided by 1.5, truncated, then reduced by one. A rating of 5 gives
            // 3.33, then 3, then index 2; a rating of 3 gives index 1.
            olvColumn10.ImageGetter = delegate(object row)
                                           {
                                               YouTubeVideo video =
                                                   (((DataRowView)row).Row as YouTubeVideo);
                                               if (video != null)
                                                   return (int)(video.Rating / 1.5) - 1;
                                               return 0;
                                           }
                                           ;
            // In Details view the text is empty so only the image shows. In other views the value
            // shows with one decimal, so 7 gives "7.0", and -1 or less shows blank.
            olvColumn4.AspectToStringConverter = delegate(object x)
                                                         {
                                                             if (olvVideos.View == System.Windows.Forms.View.Details)
                                                                 return String.Empty;
                                                             double num = Convert.ToDouble(x);
                                                             if (num <= -1)
                                                                 return "";
                                                             return String.Format("{0:0.0}", num);
                                                         };
            olvColumn10.AspectToStringConverter = delegate(object x)
                                                       {
                                                           if (olvVideos.View == System.Windows.Forms.View.Details)
                                                               return String.Empty;
                                                           double num = Convert.ToDouble(x);
                                                           if (num <= -1)
                                                               return "";
                                                           return String.Format("{0:0.0}", num);
                                                       };

            // This runs last because the setter binds olvVideos and updates panels and
            // buttons, all of which InitializeComponent must have created first.
            Project = new Project(typeof (YouTubeVideo));
        }

        [Browsable(false)]
        public override Project Project
        {
            get { return project; }
            set
            {
                // The handler is unhooked from the old view first so a replaced project no longer
                // triggers average updates.
                if (project != null)
                    project.DataTableView.ListChanged -= DataTableView_ListChanged;
                project = value;
                if (project == null)
                    olvVideos.DataSource = null;
                else
                {
                    olvVideos.DataSource = project.DataTableView;
                    project.DataTableView.ListChanged += DataTableView_ListChanged;
                }
                // These run on every assignment, null included, so the player, the thumbnails and
                // the view buttons are reset for the new project.
                WatchVideo(null, false, true, false);
                ShowThumbnails(null, false);
                SetViewButtonsState();
            }
        }

        private void DataTableView_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The designer check keeps averages from being computed in the designer, and the
            // collapse check skips the work while the panel is hidden.
            if ( !DesignMode )
                if (!mainSplitContainer.Panel2Collapsed)
                    ShowAverages(true);
        }

        [DefaultValue(true)]
        public bool IsShowAverages
        {
            get { return isShowAverages; }
            set
            {
                isShowAverages = value;
                // Averages live in Panel2 of mainSplitContainer, so hiding them collapses that panel.
                mainSplitContainer.Panel2Collapsed = !isShowAverages;
            }
        }

        /// <summary>
        /// Numbers show through Helper.FormatNum like the comment count, and -1 or less (not known)
        /// shows blank; any other value shows as plain text.
        /// </summary>
        private string ConvertAspectToString(object x)
        {
            // Values that are not numeric come back as text unchanged; a null gives "" because
            // null + "" is an empty string.
            if (!(x is int || x is long || x is double || x is float || x is decimal))
                return x + "";
            double num = Convert.ToDouble(x);
            if (num <= -1)
                return "";
            return Helper.FormatNum(num);
        }

        protected void HandleObjectListviewToolTipsForImageColumns1(object sender, ToolTipShowingEventArgs e)
        {
            // The cast assumes every row object is a DataRowView. Page rank and rating tooltips
            // read as "8 / 9" and "4 / 5", and other columns fall through to the base handler.
            YouTubeVideo vid = ((e.Item.RowObject as DataRowView).Row as YouTubeVideo);
            if (e.Column.AspectName == "PageRank")
            {
                e.Text = vid.PageRank + " / 9";
                return;
            }
            if (e.Column.AspectName == "Rating")
            {
                e.Text = vid.Rating + " / 5";
                return;
            }
            HandleObjectListviewToolTipsForImageColumns(sender, e);
        }

        /// <summary>
        /// Sums comments, views, favorites, likes, rating and page rank over the first rows of the
        /// view, then divides each sum by the number of rows summed. An empty view returns "".
        /// </summary>
        private string GetAveragesText()
        {
            string text = "";
            var dict = new Dictionary<String, double>();
            int count = Project.DataTableView.Count;
            if (count == 0)
                return text;
            for (int i = 0; i < videosLoadChunk && i < count; ++i)
            {
                var vid = Project.DataTableView[i].Row as YouTubeVideo;
                // The keys are created on the first pass so the += lines below always find an
                // entry.
                if (!dict.ContainsKey("CommentCount")) dict["CommentCount"] = 0;
                if (!dict.ContainsKey("Views")) dict["Views"] = 0;
                if (!dict.ContainsKey("Favorites")) dict["Favorites"] = 0;
                if (!dict.ContainsKey("Likes")) dict["Likes"] = 0;
                if (!dict.ContainsKey("Rating")) dict["Rating"] = 0;
                if (!dict.ContainsKey("PageRank")) dict["PageRank"] = 0;

                dict["CommentCount"] += vid.Comments;
                dict["Views"] += vid.Views;
                dict["Favorites"] += vid.Favorites;
                dict["Likes"] += vid.Likes;
                dict["Rating"] += vid.Rating;
                dict["PageRank"] += vid.PageRank;
            }

            // The divisor is capped to match the rows actually summed: 25 rows with a chunk of 10
            // divide by 10, and 4 rows divide by 4.
            if (count > videosLoadChunk)
                count = videosLoadChunk;

            // Likes are truncated to an integer; the other averages go through Helper.FormatNum.
            text += String.Format("Averages (for first {0}): ", videosLoadChunk) + Environment.NewLine +
                    "Comments: " + Helper.FormatNum(dict["CommentCount"] / count) +
                    " - Views: " + Helper.FormatNum(dict["Views"] / count) +
                    " - Favorites: " + Helper.FormatNum(dict["Favorites"] / count) +
                    " - Likes " + (int)(dict["Likes"] / count) +
                    ". Rating: " + Helper.FormatNum(dict["Rating"] / count) +
                    Environment.NewLine;
            if (count > 0)
            {
                // The average page rank becomes a label: 7 or more is "Great", 4 up to 7 is
                // "Average", and below 4 is "Bad". For example, 5.5 gives "Average".
                double pageRank = dict["PageRank"] / count;
                string rank;
                if (pageRank >= 7)
                    rank = "Great";
                else if (pageRank >= 4)
                    rank = "Average";
                else
                    rank = "Bad";
                text += ". Page Rank: " + rank + Environment.NewLine;
            }
            return text;
        }

        /// <summary>
        /// A plain flag; setting it has no side effect here, unlike IsShowAverages.
        /// </summary>
        public bool IsMyVideos
        {
            get { return isMyVideos; }
            set { isMyVideos = value; }
        }

        public bool IsMyFavorite
        {
            get { return isMyFavorite; }
            set { isMyFavorite = value; }
        }
    }
}
