/*
 * Drives the main window through a backlinks tab that BacklinksTab fills with three rows. The
 * tests cover saving a project, opening it again, and the session of open tabs that the next start
 * restores. They also cover exporting in three formats with chosen columns, the filter dialog and
 * its clear button, the filter builder's round trip, and stored search words and message
 * templates. Private members are reached through Field and Call. Dialogs are answered inside
 * WithModals, whose callback gets each modal window the action opens.
 */
namespace AdminYourTube.Tests
{
    /// <summary>
    /// Projects (save, open, session), export and filters, on a backlinks tab whose rows are built here.
    /// </summary>
    public class ProjectExportFilterTests
    {
        /// <summary>
        /// PageRank is i + 2, so the rows rank 2, 3 and 4, and "(PageRank &gt; 2)" keeps two of
        /// them. The third URL holds double quotes and every anchor text holds &lt;, &gt; and
        /// &amp;, so saving and exporting must escape them.
        /// </summary>
        static ctrBackLinks BacklinksTab(Form1 form)
        {
            var control = new ctrBackLinks();
            form.NewTab(control, true);
            var table = new DataTableManger(typeof(Backlinks));
            string[] urls = { "http://www.guitarlessons.example/", "http://www.pastaworld.example/a", "http://guitar.example/\"quoted\"" };
            for (int i = 0; i < urls.Length; i++)
            {
                var row = (Backlinks)table.NewRow();
                row.URL = urls[i];
                row.AnchorText = "link <" + i + "> & co";
                row.SearchKeyword = "guitar";
                row.PageRank = i + 2;
                table.Rows.Add(row);
            }
            // The search word is stored with the project, and the reopened copy is checked for it.
            control.Project.ExtendedProperties["parameters"] = new Parameters("guitar");
            control.FillData(false, table);
            return control;
        }

        /// <summary>The save dialog: types the file name and presses its default button.</summary>
        static void SaveAs(Form dialog, string path)
        {
            // Treats the first editable drop-down combo box anywhere in the dialog as the
            // file-name box.
            var name = dialog.Controls.Cast<Control>().SelectMany(Descendants).OfType<ComboBox>()
                .FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            name.Text = path;
            ((Button)dialog.AcceptButton).PerformClick();
        }

