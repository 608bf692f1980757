/*
 * Paints a header by hand: the image is centred vertically at the left, a 14 point bold title sits
 * beside it, and the description is word-wrapped below the title. Each setter stores its value and
 * calls Invalidate, so any change repaints the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AdminYourTube.UserControls
{
    /// <summary>
    /// A page header: an image on the left, a title and a description beside it.
    /// </summary>
    public class ctrHeader : UserControl
    {
        private Image _Image;
        private string _Title = "";
        private string _Description = "";
        private Color _TitleColor = SystemColors.ControlText;
        private Color _DescriptionColor = SystemColors.ControlText;

        public ctrHeader()
        {
            // Double buffering avoids flicker, and ResizeRedraw repaints on each resize so the
            // wrapped description reflows to the new width.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Image Image
        {
            get { return _Image; }
            set { _Image = value; Invalidate(); }
        }

        public string Title
        {
            get { return _Title; }
            set { _Title = value ?? ""; Invalidate(); }
        }

        public Color TitleColor
        {
            get { return _TitleColor; }
            set { _TitleColor = value; Invalidate(); }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value ?? ""; Invalidate(); }
        }

        public Color DescriptionColor
        {
            get { return _DescriptionColor; }
            set { _DescriptionColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = 8;
            if (_Image != null)
            {
                // Max(0, ...) keeps an image taller than the control at the top, not above it; for
                // example, a height of 40 and a 32 pixel image give y 4.
                e.Graphics.DrawImage(_Image, x, Math.Max(0, (Height - _Image.Height) / 2), _Image.Width, _Image.Height);
                x += _Image.Width + 8;
            }
            using (Font titleFont = new Font(Font.FontFamily, 14F, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, _Title, titleFont, new Point(x, 8), _TitleColor);
                // The description starts 4 pixels below the title's line height. Its box is
                // clamped to 0 so that a narrow control yields an empty box, not a negative one.
                int top = 8 + titleFont.Height + 4;
                TextRenderer.DrawText(e.Graphics, _Description, Font,
                    new Rectangle(x, top, Math.Max(0, Width - x - 8), Math.Max(0, Height - top)),
                    _DescriptionColor, TextFormatFlags.WordBreak);
            }
        }
    }
}
