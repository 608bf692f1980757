using System.IO;
using AdminYourTube;
using Xunit;

namespace AdminYourTube.Tests
{
    public class XmlFileTests
    {
        [Fact]
        public void SectionsAndEntriesSurviveSaveAndReload()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            var file = new XmlFile(path);
            Assert.True(file.SetValue("Main", "DownloadFolder", "/tmp/videos"));
            file.SetValue("Main.SearchWords", "cats", "");
            file.SaveDocument();

            var reloaded = new XmlFile(path);
            Assert.Equal("/tmp/videos", reloaded.GetValue("Main", "DownloadFolder"));
            Assert.Equal(new[] { "cats" }, reloaded.GetEntryNames("Main.SearchWords").ToArray());
            Assert.True(reloaded.RemoveSection("Main.SearchWords"));
            Assert.False(reloaded.IsSectionExists("Main.SearchWords"));
            File.Delete(path);
        }
    }
}
