// Stands in for the ObjectListView library (BrightIdeasSoftware): DataListView, an ObjectListView bound to a DataView.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// Shows the rows of a DataView (or a DataTable's DefaultView) as DataRowView models, in view
    /// order, and follows its ListChanged. Changes made on other threads are applied on the UI
    /// thread later, in one batch.
    /// </summary>
    public class DataListView : ObjectListView
    {
        readonly int uiThreadId = Thread.CurrentThread.ManagedThreadId;
        object dataSource;
        IBindingList boundList;
        // 0 = nothing pending, 1 = refresh texts, 2 = rebuild; touched only under lock (this).
        int pending;
        bool posted;

        /// <summary>The object set (returned as is); a DataView, DataTable or IBindingList.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (boundList != null)
                    boundList.ListChanged -= BoundList_ListChanged;
                dataSource = value;
                boundList = Resolve(value);
                if (boundList != null)
                    boundList.ListChanged += BoundList_ListChanged;
                BuildList();
            }
        }

        IBindingList Resolve(object source)
        {
            DataTable table = source as DataTable;
            if (table != null)
                return table.DefaultView;
            return source as IBindingList;
        }

        protected override IEnumerable GetModels()
        {
            ArrayList models = new ArrayList();
            if (boundList == null)
                return models;
            try
            {
                for (int i = 0; i < boundList.Count; i++)
                    models.Add(boundList[i]);
            }
            catch (Exception)
            {
                // The view changed under a worker thread; the ListChanged that follows rebuilds.
            }
            return models;
        }

        public override IEnumerable Objects
        {
            get { return GetModels(); }
            set { DataSource = value; }
        }

        /// <summary>Without a CustomSorter, header clicks sort the bound view.</summary>
        protected override void SortModels(OLVColumn column, SortOrder order)
        {
            DataView view = boundList as DataView;
            if (view != null && !string.IsNullOrEmpty(column.AspectName) && view.Table.Columns.Contains(column.AspectName))
                view.Sort = "[" + column.AspectName + "]" + (order == SortOrder.Descending ? " DESC" : "");
        }

        void BoundList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (sender != boundList)
                return;
            if (Thread.CurrentThread.ManagedThreadId != uiThreadId)
            {
                lock (this)
                {
                    pending = Math.Max(pending, e.ListChangedType == ListChangedType.ItemChanged ? 1 : 2);
                    if (posted || !IsHandleCreated || IsDisposed)
                        return;
                    posted = true;
                }
                try
                {
                    BeginInvoke((MethodInvoker)delegate { ApplyPending(); });
                }
                catch (InvalidOperationException)
                {
                    // The handle went away meanwhile; OnHandleCreated applies the change.
                    lock (this)
                        posted = false;
                }
                return;
            }
            if (ApplyPending())
                return;
            if (IsCellEditing)
                CancelCellEdit();
            int n = e.NewIndex;
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    if (IsFiltering || n < 0 || n > Items.Count || Items.Count + 1 != boundList.Count)
                        break;
                    OLVListItem item = MakeItem(boundList[n]);
                    Items.Insert(n, item);
                    if (!PlaceInGroup(item))
                        BuildGroups();
                    return;
                case ListChangedType.ItemDeleted:
                    if (IsFiltering || n < 0 || n >= Items.Count || Items.Count - 1 != boundList.Count)
                        break;
                    Items.RemoveAt(n);
                    return;
                case ListChangedType.ItemChanged:
                    if (IsFiltering || n < 0 || n >= Items.Count || Items.Count != boundList.Count)
                        break;
                    ((OLVListItem)Items[n]).RowObject = boundList[n];
                    RefreshItem((OLVListItem)Items[n]);
                    return;
            }
            BuildList();
        }

        /// <summary>Applies the changes that came from other threads; true when it rebuilt the list.</summary>
        bool ApplyPending()
        {
            int what;
            lock (this)
            {
                what = pending;
                pending = 0;
                posted = false;
            }
            if (what == 0 || IsDisposed)
                return false;
            if (what == 1 && !IsFiltering && boundList != null && Items.Count == boundList.Count
                && (Items.Count == 0 || Items[0].SubItems.Count == Math.Max(1, Columns.Count)))
            {
                for (int i = 0; i < Items.Count; i++)
                    RefreshItem((OLVListItem)Items[i]);
                return false;
            }
            BuildList();
            return true;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyPending();
        }
    }
}
