// Stands in for the ObjectListView library (BrightIdeasSoftware): cell renderers and model filters.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// Lets cells be drawn by pluggable renderers and rows be kept by model filters;
    /// TextMatchFilter keeps a row when any searchable OLVColumn's string value contains, starts
    /// with or matches its text, ignoring case.
    /// </summary>
    public interface IRenderer
    {
        /// <summary>Draws a cell's aspect value; false lets the list draw the cell as text.</summary>
        bool RenderCell(Graphics g, Rectangle r, object value, ObjectListView listView);
    }

    public class BaseRenderer : IRenderer
    {
        public virtual bool RenderCell(Graphics g, Rectangle r, object value, ObjectListView listView)
        {
            // This stub draws nothing and returns false so the list falls back to plain text,
            // unlike the library's BaseRenderer, which draws the cell's text and image itself.
            return false;
        }

        /// <summary>Draws an Image, or an int index / string key into imageList; returns the width used.</summary>
        internal static int DrawImage(Graphics g, Rectangle r, object image, ImageList imageList)
        {
            Image img = image as Image;
            if (img != null)
            {
                int h = Math.Min(img.Height, r.Height);
                int w = img.Width * h / Math.Max(1, img.Height);
                g.DrawImage(img, r.X, r.Y + (r.Height - h) / 2, w, h);
                return w;
            }
            if (imageList == null)
                return 0;
            int index = image is int ? (int)image : image is string ? imageList.Images.IndexOfKey((string)image) : -1;
            if (index < 0 || index >= imageList.Images.Count)
                return 0;
            imageList.Draw(g, r.X, r.Y + (r.Height - imageList.ImageSize.Height) / 2, index);
            return imageList.ImageSize.Width;
        }
    }

    /// <summary>Draws the aspect value as a bar filled to value / MaximumValue.</summary>
    public class BarRenderer : BaseRenderer
    {
        public BarRenderer()
        {
            FillColor = Color.BlueViolet;
            GradientEndColor = Color.DarkBlue;
            FrameColor = Color.Gray;
            MaximumValue = 100;
        }

        public Color FillColor { get; set; }
        public Color GradientStartColor { get; set; }
        public Color GradientEndColor { get; set; }
        public Color FrameColor { get; set; }
        public double MinimumValue { get; set; }
        public double MaximumValue { get; set; }

        public override bool RenderCell(Graphics g, Rectangle r, object value, ObjectListView listView)
        {
            double v;
            try
            {
                v = value == null ? MinimumValue : Convert.ToDouble(value);
            }
            catch
            {
                return false;
            }
            Rectangle frame = Rectangle.Inflate(r, -2, -3);
            if (frame.Width <= 2 || frame.Height <= 2)
                return true;
            double range = MaximumValue - MinimumValue;
            double fraction = range <= 0 ? 0 : Math.Max(0, Math.Min(1, (v - MinimumValue) / range));
            Rectangle fill = new Rectangle(frame.X + 1, frame.Y + 1, (int)((frame.Width - 1) * fraction), frame.Height - 1);
            if (fill.Width > 0)
            {
                Color start = GradientStartColor.IsEmpty ? FillColor : GradientStartColor;
                using (Brush b = GradientEndColor.IsEmpty ? (Brush)new SolidBrush(start)
                    : new LinearGradientBrush(frame, start, GradientEndColor, LinearGradientMode.Horizontal))
                    g.FillRectangle(b, fill);
            }
            using (Pen p = new Pen(FrameColor))
                g.DrawRectangle(p, frame);
            return true;
        }
    }

    /// <summary>Draws the image mapped to the aspect value (an Image, or an index/key into ImageList).</summary>
    public class MappedImageRenderer : BaseRenderer
    {
        readonly Hashtable map = new Hashtable();

        public ImageList ImageList { get; set; }

        public void Add(object value, object image)
        {
            if (value != null)
                map[value] = image;
        }

        public object GetImage(object value)
        {
            if (value == null)
                return null;
            return map.ContainsKey(value) ? map[value] : map[value.ToString()];
        }

        public override bool RenderCell(Graphics g, Rectangle r, object value, ObjectListView listView)
        {
            DrawImage(g, r, GetImage(value), ImageList ?? listView.SmallImageList);
            return true;
        }
    }

    /// <summary>Draws text like the default; kept to carry the filter that IControl gives it.</summary>
    public class HighlightTextRenderer : BaseRenderer
    {
        /// <summary>
        /// Nothing here overrides RenderCell, so this stub draws cells as plain text with no
        /// highlighting, unlike the library's HighlightTextRenderer, which highlights the text its
        /// filter matched.
        /// </summary>
        public HighlightTextRenderer()
        {
        }

        public HighlightTextRenderer(TextMatchFilter filter)
        {
            Filter = filter;
        }

        public TextMatchFilter Filter { get; set; }
    }

    public interface IModelFilter
    {
        bool Filter(object modelObject);
    }

    /// <summary>Keeps models whose text in any searchable column matches.</summary>
    public class TextMatchFilter : IModelFilter
    {
        readonly ObjectListView listView;
        readonly string text;
        readonly int kind;
        Regex regex;

        public TextMatchFilter(ObjectListView olv, string text)
            : this(olv, text, 0)
        {
        }

        TextMatchFilter(ObjectListView olv, string text, int kind)
        {
            listView = olv;
            this.text = text ?? "";
            this.kind = kind;
            if (kind == 2)
            {
                try
                {
                    regex = new Regex(this.text, RegexOptions.IgnoreCase);
                }
                catch (ArgumentException)
                {
                    this.kind = 0;
                }
            }
        }

        public static TextMatchFilter Contains(ObjectListView olv, string text)
        {
            return new TextMatchFilter(olv, text, 0);
        }

        public static TextMatchFilter Prefix(ObjectListView olv, string text)
        {
            return new TextMatchFilter(olv, text, 1);
        }

        public static TextMatchFilter Regex(ObjectListView olv, string text)
        {
            return new TextMatchFilter(olv, text, 2);
        }

        public bool Filter(object modelObject)
        {
            if (text.Length == 0 || listView == null)
                return true;
            foreach (ColumnHeader ch in listView.Columns)
            {
                OLVColumn column = ch as OLVColumn;
                if (column == null || !column.Searchable)
                    continue;
                string s = column.GetStringValue(modelObject);
                if (kind == 2 ? regex.IsMatch(s)
                    : kind == 1 ? s.StartsWith(text, StringComparison.CurrentCultureIgnoreCase)
                    : s.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    return true;
            }
            return false;
        }
    }
}
