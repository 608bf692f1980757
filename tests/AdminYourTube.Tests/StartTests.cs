using System.ComponentModel;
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
            form.Close();
        }
    }
}
