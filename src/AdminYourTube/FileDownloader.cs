using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;

namespace AdminYourTube
{
    /// <summary>
    /// Downloads one URL into folder\fileName on a background worker, through the program's proxy.
    /// Pause closes the connection and holds the worker (it stays busy); Resume continues from the
    /// bytes already written with a Range request, or starts over when the server ignores the range.
    /// Cancelling or failing deletes the partial file.
    /// </summary>
    public class FileDownloader : BackgroundWorker
    {
        /// <summary>
        /// What the server told about the file: known once the first response arrived.
        /// </summary>
        public class FileData
        {
            /// <summary>
            /// Total length in bytes; 0 while the server sends no length.
            /// </summary>
            public long FileSize { get; internal set; }
        }

        const int ReportInterval = 250;

        readonly ManualResetEvent resumeEvent = new ManualResetEvent(true);
        volatile bool paused;

        public FileDownloader(string url, string folder, string fileName)
        {
            this.FileUrl = url;
            this.FilePath = Path.Combine(folder, fileName);
            this.WorkerReportsProgress = true;
            this.WorkerSupportsCancellation = true;
        }

        public string FileUrl { get; private set; }

        public string FilePath { get; private set; }

        public DownloadStatus DownloadStatus { get; private set; }

        /// <summary>
        /// Percent done, 0-100.
        /// </summary>
        public int Progress { get; private set; }

        /// <summary>
        /// Bytes per second over the last report interval.
        /// </summary>
        public int DownloadSpeed { get; private set; }

        public FileData DownloadData { get; private set; }

        public void Pause()
        {
            if (DownloadStatus != DownloadStatus.Downloading)
                return;
            resumeEvent.Reset();
            paused = true;
            DownloadStatus = DownloadStatus.Paused;
            DownloadSpeed = 0;
        }

        /// <summary>
        /// Continues a paused download; harmless on a downloader that is not paused.
        /// </summary>
        public void Resume()
        {
            if (!paused)
                return;
            paused = false;
            DownloadStatus = DownloadStatus.Downloading;
            resumeEvent.Set();
        }

        /// <summary>
        /// Also wakes a paused worker so that it can stop.
        /// </summary>
        public new void CancelAsync()
        {
            base.CancelAsync();
            resumeEvent.Set();
        }

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            DownloadStatus = DownloadStatus.Downloading;
            Progress = 0;
            DownloadSpeed = 0;
            bool completed = false;
            try
            {
                using (FileStream file = new FileStream(FilePath, FileMode.Create, FileAccess.Write, FileShare.Read))
                {
                    while (!completed)
                    {
                        completed = Transfer(file);
                        if (CancellationPending)
                            break;
                        if (!completed)
                        {
                            // Paused: hold the worker until Resume or cancel.
                            ReportProgress(Progress);
                            resumeEvent.WaitOne();
                            if (CancellationPending)
                                break;
                        }
                    }
                }
            }
            catch
            {
                DownloadStatus = DownloadStatus.Failed;
                DownloadSpeed = 0;
                TryDelete();
                throw;
            }

            DownloadSpeed = 0;
            paused = false;
            if (!completed)
            {
                e.Cancel = true;
                DownloadStatus = DownloadStatus.Canceled;
                TryDelete();
                return;
            }
            Progress = 100;
            DownloadStatus = DownloadStatus.Success;
        }

        /// <summary>
        /// Reads from the server into the file from its current length on. Returns true at the end of
        /// the data, false when stopped by a pause or a cancel.
        /// </summary>
        bool Transfer(FileStream file)
        {
            long written = file.Length;
            HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(FileUrl);
            request.Proxy = WebHelper.InitialProxy();
            if (written > 0)
                request.AddRange(written);

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                if (written > 0 && response.StatusCode != HttpStatusCode.PartialContent)
                {
                    // The server sent the whole file again.
                    file.SetLength(0);
                    written = 0;
                }
                long total = response.ContentLength < 0 ? 0 : written + response.ContentLength;
                if (DownloadData == null)
                    DownloadData = new FileData();
                DownloadData.FileSize = total;

                using (Stream stream = response.GetResponseStream())
                {
                    byte[] buffer = new byte[16384];
                    Stopwatch watch = Stopwatch.StartNew();
                    long bytesSinceReport = 0;
                    int read;
                    while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        file.Write(buffer, 0, read);
                        written += read;
                        bytesSinceReport += read;
                        if (total > 0)
                            Progress = (int)Math.Min(99, written * 100 / total);

                        if (CancellationPending || paused)
                            return false;

                        if (watch.ElapsedMilliseconds >= ReportInterval)
                        {
                            DownloadSpeed = (int)(bytesSinceReport * 1000 / watch.ElapsedMilliseconds);
                            bytesSinceReport = 0;
                            watch.Reset();
                            watch.Start();
                            ReportProgress(Progress);
                        }
                    }
                }
                if (total == 0)
                    DownloadData.FileSize = written;
            }
            return true;
        }

        void TryDelete()
        {
            try
            {
                File.Delete(FilePath);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
