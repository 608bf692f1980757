/*
 * Supplies the ObjectListView display hooks for the video list. String converters reformat cell
 * values by column format and view mode. Aspect getters read the YouTubeVideo behind each
 * DataRowView and load a star image by resource name. A worker-completion handler shows a modal
 * playlist editor and feeds the user's choice back into the playlist handler.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using AdminYourTube.My.Resources;
using AdminYourTube.Forms;
using BrightIdeasSoftware;
using System.Collections.Generic;
using Google.YouTube;
using AdminYourTube.DataTypes;

namespace AdminYourTube.UserControls
{
	
	public partial class ctrYouTubeVideo : IControl
	{
		#region Methods

		#region Private

		/// <summary>
		/// Blank values and either description-call message all display as the new-call message;
		/// any other value uses the column's format string when one is set.
		/// </summary>
		private string oVideoURL_AspectToStringConverter(object cellValue)
		{
			string sTitle = "" + cellValue;
			if (sTitle == "" || sTitle == My.Resources.Upload.Message_Description_Call || sTitle == My.Resources.Upload.Message_Description_NewCall)
			{
				return My.Resources.Upload.Message_Description_NewCall;
			}
			else if (!string.IsNullOrEmpty(olvColumn3.AspectToStringFormat))
			{
				return string.Format(olvColumn3.AspectToStringFormat, cellValue);
			}
			else
			{
				return sTitle;
			}

		}
		private string oTitleAspectToStringConverter(object cellValue)
		{
			string sDisplay;
			if (!string.IsNullOrEmpty(olvColumn1.AspectToStringFormat))
				sDisplay = string.Format(olvColumn1.AspectToStringFormat, cellValue);
			else
				sDisplay = "" + cellValue;

			// add some ...'s if we are not in details mode
			if (olvVideos.View != View.Details)
			{
				return sDisplay + My.Resources.General.Message_Truncated;
			}

			return sDisplay;
		}
		private string osDescriptionOverlayAspectToStringConverter(object cellValue)
		{
			string sReturn;
			// Details view shows the raw value; every other view prefixes the overlay message.
			if (olvVideos.View == View.Details)
				sReturn = "" + cellValue;
			else
				sReturn = My.Resources.Filter.Message_BeginOverlay + cellValue;
			return sReturn;
		}

		private static object oRankDescriptionAspectGetter(object RowObject)
		{
			//Grab the current video row
			YouTubeVideo ctYouTubeVideoLine = (RowObject as DataRowView).Row as YouTubeVideo;

			// The resource name is built from the rank, so PageRank 3 looks up "StarRank3Image";
			// ResourceManager returns null when no resource has that name.
			return Image.ResourceManager.GetObject("StarRank" + ctYouTubeVideoLine.PageRank + "Image");
		}

		private static object oRatingImageAspectGetter(object RowObject)
		{
			YouTubeVideo ctYouTubeVideoLine = (RowObject as DataRowView).Row as YouTubeVideo;
			// Doubling lets the rating index the integer image names: 3.7 becomes 7.4 and rounds
			// to 7, while Math.Round's default half-to-even turns 2.25 into 4.
			int iRating = (int)Math.Round(ctYouTubeVideoLine.Rating * 2, 0);
			return Image.ResourceManager.GetObject("StarRank" + iRating + "Image");
		}

		private static string oDescriptionAspectGetter(object RowObject)
		{
			return "";
		}
		private static string oTagsAspectGetter(object RowObject)
		{
			return "";
		}
		private void ShowPlayListEditor(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{

			// let the user pick the playlists.
			using (frmPlayListEditor ffPlayListFrom = new frmPlayListEditor((List<Playlist>)e.Result))
			{
				// Anything but OK ends here; on OK the completion handler runs again with a fresh
				// result holding the editor's selected playlists.
				if (DialogResult.OK != ffPlayListFrom.ShowDialog(this))
					return;
				// do this to pass the selected playlist back into the process loop.
				bwGetPlayLists_RunWorkerCompleted(sender, new RunWorkerCompletedEventArgs(ffPlayListFrom.ResultsPlayLists, null, false));
			}

		}


		#endregion //Private

		#endregion //Methods

		
	}
}
