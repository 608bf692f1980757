/*
 * Builds its whole layout in the constructor. The form and a label that fills it share the same
 * drag and key handlers. Dropped text (Unicode first, then ANSI) and pasted clipboard text both go
 * to SendToDownloader. GetYouTubeUrls keeps the absolute http or https links whose host ends in
 * youtube.com. If any are found, they are handed together to Form1.Instance to open a downloader
 * tab.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AdminYourTube.UserControls;

namespace AdminYourTube.Forms
{
    /// <summary>
    /// Small window that stays on top and takes YouTube links dropped on it or pasted into it
    /// (Ctrl+V), and hands them to the downloader tab.
    /// </summary>
    public class frmUrlDrop : Form
    {
        private readonly Label lblDrop;

        public frmUrlDrop()
        {
            // Each newly built window replaces Instance.
            Instance = this;

            lblDrop = new Label();
            lblDrop.Dock = DockStyle.Fill;
            lblDrop.TextAlign = ContentAlignment.MiddleCenter;
            lblDrop.Text = "Drop or paste YouTube links here";
            // The label covers the whole client area and receives the drag events itself, so it
            // needs AllowDrop and the same handlers as the form.
            lblDrop.AllowDrop = true;
            lblDrop.DragEnter += new DragEventHandler(frmUrlDrop_DragEnter);
            lblDrop.DragDrop += new DragEventHandler(frmUrlDrop_DragDrop);

            this.Text = "YouTube Downloader";
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.TopMost = true;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(180, 80);
            this.StartPosition = FormStartPosition.Manual;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Must follow the ClientSize line because it uses the outer Width and Height. For
            // example, a 200 by 110 window on a 1920 by 1040 working area goes to (1710, 920), 10
            // pixels in from the bottom-right corner.
            this.Location = new Point(area.Right - this.Width - 10, area.Bottom - this.Height - 10);
            this.AllowDrop = true;
            // The form's KeyDown sees keys before any child control does.
            this.KeyPreview = true;
            this.DragEnter += new DragEventHandler(frmUrlDrop_DragEnter);
            this.DragDrop += new DragEventHandler(frmUrlDrop_DragDrop);
            this.KeyDown += new KeyEventHandler(frmUrlDrop_KeyDown);
            this.Controls.Add(lblDrop);
        }

        /// <summary>
        /// The window made last.
        /// </summary>
        public static frmUrlDrop Instance { get; private set; }

        private void frmUrlDrop_DragEnter(object sender, DragEventArgs e)
        {
            // Only text is accepted. Other data, such as files, gets the no-drop cursor, so
            // DragDrop is not raised for it.
            e.Effect = e.Data.GetDataPresent(DataFormats.UnicodeText) || e.Data.GetDataPresent(DataFormats.Text) ?
                DragDropEffects.Copy : DragDropEffects.None;
        }

        private void frmUrlDrop_DragDrop(object sender, DragEventArgs e)
        {
            // If neither format yields a string, text is null, which GetYouTubeUrls treats as
            // empty.
            string text = (e.Data.GetData(DataFormats.UnicodeText) ?? e.Data.GetData(DataFormats.Text)) as string;
            SendToDownloader(text);
        }

        private void frmUrlDrop_KeyDown(object sender, KeyEventArgs e)
        {
            // Both Ctrl+V and Shift+Insert paste.
            if ((e.Control && e.KeyCode == Keys.V) || (e.Shift && e.KeyCode == Keys.Insert))
            {
                e.Handled = true;
                // An empty clipboard gives empty text and so no links.
                SendToDownloader(Clipboard.GetText());
            }
        }

        /// <summary>
        /// Opens (or appends to) the downloader tab with every YouTube link found in the text.
        /// </summary>
        private void SendToDownloader(string text)
        {
            // Errors from opening the tab are shown to the user instead of escaping the event
            // handler.
            try
            {
                string[] urls = GetYouTubeUrls(text);
                if (urls.Length == 0)
                    return;
                Form1.Instance.NewTab(true, typeof(ctrYouTubeDownloader), new Parameters(urls));
            }
            catch (Exception ex)
            {
                Helper.ShowErrorMessage(ex);
            }
        }

        private static string[] GetYouTubeUrls(string text)
        {
            List<string> urls = new List<string>();
            foreach (string part in (text ?? "").Split(new char[] { ' ', '\t', '\r', '\n', '"', '\'', '<', '>' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Uri uri;
                if (Uri.TryCreate(part, UriKind.Absolute, out uri)
                    && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                    && uri.Host.EndsWith("youtube.com", StringComparison.OrdinalIgnoreCase)
                    && !urls.Contains(part))
                {
                    // Duplicates are dropped by exact text, and the first-seen order is kept.
                    urls.Add(part);
                }
            }
            return urls.ToArray();
        }
    }
}
