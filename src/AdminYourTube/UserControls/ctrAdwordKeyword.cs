/*
 * Lists keyword rows (title, competition, global and local search counts) in a grouped list view
 * bound to a Project's data view, and checks in the background whether each title finds a video on
 * Google's first results page. Rows are loaded by building a DataTableManger with FromCsvFile and
 * passing it to FillData; GetDataTable always throws. The designer's timer fires every 2000 ms and
 * calls StartCheckVideoInFirstPage, which starts the worker only when it is idle. The worker
 * writes "Yes" or "No" into VidOnPage1 for rows that are still empty, and FillData cancels a
 * running pass before new rows arrive.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AdminYourTube.DataTypes;
using AdminYourTube;
using ElencySolutions.CsvHelper;
using System.Web;
using System.ComponentModel;
using AdminYourTube.Forms;
using System.Diagnostics;
using System.Data;

namespace AdminYourTube.UserControls
{
    public partial class ctrAdwordKeyword : IControl
    {
        #region method to fill and get DataTable
        Project _project;
        /// <summary>
        /// Setting the project rebinds the list view to its DataTableView, and setting null clears
        /// the binding.
        /// </summary>
        public override Project Project
        {
            get
            {
                return _project;
            }
            set
            {
                _project = value;
                if (_project == null)
                {
                    dataListView1.DataSource = null;
                    return;
                }
                dataListView1.DataSource = _project.DataTableView;
            }
        }
        #endregion

        #region Global variables
        ExportMenuBuilder _exMenuBuilder;
        #endregion

        #region Constructor
        public ctrAdwordKeyword()
        {
            InitializeComponent();

            // Groups rows by the hidden SearchKeyword column, which FromCsvFile fills with the
            // source file name, so each loaded file forms one group.
            dataListView1.AlwaysGroupByColumn = olvColumn6;
            Helper.GenerateCopyColumnsItems(copyImagesToolStripMenuItem, dataListView1);

            _exMenuBuilder = new ExportMenuBuilder(this, true);
            // Index 2 places the export item after the two designer items, Search on Google and
            // Copy.
            contextMenuStrip1.Items.Insert(2, _exMenuBuilder.ExportItem);

            //we dont mind cross thread here
            CheckForIllegalCrossThreadCalls = false;

            this.dataListView1.CustomSorter = new BrightIdeasSoftware.SortDelegate(this.HandleObjectListviewSorting);

            dataListView1.CellToolTipShowing += new EventHandler<BrightIdeasSoftware.ToolTipShowingEventArgs>(toolTipsForImageColumns);


            // Maps the VidOnPage1 text to image list entries: "Yes" to index 3 (yes.png) and "No"
            // to index 4 (no.png).
            imageRenderer1.Add("Yes", 3);
            imageRenderer1.Add("No", 4);

            // Starts with an empty AdwordKeyword project so the view is bound before any data is
            // loaded.
            Project = new Project(typeof(AdwordKeyword));
        }

        protected void toolTipsForImageColumns(object sender, BrightIdeasSoftware.ToolTipShowingEventArgs e)
        {
            var vdo = ((e.Item.RowObject as DataRowView).Row as AdwordKeyword);

            if (e.Column.AspectName == "Competition")
            {
                // Splits the 0 to 1 range into thirds; for example, 0.5 is above 1/3 and at most
                // 2/3, so it shows the medium text.
                if (vdo.Competition <= 0.3333333333333333)
                    e.Text = "Low competition";
                else if (vdo.Competition <= 0.6666666666666666)
                    e.Text = "Mediam competition";
                else
                    e.Text = "High competition";
            }
            else
                HandleObjectListviewToolTipsForImageColumns(sender, e);
        }
        #endregion

        #region Methods to create DataTableManager from csv file
        /// <summary>
        /// Skips the header row; per record, field 0 becomes Title and fields 1 to 3 become the
        /// numbers with quotes trimmed, and any value that won't parse becomes 0. A file at
        /// C:\data\cars.csv gives every row the SearchKeyword "cars.csv".
        /// </summary>
        public static DataTableManger FromCsvFile(string filePath)
        {
            CsvReader reader = new CsvReader(filePath);
            reader.HasHeaderRow = true;

            var list = new DataTableManger(typeof(AdwordKeyword));
            double res;
            // The file is released after the last record, or when a record fails to parse.
            using (reader)
            while (reader.ReadNextRecord())
            {
                var vdo = list.NewRow() as AdwordKeyword;
                vdo.SearchKeyword = Path.GetFileName(filePath);
                vdo.Title = reader.Fields[0];
                vdo.Competition = double.TryParse(reader.Fields[1].Trim('"'), out res) ? res : 0;
                vdo.GlobalSearch = double.TryParse(reader.Fields[2].Trim('"'), out res) ? res : 0;
                vdo.LocalSearch = double.TryParse(reader.Fields[3].Trim('"'), out res) ? res : 0;

                list.Rows.Add(vdo);
            }
            return list;
        }
        #endregion

        #region Related to fill and get DataTable
        public override DataTableManger GetDataTable(bool appendData, Parameters parameters)
        {
            throw new Exception("There is no get method in Adword Keyword, Please use Fill.");
        }

        public override void FillData(bool appendData, DataTableManger list)
        {
            // Asks a running check to stop before the base replaces or appends rows.
            TryCancelToCheckInFirstPage();
            base.FillData(appendData, list);
        }

        #region Methods to get video rank on google in background

        public void StartCheckVideoInFirstPage()
        {
            // Returns when busy, so timer ticks never start overlapping runs.
            if (abortableBackgroundWorker1.IsBusy)
                return;
            abortableBackgroundWorker1.RunWorkerAsync();
        }

        private void abortableBackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            WebHelper webHelper = new WebHelper();
            // Count is read on each pass because rows can change while a web request is running.
            for (int i = 0; i < Project.DataTableView.Count; i++)
            {
                if (abortableBackgroundWorker1.CancellationPending)
                    return;

                var vdo = (Project.DataTableView[i].Row as AdwordKeyword);
                // Rows that already have an answer are skipped, so a restarted pass only sends
                // requests for rows that are still empty.
                if (!string.IsNullOrEmpty(vdo.VidOnPage1))
                    continue;

                int res;
                int index = webHelper.GetGoogleRankForVideos(vdo.Title, out res, Properties.Settings.Default.VideoSites);
                // If the view shrank below i during the request, the result is dropped and i is
                // set to -1, so the increment restarts the loop at row 0.
                if (Project.DataTableView.Count <= i)
                {
                    i = -1;
                    continue;
                }
                // An index of -1 means no result was found, which is stored as "No". The row is
                // written on the UI thread, which owns the list bound to it.
                this.Invoke((MethodInvoker)delegate { vdo.VidOnPage1 = (index != -1) ? "Yes" : "No"; });

                abortableBackgroundWorker1.ReportProgress(i);
            }

            // Rows added during the pass can still be empty, so DoWork calls itself again on the
            // same worker thread until every row has a value. A cancellation return unwinds
            // through every level, because the recursive call is the last statement.
            if (AllRowsChecked())
                return;
            abortableBackgroundWorker1_DoWork(sender, e);
        }

        /// <summary>
        /// Returns true for an empty view.
        /// </summary>
        private bool AllRowsChecked()
        {
            for (int i = 0; i < Project.DataTableView.Count; i++)
            {
                var vdo = (Project.DataTableView[i].Row as AdwordKeyword);
                if (string.IsNullOrEmpty(vdo.VidOnPage1))
                    return false;
            }
            return true;
        }

        private void TryCancelToCheckInFirstPage()
        {
            // CancelAsync only sets a flag; the worker stops at its next loop check, after any
            // request already running.
            if (abortableBackgroundWorker1.IsBusy && !abortableBackgroundWorker1.CancellationPending)
                abortableBackgroundWorker1.CancelAsync();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            StartCheckVideoInFirstPage();
        }
        #endregion
        #endregion

        #region Context menu Events

        /// <summary>
        /// Uses only the first selected row. This handler acts on the Search item, which opens a
        /// new tab with a YouTube video control searching that title.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            contextMenuStrip1.Hide();
            var clickedItems = dataListView1.SelectedObjects;
            if (clickedItems.Count == 0)
                return;
            AdwordKeyword vd = (clickedItems[0] as DataRowView).Row as AdwordKeyword;

            if (e.ClickedItem == searchOnGoogleToolStripMenuItem)
            {
                Form1.Instance.NewTab(false, new ctrYouTubeVideo(), vd.Title);
            }
        }

        private void dataListView1_HyperlinkClicked(object sender, BrightIdeasSoftware.HyperlinkClickedEventArgs e)
        {
            if (e.Column.AspectName != "Title")
                return;

            // Opens a Google search for the clicked title text with the system's default handler;
            // 10 is passed to the URL builder.
            Process.Start(WebHelper.GetGoogleSearchUrl(e.SubItem.Text, 10));
        }


        private void abortableBackgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // With no selection, the export, search and copy items are all hidden.
            bool visible = dataListView1.SelectedItems.Count > 0;

            _exMenuBuilder.ExportItem.Visible = visible;
            searchOnGoogleToolStripMenuItem.Visible = visible;
            copyImagesToolStripMenuItem.Visible = visible;
        }
        #endregion

        #region Clean up any resources being used.

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        public override string GetControlTitle()
        {
            // Falls back to "Global" when there is no project or the table has no rows.
            if (Project == null || Project.DataTable.Rows.Count == 0)
                return "Global";

            // Otherwise the title is the first cell of the first row followed by " Search".
            return Project.DataTable.Rows[0][0] + " Search";
        }
    }
}
