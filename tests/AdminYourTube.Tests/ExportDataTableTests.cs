/*
 * Builds a two-row table, with a captioned Title column and an int Views column sorted ascending
 * by Views through a DataView, and exports it as CSV, text or HTML to a temp file whose text each
 * test checks. Export deletes the file after reading it, so nothing is left in the temp folder.
 */
namespace AdminYourTube.Tests
{
    public class ExportDataTableTests
    {
        static ExportDataTable Exporter(List<string> columns)
        {
            var table = new DataTable();
            table.Columns.Add("Title").Caption = "Video title";
            table.Columns.Add("Views", typeof(int));
            table.Rows.Add("b", 2);
            table.Rows.Add("a", 1);
            // The view sorts ascending by Views, so exports list a before b, the reverse of
            // insertion order.
            var view = new DataView(table) { Sort = "Views ASC" };
            return new ExportDataTable { DataTable = view, ReportColumns = columns };
        }

        static string Export(ExportDataTable exporter, System.Action<ExportDataTable, string> write)
        {
            string path = Path.GetTempFileName();
            write(exporter, path);
            string text = File.ReadAllText(path);
            File.Delete(path);
            return text;
        }

        [Fact]
        public void CsvHasCaptionsThenRowsInViewOrder()
        {
            string csv = Export(Exporter(null), (e, p) => e.ExportToCSV(p));
            // Line endings are made CRLF before comparing, so the check holds whichever newline
            // the writer uses; the header shows the caption, not the column name.
            Assert.Equal("\"Video title\",\"Views\"\r\n\"a\",\"1\"\r\n\"b\",\"2\"\r\n", csv.Replace("\r\n", "\n").Replace("\n", "\r\n"));
        }

        [Fact]
        public void TextWritesChosenColumnsOnly()
        {
            // Only the listed columns are written, and a listed name the table lacks is skipped
            // without error.
            string text = Export(Exporter(new List<string> { "Views", "Missing" }), (e, p) => e.ExportToTextFile(p));
            Assert.Equal(new[] { "Views:1|", "Views:2|" }, text.Split(new[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void HtmlEncodesCells()
        {
            var exporter = Exporter(null);
            // Added to the view's table, so the sorted view lists it third.
            exporter.DataTable.Table.Rows.Add("<b>", 3);
            string html = Export(exporter, (e, p) => e.ExportToHtmlPage(p, "t"));
            Assert.Contains("<td>Video title</td>", html);
            Assert.Contains("&lt;b&gt;", html);
        }

        [Fact]
        public void CsvDoublesQuotesAndEveryHtmlRowIsATableRow()
        {
            var exporter = Exporter(null);
            exporter.DataTable.Table.Rows.Add("say \"hi\"", 3);
            Assert.Contains("\"say \"\"hi\"\"\",\"3\"", Export(exporter, (e, p) => e.ExportToCSV(p)));

            string html = Export(exporter, (e, p) => e.ExportToHtmlPage(p, "t"));
            // Three data rows plus the header row give four rows, each opened and closed.
            Assert.Equal(4, System.Text.RegularExpressions.Regex.Matches(html, "<tr[ >]").Count);
            Assert.Equal(4, System.Text.RegularExpressions.Regex.Matches(html, "</tr>").Count);
            Assert.DoesNotContain("<THEAD>", html);
        }
    }
}
