/*
 * Checks the main window's start and close: its first state, the pinned buttons and tabs saved at
 * close, and their single restore at the next start. The last test shows that an exception thrown
 * out of a handler is reported in a box while Program.Main keeps running.
 */
namespace AdminYourTube.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithTheMainPageAndTheRefusedLicenceLeavesItUnlicensed()
        {
            // Start returns only once the licence worker is no longer busy.
            var form = Start();

            Assert.Same(form, Form1.Instance);
            Assert.IsType<ctrMain>(Field<ToolStripButton>(form, "btMain").Tag);
            // With the licence refused, no user is set.
            Assert.Null(Program.CurrentUser);
            Assert.Equal("AdminYourTube", form.Text);
            Assert.Equal("", Field<ToolStripStatusLabel>(form, "StatusLabel").Text);
            form.Close();
        }

        [Fact]
        public void CloseSavesPinsAndTabsAndTheNextStartRestoresThemOnce()
        {
            // Removes session files left by earlier tests, so only this test's tabs are saved.
            ClearTabs();
            var form = Start();
            form.AddPinnedButton(ctrMain.SettingsTag);
            form.AddPinnedButton(ctrMain.YTSimilarKeywordsTag);
            var keywords = new[] { "guitar", "pasta", "tokyo" }.Select(word =>
            {
                var tab = new ctrYouTubeKeyword();
                form.NewTab(false, tab, new Parameters(word));
                return tab;
            }).ToList();
            // Saving is meaningful only after every tab has stopped loading and holds rows.
            Assert.True(StandIn.WaitFor(() => keywords.All(k => !k.IsBusy && k.Project.DataTable.Rows.Count > 0)));
            var titles = form.OpenedTabs.Select(t => t.Text).ToList();
            form.Close();
            Settingx.Instance.Save();
            // The settings file sits next to the open-projects folder; the pins are read back in
            // the order they were added.
            var file = new XmlFile(Path.Combine(Path.GetDirectoryName(Settingx.OpenProjectsPath), "Settings.xml"));
            Assert.Equal(new[] { ctrMain.SettingsTag, ctrMain.YTSimilarKeywordsTag }, file.GetEntryNames("PinnedButtons"));

            form = Start();
            Assert.Equal(new[] { ctrMain.SettingsTag, ctrMain.YTSimilarKeywordsTag }, form.PinnedButtons.Select(b => b.ButtonTag));
            // The tabs come back in the order they were saved in.
            Assert.Equal(titles, form.OpenedTabs.Select(t => t.Text));
            var restored = (ctrYouTubeKeyword)form.OpenedTabs[0].Tag;
            Assert.Equal(keywords[0].Project.DataTable.Rows.Count, restored.Project.DataTable.Rows.Count);
            // Register reruns the completion handler: the session is not opened a second time.
            Call(form, "licenseWorker_RunWorkerCompleted", null, null);
            // Three, not six: the second run of the handler adds no tabs.
            Assert.Equal(3, form.OpenedTabs.Count);

            form.Close();
            // The pins and session are cleared so later starts begin plain.
            Settingx.Instance.PinnedButtons.Clear();
            ClearTabs();
        }

        [Fact]
        public void AnErrorOutOfAHandlerIsShownAndTheProgramGoesOn()
        {
            ClearTabs();
            Assert.NotNull(Server);
            var shown = new List<string>();
            bool stillOpen = false;
            int step = 0;
            // Analyzer > Manage > Add to favorites, unlicensed, from a handler that the window's own
            // messages run (a timer's Tick is not one under Mono): the gate throws out of it.
            var strip = new Panel { Dock = DockStyle.Top, Height = 1 };
            // The handler removes itself on its first paint, so the click runs once, from a
            // message the window processes itself.
            PaintEventHandler click = null;
            click = (sender, e) =>
            {
                strip.Paint -= click;
                Field<ToolStripItem>(new ctrYouTubeVideo(), "tsmiAddToFavorites").PerformClick();
            };
            strip.Paint += click;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form1 form = Form1.Instance;
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                // Step 0 waits for the window to have reopened its session before adding the
                // one-pixel strip that triggers the click.
                if (step == 0 && form != null && Field<bool>(form, "sessionReopened"))
                {
                    step = 1;
                    form.Controls.Add(strip);
                }
                else if (step == 1 && box != null)
                {
                    // Step 1 records the first modal box's title and answers it with OK.
                    step = 2;
                    shown.Add(box.Text);
                    box.DialogResult = DialogResult.OK;
                }
                else if (step == 2 && box == null)
                {
                    timer.Dispose();
                    // Step 2, once no box is open, records whether the window survived; closing it
                    // then ends Program.Main.
                    stillOpen = !form.IsDisposed && form.Visible;
                    form.Close();
                }
            };
            timer.Start();
            // Main runs the message loop and returns only when the window is closed in step 2.
            Program.Main(new string[0]);
            Assert.Equal(new[] { "Error" }, shown);
            Assert.True(stillOpen);
        }
    }
}
