/*
 * Writes the rows of a DataView to a file in one of three formats: labelled plain text, CSV, or an
 * HTML table. All three formats use one shared list of chosen columns. Setting ReportColumns
 * resolves that list against the view's underlying table, so DataTable must be assigned first and
 * ReportColumns set afterwards, even to null, before any export runs. Each export walks the view's
 * rows in view order, maps every position in the column list to a DataColumn through GetColumn,
 * and formats the cells through a per-row delegate.
 */
using System;
using System.Collections.Generic;

using System.Text;
using System.Data;
using System.IO;
using System.Net;

namespace AdminYourTube
{
    [Serializable]
    public class ExportDataTable
    {
        private List<string> _ReportColumns;
        /// <summary>
        /// Holds the names kept by GetColumns. It stays null until ReportColumns is first set and
        /// is not recomputed when DataTable changes.
        /// </summary>
        private List<string> columns;

        private DataView _DataTable;

        public ExportDataTable()
        {
        }
        public List<string> ReportColumns
        {
            get { return _ReportColumns; }
            set 
            { 
                _ReportColumns = value;
                // The column list is rebuilt only here, so it reflects whatever table is assigned
                // at this moment; with DataTable still null this throws.
                columns = GetColumns();
            }
        }

        public DataView DataTable
        {
            get { return _DataTable; }
            set { _DataTable = value; }
        }

        /// <summary>
        /// Keeps the requested names that exist in the table, in the requested order, dropping
        /// unknown names and keeping repeats. For example, with table columns Id and Name, the
        /// request Name, Foo, Id gives Name, Id. A null or empty request gives every table column
        /// in table order.
        /// </summary>
        private List<string> GetColumns()
        {
            var result = new List<string>();
            if (_ReportColumns != null && _ReportColumns.Count > 0)
            {
                foreach (string column in _ReportColumns)
                {
                    if (DataTable.Table.Columns.Contains(column))
                        result.Add(column);
                }
            }
            else
            {

                foreach (DataColumn col in DataTable.Table.Columns)
                {
                    result.Add(col.ColumnName);
                }
            }

            return result;
        }

        /// <summary>
        /// Maps a position in the column list to the text of one cell.
        /// </summary>
        private delegate string dataColumn(int index);
        /// <summary>
        /// Writes one line per row with no header line; each field is the caption, a colon, the
        /// value and a closing bar. For columns Name and Age with values Ann and 30, the line is
        /// Name:Ann|Age:30|. Values are not escaped.
        /// </summary>
        public void ExportToTextFile(string file)
        {
            StringBuilder sb = new StringBuilder();

            foreach (DataRowView myRow in DataTable)
            {
                for (int i = 0; i < columns.Count; i++)
                {
                    sb.Append(GetColumn(i).Caption + ":" + myRow[GetColumn(i).ColumnName] + "|");
                }
                sb.AppendLine();
            }


            File.WriteAllText(file, sb.ToString());
        }
        /// <summary>
        /// Looks the column up by name, so the list must hold names from the current table.
        /// </summary>
        private DataColumn GetColumn(int index)
        {
            return DataTable.Table.Columns[columns[index]];
        }
        public void ExportToCSV(string filePath)
        {
            StringBuilder sb = new StringBuilder();
            // The first line holds the captions; a caption defaults to the column name when none
            // was set.
            SetColumns(sb, columns.Count, index => GetColumn(index).Caption);
            foreach (DataRowView myRow in DataTable)
            {
                // string.Concat turns the cell into text, so a null or DBNull cell gives an empty
                // field.
                SetColumns(sb, columns.Count, index => string.Concat(myRow[GetColumn(index).ColumnName]));
            }
            File.WriteAllText(filePath, sb.ToString());
        }



        /// <summary>
        /// Commas go only between fields, so a line with n fields has n-1 commas.
        /// </summary>
        private static void SetColumns(StringBuilder sb, int count, dataColumn column)
        {
            bool first = true;
            for (int i = 0; i < count; i++)
            {
                if (!first)
                    sb.Append(",");

                first = false;
                // Every field is wrapped in double quotes and its own quotes are doubled. For
                // example, the values a and b"c give "a","b""c". A count of zero writes an empty line.
                sb.Append(string.Format("\"{0}\"", column(i).Replace("\"", "\"\"")));
            }
            sb.AppendLine();
        }

        public void ExportToHtmlPage(string filePath, string title)
        {
            StringBuilder sb = new StringBuilder();

            // Generate HTML header.
            sb.Append(
                "<html>" +
                "<head>" +
                "<meta name='viewport' content='width=device-width, height=device-height, initial-scale=1.0, minimum scale=0.5, maximum-scale=2.0' /><link href='http://www.datatables.net/release-datatables/media/css/demo_table.css' rel='stylesheet' type='text/css' />" +
                "<link href='http://www.datatables.net/release-datatables/examples/examples_support/themes/smoothness/jquery-ui-1.8.4.custom.css' rel='stylesheet' type='text/css' />" +
                "<script src='http://www.datatables.net/release-datatables/media/js/jquery.js' language='javascript' ></script>" +
                "<script src='http://www.datatables.net/release-datatables/media/js/jquery.dataTables.js' language='javascript'></script>" +
                "<script src='http://www.datatables.net/release-datatables/examples/examples_support/jquery.dataTables.columnFilter.js' language='javascript'></script>" +
                 "<title> " + WebUtility.HtmlEncode(title) + "</title></head><body>" +
                 "<table id=\"data\"  border='1' cellpadding='1' cellspacing='1' >");

            // Generate body
            SetColumns(sb, columns.Count, GetColumnCaption,"header");

            // The counter is incremented before the test, so the first data row counts as 1 and
            // gets no class, the second gets alt, and so on.
            int cnt = 0;

            foreach (DataRowView myRow in DataTable)
            {
                cnt++;
                string className = "";
                if (cnt % 2 == 0)
                    className = "alt";

                SetColumns(sb, columns.Count, index => string.Concat(myRow[GetColumn(index).ColumnName]), className);
            }

            // tail part of HTML file.
            sb.Append("</table></body></html>");

            // Write the HTML page.
            File.WriteAllText(filePath, sb.ToString());
        }

        /// <summary>
        /// Supplies the header row's cell text; the data rows pass lambdas that read the current
        /// row instead.
        /// </summary>
        private string GetColumnCaption(int index)
        {
            return GetColumn(index).Caption;
        }


        /// <summary>
        /// Writes one HTML row; a null or empty className gives a bare tr. Every cell is a td with
        /// HTML-encoded text, but className is inserted as given.
        /// </summary>
        private void SetColumns(StringBuilder sb, int count, dataColumn column, string className)
        {
            if (string.IsNullOrEmpty(className))
            {
                sb.Append("<tr>");
            }
            else
            {
                sb.Append("<tr class='" + className + "'>");
            }

            for (int i = 0; i < count; i++)
            {
                sb.Append("<td>");
                sb.Append(WebUtility.HtmlEncode(column(i)));
                sb.Append("</td>");
            }
            sb.Append("</tr>");
            sb.AppendLine();
        }    
    }
}
