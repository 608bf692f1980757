// Stands in for the ObjectListView library (BrightIdeasSoftware): OLVColumn, a column that reads its cells from the model.
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class OLVColumn : ColumnHeader
    {
        public OLVColumn()
        {
            IsEditable = true;
            IsVisible = true;
            Hideable = true;
            Groupable = true;
            Searchable = true;
            UseFiltering = true;
            MinimumWidth = -1;
            MaximumWidth = -1;
        }

        /// <summary>Name of the model property (or DataRowView column) the cell shows.</summary>
        public string AspectName { get; set; }
        public AspectGetterDelegate AspectGetter { get; set; }
        public AspectPutterDelegate AspectPutter { get; set; }
        public AspectToStringConverterDelegate AspectToStringConverter { get; set; }
        public string AspectToStringFormat { get; set; }
        public ImageGetterDelegate ImageGetter { get; set; }
        public string ImageAspectName { get; set; }
        public IRenderer Renderer { get; set; }
        public bool Hyperlink { get; set; }
        public bool IsEditable { get; set; }
        /// <summary>False keeps the column in AllColumns only; RebuildColumns applies a change.</summary>
        public bool IsVisible { get; set; }
        public bool CheckBoxes { get; set; }
        public bool Groupable { get; set; }
        public bool Hideable { get; set; }
        public bool Searchable { get; set; }
        public bool UseFiltering { get; set; }
        public bool IsTileViewColumn { get; set; }
        public HorizontalAlignment HeaderTextAlign { get; set; }
        public int MinimumWidth { get; set; }
        public int MaximumWidth { get; set; }

        /// <summary>The aspect value of a model; DBNull is given as null.</summary>
        public object GetValue(object rowObject)
        {
            if (AspectGetter != null)
                return AspectGetter(rowObject);
            return GetAspect(rowObject, AspectName);
        }

        public string GetStringValue(object rowObject)
        {
            return ValueToString(GetValue(rowObject));
        }

        public string ValueToString(object value)
        {
            try
            {
                if (AspectToStringConverter != null)
                    return AspectToStringConverter(value) ?? "";
                if (value == null)
                    return "";
                if (!string.IsNullOrEmpty(AspectToStringFormat))
                    return string.Format(AspectToStringFormat, value);
                return value.ToString();
            }
            catch
            {
                return value == null ? "" : value.ToString();
            }
        }

        /// <summary>Writes an edited value back to the model, converted to the aspect's type.</summary>
        public void PutValue(object rowObject, object newValue)
        {
            if (AspectPutter != null)
            {
                AspectPutter(rowObject, newValue);
                return;
            }
            if (string.IsNullOrEmpty(AspectName) || rowObject == null)
                return;
            DataRowView drv = rowObject as DataRowView;
            if (drv != null && drv.Row.Table.Columns.Contains(AspectName))
            {
                DataColumn dc = drv.Row.Table.Columns[AspectName];
                drv.Row[dc] = newValue == null ? DBNull.Value : Convert.ChangeType(newValue, dc.DataType);
                return;
            }
            object target = drv != null ? drv.Row : rowObject;
            PropertyInfo pi = target.GetType().GetProperty(AspectName);
            if (pi != null && pi.CanWrite)
                pi.SetValue(target, newValue == null ? null : Convert.ChangeType(newValue, Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType), null);
        }

        /// <summary>Reads a named value: a DataRowView column, else a property or field of the model (or its row).</summary>
        internal static object GetAspect(object rowObject, string name)
        {
            // Only a single property or field name is looked up, so a dotted aspect such as
            // "Owner.Name" gives null in this stub, whereas ObjectListView follows each part of a
            // dotted path.
            if (rowObject == null || string.IsNullOrEmpty(name))
                return null;
            try
            {
                DataRowView drv = rowObject as DataRowView;
                if (drv != null)
                {
                    if (drv.Row.Table.Columns.Contains(name))
                    {
                        object v = drv[name];
                        return v == DBNull.Value ? null : v;
                    }
                    rowObject = drv.Row;
                }
                Type t = rowObject.GetType();
                PropertyInfo pi = t.GetProperty(name);
                if (pi != null)
                    return pi.GetValue(rowObject, null);
                FieldInfo fi = t.GetField(name);
                return fi == null ? null : fi.GetValue(rowObject);
            }
            catch
            {
                return null;
            }
        }
    }
}
