// Stands in for the ObjectListView library (BrightIdeasSoftware): delegates, event args, items and groups.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// Declares the delegates, event-argument types, rows and groups that list-view code compiles
    /// against. Each per-cell argument object fills its column, sub-item and model from the list
    /// and item it is given, and a null item leaves sub-item and model null. CellEditEventArgs
    /// reads its starting Value through the column's GetValue for the row's model.
    /// </summary>
    public delegate object AspectGetterDelegate(object rowObject);
    public delegate void AspectPutterDelegate(object rowObject, object newValue);
    public delegate string AspectToStringConverterDelegate(object value);
    public delegate object ImageGetterDelegate(object rowObject);
    public delegate void SortDelegate(OLVColumn column, SortOrder sortOrder);
    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);

    /// <summary>A row of an ObjectListView; RowObject is the model it shows.</summary>
    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            RowObject = rowObject;
        }

        public OLVListItem(object rowObject, ListViewSubItem[] subItems)
            : base(subItems, -1)
        {
            RowObject = rowObject;
        }

        public object RowObject { get; set; }

        public OLVListSubItem GetSubItem(int index)
        {
            return index >= 0 && index < SubItems.Count ? SubItems[index] as OLVListSubItem : null;
        }
    }

    public class OLVListSubItem : ListViewItem.ListViewSubItem
    {
        public OLVListSubItem(string text)
        {
            Text = text;
        }
    }

    /// <summary>A group built by BuildGroups; handlers of AboutToCreateGroups may change Header.</summary>
    public class OLVGroup
    {
        public OLVGroup(string key)
        {
            Key = key;
            Header = key;
            Items = new List<OLVListItem>();
        }

        public string Key { get; set; }
        public string Header { get; set; }
        public object SortValue { get; set; }
        public List<OLVListItem> Items { get; private set; }
        public ListViewGroup ListViewGroup { get; set; }
    }

    public class CreateGroupsEventArgs : EventArgs
    {
        public CreateGroupsEventArgs(List<OLVGroup> groups)
        {
            Groups = groups;
        }

        public List<OLVGroup> Groups { get; set; }
        public bool Canceled { get; set; }
    }

    /// <summary>Base of the per-cell event args: the list, item, column and model of a cell.</summary>
    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(ObjectListView listView, OLVListItem item, int columnIndex)
        {
            ListView = listView;
            Item = item;
            ColumnIndex = columnIndex;
            Column = listView.GetColumn(columnIndex);
            SubItem = item == null ? null : item.GetSubItem(columnIndex);
            Model = item == null ? null : item.RowObject;
        }

        public ObjectListView ListView { get; private set; }
        public OLVListItem Item { get; private set; }
        public OLVListSubItem SubItem { get; private set; }
        public OLVColumn Column { get; private set; }
        public int ColumnIndex { get; private set; }
        public object Model { get; private set; }
        public bool Handled { get; set; }
    }

    public class ToolTipShowingEventArgs : CellEventArgs
    {
        public ToolTipShowingEventArgs(ObjectListView listView, OLVListItem item, int columnIndex)
            : base(listView, item, columnIndex)
        {
        }

        public string Text { get; set; }
    }

    public class HyperlinkClickedEventArgs : CellEventArgs
    {
        public HyperlinkClickedEventArgs(ObjectListView listView, OLVListItem item, int columnIndex)
            : base(listView, item, columnIndex)
        {
            Url = SubItem == null ? null : SubItem.Text;
        }

        public string Url { get; set; }
    }

    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(OLVColumn column, Control control, Rectangle cellBounds, OLVListItem item, int subItemIndex)
        {
            Column = column;
            Control = control;
            CellBounds = cellBounds;
            ListViewItem = item;
            SubItemIndex = subItemIndex;
            RowObject = item.RowObject;
            Value = column.GetValue(RowObject);
        }

        public bool Cancel { get; set; }
        public Control Control { get; set; }
        public OLVColumn Column { get; private set; }
        public Rectangle CellBounds { get; private set; }
        public OLVListItem ListViewItem { get; private set; }
        public int SubItemIndex { get; private set; }
        public object RowObject { get; private set; }
        public object Value { get; private set; }
        public object NewValue { get; set; }
        public ObjectListView ListView { get { return Column.ListView as ObjectListView; } }
    }
}
