/*
 * Base user control that loads a project's data on a background worker, merges the result into the
 * shared Project table and tracks busy state per sender with counters. FillDataAsy raises the busy
 * count, runs the overridable GetDataTable off the UI thread, then hands the result to FillData
 * and lowers the count. SetStatusBusy updates the tab icon, wait cursor, empty-list message and
 * sound, and passes the same change to the nearest enclosing IControl, so ancestors stay busy
 * while a child works. The project's list view is the child DataListView bound to
 * Project.DataTableView. Its column layout is saved and restored under the enclosing control's
 * type name, and filtering, sorting, export and saving all act on Project.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using BrightIdeasSoftware;
using AdminYourTube.DataTypes;
using AdminYourTube.Forms;

namespace AdminYourTube.UserControls
{
    public  class IControl : UserControl
    {
        /// <summary>
        /// Static, so every instance shares one player, and a change in one control can stop a
        /// sound started by another.
        /// </summary>
        internal static System.Media.SoundPlayer Player = new System.Media.SoundPlayer(Properties.Resources.sound);
        public IControl()
        {
            this.Load += new EventHandler(IControl_Load);
        }
        void IControl_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where no Project or saved settings exist.
            if (DesignMode) return;
            try {
                this.LoadListViewSettings();
                
            }
            catch { }
        }
        private Project project = null;
        public virtual Project Project {
            get { return project; }
            set { project = value; }
        }
        public delegate DataTableManger FetchDataTableManger();

        /// <summary>
        /// Runs on the background worker thread when called from FillDataAsy. This default returns
        /// null, so derived controls override it to build the real table.
        /// </summary>
        public virtual DataTableManger GetDataTable(bool appendData, Parameters parameters) {
            return null;
        }
        /// <summary>
        /// Keys are senders such as workers, and values are nested busy counts. SetStatusBusy
        /// removes an entry once its count reaches zero, so an empty dictionary means idle.
        /// </summary>
        Dictionary<Object, int> DicIsBusy = new Dictionary<object,int>();

        public bool IsBusy {
            get {
                foreach (KeyValuePair<Object,int> item in DicIsBusy) {
                    if (item.Value > 0) return true;
                }
                return false;
                
            }
            
        }

        public virtual bool ValidateClose() {
           
            return true;
        }

        /// <summary>
        /// Throws while any sender, including a child control's forwarded worker, is still counted,
        /// so each control runs one fill at a time. The parameters are stored for GetControlTitle.
        /// Busy is raised before the worker starts, so IsBusy is already true when this returns.
        /// </summary>
        public virtual AbortableBackgroundWorker FillDataAsy(bool appendData, bool HandleError, Parameters parameters) {
            if (IsBusy) throw new Exception(Properties.Resources.Msg_ControlIsBusy);
            this.Project.ExtendedProperties["parameters"] = parameters;
            AbortableBackgroundWorker FillDataBackGroundWorker = new AbortableBackgroundWorker();

            this.SetStatusBusy(FillDataBackGroundWorker, true);

            FillDataBackGroundWorker.DoWork += delegate(object sender, DoWorkEventArgs e) {
                e.Result = GetDataTable(appendData, parameters);
            };
            // After cancellation or disposal the result is dropped, but the busy count is still
            // lowered so the control does not stay marked as loading.
            FillDataBackGroundWorker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e) {
                if (!e.Cancelled && !IsDisposed && !this.alreadyBeingDisposed) {
                    if (e.Error == null)
                        FillData(appendData, e.Result as DataTableManger);
                    else if (HandleError) {
                        Helper.ShowErrorMessage(e.Error);
                    }

                }
                this.SetStatusBusy(FillDataBackGroundWorker, false);
            };


            FillDataBackGroundWorker.RunWorkerAsync();
            return FillDataBackGroundWorker;
        }
        public void AbortFillDataAsyThread() {

            // The keys are copied first, so the loop does not enumerate the dictionary itself
            // while workers are aborted. Only AbortableBackgroundWorker senders are aborted.
            List<object> l = new List<object>(this.DicIsBusy.Keys);
            foreach (object item in l)
            {
                if (item is AbortableBackgroundWorker) (item as AbortableBackgroundWorker).Abort();
            }
        }
        /// <summary>
        /// For sender W: true makes the count 0 then 1, a second true makes it 2, and two falses
        /// bring it to 1 and then 0, at which point the finally block removes W. A false for an
        /// unknown sender adds it at 0 without decrementing, and the finally block removes it
        /// again.
        /// </summary>
        public void SetStatusBusy(object sender, bool YesNo) {
            try {
                if(!this.DicIsBusy.ContainsKey(sender))
                    this.DicIsBusy[sender] = 0;
                if (YesNo)
                    this.DicIsBusy[sender] = this.DicIsBusy[sender] + 1;
                else if (this.DicIsBusy[sender] > 0)
                        this.DicIsBusy[sender]= this.DicIsBusy[sender] - 1;

                ToolStripButton btn = Form1.Instance.GetControlTab(this, false);
                if (btn != null)
                   btn.Image =  this.IsBusy ? Properties.Resources.Loading : Form1.GetProjectIcon( Project.ObjectType   ,32);

                this.UseWaitCursor = this.IsBusy;
                // The shared player sounds once no sender is busy any more, unless the control is
                // being torn down. Any other change stops it.
                if (!this.IsBusy && !alreadyBeingDisposed && !IsDisposed)
                    Player.Play();
                else Player.Stop();

                // The parent's own SetStatusBusy forwards further up, so every ancestor IControl
                // counts the same sender.
                IControl parent = this.FindParent(this);
                if (parent != null)
                    parent.SetStatusBusy(sender, YesNo);


                Form1.Instance.RefreshEnable();
                if (ProjectListView != null)
                    ProjectListView.EmptyListMsg = this.IsBusy ? Properties.Resources.Msg_Please_Wait:   Properties.Resources.Msg_NoItemSeleced;



            }finally {
                // Runs even when a UI update above throws, so entries at zero never linger and
                // inflate IsBusy.
                if(this.DicIsBusy[sender]<=0) this.DicIsBusy.Remove(sender);
            }
        }
        bool alreadyBeingDisposed = false;
        protected override void Dispose(bool disposing) {
            // Set before aborting, so completion handlers and SetStatusBusy calls caused by the
            // abort skip FillData and the sound.
            alreadyBeingDisposed = true;
            this.AbortFillDataAsyThread();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Without appendData the table is cleared first, so the result replaces the rows. With
        /// appendData, DataTable.Merge adds the rows, or updates rows with a matching primary key
        /// if the table has one.
        /// </summary>
        public virtual void FillData(bool appendData, DataTableManger list) {
            if (!appendData)
                Project.DataTable.Clear();
            Project.DataTable.Merge(list);

        }
        public virtual void SaveListViewSettings() {
            foreach (DataListView ListView in FindControl(typeof(DataListView), this)) {
                // The enclosing IControl's type name is the settings key, so list views in
                // controls of the same type share it.
                Helper.SaveListViewSettings(ListView, FindParent(ListView).GetType().Name);
            }

        }
        
        public virtual void LoadListViewSettings() {
            foreach (DataListView ListView in FindControl(typeof(DataListView), this))
            {
                // Removing the handlers before adding them keeps one subscription each, even if
                // this runs again.
                ListView.ColumnSelectClicked -= new EventHandler(ListView_ColumnSelectClicked);
                ListView.ColumnWidthChanged -= new ColumnWidthChangedEventHandler(ListView_ColumnWidthChanged);
                ListView.ColumnSelectClicked += new EventHandler(ListView_ColumnSelectClicked);
                ListView.ColumnWidthChanged += new ColumnWidthChangedEventHandler(ListView_ColumnWidthChanged);
                Helper.LoadListViewSettings(ListView, FindParent(ListView).GetType().Name);
            }

        }
        /// <summary>
        /// A width change saves just that column through the same path as a column-chooser click.
        /// </summary>
        void ListView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e) {
                try {
                    ListView LV = sender as ListView;
                    this.ListView_ColumnSelectClicked(LV.Columns[e.ColumnIndex], null);
                } catch { }
        }

        void ListView_ColumnSelectClicked(object sender, EventArgs e) {
                try {
                    OLVColumn column = sender as OLVColumn;
                    Helper.SaveListColumn(column, FindParent(column.ListView).GetType().Name);
                } catch { }
        }

        /// <summary>
        /// The search starts at the control's parent, so the control itself is never returned. The
        /// result is null when no ancestor is an IControl.
        /// </summary>
        public IControl  FindParent(System.Windows.Forms.Control control)
        {

            if (control == null) return null;
            control = control.Parent;
            while (control != null && ! (control is  IControl) )
            {
                control = control.Parent;
            }
            return control as IControl;

        }
        public List<Control> FindControl(Type controlType, Control Parent)
        {
            List<Control> result = new List<Control>();
            FindControl(controlType, Parent, result);
            return result;

        }

        /// <summary>
        /// The search stops at a match, so a matching control's own children are not searched.
        /// </summary>
        void FindControl(Type controlType, Control control, List<Control> result)
        {

            if (controlType.IsAssignableFrom(control.GetType()))
            {
                result.Add(control);
                return;
            }

            foreach (Control c in control.Controls)
            {
                FindControl(controlType, c, result);
            }
        }
        /// <summary>
        /// On failure the error is shown and the control's Text is set to an error string.
        /// </summary>
        public virtual void ShowFilterDialog(){
            try {
                using (AdminYourTube.Forms.frmFilterBuilder frm = new AdminYourTube.Forms.frmFilterBuilder(Project)) {
                    if (frm.ShowDialog(this) == DialogResult.OK) {
                        FilterData(frm.SelectedFilter);
                    }
                }
            }
            catch (Exception ex) {
                Helper.ShowErrorMessage(ex);
                Text = Properties.Resources.Err001;
            }
        }


        DataListView dataListView = null;
        public virtual DataListView  ProjectListView {
            get {
                // Only a found view is cached, so the search repeats on each call until a
                // DataListView bound to the current DataTableView appears.
                if (dataListView == null)
                    foreach (DataListView dlv in this.FindControl(typeof(DataListView), this))
                    {
                        // The cast makes this a reference comparison against the project's view.
                        if ( dlv.DataSource == (object)Project.DataTableView) {
                            dataListView = dlv;
                            break;
                        }
                    }
                return dataListView; 
                }
            
        }

        public virtual string GetDataTableFilter(){            
            return Project.DataTableFilter;
        }
        /// <summary>
        /// True when either the list view's column filtering is active or the project has a
        /// non-empty table filter.
        /// </summary>
        public virtual bool IsFiltering(){
            if (ProjectListView != null && ProjectListView.IsFiltering) return true;
            return !string.IsNullOrEmpty(GetDataTableFilter());
        }
        public virtual void FilterData(string filterText)
        {
            // A new non-empty filter clears the column filters first, so the two do not combine.
            // An empty filter leaves column filters in place.
            if (!string.IsNullOrEmpty(filterText) && ProjectListView!=null && ProjectListView.IsFiltering) { ProjectListView.ResetColumnFiltering(); }
            Project.DataTableFilter = filterText;
            
        }

        SaveFileDialog exporFileDialog = null;

        /// <summary>
        /// Created once and kept, so the chosen file name and filter index carry over between
        /// exports.
        /// </summary>
        public SaveFileDialog ExporFileDialog {
            get { 
                if(exporFileDialog == null) { 
                    exporFileDialog = new SaveFileDialog();
                    exporFileDialog.Filter = Properties.Resources.Msg_ExportFileDialogFilter;
                }
                return exporFileDialog;
                }
        }
        SaveFileDialog saveProjectFileDialog = null;

        public SaveFileDialog SaveProjectFileDialog {
            get { 
                if(saveProjectFileDialog == null) { 
                    saveProjectFileDialog = new SaveFileDialog();
                    saveProjectFileDialog.Filter =  Properties.Resources.Msg_SaveProjectFileDialogFilter;
                }
                return saveProjectFileDialog;
                }
        }
        public virtual List<string> ShowReportColumnsDialog() {
            return ShowReportColumnsDialog(this.Project.DataTable, this.Project.ReportColumns);
        }

        public virtual List<string> ShowReportColumnsDialog(DataTable table,List<string> SelectedColumns) {
            using (AdminYourTube.Forms.frmReportColumns frm = new AdminYourTube.Forms.frmReportColumns(table, SelectedColumns)) {
                frm.Text = Properties.Resources.Msg_ReportColumnsDlgText;
                // On cancel the caller's original list is returned unchanged.
                return DialogResult.OK == frm.ShowDialog(this) ? frm.SelectedColumns : SelectedColumns;
            }
        }

        public virtual void ExportData() {
            // With a list view, the export takes what the list view currently shows. Otherwise it
            // uses the project's DataTableView.
            if(this.ProjectListView != null) 
                ExportData(Helper.ListviewToDataTable(this.ProjectListView, false), this.Project.ReportColumns);
            else ExportData(this.Project.DataTableView,this.Project.ReportColumns);

        }
        public virtual void ExportData(DataTable table , List<string> ReportColumns) {
            ExportData(table.DefaultView, ReportColumns);

        }
        public virtual void ExportData(DataView table, List<string> ReportColumns) {
            ExporFileDialog.Title = Properties.Resources.Msg_ExportTitle + GetControlTitle();
            // The title becomes the default file name only on the first export, while FileName is
            // still empty.
            if (ExporFileDialog.FileName == "")
                ExporFileDialog.FileName = ExporFileDialog.Title;
            if (DialogResult.OK != ExporFileDialog.ShowDialog(this))
                return;
            ExportDataTable edt = new ExportDataTable();
            edt.DataTable = table;
            edt.ReportColumns = ReportColumns;
            // FilterIndex is 1-based: 1 writes CSV, 2 plain text and 3 HTML. Any other index
            // writes nothing.
            if (ExporFileDialog.FilterIndex == 1)
                edt.ExportToCSV(ExporFileDialog.FileName);
            else if (ExporFileDialog.FilterIndex == 2)
                edt.ExportToTextFile(ExporFileDialog.FileName);
            else if (ExporFileDialog.FilterIndex == 3)
                edt.ExportToHtmlPage(ExporFileDialog.FileName, "");


        }
        /// <summary>
        /// For ControlTitle "Videos": parameter value "abc" gives "abc_Videos". With no value and
        /// first cell "x" it gives "x_Videos", otherwise just "Videos". Appending "" turns a null
        /// into an empty string before the emptiness check.
        /// </summary>
        public virtual string GetControlTitle() {
            UITypeAttribute uit = Helper.GetUIType(this.Project.ObjectType);
            string defaultName = (uit == null)? "":uit.ControlTitle;
            Parameters para = this.Project.ExtendedProperties["parameters"] as Parameters;
            if (para != null && !string.IsNullOrEmpty(para.Value  + ""))
                return para.Value + "_" + defaultName;
            else return this.Project.DataTable.Rows.Count > 0 && !string.IsNullOrEmpty(this.Project.DataTable.Rows[0][0] + "")
                ? this.Project.DataTable.Rows[0][0] + "_" + defaultName
                : defaultName;

        }


        /// <summary>
        /// Prompts only when the last project path does not exist. Otherwise it overwrites that
        /// file without asking.
        /// </summary>
        public virtual void Save() {
            SaveProjectFileDialog.FileName = this.Project.LastProjectPath;
            if (!File.Exists(this.Project.LastProjectPath)) {
                if (DialogResult.OK != SaveProjectFileDialog.ShowDialog(this))
                    return;
            }
            this.Project.LastProjectPath = SaveProjectFileDialog.FileName;
            this.Project.Save(SaveProjectFileDialog.FileName);

        }
        /// <summary>
        /// Always prompts, starting from the last path.
        /// </summary>
        public virtual void SaveAs() {
            SaveProjectFileDialog.FileName = this.Project.LastProjectPath;
            if (DialogResult.OK != SaveProjectFileDialog.ShowDialog(this))
                return;
            this.Project.LastProjectPath = SaveProjectFileDialog.FileName;
            this.Project.Save(SaveProjectFileDialog.FileName);

        }

        /// <summary>
        /// matchKind 1 matches prefixes, 2 a regular expression, and any other value a substring.
        /// Empty text leaves the filter null, which removes both highlighting and filtering.
        /// </summary>
        public void FilterProjectListView(string txt, int matchKind)
        {
            ObjectListView listView = this.ProjectListView;

            if (listView == null) return;
            TextMatchFilter filter = null;
            if (!String.IsNullOrEmpty(txt))
            {
                switch (matchKind)
                {
                    case 1:
                        filter = TextMatchFilter.Prefix(listView, txt);
                        break;
                    case 2:
                        filter = TextMatchFilter.Regex(listView, txt);
                        break;
                    default:
                        filter = TextMatchFilter.Contains(listView, txt);
                        break;
                }
            }

            // Setup the list to filter and highlight using our filter
            
            if (filter == null)
            {
                // A null default renderer drops the highlight renderer installed by an earlier
                // call.
                listView.DefaultRenderer = null;
            }
            else
            {
                listView.DefaultRenderer = new HighlightTextRenderer(filter);
            }

            // Some lists have renderers explicitly installed. Set the filter
            // into any of those renderers too.
            HighlightTextRenderer r = listView.GetColumn(0).Renderer as HighlightTextRenderer;

            if (r != null)
                r.Filter = filter;
            // Perform the filtering
            listView.ModelFilter = filter;

        }


        /// <summary>
        /// Guards against re-entry while the new sort is applied, so a nested call returns at once.
        /// </summary>
        bool disableSort;
        protected void HandleObjectListviewSorting(OLVColumn column, SortOrder sortOrder) {
            if (this.Project == null || disableSort) return;
            
            try {
                disableSort = true;
                if (column == null) {
                    this.Project.DataTableView.Sort = "";
                }
                else {
                    string sortOrderString = (sortOrder == SortOrder.Descending) ? "DESC" : "ASC";
                    // For AspectName "Title" and Descending this sets "Title DESC". A null column
                    // clears the sort.
                    this.Project.DataTableView.Sort = column.AspectName + " " + sortOrderString;
                }
                Form1.Instance.RefreshEnable();

            }
            finally {
                disableSort = false;
            }
        }
        public virtual string GetStatusText(out Image StatusImage) {
            // Example: with 25 items and nothing busy, the text is "25" followed by the
            // records-processed resource text.
            StatusImage = (IsBusy) ? Properties.Resources.Loading : null;
            ObjectListView lv = ProjectListView;
            return IsBusy ? Properties.Resources.Msg_Please_Wait : (lv == null ? Properties.Resources.Lbl_Waiting : "" + lv.Items.Count + Properties.Resources._records_are_processed);
        }
        /// <summary>
        /// Tooltips appear only for columns with an explicit renderer, and they show the cell's own
        /// text.
        /// </summary>
        protected void HandleObjectListviewToolTipsForImageColumns(object sender, ToolTipShowingEventArgs e) {
            if (e.Column.Renderer == null)
                return;
            else
                e.Text = e.SubItem.Text;
        }
    }
}
