namespace AdminYourTube.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithTheMainPageAndTheRefusedLicenceLeavesItUnlicensed()
        {
            var form = Start();

            Assert.Same(form, Form1.Instance);
            Assert.IsType<ctrMain>(Field<ToolStripButton>(form, "btMain").Tag);
            Assert.Null(Program.CurrentUser);
            Assert.Equal("AdminYourTube", form.Text);
            Assert.Equal("", Field<ToolStripStatusLabel>(form, "StatusLabel").Text);
            form.Close();
        }

        [Fact]
        public void CloseSavesPinsAndTabsAndTheNextStartRestoresThemOnce()
        {
            ClearTabs();
            var form = Start();
            form.AddPinnedButton(ctrMain.SettingsTag);
            form.AddPinnedButton(ctrMain.YTBacklinkTag);
            var keywords = new ctrYouTubeKeyword();
            form.NewTab(false, keywords, new Parameters("guitar"));
            Assert.True(StandIn.WaitFor(() => !keywords.IsBusy && keywords.Project.DataTable.Rows.Count > 0));
            form.Close();
            Settingx.Instance.Save();
            var file = new XmlFile(Path.Combine(Path.GetDirectoryName(Settingx.OpenProjectsPath), "Settings.xml"));
            Assert.Equal(new[] { ctrMain.SettingsTag, ctrMain.YTBacklinkTag }, file.GetEntryNames("PinnedButtons"));

            form = Start();
            Assert.Equal(new[] { ctrMain.SettingsTag, ctrMain.YTBacklinkTag }, form.PinnedButtons.Select(b => b.ButtonTag));
            var restored = (ctrYouTubeKeyword)Assert.Single(form.OpenedTabs).Tag;
            Assert.Equal(keywords.Project.DataTable.Rows.Count, restored.Project.DataTable.Rows.Count);
            // Register reruns the completion handler: the session is not opened a second time.
            Call(form, "licenseWorker_RunWorkerCompleted", null, null);
            Assert.Single(form.OpenedTabs);

            form.Close();
            Settingx.Instance.PinnedButtons.Clear();
            ClearTabs();
        }
    }
}
