/*
 * Lists YouTube video quality rows in an ObjectListView and downloads the chosen ones into the
 * folder in txtFolder. GetDataTable turns the query parameters into rows through WebHelper.
 * FillData merges those rows into the project table without duplicates and starts
 * backgroundWorker1, which runs FetchFileSizes to fill in each row's size. Hyperlink clicks in the
 * row and context-menu commands both go to updateDownload, which keeps one FileDownloader per
 * download URL in the downloaders dictionary. Progress and completion events from those
 * downloaders call UpdateDataListeView, which copies each downloader's state into its row's
 * labels, speed, progress and size. Closing the main form goes through ValidateClose, which warns
 * while any downloader is busy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using AdminYourTube.AdminYourTubeService;
using BrightIdeasSoftware;
using Helper = AdminYourTube.Helper;
using AdminYourTube.DataTypes;
using AdminYourTube.Properties;
using System.IO;
using System.Net;
using System.ComponentModel;
using System.Threading;

namespace AdminYourTube.UserControls
{

	public partial class ctrYouTubeDownloader : IControl 
	{
        #region Construtor

        public ctrYouTubeDownloader() : base()
		{
			Permissions.Test(EQuery.AnalyzerDownload, true);

			InitializeComponent();

			Helper.GenerateCopyColumnsItems(cpyToolStripMenuItem, DataListeView);

            // Index 4 places the export item between toolStripSeparator1 and the copy-columns item
            // added by the designer.
            _exportMenuBuilder = new ExportMenuBuilder(this, true);
            contextMenuStrip1.Items.Insert(4, _exportMenuBuilder.ExportItem);

			// The Project setter binds the list to the new project's DataTableView and refreshes
			// the row labels.
			Project = new Project(typeof(YouTubeVideoQuality));

			this.DataListeView.CustomSorter = HandleObjectListviewSorting; 
			this.DataListeView.AlwaysGroupByColumn = pathColumn; 

			// These keys are the values that UpdateDataListeView writes to DownloadLabel and
			// StopLabel. subItem_HyperlinkClicked passes the clicked label as the command, so they
			// are also the commands updateDownload accepts. "none" reuses the refresh image, and
			// an empty StopLabel has no image.
			imageRenderer1.Add("start", Resources16.start16);
			imageRenderer1.Add("refresh", Resources16.refresh16);
			imageRenderer1.Add("none", Resources16.refresh16);
			imageRenderer1.Add("openfolder", Resources16.openfolderHS);
			imageRenderer1.Add("pause", Resources16.pause16);
			imageRenderer1.Add("resume", Resources16.resume16);
			imageRenderer1.Add("stop", Resources16.stop16);

			this.txtFolder.Text = Settingx.Instance.DownloadFolder;
			// The title cell shows the remove icon only when this row's URL has a downloader whose
			// status is Failed. The delegate reads downloaders when it runs, which is after the
			// dictionary is created below.
			pathColumn.ImageGetter = delegate(object linestring) {
				YouTubeVideoQuality item = GetYouTubeVideoQualityFromSource(linestring);
				if (item != null && downloaders.ContainsKey(item.DownloadUrl))
					return (downloaders[item.DownloadUrl].DownloadStatus == DownloadStatus.Failed) ? Resources16.remove16 : null;
				else
					return null; 

			};
			// For example, a Size of 1280x720 shows "720" followed by Resources.HD, while a height
			// of 480 shows only "480". Any value that is not a Size shows blank.
			qualityColumn.AspectToStringConverter = delegate(object size) {
				if (!(size is Size))
					return "";
				return ((Size)size).Height + (((Size)size).Height < 720 ? "" : Resources.HD);
			};
			speedColumn.AspectToStringConverter = fileSizeColumn.AspectToStringConverter = delegate(object ts) {
				// Shared by speed and size. Only a boxed long zero is blanked; an int 0 would
				// not equal 0L.
				if (ts == null || ts == DBNull.Value || object.Equals(ts, 0L))
					return "";
				else
					return string.Format(new FileSizeFormatProvider(), "{0:Length}", ts);
                    };
			// The keys ignore case, the same as the comparison in GetListItemByUrl, so two URLs
			// that differ only in case share one downloader.
			downloaders = new Dictionary<string, FileDownloader>(StringComparer.CurrentCultureIgnoreCase);

			// Dispose removes this handler again, so the main form does not keep a disposed
			// control alive.
			Forms.Form1.Instance.FormClosing += new FormClosingEventHandler(Form1_FormClosing);
        }

        #endregion

        #region Properties

        static string confirmFinish = "Tous les téléchargements en cours seront arrêtés.\r\n Êtes-vous sûr de vouloir sortir du logiciel ? ";
        static string confirmSuppr = "Les lignes sélectionnées et leurs téléchargements en cours seront supprimés.\r\n Êtes-vous sûr ? ";

		Project _project;
		/// <summary>
		/// One downloader per download URL. An entry stays after its download ends until
		/// updateDownload replaces it or FillData clears the dictionary.
		/// </summary>
		Dictionary<string, FileDownloader> downloaders;
		ExportMenuBuilder _exportMenuBuilder;

		public override Project Project
		{
			get
			{
				return _project;
			}
			set
			{
				_project = value;
				if (_project == null)
					DataListeView.DataSource = null;
				else
					DataListeView.DataSource = _project.DataTableView;

				UpdateDataListeView();
			}
		}

		/// <summary>
		/// True as soon as any downloader reports IsBusy. With no downloaders it is false.
		/// </summary>
		bool IsDownloading
		{
			get
			{
				foreach (FileDownloader downloader in downloaders.Values)
				{
					if (downloader.IsBusy)
					{
						return true;
					}
				}
				return false;
			}
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Returns false only when a download is running and the user picks Cancel. With nothing
		/// busy, no dialog is shown.
		/// </summary>
		public override bool ValidateClose()
		{
			if (IsDownloading && DialogResult.Cancel == MessageBox.Show(confirmFinish, Properties.Texts.Texts.info, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
				return false;
			return true;
		}

		public override DataTableManger GetDataTable(bool appendData, Parameters parameters)
		{
			string[] urls;
			// A single value is turned into a one-element array; concatenating with "" turns a
			// null value into an empty string, not a null entry.
			if (parameters.Value is string[])
				urls = parameters.Value as string[];
			else
				urls = new string[] { parameters.Value + "" };

			return WebHelper.GetYouTubeVideoUrls(urls);
		}

		public override void FillData(bool appendData, DataTableManger list)
		{
			// Replacing the rows during a download asks first. Cancel leaves everything as it is.
			// Yes cancels and forgets every downloader. No switches to appending, so the current
			// rows and their downloads stay.
			if (!appendData && IsDownloading)
			{
				DialogResult result = MessageBox.Show("", Properties.Texts.Texts.info, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
				if (result == DialogResult.Cancel)
					return;

				if (result == DialogResult.Yes)
				{
					foreach (FileDownloader downloader in downloaders.Values)
					{
						downloader.CancelAsync();
					}
					downloaders.Clear();
				}
				else
					appendData = true;
			}

			if (!appendData)
				Project.DataTable.Clear();

			// Drops incoming rows that already exist in the table. index-- makes up for RemoveAt
			// shifting the next row down. For rows A, B (a duplicate) and C, B is removed at index
			// 1, index goes back to 0 and then forward to 1, so C is checked next.
			for (int index = 0; index < list.Rows.Count; index++)
			{
				if (Project.DataTable.IsDataRowExists(list.Rows[index]))
				{
					list.Rows.RemoveAt(index);
					index--;
				}
			}

			base.FillData(appendData, list);
			UpdateDataListeView();

			// A fill that arrives while the worker is still busy does not start a second pass.
			if (!backgroundWorker1.IsBusy)
				backgroundWorker1.RunWorkerAsync();
		}

		public override string GetControlTitle()
		{
			return "";
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Unwraps a list item to its row object, then a DataRowView to its DataRow. It returns
		/// null for anything that is not a YouTubeVideoQuality.
		/// </summary>
		private YouTubeVideoQuality GetYouTubeVideoQualityFromSource(object source)
		{
			if (source is OLVListItem)
				source = (source as OLVListItem).RowObject;
			if (source is DataRowView)
				source = (source as DataRowView).Row;
			return source as YouTubeVideoQuality;
		}

		/// <summary>
		/// Sends a request and returns the response's Content-Length, which is -1 when the server
		/// gives none. Exceptions propagate to the caller, and the finally block closes the
		/// response either way.
		/// </summary>
		private long GetUrlSize(string url)
		{
			WebResponse response = null;
			try
			{
				HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
				request.Proxy = WebHelper.InitialProxy();
				response = request.GetResponse();
				return response.ContentLength;
			}
			finally
			{
				if (response != null)
					response.Close();
			}
		}

		private OLVListItem GetListItemByUrl(string url)
		{
			// A linear scan of the displayed items that returns the first match by URL, ignoring
			// case. A null URL is compared as an empty string.
			foreach (OLVListItem item in DataListeView.Items)
			{
				string itemUrl = GetYouTubeVideoQualityFromSource(item).DownloadUrl ?? "";
				if (string.Equals(itemUrl, url ?? "", StringComparison.CurrentCultureIgnoreCase))
					return item;
			}
			return null;
		}

		private void UpdateDataListeView()
		{
			// Downloader events can arrive on other threads, so the method re-runs itself on the
			// UI thread; Invoke blocks the caller until that run ends.
			if (this.InvokeRequired)
			{
				this.Invoke(new ThreadStart(UpdateDataListeView));
				return;
			}

			for (int index = 0; index < Project.DataTableView.Count; index++)
			{
				YouTubeVideoQuality item = GetYouTubeVideoQualityFromSource(Project.DataTableView[index].Row);
				if (item == null)
					continue;

				FileDownloader downloader = downloaders.ContainsKey(item.DownloadUrl) ? downloaders[item.DownloadUrl] : null;
				bool isBusy = downloader != null && downloader.IsBusy;

				// A row that reached 100 percent shows the open-folder label whatever its
				// downloader's status is.
				if (item.Progress == 100)
					item.DownloadLabel = "openfolder";
				else if (downloader == null)
					item.DownloadLabel = "start";
				else
				{
					switch (downloader.DownloadStatus)
					{
						case DownloadStatus.None:
							item.DownloadLabel = "start";
							break;
						case DownloadStatus.Failed:
						case DownloadStatus.Canceled:
							item.DownloadLabel = "refresh";
							break;
						case DownloadStatus.Downloading:
							item.DownloadLabel = "pause";
							break;
						case DownloadStatus.Paused:
							item.DownloadLabel = "resume";
							break;
						case DownloadStatus.Success:
							item.DownloadLabel = "openfolder";
							break;
					}
				}

				// Finished rows get "none" as the stop label. Other rows get a stop button only
				// while their downloader is busy.
				if (item.DownloadLabel == "openfolder")
					item.StopLabel = "none";
				else
					item.StopLabel = isBusy ? "stop" : "";

				// Rows without a downloader keep their current speed, progress and the size filled
				// in by FetchFileSizes.
				if (downloader != null)
				{
					item.DownloadSpead = downloader.DownloadSpeed;
					item.Progress = downloader.Progress;
					if (downloader.DownloadData != null)
						item.FileSize = downloader.DownloadData.FileSize;
				}
			}
		}

		#endregion

		#region Events

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Respects a cancel already set by another FormClosing handler. Downloads are
			// cancelled only after the close is confirmed.
			if (e.Cancel)
				return;
			if (!ValidateClose())
			{
				e.Cancel = true;
				return; 
			}

			foreach (FileDownloader downloader in downloaders.Values)
			{
				downloader.CancelAsync();
			}
		}

		private void DataListeView_AboutToCreateGroups(object sender, CreateGroupsEventArgs e)
		{
			foreach (OLVGroup group in e.Groups)
			{
				string header = group.Header;
				// Group headers 30 or more characters long are cut to their first 17 characters,
				// followed by the literal appended here. A 40-character title keeps its first 17
				// characters.
				if (header.Length >= 30)
					group.Header = header.Substring(0, 17) + "";
			}
		}

		private void fileDownloader_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			UpdateDataListeView();
		}

		private void FileDownloader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Rows are found by the downloader's FileUrl, the same key used in the downloaders
			// dictionary.
			FileDownloader downloader = sender as FileDownloader;
			OLVListItem item = GetListItemByUrl(downloader.FileUrl);

			// item is null when the row was deleted or the list replaced while it downloaded.
			if (item != null && downloader.DownloadStatus == DownloadStatus.Success)
			{
				item.ToolTipText = "";
			}
			else if (item != null && e.Error != null)
			{
				item.ToolTipText = e.Error.Message;
				if (e.Error is IOException)
				{
					Point location = DataListeView.GetSubItem(item.Index, 0).Bounds.Location;
					toolTip1.Show("", DataListeView, location);
				}
			}

			IControl.Player.Play();
			UpdateDataListeView();
		}

		/// <summary>
		/// Enforce selection, before opening the context menu
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			if (DataListeView.SelectedItems.Count == 0)
				e.Cancel = true; 
		}

		private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				contextMenuStrip1.Hide();
				if (DataListeView.SelectedItems.Count > 0)
				{
					if (e.ClickedItem == toolStripMenuItem4)
					{
						// Deletion is confirmed once for the whole selection, before any row is
						// touched.
						if (DialogResult.OK != MessageBox.Show(confirmSuppr, Properties.Texts.Texts.info, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
							return; 
					}
					// The selection is copied first, because deleting rows inside the loop changes
					// the list's live selection.
					ArrayList selectedItems = new ArrayList(DataListeView.SelectedObjects);
					string urls = "";
					for (int index = 0; index < selectedItems.Count; index++)
					{
						Object o = selectedItems[index];
						YouTubeVideoQuality ytvideoQuality = GetYouTubeVideoQualityFromSource(o);

						if (e.ClickedItem == Copier)
						{
							urls = urls + ytvideoQuality.DownloadUrl + Environment.NewLine;
						}
						else if (e.ClickedItem == mnuVLC)
						{
							// VLC is started only when its executable exists under Program Files
							// and the URL is absolute http or https.
							string programPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
							programPath = Path.Combine(programPath, "VideoLAN\\VLC\\vlc.exe");
							string webUrl = GetWebUrl(ytvideoQuality.DownloadUrl);
							if (webUrl != null && File.Exists(programPath))
							{
								Process p = Process.Start(programPath, "-f \"" + webUrl + "\" vlc://quit");
							}
						}
						else if (e.ClickedItem == mnuNavigateurWeb)
						{
							string webUrl = GetWebUrl(ytvideoQuality.DownloadUrl);
							if (webUrl != null)
							{
								Process p = Process.Start(webUrl);
							}
						}
						else if (e.ClickedItem == toolStripMenuItem4)
						{
							if (downloaders.ContainsKey(ytvideoQuality.DownloadUrl))
								downloaders[ytvideoQuality.DownloadUrl].CancelAsync();
							Project.DataTable.Rows.Remove(ytvideoQuality);
						}
					}
					// Removes the trailing newline from the last URL. For example, "a\r\nb\r\n"
					// becomes "a\r\nb". Only Copier collects URLs, so only Copier sets the
					// clipboard.
					urls = urls.TrimEnd(new char[] { '\r', '\n' });


					if (urls != "")
						Clipboard.SetText(urls);

					// Menu items map to the same command strings as the row hyperlinks. Any other
					// item has finished its work in the loop above and returns here.
					string command = ""; 
					if (e.ClickedItem == mnuStart)
					{
						command = "start";
					}
					else if (e.ClickedItem == mnuStop)
					{
						command = "stop";
					}
					else if (e.ClickedItem == mnuPause)
					{
						command = "pause";
					}
					else
						return; 

					for (int index = 0; index < selectedItems.Count; index++)
					{
						updateDownload(GetYouTubeVideoQualityFromSource(selectedItems[index]), command);
					}
				}
			}
			catch (Exception ex)
			{
				Helper.ShowErrorMessage(ex);
			}
		}

		/// <summary>
		/// Returns null for relative URLs and for any scheme other than http or https, such as ftp.
		/// </summary>
		private static string GetWebUrl(string url)
		{
			Uri uri;
			if (Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
				return uri.AbsoluteUri;
			return null;
		}

		/// <summary>
		/// Removes every character the platform forbids in file names. On Windows, "a/b:c" becomes
		/// "abc".
		/// </summary>
		private string sanitiseFilename(String title)
		{
			char[] invalidChars = Path.GetInvalidFileNameChars();

			for (int i = 0; i < invalidChars.Length; i++)
				title = title.Replace("" + invalidChars[i], "");
			
			return title;
		}

		private void subItem_HyperlinkClicked(object sender, HyperlinkClickedEventArgs e)
		{
			e.Handled = true;
			updateDownload(GetYouTubeVideoQualityFromSource(e.Item), e.Url); 
		}

		/// <summary>
		/// Saves to txtFolder as the sanitized title plus the extension. It returns false for an
		/// unknown command, when the user declines to overwrite, or when an exception is shown.
		/// </summary>
		private bool updateDownload(YouTubeVideoQuality linestring, string command)
		{
			try
			{ 
				FileDownloader downloader = downloaders.ContainsKey(linestring.DownloadUrl) ? downloaders[linestring.DownloadUrl] : null;
				string title = sanitiseFilename(linestring.VideoTitle) + "." + linestring.Extention; // title of a YouTube video
				string path = txtFolder.Text;
				string savePath = Path.Combine(path, title);

				if (command == "stop" && downloader != null)
				{
					downloader.CancelAsync();
				}
				else if (command == "openfolder")
				{
					Process.Start("IExplore", @"""" + path + @"""");
				}
				else if (command == "start" || command == "refresh" || command == "none")
				{
					ListViewItem lstitem = DataListeView.ModelToItem(linestring); 
					if (lstitem != null)
						lstitem.ToolTipText = ""; 

					// A downloader that is not busy is discarded, so starting again builds a fresh
					// one. A busy one is kept and only resumed. Removing a missing key does
					// nothing.
					if (!downloaders.ContainsKey(linestring.DownloadUrl) || !downloaders[linestring.DownloadUrl].IsBusy)
					{
						downloaders.Remove(linestring.DownloadUrl);
					}

					if (!downloaders.ContainsKey(linestring.DownloadUrl))
					{
						if (File.Exists(savePath))
						{
							// A locked target file aborts with an exception, which the catch below
							// shows. An unlocked existing file needs the user's OK to continue.
							if (Helper.IsFileLocked(savePath))
							{
								throw new Exception("Une erreur est survenue, le fichier suivant est utilisé par un autre processus : " + savePath);
							}
							if (DialogResult.OK != MessageBox.Show("Le fichier suivant existe déjà. Cliquez sur OK pour le supprimer et lancer le téléchargement.\r\n" + savePath, Properties.Texts.Texts.info, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
							{
								return false;
							}
						}

						if (!Directory.Exists(path))
						{
							DirectoryInfo di = Directory.CreateDirectory(path);
						}
						
						downloaders[linestring.DownloadUrl] = new FileDownloader(linestring.DownloadUrl, path, title);
						downloaders[linestring.DownloadUrl].RunWorkerCompleted += new RunWorkerCompletedEventHandler(FileDownloader_RunWorkerCompleted);
						downloaders[linestring.DownloadUrl].ProgressChanged += new ProgressChangedEventHandler(fileDownloader_ProgressChanged);
					}
					// RunWorkerAsync is called only when the downloader is not already running, so
					// a busy one is just resumed.
					downloaders[linestring.DownloadUrl].Resume();
					if (!downloaders[linestring.DownloadUrl].IsBusy)
						downloaders[linestring.DownloadUrl].RunWorkerAsync();
				}
				else if (command == "pause")
				{
					if (downloader != null)
						downloader.Pause();
				}
				else if (command == "resume")
				{
					if (downloader != null)
						downloader.Resume();
				}
				else
				{
					return false; 
				}
				
				UpdateDataListeView();
				return true;
			}
			catch (Exception ex)
			{
				Helper.ShowErrorMessage(ex);
				return false; 
			}
		}

		private void SelectFolder_Click(object sender, EventArgs e)
		{
			folderBrowserDialog.SelectedPath = txtFolder.Text;
			if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
				txtFolder.Text = folderBrowserDialog.SelectedPath;

			// The folder is saved even when the dialog is cancelled; in that case it is the
			// unchanged text.
			Settingx.Instance.DownloadFolder = txtFolder.Text;
		}

		private void DataListeView_CellEditValidating(object sender, CellEditEventArgs e)
		{
			// Concatenating with "" turns a null value into an empty string, so an empty or
			// whitespace-only edit is rejected.
			string v1 = (e.NewValue + "").Trim(); 
			
			if (v1 != "")
			{
				return; 
			}
			e.Cancel = true; 
		}

		/// <summary>
		/// Runs on backgroundWorker1's thread. A failure on one row is swallowed so the remaining
		/// rows still get their sizes, and that row keeps its old size.
		/// </summary>
		private void FetchFileSizes(object sender, DoWorkEventArgs e)
		{
			DataView dataView = DataListeView.DataSource as DataView;
			if (dataView == null)
				return; 

			for (int index = 0; index < dataView.Count; index++)
			{
				try
				{
					YouTubeVideoQuality linestring = dataView[index].Row as YouTubeVideoQuality;
					long size = GetUrlSize(linestring.DownloadUrl);
					// The bound row is written on the UI thread.
					this.Invoke((MethodInvoker)delegate { linestring.FileSize = size; });
				}
				catch { 
                }
			}

		}
		
		void DataListeView_ToolTipShowing(object sender, ToolTipShowingEventArgs e)
		{
			// Columns with a renderer draw bars or images, so their tooltip shows the cell's text
			// instead.
			if (e.Column.Renderer != null)
				e.Text = e.SubItem.Text; 
		}
	}
	#endregion
}
