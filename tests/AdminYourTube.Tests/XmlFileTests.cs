/*
 * Checks XmlFile's section and entry store across SaveDocument and a fresh XmlFile on the same
 * path. The tests cover setting, reading, listing and removing, a file that starts with an XML
 * declaration, a file that fails to parse, and names that hold quotes. Each test writes to a
 * random temp file and deletes it, along with any .bak, at the end.
 */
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
            file.SetValue("Main", "Proxy", "old");
            // Setting null keeps the entry, which reads back as an empty string after the reload.
            Assert.True(file.SetValue("Main", "Proxy", null));
            file.SaveDocument();

            var reloaded = new XmlFile(path);
            Assert.Equal("/tmp/videos", reloaded.GetValue("Main", "DownloadFolder"));
            Assert.Equal("", reloaded.GetValue("Main", "Proxy"));
            Assert.Equal(new[] { "cats" }, reloaded.GetEntryNames("Main.SearchWords").ToArray());
            Assert.True(reloaded.RemoveSection("Main.SearchWords"));
            Assert.False(reloaded.IsSectionExists("Main.SearchWords"));
            File.Delete(path);
        }

        [Fact]
        public void AFileWithADeclarationReloadsAndOneThatFailsToParseIsKept()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration />");
            var file = new XmlFile(path);
            file.SetValue("Main", "DownloadFolder", "/tmp/videos");
            file.SaveDocument();
            Assert.Equal("/tmp/videos", new XmlFile(path).GetValue("Main", "DownloadFolder"));

            // The unclosed elements make this file fail to parse, so saving over it keeps its
            // exact earlier text in path + ".bak".
            File.WriteAllText(path, "<configuration><SectionOrRoot n=\"Main\">");
            file = new XmlFile(path);
            file.SetValue("Main", "DownloadFolder", "/tmp/other");
            file.SaveDocument();
            Assert.Equal("<configuration><SectionOrRoot n=\"Main\">", File.ReadAllText(path + ".bak"));
            File.Delete(path);
            File.Delete(path + ".bak");
        }

        [Fact]
        public void NamesWithQuotesAreFoundAgain()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            var file = new XmlFile(path);
            Assert.True(file.SetValue("Tom's", "say \"hi\"", "a"));
            Assert.True(file.SetValue("Tom's", "it's \"x\"", "b"));
            // A second set on the same name replaces the value with "c" without adding a second
            // entry. Entries keep the order in which they were first set.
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
