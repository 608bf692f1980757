/*
 * Checks the stream list that WebHelper.GetYouTubeVideoUrls builds for a video, and the
 * FileDownloader that fetches one stream into the download folder, both served by StandIn.Server.
 * Start wires a downloader the way the summary gives and records each completion in a list, so
 * tests wait on that list's count. The pause test slows the server's replies with BodyPause to
 * leave time to pause and cancel partway, and sets it back in finally; the itag test swaps one
 * video's Formats and restores them.
 */
namespace AdminYourTube.Tests
{
    /// <summary>
    /// The YouTube downloader from just behind its licence gate: the stream list that
    /// ctrYouTubeDownloader.GetDataTable asks WebHelper for, and FileDownloader driven the way the
    /// control's updateDownload drives it.
    /// </summary>
    public class DownloaderTests
    {
        static List<YouTubeVideoQuality> Streams(string url)
        {
            // Asserts the server is running before any lookup depends on it.
            Assert.NotNull(StandIn.Server);
            return WebHelper.GetYouTubeVideoUrls(url).Rows.Cast<YouTubeVideoQuality>().ToList();
        }

        /// <summary>As updateDownload: into the download folder, Resume, then RunWorkerAsync.</summary>
        static FileDownloader Start(string url, string fileName, List<RunWorkerCompletedEventArgs> done)
        {
            Directory.CreateDirectory(Settingx.Instance.DownloadFolder);
            FileDownloader downloader = new FileDownloader(url, Settingx.Instance.DownloadFolder, fileName);
            // Subscribed before RunWorkerAsync so a fast completion is still recorded.
            downloader.RunWorkerCompleted += (s, e) => done.Add(e);
            downloader.Resume();
            downloader.RunWorkerAsync();
            return downloader;
        }

        [Fact]
        public void AVideoUrlListsItsStreamsAndADownloadFinishesInTheDownloadFolder()
        {
            List<YouTubeVideoQuality> rows = Streams("http://www.youtube.com/watch?v=gtrChords03");
            // This video lists four streams, each with the extension and height its format maps
            // to.
            Assert.Equal(new[] { "flv 240", "mp4 226", "mp4 720", "mp4 1080" }, rows.Select(r => r.Extention + " " + r.Dimension.Height));
            Assert.All(rows, r => Assert.Equal("Barre Chords Made Easy", r.VideoTitle));

            // rows[2] is the mp4 720 stream, saved under its title plus extension.
            YouTubeVideoQuality row = rows[2];
            var done = new List<RunWorkerCompletedEventArgs>();
            FileDownloader downloader = Start(row.DownloadUrl, row.VideoTitle + "." + row.Extention, done);
            Assert.True(StandIn.WaitFor(() => done.Count == 1));

            Assert.Null(done[0].Error);
            Assert.Equal(DownloadStatus.Success, downloader.DownloadStatus);
            Assert.Equal(100, downloader.Progress);
            // The expected bytes come from the same url fetched directly; the saved file and the
            // reported FileSize must both match them.
            byte[] expected = WebHelper.DownloadData(row.DownloadUrl);
            Assert.Equal(expected, File.ReadAllBytes(Path.Combine(Settingx.Instance.DownloadFolder, "Barre Chords Made Easy.mp4")));
            Assert.Equal(expected.Length, downloader.DownloadData.FileSize);
        }

        [Fact]
        public void StreamListResolvesIdsAndUrlsMapsEveryItagAndDropsUnknownOnes()
        {
            StandInServer.Video video = StandIn.Server.Catalogue.FindVideo("pastaCarb05");
            string formats = video.Formats;
            // Of the seven formats listed, six map to a stream and 99 has no mapping, so it is
            // dropped.
            video.Formats = "5,6,18,35,37,38,99";
            try
            {
                List<YouTubeVideoQuality> rows = Streams("http://www.youtube.com/watch?v=pastaCarb05&feature=related");
                Assert.Equal(new[] { "flv 240", "flv 360", "mp4 226", "flv 480", "mp4 1080", "mp4 2304" },
                    rows.Select(r => r.Extention + " " + r.Dimension.Height));
                // The same video given as a url with an extra query parameter and as a bare id
                // with a trailing slash must resolve to the same download urls.
                Assert.Equal(rows.Select(r => r.DownloadUrl), Streams("pastaCarb05/").Select(r => r.DownloadUrl));
                // An unknown id yields no rows rather than an exception.
                Assert.Empty(Streams("http://www.youtube.com/watch?v=noSuchVideo"));
            }
            finally
            {
                video.Formats = formats;
            }
        }

        [Fact]
        public void PauseHoldsTheDownloadResumeFinishesItAndCancelDeletesThePartialFile()
        {
            YouTubeVideoQuality row = Streams("gtrChords03").Single(r => r.Dimension.Height == 1080);
            byte[] expected = WebHelper.DownloadData(row.DownloadUrl);
            string folder = Settingx.Instance.DownloadFolder;
            // Slows each reply body so the download stays between 1 and 99 percent long enough to
            // pause or cancel it.
            StandIn.Server.BodyPause = 40;
            try
            {
                var done = new List<RunWorkerCompletedEventArgs>();
                FileDownloader paused = Start(row.DownloadUrl, "paused.mp4", done);
                Assert.True(StandIn.WaitFor(() => paused.Progress > 0));
                paused.Pause();
                // Two readings 400 ms apart after the pause settles must agree, showing the worker
                // is held and not just slow, while IsBusy shows it has not ended.
                Thread.Sleep(800);
                int held = paused.Progress;
                Thread.Sleep(400);
                Assert.Equal(DownloadStatus.Paused, paused.DownloadStatus);
                Assert.True(paused.IsBusy);
                Assert.Equal(held, paused.Progress);
                // Held must be partway, not at the start or already done.
                Assert.InRange(held, 1, 99);
                paused.Resume();
                Assert.True(StandIn.WaitFor(() => done.Count == 1));
                Assert.Equal(DownloadStatus.Success, paused.DownloadStatus);
                Assert.Equal(expected, File.ReadAllBytes(Path.Combine(folder, "paused.mp4")));

                // Cancelled while running, and while paused: both end Canceled without a file.
                foreach (bool pauseFirst in new[] { false, true })
                {
                    done.Clear();
                    FileDownloader cancelled = Start(row.DownloadUrl, "cancelled.mp4", done);
                    Assert.True(StandIn.WaitFor(() => cancelled.Progress > 0));
                    if (pauseFirst)
                        cancelled.Pause();
                    // CancelAsync must also end a paused download rather than leave it waiting for
                    // Resume, and in both cases the partial file is deleted.
                    cancelled.CancelAsync();
                    Assert.True(StandIn.WaitFor(() => done.Count == 1));
                    Assert.True(done[0].Cancelled);
                    Assert.Equal(DownloadStatus.Canceled, cancelled.DownloadStatus);
                    Assert.False(File.Exists(Path.Combine(folder, "cancelled.mp4")));
                }
            }
            finally
            {
                // Reset so later tests download at full speed.
                StandIn.Server.BodyPause = 0;
            }
        }
    }
}
