// Stands in for the ObjectListView library (BrightIdeasSoftware): ObjectListView, a ListView that shows a list of model objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace BrightIdeasSoftware
{
    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum CellEditActivateMode
        {
            None = 0,
            SingleClick = 1,
            DoubleClick = 2,
            F2Only = 3
        }

        readonly List<object> objects = new List<object>();
        readonly List<OLVColumn> allColumns = new List<OLVColumn>();
        readonly Dictionary<string, ListViewGroup> groupMap = new Dictionary<string, ListViewGroup>();
        bool initializing;
        CellEditEventArgs cellEdit;
        ToolTip cellToolTip;
        OLVListItem tipItem;
        int tipColumn = -1;
        ContextMenuStrip columnMenu;

        public ObjectListView()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            base.ShowGroups = true;
            UseFiltering = true;
            AlternateRowBackColor = Color.Empty;
            ShowCommandMenuOnRightClick = true;
        }

        public event EventHandler<HyperlinkClickedEventArgs> HyperlinkClicked;
        public event EventHandler<ToolTipShowingEventArgs> CellToolTipShowing;
        public event CellEditEventHandler CellEditStarting;
        public event CellEditEventHandler CellEditValidating;
        public event CellEditEventHandler CellEditFinishing;
        public event EventHandler<CreateGroupsEventArgs> AboutToCreateGroups;
        /// <summary>Raised with the column as sender after the header menu shows or hides it.</summary>
        public event EventHandler ColumnSelectClicked;

        #region Properties

        public List<OLVColumn> AllColumns { get { return allColumns; } }
        public OLVColumn AlwaysGroupByColumn { get; set; }
        public OLVColumn PrimarySortColumn { get; set; }
        public SortOrder PrimarySortOrder { get; set; }
        /// <summary>Called on header clicks instead of sorting the list itself.</summary>
        public SortDelegate CustomSorter { get; set; }
        public CellEditActivateMode CellEditActivation { get; set; }
        public bool IsCellEditing { get { return cellEdit != null; } }
        /// <summary>
        /// Stored only; this stub never draws this text, while ObjectListView shows it over an
        /// empty list.
        /// </summary>
        public string EmptyListMsg { get; set; }
        public IRenderer DefaultRenderer { get; set; }
        public bool UseFiltering { get; set; }
        public bool IsFiltering { get { return UseFiltering && modelFilter != null; } }

        IModelFilter modelFilter;
        public IModelFilter ModelFilter
        {
            get { return modelFilter; }
            set { modelFilter = value; BuildList(); }
        }

        public new bool ShowGroups
        {
            get { return base.ShowGroups; }
            set { base.ShowGroups = value; BuildGroups(); }
        }

        /// <summary>
        /// ShowHeaderInAllViews, SelectedColumnTint, SpaceBetweenGroups, UseTranslucentSelection
        /// and UseExplorerTheme are stored but never read in this stub, so they change nothing on
        /// screen, whereas ObjectListView applies them to its display.
        /// </summary>
        public bool ShowHeaderInAllViews { get; set; }
        public Color AlternateRowBackColor { get; set; }
        public bool UseAlternatingBackColors { get; set; }
        /// <summary>
        /// Never read here, so check boxes are not tied to a model value, unlike ObjectListView,
        /// which reads and writes the named aspect as the row's check state.
        /// </summary>
        public string CheckedAspectName { get; set; }
        public bool OwnerDrawnHeader { get; set; }
        public Color SelectedColumnTint { get; set; }
        /// <summary>
        /// ShowCommandMenuOnRightClick and the MenuLabel strings are never read: the header menu of
        /// this stub only lists columns to show or hide, while ObjectListView adds sort and group
        /// commands under these labels.
        /// </summary>
        public bool ShowCommandMenuOnRightClick { get; set; }
        public bool ShowImagesOnSubItems { get; set; }
        public bool ShowItemCountOnGroups { get; set; }
        /// <summary>
        /// Never read in this stub, where rows in a group keep their list order; ObjectListView
        /// uses it to decide whether rows inside a group are sorted by the primary sort column.
        /// </summary>
        public bool SortGroupItemsByPrimaryColumn { get; set; }
        public int SpaceBetweenGroups { get; set; }
        public bool UseHyperlinks { get; set; }
        public bool UseTranslucentSelection { get; set; }
        public bool UseExplorerTheme { get; set; }
        public string MenuLabelGroupBy { get; set; }
        public string MenuLabelLockGroupingOn { get; set; }
        public string MenuLabelSortAscending { get; set; }
        public string MenuLabelSortDescending { get; set; }
        public string MenuLabelTurnOffGroups { get; set; }
        public string MenuLabelUnlockGroupingOn { get; set; }
        public string MenuLabelUnsort { get; set; }

        /// <summary>The models shown (for a DataListView, the rows of the bound view); setting it calls SetObjects.</summary>
        public virtual IEnumerable Objects
        {
            get { return GetModels(); }
            set { SetObjects(value); }
        }

        public IList SelectedObjects
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (ListViewItem item in SelectedItems)
                    list.Add(((OLVListItem)item).RowObject);
                return list;
            }
            set { SelectObjects(value); }
        }

        public object SelectedObject
        {
            get { return SelectedItems.Count == 0 ? null : ((OLVListItem)SelectedItems[0]).RowObject; }
            set { SelectObjects(value == null ? new object[0] : new[] { value }); }
        }

        public OLVListItem SelectedItem
        {
            get { return SelectedItems.Count == 0 ? null : (OLVListItem)SelectedItems[0]; }
            set { SelectObjects(value == null ? new object[0] : new[] { value.RowObject }); }
        }

        public IList CheckedObjects
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (ListViewItem item in CheckedItems)
                    list.Add(((OLVListItem)item).RowObject);
                return list;
            }
            set
            {
                HashSet<object> keys = KeysOf(value);
                foreach (OLVListItem item in Items)
                    item.Checked = keys.Contains(KeyOf(item.RowObject));
            }
        }

        #endregion

        #region ISupportInitialize

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            if (allColumns.Count == 0)
                foreach (ColumnHeader ch in Columns)
                    if (ch is OLVColumn)
                        allColumns.Add((OLVColumn)ch);
            BuildList();
        }

        #endregion

        #region Models

        /// <summary>The models the list is built from, in order.</summary>
        protected virtual IEnumerable GetModels()
        {
            return objects.ToArray();
        }

        public void SetObjects(IEnumerable collection)
        {
            if (Marshal(() => SetObjects(collection)))
                return;
            objects.Clear();
            if (collection != null)
                foreach (object o in collection)
                    objects.Add(o);
            BuildList();
        }

        public void AddObject(object model)
        {
            AddObjects(new[] { model });
        }

        public void AddObjects(ICollection models)
        {
            InsertObjects(objects.Count, models);
        }

        public void InsertObjects(int index, ICollection models)
        {
            if (Marshal(() => InsertObjects(index, models)))
                return;
            List<object> added = new List<object>();
            foreach (object o in models)
                added.Add(o);
            objects.InsertRange(Math.Max(0, Math.Min(index, objects.Count)), added);
            BuildList();
        }

        public void RemoveObject(object model)
        {
            RemoveObjects(new[] { model });
        }

        public void RemoveObjects(ICollection models)
        {
            if (Marshal(() => RemoveObjects(models)))
                return;
            foreach (object o in models)
                objects.Remove(o);
            BuildList();
        }

        public void ClearObjects()
        {
            SetObjects(null);
        }

        public void RefreshObject(object model)
        {
            RefreshObjects(new[] { model });
        }

        public void RefreshObjects(IList models)
        {
            if (Marshal(() => RefreshObjects(models)))
                return;
            foreach (object o in models)
            {
                OLVListItem item = ModelToItem(o);
                if (item != null)
                    RefreshItem(item);
            }
        }

        public OLVListItem ModelToItem(object model)
        {
            if (model == null)
                return null;
            object key = KeyOf(model);
            foreach (OLVListItem item in Items)
                if (item.RowObject == model || KeyOf(item.RowObject) == key)
                    return item;
            return null;
        }

        public OLVListItem GetItem(int index)
        {
            return index >= 0 && index < Items.Count ? (OLVListItem)Items[index] : null;
        }

        public object GetModelObject(int index)
        {
            OLVListItem item = GetItem(index);
            return item == null ? null : item.RowObject;
        }

        public OLVColumn GetColumn(int index)
        {
            return index >= 0 && index < Columns.Count ? Columns[index] as OLVColumn : null;
        }

        public List<OLVColumn> ColumnsInDisplayOrder
        {
            get
            {
                List<OLVColumn> list = new List<OLVColumn>();
                foreach (ColumnHeader ch in Columns)
                    if (ch is OLVColumn)
                        list.Add((OLVColumn)ch);
                list.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
                return list;
            }
        }

        public int GetItemCount()
        {
            return Items.Count;
        }

        public OLVListSubItem GetSubItem(int index, int columnIndex)
        {
            OLVListItem item = GetItem(index);
            return item == null ? null : item.GetSubItem(columnIndex);
        }

        public void SelectObjects(IList models)
        {
            HashSet<object> keys = KeysOf(models);
            foreach (OLVListItem item in Items)
                item.Selected = keys.Contains(KeyOf(item.RowObject));
        }

        /// <summary>A DataRowView and its DataRow are the same model.</summary>
        protected static object KeyOf(object model)
        {
            DataRowView drv = model as DataRowView;
            return drv != null ? drv.Row : model;
        }

        static HashSet<object> KeysOf(IEnumerable models)
        {
            HashSet<object> keys = new HashSet<object>();
            if (models != null)
                foreach (object o in models)
                    if (o != null)
                        keys.Add(KeyOf(o));
            return keys;
        }

        /// <summary>Runs the call on the UI thread later when made from another thread.</summary>
        protected bool Marshal(MethodInvoker call)
        {
            // Here the call is queued with BeginInvoke and the caller returns at once, before the
            // list has changed; ObjectListView marshals these calls with Invoke and waits for them
            // to finish.
            if (!InvokeRequired || IsDisposed)
                return false;
            BeginInvoke(call);
            return true;
        }

        #endregion

        #region Building

        protected OLVListItem MakeItem(object model)
        {
            int n = Math.Max(1, Columns.Count);
            ListViewItem.ListViewSubItem[] subs = new ListViewItem.ListViewSubItem[n];
            for (int i = 0; i < n; i++)
            {
                OLVColumn column = GetColumn(i);
                subs[i] = new OLVListSubItem(column == null ? (model + "") : column.GetStringValue(model));
            }
            OLVListItem item = new OLVListItem(model, subs);
            SetItemImage(item);
            return item;
        }

        void SetItemImage(OLVListItem item)
        {
            OLVColumn column = GetColumn(0);
            if (column == null)
                return;
            object image = GetCellImage(column, item.RowObject);
            if (image is int)
                item.ImageIndex = (int)image;
            else if (image is string)
                item.ImageKey = (string)image;
        }

        static object GetCellImage(OLVColumn column, object model)
        {
            try
            {
                if (column.ImageGetter != null)
                    return column.ImageGetter(model);
                return OLVColumn.GetAspect(model, column.ImageAspectName);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>Recomputes the texts of one row from its model.</summary>
        public void RefreshItem(OLVListItem item)
        {
            if (item.SubItems.Count != Math.Max(1, Columns.Count))
            {
                BuildList();
                return;
            }
            for (int i = 0; i < Columns.Count; i++)
            {
                OLVColumn column = GetColumn(i);
                string text = column == null ? item.SubItems[i].Text : column.GetStringValue(item.RowObject);
                if (item.SubItems[i].Text != text)
                    item.SubItems[i].Text = text;
            }
            SetItemImage(item);
            Invalidate(item.Bounds);
        }

        /// <summary>Rebuilds every row from the models, keeping the selection.</summary>
        public virtual void BuildList()
        {
            if (initializing || IsDisposed || Marshal(BuildList))
                return;
            HashSet<object> selected = KeysOf(SelectedObjects);
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (object model in GetModels())
                if (!IsFiltering || modelFilter.Filter(model))
                    items.Add(MakeItem(model));
            BeginUpdate();
            try
            {
                Items.Clear();
                Items.AddRange(items.ToArray());
                GroupRows();
                if (selected.Count > 0)
                    foreach (OLVListItem item in Items)
                        if (selected.Contains(KeyOf(item.RowObject)))
                            item.Selected = true;
            }
            finally
            {
                EndUpdate();
            }
        }

        OLVColumn GroupByColumn
        {
            get
            {
                OLVColumn column = AlwaysGroupByColumn ?? PrimarySortColumn;
                return ShowGroups && View != View.List && column != null ? column : null;
            }
        }

        /// <summary>Groups the rows by the text of AlwaysGroupByColumn (else the sort column).</summary>
        public void BuildGroups()
        {
            if (initializing || IsDisposed)
                return;
            // Mono lays the list out on each change: none while rows still point at removed groups.
            BeginUpdate();
            try
            {
                GroupRows();
            }
            finally
            {
                EndUpdate();
            }
        }

        void GroupRows()
        {
            groupMap.Clear();
            Groups.Clear();
            OLVColumn column = GroupByColumn;
            if (column == null || Items.Count == 0)
                return;
            Dictionary<string, OLVGroup> map = new Dictionary<string, OLVGroup>();
            List<OLVGroup> groups = new List<OLVGroup>();
            foreach (OLVListItem item in Items)
            {
                string key = column.GetStringValue(item.RowObject);
                OLVGroup group;
                if (!map.TryGetValue(key, out group))
                {
                    map[key] = group = new OLVGroup(key);
                    group.SortValue = column.GetValue(item.RowObject);
                    groups.Add(group);
                }
                group.Items.Add(item);
            }
            bool descending = column == PrimarySortColumn && PrimarySortOrder == SortOrder.Descending;
            groups.Sort((a, b) => (descending ? -1 : 1) * CompareValues(a.SortValue, b.SortValue));
            CreateGroupsEventArgs args = new CreateGroupsEventArgs(groups);
            if (AboutToCreateGroups != null)
                AboutToCreateGroups(this, args);
            if (args.Canceled)
                return;
            foreach (OLVGroup group in args.Groups)
            {
                string header = ShowItemCountOnGroups ? group.Header + " (" + group.Items.Count + ")" : group.Header;
                group.ListViewGroup = new ListViewGroup(group.Key, header);
                Groups.Add(group.ListViewGroup);
                groupMap[group.Key] = group.ListViewGroup;
                foreach (OLVListItem item in group.Items)
                    item.Group = group.ListViewGroup;
            }
        }

        /// <summary>Puts a new row into its existing group; false when it needs a new group.</summary>
        protected bool PlaceInGroup(OLVListItem item)
        {
            OLVColumn column = GroupByColumn;
            if (column == null || Groups.Count == 0)
                return column == null;
            ListViewGroup group;
            if (!groupMap.TryGetValue(column.GetStringValue(item.RowObject), out group))
                return false;
            item.Group = group;
            return true;
        }

        static int CompareValues(object a, object b)
        {
            if (a == null || b == null)
                return a == null ? (b == null ? 0 : -1) : 1;
            try
            {
                return Comparer.Default.Compare(a, b);
            }
            catch (ArgumentException)
            {
                return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>Shows the columns of AllColumns whose IsVisible is true, then rebuilds the rows.</summary>
        public void RebuildColumns()
        {
            if (IsCellEditing)
                CancelCellEdit();
            BeginUpdate();
            try
            {
                Columns.Clear();
                foreach (OLVColumn column in allColumns)
                    if (column.IsVisible)
                        Columns.Add(column);
            }
            finally
            {
                EndUpdate();
            }
            BuildList();
        }

        /// <summary>
        /// Empty in this stub; ObjectListView clears the values chosen for filtering on every
        /// column and rebuilds the list.
        /// </summary>
        public void ResetColumnFiltering()
        {
        }

        #endregion

        #region Sorting

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            OLVColumn column = GetColumn(e.Column);
            if (column == null)
                return;
            SortOrder order = column == PrimarySortColumn && PrimarySortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            Sort(column, order);
        }

        public void Sort(OLVColumn column, SortOrder order)
        {
            PrimarySortColumn = column;
            PrimarySortOrder = order;
            if (CustomSorter != null)
            {
                CustomSorter(column, order);
                BuildGroups();
            }
            else
                SortModels(column, order);
        }

        /// <summary>Sorts the list itself when there is no CustomSorter.</summary>
        protected virtual void SortModels(OLVColumn column, SortOrder order)
        {
            int sign = order == SortOrder.Descending ? -1 : 1;
            List<KeyValuePair<object, object>> pairs = new List<KeyValuePair<object, object>>();
            foreach (object o in objects)
                pairs.Add(new KeyValuePair<object, object>(o, column.GetValue(o)));
            // A stable sort keeps equal rows in their order.
            List<KeyValuePair<object, object>> sorted = new List<KeyValuePair<object, object>>(
                System.Linq.Enumerable.OrderBy(pairs, p => p.Value, Comparer<object>.Create((a, b) => sign * CompareValues(a, b))));
            objects.Clear();
            foreach (KeyValuePair<object, object> p in sorted)
                objects.Add(p.Key);
            BuildList();
        }

        #endregion

        #region State

        /// <summary>Column visibility, width and order, and the sort, as bytes for RestoreState.</summary>
        public byte[] SaveState()
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(ms))
            {
                // The layout is this stub's own: column count, then visibility, width and display
                // index for each column, then the sort column's index and order. ObjectListView
                // serializes a state object instead, so bytes saved by one cannot be restored by
                // the other.
                w.Write(allColumns.Count);
                foreach (OLVColumn column in allColumns)
                {
                    w.Write(column.IsVisible);
                    w.Write(column.Width);
                    w.Write(column.ListView == this ? column.DisplayIndex : -1);
                }
                w.Write(allColumns.IndexOf(PrimarySortColumn));
                w.Write((int)PrimarySortOrder);
                w.Flush();
                return ms.ToArray();
            }
        }

        public bool RestoreState(byte[] state)
        {
            try
            {
                using (BinaryReader r = new BinaryReader(new MemoryStream(state)))
                {
                    if (r.ReadInt32() != allColumns.Count)
                        return false;
                    int[] order = new int[allColumns.Count];
                    foreach (OLVColumn column in allColumns)
                    {
                        column.IsVisible = r.ReadBoolean();
                        column.Width = r.ReadInt32();
                        order[allColumns.IndexOf(column)] = r.ReadInt32();
                    }
                    int sortIndex = r.ReadInt32();
                    SortOrder sortOrder = (SortOrder)r.ReadInt32();
                    RebuildColumns();
                    for (int i = 0; i < allColumns.Count; i++)
                        if (allColumns[i].ListView == this && order[i] >= 0 && order[i] < Columns.Count)
                            allColumns[i].DisplayIndex = order[i];
                    if (sortIndex >= 0 && sortIndex < allColumns.Count && sortOrder != SortOrder.None)
                        Sort(allColumns[sortIndex], sortOrder);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region Mouse, tooltips, hyperlinks, column menu

        bool HitCell(Point p, out OLVListItem item, out int column)
        {
            ListViewHitTestInfo hit = HitTest(p);
            item = hit.Item as OLVListItem;
            column = item == null || hit.SubItem == null ? -1 : item.SubItems.IndexOf(hit.SubItem);
            return item != null && column >= 0 && column < Columns.Count;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (CellToolTipShowing == null)
                return;
            OLVListItem item;
            int column;
            HitCell(e.Location, out item, out column);
            if (item == tipItem && column == tipColumn)
                return;
            tipItem = item;
            tipColumn = column;
            string text = null;
            if (item != null && column >= 0)
            {
                ToolTipShowingEventArgs args = new ToolTipShowingEventArgs(this, item, column);
                CellToolTipShowing(this, args);
                text = args.Text;
            }
            if (cellToolTip == null)
                cellToolTip = new ToolTip();
            cellToolTip.SetToolTip(this, text ?? "");
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            OLVListItem item;
            int column;
            if (e.Button != MouseButtons.Left || !HitCell(e.Location, out item, out column))
                return;
            OLVColumn olvColumn = GetColumn(column);
            if (UseHyperlinks && olvColumn.Hyperlink)
            {
                HyperlinkClickedEventArgs args = new HyperlinkClickedEventArgs(this, item, column);
                if (HyperlinkClicked != null)
                    HyperlinkClicked(this, args);
                if (!args.Handled && !string.IsNullOrEmpty(args.Url))
                {
                    try
                    {
                        Process.Start(args.Url);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else if (CellEditActivation == CellEditActivateMode.SingleClick)
                StartCellEdit(item, column);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            OLVListItem item;
            int column;
            if (CellEditActivation == CellEditActivateMode.DoubleClick && HitCell(e.Location, out item, out column))
                StartCellEdit(item, column);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The Menu key (or Shift+F10) on a selected row does what a right-click on it does; Mono sends
            // no WM_CONTEXTMENU for a key, and its ListView takes F10 for a letter of its type-ahead search.
            if ((e.KeyCode == Keys.Apps || e.KeyData == (Keys.Shift | Keys.F10)) && SelectedItem != null)
            {
                Rectangle row = SelectedItem.Bounds;
                Point screen = PointToScreen(new Point(row.Left, row.Bottom));
                Message m = Message.Create(Handle, 0x7B, Handle, (IntPtr)((screen.Y << 16) | (screen.X & 0xFFFF)));
                WndProc(ref m);
                e.Handled = e.SuppressKeyPress = true;
                return;
            }
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.F2 && CellEditActivation != CellEditActivateMode.None && SelectedItem != null)
                StartCellEdit(SelectedItem, 0);
        }

        protected override void WndProc(ref Message m)
        {
            // WM_CONTEXTMENU from the column header opens the column menu; from anywhere else it goes on to the
            // list's ContextMenuStrip. wParam is the window clicked: on Windows the rows are the list's own window
            // and the header a native one that no Control wraps; under Mono both are child windows of the list.
            if (m.Msg == 0x7B && View == View.Details && m.WParam != Handle && allColumns.Count > 0)
            {
                Control source = Control.FromHandle(m.WParam);
                if (source == null || source.GetType().Name == "HeaderControl")
                {
                    int lp = unchecked((int)(long)m.LParam);
                    ShowColumnSelectMenu(new Point((short)(lp & 0xFFFF), (short)(lp >> 16)));
                    return;
                }
            }
            base.WndProc(ref m);
        }

        void ShowColumnSelectMenu(Point screen)
        {
            if (columnMenu != null)
                columnMenu.Dispose();
            columnMenu = new ContextMenuStrip();
            foreach (OLVColumn column in allColumns)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem(column.Text);
                menuItem.Checked = column.IsVisible;
                menuItem.Enabled = column.Hideable && (!column.IsVisible || Columns.Count > 1);
                menuItem.Tag = column;
                menuItem.Click += delegate(object sender, EventArgs e)
                {
                    OLVColumn clicked = (OLVColumn)((ToolStripItem)sender).Tag;
                    clicked.IsVisible = !clicked.IsVisible;
                    RebuildColumns();
                    // Handlers find the list through the sender's ListView, so a hidden column
                    // is reported through a shown one.
                    if (ColumnSelectClicked != null)
                        ColumnSelectClicked(clicked.IsVisible ? clicked : GetColumn(0), EventArgs.Empty);
                };
                columnMenu.Items.Add(menuItem);
            }
            columnMenu.Show(screen);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (cellToolTip != null)
                    cellToolTip.Dispose();
                if (columnMenu != null)
                    columnMenu.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Cell editing

        /// <summary>Opens a TextBox over the cell; Enter or leaving it commits, Escape cancels.</summary>
        public void StartCellEdit(OLVListItem item, int subItemIndex)
        {
            OLVColumn column = GetColumn(subItemIndex);
            if (item == null || column == null || !column.IsEditable)
                return;
            if (IsCellEditing)
                FinishCellEdit();
            item.EnsureVisible();
            Rectangle r = item.SubItems[subItemIndex].Bounds;
            if (subItemIndex == 0)
                r.Width = column.Width;
            // This stub always edits with a plain TextBox, whereas ObjectListView picks the editor
            // control by the type of the cell's value.
            TextBox textBox = new TextBox();
            CellEditEventArgs args = new CellEditEventArgs(column, textBox, r, item, subItemIndex);
            textBox.Text = args.Value == null ? "" : args.Value.ToString();
            textBox.Bounds = r;
            if (CellEditStarting != null)
                CellEditStarting(this, args);
            if (args.Cancel)
            {
                textBox.Dispose();
                return;
            }
            cellEdit = args;
            args.Control.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    e.SuppressKeyPress = true;
                    if (e.KeyCode == Keys.Enter)
                        FinishCellEdit();
                    else
                        CancelCellEdit();
                }
            };
            args.Control.Leave += delegate
            {
                if (cellEdit == args && !FinishCellEdit())
                    CancelCellEdit();
            };
            Controls.Add(args.Control);
            args.Control.Focus();
            textBox.SelectAll();
        }

        /// <summary>Validates and writes the edited value; false (editor kept) when validation cancels.</summary>
        public bool FinishCellEdit()
        {
            CellEditEventArgs args = cellEdit;
            if (args == null)
                return true;
            args.NewValue = args.Control.Text;
            if (args.Value != null && !(args.Value is string))
            {
                try
                {
                    args.NewValue = Convert.ChangeType(args.Control.Text, args.Value.GetType());
                }
                catch (Exception)
                {
                }
            }
            args.Cancel = false;
            if (CellEditValidating != null)
                CellEditValidating(this, args);
            if (args.Cancel)
                return false;
            if (CellEditFinishing != null)
                CellEditFinishing(this, args);
            EndCellEdit();
            if (!args.Cancel)
            {
                try
                {
                    args.Column.PutValue(args.RowObject, args.NewValue);
                }
                catch (Exception)
                {
                }
                RefreshItem(args.ListViewItem);
            }
            return true;
        }

        public void CancelCellEdit()
        {
            CellEditEventArgs args = cellEdit;
            if (args == null)
                return;
            args.Cancel = true;
            if (CellEditFinishing != null)
                CellEditFinishing(this, args);
            EndCellEdit();
        }

        void EndCellEdit()
        {
            Control control = cellEdit.Control;
            cellEdit = null;
            Controls.Remove(control);
            control.Dispose();
            Focus();
        }

        #endregion

        #region Owner drawing

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            // Headers are always drawn by the system here and OwnerDrawnHeader is never read;
            // ObjectListView draws the headers itself when that property is true.
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // In Details view the cells are drawn one by one in OnDrawSubItem.
            e.DrawDefault = View != View.Details;
            base.OnDrawItem(e);
        }

        /// <summary>Draws a cell: background, check box, renderer or image, then text.</summary>
        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            base.OnDrawSubItem(e);
            OLVListItem item = e.Item as OLVListItem;
            OLVColumn column = GetColumn(e.ColumnIndex);
            if (item == null || column == null || e.SubItem == null)
            {
                e.DrawDefault = true;
                return;
            }
            Graphics g = e.Graphics;
            Rectangle r = e.Bounds;
            if (e.ColumnIndex == 0)
                r.Width = column.Width;
            bool selected = item.Selected && (Focused || !HideSelection) && (FullRowSelect || e.ColumnIndex == 0);
            Color back = selected ? SystemColors.Highlight
                : UseAlternatingBackColors && !AlternateRowBackColor.IsEmpty && item.Index % 2 == 1 ? AlternateRowBackColor : item.BackColor;
            using (SolidBrush brush = new SolidBrush(back))
                g.FillRectangle(brush, r);
            if (e.ColumnIndex == 0 && CheckBoxes)
            {
                CheckBoxRenderer.DrawCheckBox(g, new Point(r.X + 2, r.Y + (r.Height - 13) / 2),
                    item.Checked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
                r.X += 17;
                r.Width -= 17;
            }
            IRenderer renderer = column.Renderer ?? DefaultRenderer;
            if (renderer != null && renderer.RenderCell(g, r, column.GetValue(item.RowObject), this))
                return;
            // The image is drawn in every column, whatever ShowImagesOnSubItems holds;
            // ObjectListView shows images beyond the first column only when that property is true.
            object image = GetCellImage(column, item.RowObject);
            int w = image == null ? 0 : BaseRenderer.DrawImage(g, r, image, SmallImageList);
            if (w > 0)
            {
                r.X += w + 2;
                r.Width -= w + 2;
            }
            Color fore = selected ? SystemColors.HighlightText
                : UseHyperlinks && column.Hyperlink ? Color.Blue : item.ForeColor;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine
                | (column.TextAlign == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter
                : column.TextAlign == HorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left);
            TextRenderer.DrawText(g, e.SubItem.Text, item.Font, r, fore, flags);
        }

        #endregion
    }
}
