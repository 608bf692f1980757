using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using AdminYourTube.Forms;
using AdminYourTube.UserControls;
using Xunit;

namespace AdminYourTube.Tests
{
    public class StartTests
    {
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        [Fact]
        public void MainWindowOpensWithTheMainPageAndTheRefusedLicenceLeavesItUnlicensed()
        {
            Assert.NotNull(StandIn.Server);
            var form = new Form1(new string[0]);
            Globals.MainForm = form;
            form.Show();
            var licenseWorker = Field<BackgroundWorker>(form, "licenseWorker");
            Assert.True(StandIn.WaitFor(() => !licenseWorker.IsBusy));

            Assert.Same(form, Form1.Instance);
            Assert.IsType<ctrMain>(Field<System.Windows.Forms.ToolStripButton>(form, "btMain").Tag);
            Assert.Null(Program.CurrentUser);
            Assert.Equal("AdminYourTube", form.Text);
            Assert.Equal("", Field<System.Windows.Forms.ToolStripStatusLabel>(form, "StatusLabel").Text);
            form.Close();
        }

        static Form1 Start()
        {
            var form = new Form1(new string[0]);
            Globals.MainForm = form;
            form.Show();
            Assert.True(StandIn.WaitFor(() => !Field<BackgroundWorker>(form, "licenseWorker").IsBusy));
            return form;
        }

        [Fact]
        public void CloseSavesPinsAndTabsAndTheNextStartRestoresThemOnce()
        {
            Assert.NotNull(StandIn.Server);
            Directory.CreateDirectory(Settingx.OpenProjectsPath);
            foreach (string f in Directory.GetFiles(Settingx.OpenProjectsPath)) File.Delete(f);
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
            foreach (string f in Directory.GetFiles(Settingx.OpenProjectsPath)) File.Delete(f);
        }
    }
}
