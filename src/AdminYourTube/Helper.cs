using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Win32;

namespace AdminYourTube
{
    /// <summary>
    /// Shared helpers of the program: messages, list views, text and address handling.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Section of Settingx.Instance.Manger that keeps the list layouts, one entry per list.
        /// </summary>
        private const string ListViewSettingsSection = "ListViewSettings";

        #region Messages

        /// <summary>
        /// Shows the error to the user. Errors raised through reflection (Activator, Invoke) are
        /// shown with the message of the inner error that caused them.
        /// </summary>
        public static void ShowErrorMessage(this Exception ex)
        {
            while (ex is TargetInvocationException && ex.InnerException != null)
                ex = ex.InnerException;
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Opens the YouTube page that writes a message to the user, with the subject and, when a
        /// template is given, the template text as the message.
        /// The meaning of the last argument is not known; both callers' choices open the page.
        /// </summary>
        public static void SendMessage(Control owner, string userName, string subject, MessageTemplate template, bool flag)
        {
            string url = "http://www.youtube.com/inbox?action_compose=1&to_users=" + URLEncode(userName)
                + "&subject=" + URLEncode(subject);
            if (template != null)
                url += "&message=" + URLEncode(template.Message);
            Process.Start(url);
        }

        #endregion

        #region Session

        /// <summary>
        /// True while a YouTube user is logged in.
        /// </summary>
        public static bool IsLogin
        {
            get { return Globals.IsLoggedIn; }
        }

        #endregion

        #region List views

        /// <summary>
        /// Fills the menu item with one sub-item per column of the list; a sub-item copies that
        /// column's values of the selected rows to the clipboard, one row a line.
        /// </summary>
        public static void GenerateCopyColumnsItems(ToolStripMenuItem menuItem, ObjectListView listView)
        {
            menuItem.DropDownItems.Clear();
            foreach (OLVColumn column in listView.AllColumns)
            {
                string text = string.IsNullOrEmpty(column.Text) ? column.AspectName : column.Text;
                ToolStripMenuItem item = new ToolStripMenuItem(text);
                item.Click += delegate(object sender, EventArgs e)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (object model in listView.SelectedObjects)
                    {
                        if (sb.Length > 0) sb.Append(Environment.NewLine);
                        sb.Append(column.GetStringValue(model));
                    }
                    if (sb.Length > 0)
                        Clipboard.SetText(sb.ToString());
                };
                menuItem.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// The rows of the list in their shown order (all, or only the selected ones) as a table
        /// with one column per shown list column. A column is named by its AspectName, which is
        /// the ColumnName of the bound DataTable, so Project.ReportColumns applies to it; its
        /// caption is the column header.
        /// </summary>
        public static DataTable ListviewToDataTable(ObjectListView listView, bool selectedOnly)
        {
            DataTable table = new DataTable();
            List<OLVColumn> columns = new List<OLVColumn>();
            foreach (OLVColumn column in listView.ColumnsInDisplayOrder)
            {
                string name = string.IsNullOrEmpty(column.AspectName) ? column.Text : column.AspectName;
                if (table.Columns.Contains(name)) continue;
                DataColumn dataColumn = table.Columns.Add(name, typeof(object));
                dataColumn.Caption = string.IsNullOrEmpty(column.Text) ? name : column.Text;
                columns.Add(column);
            }

            List<int> indices = new List<int>();
            if (selectedOnly)
            {
                foreach (int index in listView.SelectedIndices) indices.Add(index);
                indices.Sort();
            }
            else
                for (int i = 0; i < listView.GetItemCount(); i++) indices.Add(i);

            foreach (int index in indices)
            {
                object model = listView.GetModelObject(index);
                DataRow row = table.NewRow();
                for (int i = 0; i < columns.Count; i++)
                    row[i] = columns[i].GetValue(model) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// Keeps the layout of the list (columns, widths, order, sorting) under the type name of
        /// the control that owns it, and writes the settings file.
        /// </summary>
        public static void SaveListViewSettings(ObjectListView listView, string ownerTypeName)
        {
            StoreListViewState(listView, ownerTypeName);
            Settingx.Instance.Save();
        }

        /// <summary>
        /// Restores the layout kept by SaveListViewSettings, if any.
        /// </summary>
        public static void LoadListViewSettings(ObjectListView listView, string ownerTypeName)
        {
            string state = Settingx.Instance.Manger.GetValue(ListViewSettingsSection, ListViewEntry(listView, ownerTypeName));
            if (!string.IsNullOrEmpty(state))
                listView.RestoreState(Convert.FromBase64String(state));
        }

        /// <summary>
        /// Keeps the layout of the column's list after a column was shown, hidden or resized;
        /// the settings file is written with the other settings.
        /// </summary>
        public static void SaveListColumn(OLVColumn column, string ownerTypeName)
        {
            ObjectListView listView = column.ListView as ObjectListView;
            if (listView != null)
                StoreListViewState(listView, ownerTypeName);
        }

        private static void StoreListViewState(ObjectListView listView, string ownerTypeName)
        {
            Settingx.Instance.Manger.SetValue(ListViewSettingsSection, ListViewEntry(listView, ownerTypeName),
                Convert.ToBase64String(listView.SaveState()));
        }

        private static string ListViewEntry(ObjectListView listView, string ownerTypeName)
        {
            return ownerTypeName + "." + listView.Name;
        }

        #endregion

        #region Types

        /// <summary>
        /// The UIType attribute of the row type, or null.
        /// </summary>
        public static UITypeAttribute GetUIType(Type type)
        {
            if (type == null) return null;
            return Attribute.GetCustomAttribute(type, typeof(UITypeAttribute), true) as UITypeAttribute;
        }

        /// <summary>
        /// A column caption from a property name: "DownloadUrl" gives "Download Url", "URLRank"
        /// gives "URL Rank".
        /// </summary>
        public static string FormatTitle(string propertyName)
        {
            return Regex.Replace(propertyName.Replace("_", " "), "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
        }

        #endregion

        #region Text

        /// <summary>
        /// A number for display: thousands grouped, at most two decimals.
        /// </summary>
        public static string FormatNum(double num)
        {
            return num.ToString("#,##0.##");
        }

        /// <summary>
        /// "ViewCount" gives "viewCount".
        /// </summary>
        public static string ToLowerFirstLetter(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            return char.ToLower(text[0]) + text.Substring(1);
        }

        public static int CountWords(string text)
        {
            if (string.IsNullOrEmpty(text)) return 0;
            return text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Length;
        }

        /// <summary>
        /// Undoes the escapes of script and page text: \uXXXX sequences and HTML entities.
        /// </summary>
        public static string DecodeString(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            text = Regex.Replace(text, @"\\u([0-9a-fA-F]{4})",
                m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
            return HttpUtility.HtmlDecode(text);
        }

        /// <summary>
        /// The text without its HTML tags, entities decoded.
        /// </summary>
        public static string StripHTML(string html)
        {
            if (string.IsNullOrEmpty(html)) return "";
            return HttpUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", "")).Trim();
        }

        /// <summary>
        /// The text cut at each of the separator characters; the result has at least one element.
        /// </summary>
        public static string[] DeContact(string separators, string text)
        {
            return (text ?? "").Split(separators.ToCharArray());
        }

        /// <summary>
        /// The text cut at each occurrence of the separator string.
        /// </summary>
        public static string[] Split(string text, string separator)
        {
            return text.Split(new string[] { separator }, StringSplitOptions.None);
        }

        /// <summary>
        /// The text between the first <paramref name="start"/> found from
        /// <paramref name="fromIndex"/> on and the next <paramref name="end"/>; "" when either is
        /// missing.
        /// </summary>
        public static string GetTxtBtwn(string text, string start, string end, int fromIndex)
        {
            if (string.IsNullOrEmpty(text) || fromIndex < 0 || fromIndex >= text.Length) return "";
            int i = text.IndexOf(start, fromIndex, StringComparison.Ordinal);
            if (i < 0) return "";
            i += start.Length;
            int j = text.IndexOf(end, i, StringComparison.Ordinal);
            if (j < 0) return "";
            return text.Substring(i, j - i);
        }

        /// <summary>
        /// The text between the last <paramref name="start"/> that begins at or before
        /// <paramref name="index"/> and the next <paramref name="end"/> after it; "" when either
        /// is missing.
        /// </summary>
        public static string GetLastTxtBtwn(string text, string start, string end, int index)
        {
            if (string.IsNullOrEmpty(text) || index < 0) return "";
            int from = Math.Min(index + start.Length - 1, text.Length - 1);
            int i = text.LastIndexOf(start, from, StringComparison.Ordinal);
            if (i < 0) return "";
            i += start.Length;
            int j = text.IndexOf(end, i, StringComparison.Ordinal);
            if (j < 0) return "";
            return text.Substring(i, j - i);
        }

        #endregion

        #region Addresses and files

        /// <summary>
        /// True when the text holds a web address (http:, https: or www.); false for null.
        /// </summary>
        public static bool IsContainsUrl(string text)
        {
            if (string.IsNullOrEmpty(text)) return false;
            return Regex.IsMatch(text, @"https?:|www\.", RegexOptions.IgnoreCase);
        }

        public static string URLEncode(string text)
        {
            return HttpUtility.UrlEncode(text ?? "");
        }

        public static string UrlDecode(string text)
        {
            return HttpUtility.UrlDecode(text ?? "");
        }

        /// <summary>
        /// True when the file exists and another process holds it open.
        /// </summary>
        public static bool IsFileLocked(string path)
        {
            if (!File.Exists(path)) return false;
            try
            {
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }

        /// <summary>
        /// The installed Internet Explorer version (the WebBrowser control's engine); 0.0 when
        /// none is registered.
        /// </summary>
        public static Version GetIEVersion()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer"))
            {
                if (key != null)
                {
                    // IE 10 and later keep the real version in svcVersion; "Version" reads 9.x.
                    string value = (key.GetValue("svcVersion") ?? key.GetValue("Version")) as string;
                    Version version;
                    if (value != null && Version.TryParse(value, out version))
                        return version;
                }
            }
            return new Version(0, 0);
        }

        #endregion
    }
}