        /// <summary>
        /// Pre-order walk: the control itself, then each child's whole subtree in turn.
        /// </summary>
        static IEnumerable<Control> Descendants(Control c)
        {
            return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Descendants));
        }

        [Fact]
        public void ProjectSavedWithCtrlSOpensAgainAndTheSessionReopensOnce()
        {
            // Starting and closing once first means the session saved at close holds no tabs, so
            // the window started next reopens none.
            var form = Start();
            Close(form);
            form = Start();
            string path = Path.Combine(StandIn.Home, "links.ayt_project");
            var control = BacklinksTab(form);
            control.FilterData("(PageRank > 2)");
            // With the project path already set, the Ctrl+S key handler saves to this file; the
            // load below expects two rows in the saved view, so the filter was stored.
            File.WriteAllText(path, "");
            control.Project.LastProjectPath = path;
            Call(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.Control | Keys.S));
            Assert.Equal(2, ((Project)new Serializer(path).Load()).DataTableView.Count);

            // Opened as a second tab: all three rows come back, and the saved filter again narrows
            // the view to two.
            var opened = form.OpenProject(path, false);
            Assert.IsType<ctrBackLinks>(opened);
            Assert.Equal(3, opened.Project.DataTable.Rows.Count);
            Assert.Equal("(PageRank > 2)", opened.Project.DataTableFilter);
            Assert.Equal(2, opened.Project.DataTableView.Count);
            Assert.Equal("guitar", (opened.Project.ExtendedProperties["parameters"] as Parameters).Value);
            Assert.Equal("link <0> & co", ((Backlinks)opened.Project.DataTable.Rows[0]).AnchorText);
            // The plain Close leaves both tabs open, so the window saves each one to
            // OpenProjectsPath, giving the two files counted next.
            form.Close();
            Assert.Equal(2, Directory.GetFiles(Settingx.OpenProjectsPath).Length);

            form = Start();
            // The session tabs may appear only after Start returns, so the test pumps messages
            // until both are there.
            Assert.True(StandIn.WaitFor(() => Tabs(form).Count == 2));
            // Running the completion handler again must not reopen the session: the count stays at
            // 2.
            Call(form, "licenseWorker_RunWorkerCompleted", null, null);
            Assert.Equal(2, Tabs(form).Count);
            Assert.All(Tabs(form), t => Assert.Equal(3, t.Project.DataTable.Rows.Count));
            Close(form);
        }

        [Fact]
        public void ExportMenuWritesEachFormatWithTheChosenColumns()
        {
            var form = Start();
            var control = BacklinksTab(form);
            // Item picks a menu entry by the start of its text.
            var menu = Field<ExportMenuBuilder>(form, "xExportMenu").ExportItem;
            ToolStripItem Item(string text) { return menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text.StartsWith(text)); }

            // Only URL and PageRank are left checked in the column dialog.
            WithModals(() => Item("Choose Columns").PerformClick(), dialog =>
            {
                foreach (ListViewItem column in ((frmReportColumns)dialog).ListView.Items)
                    column.Checked = column.Name == "URL" || column.Name == "PageRank";
                Field<Button>(dialog, "btnOk").PerformClick();
            });
            Assert.Equal(new[] { "URL", "PageRank" }, control.Project.ReportColumns);

            var written = new Dictionary<string, string>();
            foreach (string format in new[] { "Export as CSV", "Export as Text", "Export to Html" })
            {
                // The name has no extension; the exporter adds one, and the lookup by "name.*"
                // expects exactly one file. The extension is put in front of the contents, so the
                // asserts check both.
                string name = Guid.NewGuid().ToString("N");
                WithModals(() => Item(format).PerformClick(), dialog => SaveAs(dialog, Path.Combine(StandIn.Home, name)));
                string path = Directory.GetFiles(StandIn.Home, name + ".*").Single();
                written[format] = Path.GetExtension(path) + " " + File.ReadAllText(path);
            }
            Assert.StartsWith(".csv \"URL\",\"PageRank\"", written["Export as CSV"]);
            // The third row's URL, with its quotes doubled, followed by PageRank 4 (i = 2).
            Assert.Contains("\"http://guitar.example/\"\"quoted\"\"\",\"4\"", written["Export as CSV"]);
            Assert.StartsWith(".txt URL:http://www.guitarlessons.example/|PageRank:2|", written["Export as Text"]);
            Assert.StartsWith(".html <html>", written["Export to Html"]);
            // Anchor text was not a chosen column, so it must not appear in the HTML.
            Assert.DoesNotContain("Anchor", written["Export to Html"]);
            Close(form);
        }

        [Fact]
        public void FilterDialogFiltersTheTabKeepsTheFilterAndClearRemovesIt()
        {
            var form = Start();
            var control = BacklinksTab(form);
            // Only rows 0 (PageRank 2) and 2 (PageRank 4) have "guitar" in the URL, and PageRank >
            // 2 leaves just row 2, hence the single row below.
            string filter = "(URL Like '%guitar%') and (PageRank > 2)";
            WithModals(() => Field<ToolStripButton>(form, "filterToolStripButton").PerformClick(), dialog =>
            {
                ((frmFilterBuilder)dialog).SelectedFilter = filter;
                dialog.AcceptButton.PerformClick();
            });
            Assert.Equal(filter, control.Project.DataTableFilter);
            // The dialog's filter is also kept under the name "Local".
            Assert.Equal(filter, control.Project.UserDefinedFilters["Local"]);
            Assert.Single(control.Project.DataTableView.Cast<DataRowView>());
            Assert.True(Field<ToolStripButton>(form, "clearFiltersToolStripButton").Visible);

            // Clearing the filter brings back all three rows.
            Field<ToolStripButton>(form, "clearFiltersToolStripButton").PerformClick();
            Assert.Equal(3, control.Project.DataTableView.Count);
            Close(form);
        }

        [Fact]
        public void FilterBuilderQuotesByColumnTypeReloadsSeveralConditionsAndLoadsProjectFiles()
        {
            var builder = new frmFilterBuilder(new Project(typeof(YouTubeVideo)));
            // A string, a date and a number condition, each written in its own column type's
            // quoting.
            string filter = "(Title = 'rock and roll') and (Published > #1/2/2010#) and (Views > 5)";
            builder.SelectedFilter = filter;
            Assert.Equal(filter, builder.SelectedFilter);
            // Setting RowFilter throws on an expression ADO.NET cannot parse, so the builder's
            // output must be valid DataView syntax.
            new DataView(new Project(typeof(YouTubeVideo)).DataTable) { RowFilter = filter }.ToTable();
            // A Between condition is reloaded as a row too, not dropped.
            builder.SelectedFilter = "(Title = 'a') and (Views Between ##1 and 5##)";
            Assert.Equal("(Title = 'a') and (Views Between ##1 and 5##)", builder.SelectedFilter);
            Assert.Equal("AdminYourTube Project (*.ayt_project)|*.ayt_project", Field<OpenFileDialog>(builder, "OpenFileDialog").Filter);
        }

        [Fact]
        public void SearchHistoryAndMessageTemplatesKeepQuotesAndMarkup()
        {
            Assert.NotNull(StandIn.Server);
            Project.LogSearchWord(typeof(Backlinks), new Parameters("rock 'n' \"roll\""));
            Project.LogSearchWord(typeof(Backlinks), new Parameters("o'neil"));
            // The word logged last comes first.
            Assert.Equal(new[] { "o'neil", "rock 'n' \"roll\"" }, Project.GetLastSearchs(typeof(Backlinks)).Cast<string>());

            var templates = new MessageTemplateManger("");
            templates.Add(new MessageTemplate { Subject = "Tom's <offer>", Message = "Fish & chips < 5 \"quid\"" });
            templates.Save();
            // A new manager reads the saved templates back, so apostrophes, angle brackets, the
            // ampersand and quotes must survive storage.
            var template = new MessageTemplateManger(Settingx.Instance.MessagesTemplates).FetchAll().Single();
            Assert.Equal("Tom's <offer>", template.Subject);
            Assert.Equal("Fish & chips < 5 \"quid\"", template.Message);
        }
    }
}
