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

        [Fact]
        public void NamesWithQuotesAreFoundAgain()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            var file = new XmlFile(path);
            Assert.True(file.SetValue("Tom's", "say \"hi\"", "a"));
            Assert.True(file.SetValue("Tom's", "it's \"x\"", "b"));
            Assert.True(file.SetValue("Tom's", "it's \"x\"", "c"));
            file.SaveDocument();

            var reloaded = new XmlFile(path);
            Assert.Equal(new[] { "say \"hi\"", "it's \"x\"" }, reloaded.GetEntryNames("Tom's").ToArray());
            Assert.Equal("c", reloaded.GetValue("Tom's", "it's \"x\""));
            Assert.True(reloaded.RemoveEntry("Tom's", "say \"hi\""));
            Assert.False(reloaded.IsEntryExists("Tom's", "say \"hi\""));
            File.Delete(path);
        }
    }
}
