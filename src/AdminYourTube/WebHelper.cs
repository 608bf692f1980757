/*
 * Wraps YouTube data feeds, search-engine result pages, backlink lookups and HTTP downloads behind
 * one class that turns replies into DataTableManger rows or plain lists. The two paging fields are
 * the state the methods share: CreateYouTubeRequest builds a fresh request for almost every
 * YouTube call and copies them into it, and the converters use the same values to cap row counts
 * and number ranks. Search pages are fetched as text through DownloadWebPage and cut apart with
 * regular expressions or Helper text searches. Every outgoing request takes its proxy from
 * InitialProxy, which reads Settingx.Instance each time it is called. GetVideoIDFromUrl lets most
 * video methods take either a watch URL or a bare id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using AdminYourTube;
using AdminYourTube.BingSearch;
using AdminYourTube.DataTypes;
using AdminYourTube.MajesticSEO;
using Google.GData.Client;
using Google.GData.Extensions;
using Google.GData.Extensions.MediaRss;
using Google.GData.YouTube;
using Google.YouTube;

namespace AdminYourTube
{
	[Serializable]
	public class WebHelper
	{
		/// <summary>
		/// Page size for YouTube feeds and the row cap in GetBacklinks, GetUrlRank and
		/// GetSimilarKeywords; the constructor seeds it from Settingx.Instance.DefaultResultCount.
		/// </summary>
		private int _ResultsCount;

		/// <summary>
		/// Offset of the first wanted result. CreateYouTubeRequest turns it into the feed
		/// StartIndex, and ConvertYoutubeVideoClass adds it to row ranks so numbering continues
		/// across pages. It stays 0 unless a caller sets it.
		/// </summary>
		private int _ResultsStartIndex;

		public WebHelper()
		{
			// The setting is read once here, so a later change to DefaultResultCount does not
			// reach instances that already exist.
			this.ResultsCount = Settingx.Instance.DefaultResultCount;
		}

		public int ResultsCount
		{
			get
			{
                return this._ResultsCount;
			}
			set
			{
				this._ResultsCount = value;
			}
		}

		public int ResultsStartIndex
		{
            get
            {
                return this._ResultsStartIndex;
            }
            set
            {
                this._ResultsStartIndex = value;
            }
		}

		public Google.YouTube.YouTubeRequest CreateYouTubeRequest(bool EnablePaging)
		{
			YouTubeRequest result;
			// With UseWebLoginForAnyWork off, empty strings go to the overload, which then builds
			// settings carrying only the app name and developer key and no user login.
			if (AyTSettings.UseWebLoginForAnyWork)
			{
				result = this.CreateYouTubeRequest(AyTSettings.WebUser, AyTSettings.WebPassword, EnablePaging);
			}
			else
			{
				result = this.CreateYouTubeRequest("", "", EnablePaging);
			}
			return result;
		}

		public YouTubeRequest CreateYouTubeRequest(string userName, string password, bool EnablePaging)
		{
			// The developer key is stored encrypted inside EditSettings, so no request can be
			// built until those settings are loaded.
			if (AyTSettings.EditSettings == null)
			{
				throw new Exception("Edit Settings=null");
			}
			string developerKey = Encryption.Decrypt(AyTSettings.EditSettings.YouTubeDeveloperKey);
            YouTubeRequestSettings settings;
            // A null or empty user name selects anonymous settings, and the password is then
            // ignored even if one is given.
            if (string.IsNullOrEmpty(userName))
            {
                settings = new Google.YouTube.YouTubeRequestSettings(AdministratorAppName.YouTubeAppName, developerKey);
            }
            else
            {
                settings = new Google.YouTube.YouTubeRequestSettings(AdministratorAppName.YouTubeAppName, developerKey, userName, password);
            }
			YouTubeRequest youTubeRequest = new YouTubeRequest(settings);
			// The proxy is rebuilt from the current settings on every request, so a proxy change
			// takes effect on the next call without a restart.
			youTubeRequest.Proxy = WebHelper.InitialProxy();
			if (EnablePaging)
			{
                // Maximum and PageSize both take ResultsCount, so a paged request asks for one
                // page of exactly that size.
                youTubeRequest.Settings.Maximum = youTubeRequest.Settings.PageSize = this.ResultsCount;
                // Worked values: ResultsStartIndex 20 gives StartIndex 21, and 0 or -5 gives 0,
                // which leaves the start at its default.
                youTubeRequest.Settings.StartIndex = ((this.ResultsStartIndex <= 0) ? 0 : (this.ResultsStartIndex + 1));
			}
            // AutoPaging is switched on for every request, including those built with EnablePaging
            // false.
            youTubeRequest.Settings.AutoPaging = true;
            return youTubeRequest;
        }

		public DataTableManger GetChannelInfo(string userName)
		{
            // Builds a table holding a single row. The profile is fetched without paging, and its
            // fields are copied one by one into that row.
            DataTableManger dataTableManger = new DataTableManger(typeof(UserChannelInfo));
            UserChannelInfo userChannelInfo = dataTableManger.NewRow() as UserChannelInfo;
			YouTubeRequest youTubeRequest = this.CreateYouTubeRequest(false);
			string requestUrl = "http://gdata.youtube.com/feeds/api/users/" + userName;
			ProfileEntry profileEntry = (ProfileEntry)youTubeRequest.Service.Get(requestUrl);
			userChannelInfo.Age = profileEntry.Age;
			userChannelInfo.Books = profileEntry.Books;
			userChannelInfo.Company = profileEntry.Company;
			userChannelInfo.Description = profileEntry.Summary.Text;
			userChannelInfo.Gender = profileEntry.Gender;
			userChannelInfo.Hobbies = profileEntry.Hobbies;
			userChannelInfo.Hometown = profileEntry.Hometown;
			// Unlike the counters below, this value goes through DateTime.Parse, so a text it
			// cannot read raises an exception and the whole call fails.
			userChannelInfo.LastWebAccess = DateTime.Parse(profileEntry.Statistics.LastWebAccess);
			userChannelInfo.Location = profileEntry.Location;
			userChannelInfo.Movies = profileEntry.Movies;
			userChannelInfo.Music = profileEntry.Music;
			userChannelInfo.Occupation = profileEntry.Occupation;
			userChannelInfo.Published = profileEntry.Published;
			userChannelInfo.Relationship = profileEntry.Relationship;
			userChannelInfo.School = profileEntry.School;
			int subscribers;
            // TryParse leaves the row's field at its default when the text is not a plain integer;
            // for example an empty count or "1,234" leaves Subscribers untouched.
            if (int.TryParse(profileEntry.Statistics.SubscriberCount, out subscribers))
            {
                userChannelInfo.Subscribers = subscribers;
            }
			// Reset to empty first, so the row has a non-null thumbnail even when no thumbnail
			// extension is present; when several are present, the last one wins.
			userChannelInfo.Thumbnail = "";
			userChannelInfo.Title = profileEntry.Title.Text;
			userChannelInfo.Updated = profileEntry.Updated;
			userChannelInfo.UserName = profileEntry.UserName;
			int videoWatchCount;
            if (int.TryParse(profileEntry.Statistics.WatchCount, out videoWatchCount))
            {
                userChannelInfo.VideoWatchCount = videoWatchCount;
            }
			int viewCount;
            if (int.TryParse(profileEntry.Statistics.ViewCount, out viewCount))
            {
                userChannelInfo.ViewCount = viewCount;
            }
			int favoriteCount;
            if (int.TryParse(profileEntry.Statistics.FavoriteCount, out favoriteCount))
            {
                userChannelInfo.FavoriteCount = favoriteCount;
            }
			userChannelInfo.Age = profileEntry.Age;
			foreach (IExtensionElementFactory iExtensionElementFactory in profileEntry.ExtensionElements)
			{
                if (iExtensionElementFactory is XmlExtension)
                {
                    XmlExtension xmlExtension = (XmlExtension)iExtensionElementFactory;
                    // Extension elements are matched by XML name, ignoring case, and the address
                    // is taken from their "url" attribute.
                    if (string.Equals(xmlExtension.XmlName, "thumbnail", StringComparison.CurrentCultureIgnoreCase))
                    {
                        userChannelInfo.Thumbnail = (xmlExtension.Node.Attributes["url"].Value ?? "");
                    }
                }
            }
            // The row joins the table only after all its fields are set.
            dataTableManger.Rows.Add(userChannelInfo);
			return dataTableManger;
		}

		public List<FriendsEntry> GetChannelContacts(string username)
		{
			// The contacts feed is requested as version 2 with paging, so ResultsCount and
			// ResultsStartIndex limit which contacts come back.
			YouTubeRequest youTubeRequest = this.CreateYouTubeRequest(true);
			string requestUrl = "http://gdata.youtube.com/feeds/api/users/" + username + "/contacts?v=2";
			YouTubeQuery youTubeQuery = new YouTubeQuery(requestUrl);
			FriendsFeed friendsFeed = youTubeRequest.Service.GetFriends(youTubeQuery);
			List<FriendsEntry> list = new List<FriendsEntry>();
			// Each entry is cast to FriendsEntry, because GetFriends returns a FriendsFeed whose
			// Entries are exposed as AtomEntry.
			foreach (AtomEntry atomEntry in friendsFeed.Entries)
			{
				FriendsEntry item = (FriendsEntry)atomEntry;
				list.Add(item);
			}
			return list;
		}

		public MessageFeed GetInboxMessages()
		{
			YouTubeRequest youTubeRequest = this.CreateYouTubeRequest(true);
			// The "default" user segment means this feed depends on which credentials
			// CreateYouTubeRequest(bool) attached to the request.
			string requestUrl = "http://gdata.youtube.com/feeds/api/users/default/inbox";
			YouTubeQuery yTQuery = new YouTubeQuery(requestUrl);
			MessageFeed messages = youTubeRequest.Service.GetMessages(yTQuery);
			return messages;
		}

		public Video GetVideo(string videoUrl)
		{
			string videoIDFromUrl = WebHelper.GetVideoIDFromUrl(videoUrl);
			// A YouTube URL without a "v=" piece yields an empty id and ends the call here, before
			// any request is made. A bare id passes through unchanged.
			if (string.IsNullOrEmpty(videoIDFromUrl))
			{
				throw new Exception("incorrect video url : ");
			}
			YouTubeRequest youTubeRequest = this.CreateYouTubeRequest(false);
			Uri fqurl = new Uri("http://gdata.youtube.com/feeds/api/videos/" + videoIDFromUrl);
			return youTubeRequest.Retrieve<Video>(fqurl);
		}

		public void UpdateVideo(Video item, string newTitle, string newDescription)
		{
			YouTubeRequest youTubeRequest = this.CreateYouTubeRequest(false);
			// When neither value differs, no request is sent at all.
			if (item.Title != newTitle || item.Description != newDescription)
			{
                // The old values are kept so that the finally block can put them back if Update
                // throws, which leaves the caller's Video matching the server's copy. Setting
                // saved to null after a successful update keeps the new values.
                string[] saved = new string[]
				{
					item.Title,
					item.Description
				};
				try
				{
					item.Title = newTitle;
					item.Description = newDescription;
					youTubeRequest.Update<Video>(item);
					saved = null;
				}
				finally
				{
                    if (saved != null)
                    {
                        item.Title = saved[0];
                        item.Description = saved[1];
                    }
                }
            }
        }

		public void PostComments_Ratings(Video item, string comments, int ratings)
		{
			YouTubeRequest youTubeRequest = this.CreateYouTubeRequest(false);
			// Only ratings from 1 to 5 are sent, so 0 (or 6) skips the rating and posts just the
			// comment. item.Rating stays changed on the caller's object after the insert.
			if (ratings > 0 && ratings <= 5)
			{
				item.Rating = ratings;
				youTubeRequest.Insert<Video>(item.RatingsUri, item);
			}
			// A null or empty comment sends nothing, so a call can post a rating alone, a comment
			// alone, or both.
			if (!string.IsNullOrEmpty(comments))
			{
				Comment comment = new Comment();
				comment.Content = comments;
				youTubeRequest.AddComment(item, comment);
			}
		}

		public Feed<Comment> GetComments(Video item)
		{
			// Comments are fetched with paging, so one call returns at most ResultsCount of them,
			// starting at ResultsStartIndex.
			YouTubeRequest youTubeRequest = this.CreateYouTubeRequest(true);
			return youTubeRequest.GetComments(item);
		}

		public void AddToFav(Video item)
		{
			YouTubeRequest youTubeRequest = this.CreateYouTubeRequest(false);
			// The video entry is inserted into the favorites feed of the "default" user, meaning
			// whoever the request's credentials belong to.
			string atomUri = "http://gdata.youtube.com/feeds/api/users/default/favorites";
			youTubeRequest.Insert<Video>(new Uri(atomUri), item);
		}

		/// <summary>
		/// Uploads a video file to the logged-in user's channel and returns the new entry.
		/// </summary>
		public Video UploadVideo(string fileName, string title, string description)
		{
			// Paging is irrelevant for uploads, so the request is built without it.
			YouTubeRequest youTubeRequest = this.CreateYouTubeRequest(false);
			Video video = new Video();
			video.Title = title;
			video.Description = description;
			// The MIME type is fixed to "video/quicktime" whatever the file's extension.
			video.MediaSource = new MediaFileSource(fileName, "video/quicktime");
			return youTubeRequest.Upload(video);
		}

		public void DeleteVideo(Video item)
		{
			YouTubeRequest youTubeRequest = this.CreateYouTubeRequest(false);
			youTubeRequest.Delete<Video>(item);
		}

		public SubscriptionFeed GetSubscriptions(string UserName)
		{
			YouTubeRequest youTubeRequest = this.CreateYouTubeRequest(true);
			// Paged like the other list feeds, with the user name placed straight into the feed
			// path.
			string requestUrl = "http://gdata.youtube.com/feeds/api/users/" + UserName + "/subscriptions";
			YouTubeQuery youTubeQuery = new YouTubeQuery(requestUrl);
			SubscriptionFeed subscriptions = youTubeRequest.Service.GetSubscriptions(youTubeQuery);
			return subscriptions;
		}

		public Subscription AddSubscription(SubscriptionEntry.SubscriptionType type, object parameter)
		{
			YouTubeRequest youTubeRequest = this.CreateYouTubeRequest(false);
			Subscription subscription = new Subscription();
			subscription.Type = type;
			// The type decides which field gets the parameter: channel and favorites fill
			// UserName, playlist fills PlaylistId, query fills QueryString, and any other type
			// leaves all three empty.
			if (type != SubscriptionEntry.SubscriptionType.channel && type != SubscriptionEntry.SubscriptionType.favorites)
			{
				if (type != SubscriptionEntry.SubscriptionType.playlist)
				{
					if (type == SubscriptionEntry.SubscriptionType.query)
					{
						// Appending "" turns the object into text, and a null parameter becomes an
						// empty string instead of throwing.
						subscription.QueryString = (parameter + "");
					}
				}
				else
				{
					subscription.PlaylistId = (parameter + "");
				}
			}
			else
			{
				subscription.UserName = (parameter + "");
			}
            // CreateSubscriptionUri(null) builds the subscription feed address without a user
            // name.
            Subscription result = youTubeRequest.Insert<Subscription>(new Uri(YouTubeQuery.CreateSubscriptionUri(null)), subscription);
            return result;
        }

		/// <summary>
		/// The YouTube user logged in on the main page.
		/// </summary>
		public static string YouTubeUserName
		{
			get { return Globals.YoutubeUserName; }
		}

		/// <summary>
		/// A channel's page is this address followed by the user name.
		/// </summary>
		public const string BaseUrl = "http://www.youtube.com/user/";

		public List<Playlist> GetPlayLists(string UserName)
		{
            YouTubeRequest youTubeRequest = this.CreateYouTubeRequest(false);
			// Built without paging, so the playlist list is not limited by ResultsCount. All feed
			// entries are copied into a plain list.
			Feed<Playlist> playlistsFeed = youTubeRequest.GetPlaylistsFeed(UserName);
			List<Playlist> list = new List<Playlist>();
			foreach (Playlist item in playlistsFeed.Entries)
			{
				list.Add(item);
			}
			return list;
		}

		public Feed<PlayListMember> GetPlayListVideos(Playlist playlist)
		{
			YouTubeRequest youTubeRequest = this.CreateYouTubeRequest(true);
			// Unlike the playlist list above, playlist members are fetched with paging.
			return youTubeRequest.GetPlaylist<PlayListMember>(playlist);
		}

		public Playlist AddPlayList(Playlist playlist)
		{
            YouTubeRequest youTubeRequest = this.CreateYouTubeRequest(false);
			// New playlists always go to the "default" user's playlist feed.
			string uri = "http://gdata.youtube.com/feeds/api/users/default/playlists";
			Playlist result = youTubeRequest.Insert<Playlist>(new Uri(uri), playlist);
            return result;
        }

		/// <summary>
		/// Generic update and delete for any GData entry type, each run on its own non-paged
		/// request.
		/// </summary>
		public T UpdateEntry<T>(T entry) where T : Google.GData.Client.Entry, new()
		{
			YouTubeRequest youTubeRequest = this.CreateYouTubeRequest(false);
			return youTubeRequest.Update<T>(entry);
		}

		public void DeleteEntry<T>(T entry) where T : Google.GData.Client.Entry, new()
		{
			YouTubeRequest youTubeRequest = this.CreateYouTubeRequest(false);
			youTubeRequest.Delete<T>(entry);
		}

		public PlayListMember AddPlayListVideo(Playlist playlist, string videoUrl)
		{
			YouTubeRequest youTubeRequest = this.CreateYouTubeRequest(false);
			PlayListMember playListMember = new PlayListMember();
			// The member's Id is the bare video id, so both a watch URL and an id are accepted.
			playListMember.Id = WebHelper.GetVideoIDFromUrl(videoUrl);
			PlayListMember result = youTubeRequest.AddToPlaylist(playlist, playListMember);
			return result;
		}

		public string GetVideoStatsHtml(string url)
		{
			string videoIDFromUrl = WebHelper.GetVideoIDFromUrl(url);
			// This reply is fetched as raw XML through DownloadWebPage rather than through the
			// GData client, pinned to version 2 with a US region and English language.
			url = string.Format("http://gdata.youtube.com/feeds/api/videos/{0}?v=2&gl=US&hl=en-US", videoIDFromUrl);
			string value = WebHelper.DownloadWebPage(url);
			XmlDocument xmlDocument = new XmlDocument();
			// Clearing XmlResolver keeps the parser from fetching external resources such as a DTD
			// while it loads the reply.
			xmlDocument.XmlResolver = null;
			xmlDocument.LoadXml(value);
			// The statistics element is looked up by local name and namespace under the root
			// "entry", and only its inner XML is kept.
			string text = xmlDocument["entry"]["statistics", "http://gdata.youtube.com/schemas/2007"].InnerXml;
			string src = "&nbsp; <img src=\"{0}\" border=\"0\" alt=\"Statistics\"/>";
			// The statistics text is placed after a link and image markup to make the HTML
			// fragment that the method returns.
			text = string.Concat(new object[]
			{
				"<html><body><font size='4'><table><tr><td><a target=_new href='http://stats.example/GetStats/ResultsPane.html'>",
				src,
				"</a></td><td>",
				text
			});
			return text;
		}

        private void SetSearchOptions(YouTubeQuery query, Parameters search)
        {
            // Free text becomes the query only for the plain videos feed, so for "user:", "fav:"
            // and "relvid:" searches the prefixed text only picks the feed and is never sent as
            // search words.
            if (query.BaseAddress == "http://gdata.youtube.com/feeds/api/videos")
                query.Query = search.Value + System.String.Empty;
            // Typed options (upload time, dates, safe search) are taken only when the stored
            // object already has the exact type; string options go through + String.Empty, so a
            // missing key becomes "" and is skipped.
            if (search["time"] is YouTubeQuery.UploadTime)
                query.Time = (YouTubeQuery.UploadTime)search["time"];
            // Any order other than "relevance" (compared case-insensitively) is passed with its
            // first letter lowered. An absent key also reaches Helper.ToLowerFirstLetter here, as
            // an empty string.
            if ((search["orderby"] + System.String.Empty).ToLower() != "relevance")
                query.OrderBy = Helper.ToLowerFirstLetter(search["orderby"] + System.String.Empty);
            if (!string.IsNullOrEmpty(search["category"] + System.String.Empty))
                query.Categories.Add(new QueryCategory(new AtomCategory(search["category"] + System.String.Empty,
                                                                                 new AtomUri("http://gdata.youtube.com/schemas/2007/categories.cat"))));
            if (!string.IsNullOrEmpty(search["uploader"] + System.String.Empty))
                query.Uploader = search["uploader"] + System.String.Empty;
            if (!string.IsNullOrEmpty(search["author"] + System.String.Empty))
                query.Author = search["author"] + System.String.Empty;
            if (search["endDate"] is DateTime)
                query.EndDate = (DateTime)search["endDate"];
            if (search["endDate"] is DateTime)
                query.EndDate = (DateTime)search["endDate"];
            if (search["startDate"] is DateTime)
                query.StartDate = (DateTime)search["startDate"];
            if (!string.IsNullOrEmpty(search["etag"] + System.String.Empty))
                query.Etag = search["etag"] + System.String.Empty;
            if (!string.IsNullOrEmpty(search["location"] + System.String.Empty))
                query.Location = search["location"] + System.String.Empty;
            if (!string.IsNullOrEmpty(search["locationRadius"] + System.String.Empty))
                query.LocationRadius = search["locationRadius"] + System.String.Empty;
            if (!string.IsNullOrEmpty(search["lr"] + System.String.Empty))
                query.LR = search["lr"] + System.String.Empty;
            if (search["maxPublication"] is DateTime)
                query.MaxPublication = (DateTime)search["maxPublication"];
            if (search["minPublication"] is DateTime)
                query.MinPublication = (DateTime)search["minPublication"];
            if (search["modifiedSince"] is System.DateTime)
                query.ModifiedSince = (System.DateTime)search["modifiedSince"];
            // Without an explicit SafeSearchValues, the level from Settingx.Instance is used, so
            // every query carries a safe-search value.
            if (search["safeSearch"] is YouTubeQuery.SafeSearchValues)
                query.SafeSearch = (YouTubeQuery.SafeSearchValues)search["safeSearch"];
            else
                query.SafeSearch = Settingx.Instance.SafeSearch;
        }

        private YouTubeQuery GetYouTubeQuery(Parameters search)
        {
            string sSearch = search.Value + System.String.Empty;
            YouTubeQuery query = new YouTubeQuery();
            // Prefixes are matched case-insensitively, and the Substring lengths equal the prefix
            // lengths. Examples: "USER:bob" reads bob's uploads, "fav:bob" reads his favorites,
            // "relvid:abc" reads videos related to abc, and anything else searches all videos.
            if (sSearch.StartsWith("user:", System.StringComparison.CurrentCultureIgnoreCase))
                query.BaseAddress = YouTubeQuery.CreateUserUri(sSearch.Substring(5));
            else if (sSearch.StartsWith("fav:", System.StringComparison.CurrentCultureIgnoreCase))
                query.BaseAddress = YouTubeQuery.CreateFavoritesUri(sSearch.Substring(4));
            else if (sSearch.StartsWith("relvid:", System.StringComparison.CurrentCultureIgnoreCase))
                query.BaseAddress = "http://gdata.youtube.com/feeds/api/videos/" + sSearch.Substring(7) + "/related";
            else
                query.BaseAddress = "http://gdata.youtube.com/feeds/api/videos";
			// Options are applied after BaseAddress is set, because SetSearchOptions checks that
			// address to decide whether to send the query text.
			this.SetSearchOptions(query, search);
            return query;
        }

		public Feed<Video> GetVideos(Parameters search)
		{
			// A paged request, so ResultsCount and ResultsStartIndex choose the page of the feed.
			return this.CreateYouTubeRequest(true).Get<Video>(GetYouTubeQuery(search));
		}

		public Feed<Video> GetRelatedVideos(string videoIdOrUrl)
		{
			// Normalising first means that a watch URL and a bare id produce the same "relvid:"
			// search.
			videoIdOrUrl = WebHelper.GetVideoIDFromUrl(videoIdOrUrl);
			return this.GetVideos((Parameters)("relvid:" + videoIdOrUrl));
		}

		public Feed<Video> GetUploaderVideos(string uploadername)
		{
			// These two helpers only add the prefix that GetYouTubeQuery looks for to pick the
			// uploads feed or the favorites feed.
			return this.GetVideos((Parameters)("user:" + uploadername));
		}

		public Feed<Video> GetFavVideos(string UserName)
		{
			return this.GetVideos((Parameters)("fav:" + UserName));
		}

		public DataTableManger ConvertYoutubeVideoClass(IEnumerable vids, string searchKeyword)
		{
			// Makes one row per distinct video. Rank counts only rows that are actually added, and
			// it is shifted by ResultsStartIndex: with a start index of 20, the first three new
			// rows get 21, 22 and 23. A video dropped as a duplicate uses up no number.
			DataTableManger dataTableManger = new DataTableManger(typeof(YouTubeVideo));
			int rank = 1;
			foreach (Video video in vids)
			{
                    // Entries with no watch page are skipped, since the row's URL is built from it
                    // further down.
                    if (video.WatchPage == null)
                        continue;
				YouTubeVideo youTubeVideo = (YouTubeVideo)dataTableManger.NewRow();
				youTubeVideo.OriginalVideo = video;
				youTubeVideo.Id = video.Id;
				youTubeVideo.ETag = video.ETag;
				youTubeVideo.VideoId = video.VideoId;
				youTubeVideo.SearchKeyword = searchKeyword;
				// Only the first content entry's address is kept.
				if (video.Contents.Count > 0)
				{
					youTubeVideo.ContentUrl = video.Contents[0].Url;
                }
                youTubeVideo.Category = video.Tags[0].Value;
				youTubeVideo.Comments = video.CommmentCount;
                youTubeVideo.Description = video.Description;
                youTubeVideo.DescriptionLink = video.Description == null || (!video.Description.Contains("http:") && !video.Description.Contains("https:") && !video.Description.Contains("www.")) ? "False" : "True";
                youTubeVideo.DescriptionLink = !Helper.IsContainsUrl(video.Description) ? "False" : "True";
				// Without statistics, Favorites and Views keep their defaults. Convert.ToInt32
				// turns a null count into 0.
				if (video.YouTubeEntry.Statistics != null)
				{
					youTubeVideo.Favorites = Convert.ToInt32(video.YouTubeEntry.Statistics.FavoriteCount);
					youTubeVideo.Views = Convert.ToInt32(video.YouTubeEntry.Statistics.ViewCount);
				}
				if (video.Media != null && video.Media.Duration != null)
				{
					// The duration text is read as whole seconds; for example "125" gives 2
					// minutes 5 seconds.
					youTubeVideo.Duration = TimeSpan.FromSeconds((double)Convert.ToInt32(video.Media.Duration.Seconds));
				}
				youTubeVideo.Tags = video.Keywords;
				youTubeVideo.Published = video.YouTubeEntry.Published;
				Rating rating = video.YouTubeEntry.FindExtension<Rating>();
				// A video without a rating extension gets rating 0.0 and 0 raters.
				youTubeVideo.Rating = ((rating != null) ? rating.Average : 0.0);
				youTubeVideo.Raters = ((rating != null) ? rating.NumRaters : 0);
				youTubeVideo.Title = video.Title;
				youTubeVideo.User = video.Uploader;
				youTubeVideo.URL = video.WatchPage.AbsoluteUri;
				// PageRank is set to -1 here, and this method never looks it up.
				youTubeVideo.PageRank = -1;
				youTubeVideo.Thumbnails = new List<string>();
				foreach (MediaThumbnail mediaThumbnail in video.Thumbnails)
				{
					youTubeVideo.Thumbnails.Add(mediaThumbnail.Url);
				}
				if (video.YouTubeEntry.Location != null)
				{
					youTubeVideo.Latitude = video.YouTubeEntry.Location.Latitude;
					youTubeVideo.Longitude = video.YouTubeEntry.Location.Longitude;
				}
				// A row that DataTableManger.IsDataRowExists reports is dropped. Rank is assigned
				// after Rows.Add, and only for rows that are kept.
				if (!dataTableManger.IsDataRowExists(youTubeVideo))
				{
                    dataTableManger.Rows.Add(youTubeVideo);
                    youTubeVideo.Rank = rank++ + this.ResultsStartIndex;
				}
			}
			return dataTableManger;
		}

		public static string GetEmbededYouTubeVideoHtml(string videoUrl)
		{
			string videoIDFromUrl = WebHelper.GetVideoIDFromUrl(videoUrl);
			// The embed markup is 640 by 385 and sets the rel and autoplay parameters after the
			// extracted id.
			string result = "<object width=\"640\" height=\"385\"><param name=\"movie\" value=\"http://www.youtube.com/v/" + videoIDFromUrl + "&amp;rel=1&autoplay=1\"></param><param name=\"wmode\" value=\"transparent\"></param></object>";
			return result;
		}

		public static string DownloadWebPage(string Url)
		{
			// A null marker makes the private overload read the whole body.
			return WebHelper.DownloadWebPage(Url, null);
		}

		private static string DownloadWebPage(string Url, string FinalContentToReach)
		{
			HttpWebRequest httpWebRequest = (HttpWebRequest)System.Net.WebRequest.Create(Url);
			httpWebRequest.Proxy = WebHelper.InitialProxy();
			// Every download carries AppBase.UserAgent and the proxy from the current settings.
			httpWebRequest.UserAgent = AppBase.UserAgent;
			System.Net.WebResponse response;
			try
			{
				response = httpWebRequest.GetResponse();
			}
			catch
			{
				// A stopped tab aborts this thread; Mono's GetResponse then leaves the request
				// running, and its reply would keep one of the two connections allowed per host
				// for good.
				httpWebRequest.Abort();
				throw;
			}
			Stream responseStream = response.GetResponseStream();
			StreamReader streamReader = new StreamReader(responseStream);
			string content = "";
			if (FinalContentToReach != null)
			{
				while (!streamReader.EndOfStream)
				{
					string line = streamReader.ReadLine();
					content = content + line + Environment.NewLine;
                    if (line.Contains(FinalContentToReach))
                    {
                        break;
                    }
                }
            }
			else
			{
				content = streamReader.ReadToEnd();
			}
			// The reader and the streams are closed only after the body has been read.
			streamReader.Close();
			responseStream.Close();
			response.Close();
			return content;
		}

		public DataTableManger GetBacklinks(string vidurl)
		{
			DataTableManger dataTableManger = new DataTableManger(typeof(Backlinks));
			// A null result from MajesticSEO.Helper.GetBackLinks becomes an empty list, which
			// gives an empty table that still gets TotalCount. Each dictionary must hold the keys
			// "AnchorText" and "SourceURL", because the Dictionary indexer throws
			// KeyNotFoundException for a missing key.
			foreach (Dictionary<string, string> backLink in MajesticSEO.Helper.GetBackLinks(this.ResultsCount, vidurl) ?? new List<Dictionary<string, string>>())
			{
				Backlinks backlinks = dataTableManger.NewRow() as Backlinks;
				backlinks.SearchKeyword = vidurl;
				backlinks.AnchorText = backLink["AnchorText"];
				backlinks.URL = backLink["SourceURL"];
				// GooglePageRank.MyPR runs for each link, including those dropped next as
				// duplicates.
				backlinks.PageRank = GooglePageRank.MyPR(backlinks.URL);
				if (!dataTableManger.IsDataRowExists(backlinks))
				{
					dataTableManger.Rows.Add(backlinks);
				}
				// The loop stops once the table holds ResultsCount rows. A duplicate does not
				// count toward that limit, but it still uses up a lookup.
				if (dataTableManger.Rows.Count >= this.ResultsCount)
				{
					break;
				}
			}
			// TotalCount comes from a separate lookup, so it can be larger than the number of rows
			// returned.
			dataTableManger.ExtendedProperties["TotalCount"] = MajesticSEO.Helper.GetBakLinksCount(vidurl);
			return dataTableManger;
		}

		public DataTableManger GetUrlRank(params string[] Urls)
		{
			// One row per distinct URL. Each row costs a page-rank lookup and a backlink-count
			// lookup, and the loop stops at ResultsCount rows.
			DataTableManger dataTableManger = new DataTableManger(typeof(UrlRank));
			foreach (string url in Urls)
			{
				UrlRank urlRank = dataTableManger.NewRow() as UrlRank;
				urlRank.URL = url;
				urlRank.PageRank = GooglePageRank.MyPR(url);
				urlRank.BackLinks = MajesticSEO.Helper.GetBakLinksCount(url);
				if (!dataTableManger.IsDataRowExists(urlRank))
				{
					dataTableManger.Rows.Add(urlRank);
				}
				if (dataTableManger.Rows.Count >= this.ResultsCount)
				{
					break;
				}
			}
			return dataTableManger;
		}

		public DataTableManger GetSearchEngineResults(string searchKeyword, bool LoadUrlInfo, ESearchEngine SearchEngines)
		{
			Dictionary<ESearchEngine, List<RankResult>> dictionary = new Dictionary<ESearchEngine, List<RankResult>>();
			Exception ex = null;
			// Each enum value is ANDed with SearchEngines, which is treated as a bit mask. When
			// each engine is its own bit, a selected engine gives itself and hits its case, while
			// an unselected one gives 0 and matches no case.
			foreach (ESearchEngine eSearchEngine in Enum.GetValues(typeof(ESearchEngine)))
			{
				try
				{
					switch (eSearchEngine & SearchEngines)
					{
					case ESearchEngine.Google:
                        // Each engine is given an empty target URL, so its ranking method keeps
                        // every result, because any string contains "".
                        dictionary[eSearchEngine] = this.GetGoogleRank(searchKeyword, "", this.ResultsCount);
						break;
					case ESearchEngine.YouTube:
                        dictionary[eSearchEngine] = this.GetYoutubeRank(searchKeyword, "", this.ResultsCount);
						break;
					case ESearchEngine.Yahoo:
                        dictionary[eSearchEngine] = this.GetYahooRank(searchKeyword, "", this.ResultsCount);
						break;
					case ESearchEngine.Bing:
                        dictionary[eSearchEngine] = this.GetBingRankByWebService(searchKeyword, "", this.ResultsCount);
						break;
					}
				}
				catch (Exception ex2)
				{
					// A failing engine is skipped so that the others still report. Only the last
					// exception is kept, and it is rethrown only when no engine produced a list.
					ex = ex2;
				}
			}
			if (dictionary.Count == 0 && ex != null)
			{
				throw ex;
			}
			DataTableManger dataTableManger = new DataTableManger(typeof(SearchEngine));
			foreach (KeyValuePair<ESearchEngine, List<RankResult>> keyValuePair in dictionary)
			{
				ESearchEngine key = keyValuePair.Key;
				List<RankResult> value = keyValuePair.Value;
				foreach (RankResult rr in value)
				{
					if (!rr.RankUrl.StartsWith("http://", StringComparison.CurrentCultureIgnoreCase))
					{
						rr.RankUrl = "http://" + rr.RankUrl;
					}
					if (!rr.RankUrl.EndsWith("/"))
					{
						rr.RankUrl += "/";
					}
                    SearchEngine searchEngine = dataTableManger.NewRow() as SearchEngine;
					searchEngine.Engine = key + "";
					searchEngine.SearchKeyword = searchKeyword;
					searchEngine.Rank = rr.RankValue;
					searchEngine.URL = rr.RankUrl;
					searchEngine.PageTitle = rr.Title;
					if (!dataTableManger.IsDataRowExists(searchEngine))
					{
                        dataTableManger.Rows.Add(searchEngine);
						// Page rank and backlinks are looked up only for rows that are actually
						// added. PageTitle is then replaced by the title that GetBakLinksCount
						// returns.
						if (LoadUrlInfo)
						{
							searchEngine.PageRank = GooglePageRank.MyPR(rr.RankUrl);
							string pageTitle;
							searchEngine.BackLinks = MajesticSEO.Helper.GetBakLinksCount(rr.RankUrl, out pageTitle);
							searchEngine.PageTitle = pageTitle;
						}
					}
				}
			}
			return dataTableManger;
		}

        public DataTableManger GetSimilarKeywords(string keyword)
        {
            DataTableManger dataTableManger = new DataTableManger(typeof(YouTubeKeyword));
            // Asks the YouTube suggestion service for completions of the keyword. The keyword is
            // encoded with Helper.URLEncode.
            string url = "http://clients1.google.com/complete/search?client=youtube&hl=en-US&gl=US&gs_rn=23&ds=yt&cp=1&q=" + Helper.URLEncode(keyword) + "&xhr=t";
            string reply = WebHelper.DownloadWebPage(url);
            // The reply is cut at every '[' and ']'. Piece 1 holds the suggestion titles and piece
            // 3 holds their counts. A reply with fewer than three brackets has no piece 3, and the
            // indexing below throws.
            string[] segments = reply.Split(new char[]
            {
                '[',
                ']'
            });
            string[] titles = segments[1].Replace("\"", "").Split(",\"".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            // The counts come in triples per title. The Replace calls strip the wrapper text and
            // the quoted zeros before the split.
            string[] counts = segments[3].Replace("\"0\"", "").Replace("window.google.ac.h", "").Replace("(\"", "").Replace("\")", "").Split(",\"".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            int number;
            for (int i = 0; i < titles.Length; i++)
            {
                // Title i reads counts 3i, 3i+1 and 3i+2 as Broad, Exact and Phrase; for example,
                // title 2 needs counts 6 to 8, so counts.Length must be at least 9. The loop also
                // stops at ResultsCount titles.
                if (i >= this.ResultsCount || i * 3 + 2 >= counts.Length)
                {
                    break;
                }
                YouTubeKeyword youTubeKeyword = dataTableManger.NewRow() as YouTubeKeyword;
                youTubeKeyword.Title = Helper.DecodeString(titles[i]);
                // A count that is not a number becomes 0.
                youTubeKeyword.Broad = (int.TryParse(counts[i * 3], out number) ? number : 0);
                youTubeKeyword.Exact = (int.TryParse(counts[i * 3 + 1], out number) ? number : 0);
                youTubeKeyword.Phrase = (int.TryParse(counts[i * 3 + 2], out number) ? number : 0);
                youTubeKeyword.SearchKeyword = keyword;
                youTubeKeyword.WordCount = Helper.CountWords(youTubeKeyword.Title);
                youTubeKeyword.CharCount = youTubeKeyword.Title.Length;
                youTubeKeyword.VidOnPage1 = null;
                if (!dataTableManger.IsDataRowExists(youTubeKeyword))
                {
                    dataTableManger.Rows.Add(youTubeKeyword);
                }
            }
            return dataTableManger;
        }

		public static string GetGoogleSearchUrl(string keyword, int searchDepth)
		{
            // The num parameter asks for searchDepth results on a single page starting at 0, and
            // the keyword is form-encoded.
            return string.Format("http://www.google.com/search?hl=en&safe=off&q={0}&start=0&num=" + searchDepth + "&sa=N", HttpUtility.UrlEncode(keyword));
        }

		public static string GetBingSearchUrl(string keyword, int searchDepth)
		{
            // Bing gets searchDepth as its count, starting from the first result, with the US
            // market and English language fixed.
            string s = "http://www.bing.com/search?q={0}&qs=n&form=QBLH&filt=all&cc=US&setmkt=en-US&setlang=en-US&first=1&count=" + searchDepth;
            string result = string.Format(s, HttpUtility.UrlEncode(keyword));
            return result;
        }

		public static string GetYahooSearchUrl(string keyword, int searchDepth)
		{
            // Depth is rounded up to the next size in this list: 12 becomes 15, 25 becomes 30, 41
            // and above become 100, and 0 or a negative value becomes 10.
            if (searchDepth <= 10)
            {
                searchDepth = 10;
            }
            else if (searchDepth <= 15)
            {
                searchDepth = 15;
            }
            else if (searchDepth <= 20)
            {
                searchDepth = 20;
            }
            else if (searchDepth <= 30)
            {
                searchDepth = 30;
            }
            else if (searchDepth <= 40)
            {
                searchDepth = 40;
            }
            else
            {
                searchDepth = 100;
            }
            return string.Format("http://uk.search.yahoo.com/search?n={0}&ei=UTF-8&y=Search&p={1}", searchDepth, HttpUtility.UrlEncode(keyword));
        }

		public static string GetYouTubeSearchUrl(string keyword, int searchDepth)
		{
            // searchDepth is not used here; the feed's own default decides how many results come
            // back.
            string result = string.Format("http://gdata.youtube.com/feeds/videos?restriction=US&format=5,1,6&orderby=relevance&vq={0}&safeSearch=none", HttpUtility.UrlEncode(keyword));
			return result;
		}

		public int GetGoogleRankForVideos(string keyword, out int videoCount, IEnumerable urls)
		{
			// Google is always asked for 10 results here, whatever depth the caller might want.
			string googleSearchUrl = WebHelper.GetGoogleSearchUrl(keyword, 10);
			string html = WebHelper.DownloadWebPage(googleSearchUrl);
			return this.GetGoogleRankForVideosInHtml(html, out videoCount, urls);
		}

		/// <summary>
		/// Returns the 1-based index of the first anchor that contains any of the URLs, or -1 if
		/// none does. The index counts every "&lt;a href=" on the page, not just search results.
		/// videoCount counts (anchor, URL) pairs, so one anchor matching two URLs adds 2. For
		/// example, hits at anchors 4 and 9 give 5, with videoCount 2.
		/// </summary>
		private int GetGoogleRankForVideosInHtml(string webHTML, out int videoCount, IEnumerable urls)
		{
			videoCount = 0;
			int result = -1;
			MatchCollection matchCollection = Regex.Matches(webHTML, "<a href=");
			for (int i = 0; i < matchCollection.Count; i++)
			{
				int start = matchCollection[i].Index;
				// An anchor's text runs from just after "<a href=" up to the next "</a>". Without
				// a closing tag, the match is skipped.
				int end = webHTML.IndexOf("</a>", start);
                if (start == -1 || end == -1)
                {
                    continue;
                }
				start += "<a href=".Length;
				string anchor = webHTML.Substring(start, end - start);
				foreach (string url in urls)
				{
					// Empty entries in urls are ignored; otherwise they would match every anchor.
					if (url == "" || !anchor.Contains(url))
					{
						continue;
					}
					if (result == -1)
					{
						result = i + 1;
					}
					videoCount++;
				}
			}
			return result;
		}

		public List<RankResult> GetGoogleRank(string keyword, string webUrl, int searchDepth)
		{
			string googleSearchUrl = WebHelper.GetGoogleSearchUrl(keyword, searchDepth);
			string html = WebHelper.DownloadWebPage(googleSearchUrl);
			List<RankResult> list = new List<RankResult>();
			// The rank is i + 1 over all anchors on the page, so links that are skipped or do not
			// match still move the numbering forward.
			MatchCollection matchCollection = Regex.Matches(html, "<a href=");
			for (int i = 0; i < matchCollection.Count; i++)
			{
				string link = Helper.GetLastTxtBtwn(html, "<a href=\"", "\"", matchCollection[i].Index);
                if (string.IsNullOrEmpty(link))
                {
                    continue;
                }
                // The title is searched from the same anchor position, as the text between the
                // next "\"cite" and "</div>".
                string title = Helper.GetTxtBtwn(html, "\"cite", "</div>", matchCollection[i].Index);
                if (link.Contains(webUrl))
                {
                    list.Add(new RankResult(link, Helper.StripHTML(title), i + 1));
                }
				// Collection stops once searchDepth results match. An empty webUrl matches every
				// link.
				if (list.Count >= searchDepth)
				{
					break;
				}
			}
			return list;
		}

		public List<RankResult> GetYoutubeRank(string keyword, string videoUrl, int searchDepth)
		{
			// An empty videoUrl gives an empty id, and every watch URL contains "", so every entry
			// up to searchDepth is returned.
			string videoIDFromUrl = WebHelper.GetVideoIDFromUrl(videoUrl);
			List<RankResult> list = new List<RankResult>();
			keyword = Helper.URLEncode(keyword);
			// The keyword is encoded with Helper.URLEncode before it goes into the query string,
			// and the feed is ordered by relevance.
			string requestUrl = "http://gdata.youtube.com/feeds/videos?orderby=relevance&vq=" + keyword;
            YouTubeRequest youTubeRequest = this.CreateYouTubeRequest(false);
            youTubeRequest.Proxy = WebHelper.InitialProxy();
			Feed<Video> feed = youTubeRequest.Get<Video>(new FeedQuery(requestUrl));
			// The rank counts every feed entry, including the ones left out because they do not
			// contain the given video id, so it equals the position in the feed.
			int position = 1;
			foreach (Video video in feed.Entries)
			{
				if (video.WatchPage.AbsoluteUri.Contains(videoIDFromUrl))
				{
					string watchUrl = video.WatchPage.AbsoluteUri ?? "";
					list.Add(new RankResult(watchUrl, video.Title, position));
				}
				if (position >= searchDepth)
				{
					break;
				}
				position++;
			}
			return list;
		}

		public List<RankResult> GetBingRank(string keyword, string webUrl, int searchDepth)
		{
			string bingSearchUrl = WebHelper.GetBingSearchUrl(keyword, searchDepth);
			string page = WebHelper.DownloadWebPage(bingSearchUrl);
			List<RankResult> list = new List<RankResult>();
			// Bold tags and the escapes %3a and %2f (':' and '/') are removed, so that the result
			// addresses read as plain text the regex can capture. Captures end at the next double
			// quote.
			string webHtml = page.Replace("</STRONG>", "").Replace("<STRONG>", "").Replace("%3a", "").Replace("%2f", "");
			List<Match> matches = new List<Match>();
			foreach (string pattern in new string[]
			{
				"<h3 class=\"sb_meta\"><cite>",
				"<h3><a href=\""
			})
			{
				foreach (Match match in Regex.Matches(webHtml, pattern + "(.+?)\""))
				{
					matches.Add(match);
				}
			}
			// Matches from the two patterns are merged by their position in the page, so that
			// ranks follow page order. Only matching results move rank forward, unlike
			// GetGoogleRank, where every anchor counts.
			matches.Sort(delegate(Match w, Match q)
			{
				return w.Index.CompareTo(q.Index);
            });
			int rank = 0;
			foreach (Match match in matches)
			{
				string value = match.Groups[1].Value;
				if (value.Contains(webUrl))
				{
					list.Add(new RankResult(value, "", ++rank));
				}
			}
			return list;
		}

		public List<RankResult> GetBingRankByWebService(string keyword, string webUrl, int searchDepth)
		{
            BingService bingService = new BingService();
            SearchRequest searchRequest = new SearchRequest();
			bingService.Proxy = WebHelper.InitialProxy();
			// The service needs an application id, which comes from AdministratorAppName. Only web
			// results are requested, at most searchDepth of them.
			searchRequest.AppId = AdministratorAppName.BingSuperAppIDKey;
			searchRequest.Query = keyword;
			searchRequest.Sources = new SourceType[]
			{
				SourceType.Web
			};
			searchRequest.Web = new BingSearch.WebRequest
			{
				CountSpecified = true,
				Count = (uint)searchDepth
			};
			List<RankResult> list = new List<RankResult>();
			SearchResponse searchResponse = bingService.Search(searchRequest);
			int rank = 0;
			// A null results array gives an empty list. Rank counts only the results whose URL
			// contains webUrl.
			if (searchResponse.Web.Results != null)
			{
				WebResult[] results = searchResponse.Web.Results;
				for (int i = 0; i < results.Length; i++)
				{
					WebResult webResult = results[i];
					if (webResult.Url.Contains(webUrl))
					{
						list.Add(new RankResult(webResult.Url, webResult.Title, ++rank));
					}
				}
			}
			return list;
		}

		public List<RankResult> GetYahooRank(string keyword, string webUrl, int searchDepth)
		{
			string yahooSearchUrl = WebHelper.GetYahooSearchUrl(keyword, searchDepth);
			string page = WebHelper.DownloadWebPage(yahooSearchUrl);
			List<RankResult> list = new List<RankResult>();
			// Bold tags are stripped before matching so that they do not split the captured URL
			// text.
			string webHtml = page.Replace("</STRONG>", "").Replace("<STRONG>", "").Replace("</B>", "").Replace("<b>", "");
            string pattern = "class=\"yschurl\">(.+?)</span>|<span>(.+?)</span><p class=\"sh\">";
			MatchCollection matchCollection = Regex.Matches(webHtml, pattern);
			for (int i = 0; i < matchCollection.Count; i++)
			{
				// The pattern has two alternatives, and whichever one matched holds the URL. Rank
				// is i + 1 over every match, whether or not it contains webUrl.
				string value = matchCollection[i].Groups[1].Success ? matchCollection[i].Groups[1].Value : matchCollection[i].Groups[2].Value;
                string pageTitle = (matchCollection[i].Groups.Count > 5) ? matchCollection[i].Groups[5].Value : "";
				if (value.Contains(webUrl))
				{
					list.Add(new RankResult(value, Helper.StripHTML(pageTitle), i + 1));
				}
				if (list.Count >= searchDepth)
				{
					break;
				}
			}
			return list;
		}

		public static string GetVideoIDFromUrl(string url)
		{
			url = url.TrimEnd(new char[]
			{
				'/'
			});
			string result;
			// The host check ignores case, but the "v=" search below does not, so "V=abc" is not
			// found and gives an empty result.
			if (!url.ToLower().Contains("youtube.com/"))
			{
				// Input that is not a YouTube address is returned unchanged apart from trailing
				// slashes, so a bare video ID passes straight through. Example: "abc/" gives
				// "abc".
				result = url;
			}
			else
			{
				// Everything up to the first '/' is cut off. This only trims the scheme, and the
				// id search that follows does not depend on it.
				url = url.Substring(url.IndexOf('/') + 1);
				string[] parts = url.Split(new char[]
				{
					'?',
					'&'
				});
				string videoId = "";
				// Among the '?' and '&'-separated pieces, the last one starting with "v=" wins:
				// "http://www.youtube.com/watch?v=abc&feature=related" gives "abc". If there is
				// none, the result is an empty string.
				foreach (string part in parts)
				{
					if (part.StartsWith("v="))
					{
						// StartsWith guarantees "v=" sits at index 0, so the id is the rest of the
						// piece; any '#' fragment stays attached.
						videoId = part.Substring(part.IndexOf("v=") + 2);
					}
				}
				result = videoId;
			}
			return result;
		}

		public static void AuthenticateYoutubeLogin(string userName, string password)
		{
            bool flag = Permissions.Test(AdminYourTubeService.EQuery.YouTubeChannelLogin, true);
			// Logs in through a ClientLogin token request. The token is not kept, so the call only
			// tests the credentials by completing or throwing.
			YouTubeService youTubeService = new YouTubeService(AdministratorAppName.YouTubeAppName);
			youTubeService.setUserCredentials(userName, password);
			string value = youTubeService.QueryClientLoginToken();
		}

		public static byte[] DownloadData(string url)
		{
			WebClient webClient = new WebClient();
			// The whole reply is loaded into memory through the configured proxy.
			webClient.Proxy = WebHelper.InitialProxy();
			byte[] result = webClient.DownloadData(url);
			return result;
		}

		public static Bitmap DownloadImage(string imageUrl)
		{
			WebClient webClient = new WebClient();
			// Goes through the same proxy as the other downloads.
			webClient.Proxy = WebHelper.InitialProxy();
			Stream stream = webClient.OpenRead(imageUrl);
			// A bitmap reads from the stream it was made from for as long as it lives, so it gets a
			// copy in memory, and the download stream can be closed.
			MemoryStream memoryStream = new MemoryStream();
			stream.CopyTo(memoryStream);
			Bitmap result = new Bitmap(memoryStream);
			stream.Flush();
			stream.Close();
			return result;
		}

		public static DataTableManger GetYouTubeVideoUrls(params string[] videosUrls)
		{
			DataTableManger dataTableManger = new DataTableManger(typeof(YouTubeVideoQuality));
			foreach (string videoUrl in videosUrls)
			{
				string videoIDFromUrl = WebHelper.GetVideoIDFromUrl(videoUrl);
				// Works one input at a time. The id from the input picks the watch page, and each
				// row keeps the caller's original URL.
				string page = WebHelper.DownloadWebPage("http://www.youtube.com/watch?v=" + videoIDFromUrl);
				// The title comes from the watch page, before the page may be replaced by the video info.
				string title = HttpUtility.HtmlDecode(Helper.GetTxtBtwn(page, "<meta name=\"title\" content=\"", "\"", 0));
				// The Replace calls undo double and triple percent-escaping of '=' in the stream
				// map text.
				string streamMap = Helper.GetTxtBtwn(page, "\"token\": \"", "\"", 0).Replace("%253D", "=").Replace("%25253D%25253D", "==");
                // When the watch page has no stream map, the video-info page is fetched instead.
                // Its text replaces page, so the token search below runs on that reply.
                if (streamMap == "")
                {
                    page = WebHelper.DownloadWebPage("http://www.youtube.com/get_video_info?video_id=" + videoIDFromUrl + "&asv=3&el=detailpage&hl=ru_RU");
                    streamMap = HttpUtility.UrlDecode(Helper.GetTxtBtwn(page, "token=", "\"", 0));
                }

                // Three places in the page are tried in turn for the token, and the first
                // non-empty one is used.
                string token = Helper.GetTxtBtwn(page, "post", "&", 0);
                if (token == "")
                {
                    token = Helper.GetTxtBtwn(page, "token=", "&", 0);
                }
                if (token == "")
                {
                    token = Helper.GetTxtBtwn(page, "&token=", "\"", 0);
                }

                // Strips "t=" and turns the listed multi-escaped forms back into '=', '+' and '/'
                // before the token is appended to each address.
                token = token.Replace("t=", "").Replace("%253D", "=").Replace("%25253D%25253D", "==").Replace("%252B", "+").Replace("%25252F", "/");
                // Format rows are built only when the stream map contains "url".
                if (streamMap.Contains("url"))
                {
                    string[] streamItems = Helper.Split(streamMap, ",");
                    foreach (string streamItem in streamItems)
                    {
                        string[] streamFields = Helper.Split(streamItem, ",");
                        YouTubeVideoQuality youTubeVideoQuality = dataTableManger.NewRow() as YouTubeVideoQuality;
                        youTubeVideoQuality.VideoUrl = videoUrl;
                        youTubeVideoQuality.VideoTitle = title;
                        // The download address is the URL-decoded first field of the item with
                        // "&token=" and the token appended.
                        youTubeVideoQuality.DownloadUrl = HttpUtility.UrlDecode(streamFields[0]) + "&token=" + token;
                        // SetYQuality both labels the row and decides whether it is kept, so a
                        // format it does not recognise never reaches the table.
                        if (WebHelper.SetYQuality(youTubeVideoQuality))
                        {
                            dataTableManger.Rows.Add(youTubeVideoQuality);
                        }
                    }
                }
            }
			return dataTableManger;
		}

		/// <summary>
		/// The download URL is compared with fixed marker texts in order, and the first match sets
		/// the container and frame size. For example, a URL containing "quality=hd720&amp;itag=22"
		/// becomes mp4 at 1280 by 720. Order matters, because the "quality=medium&amp;itag=22"
		/// marker is checked before it. With no match the method returns false.
		/// </summary>
		private static bool SetYQuality(YouTubeVideoQuality row)
		{
            bool result = true;
            if (row.DownloadUrl.Contains("quality=small&itag=5"))
            {
                row.SetQuality("flv", new Size(320, 240));
            }
            else if (row.DownloadUrl.Contains("quality=medium&itag=18"))
            {
                row.SetQuality("mp4", new Size(400, 226));
            }
            else if (row.DownloadUrl.Contains("quality=medium&itag=6"))
            {
                row.SetQuality("flv", new Size(480, 360));
            }
            else if (row.DownloadUrl.Contains("quality=medium&itag=22"))
            {
                row.SetQuality("mp4", new Size(640, 380));
            }
            else if (row.DownloadUrl.Contains("fmt=35&itag=35"))
            {
                row.SetQuality("flv", new Size(854, 480));
            }
            else if (row.DownloadUrl.Contains("quality=hd720&itag=22"))
            {
                row.SetQuality("mp4", new Size(1280, 720));
            }
            else if (row.DownloadUrl.Contains("quality=hd1080&itag=37"))
            {
                row.SetQuality("mp4", new Size(1920, 1080));
            }
            else if (row.DownloadUrl.Contains("quality=highres&itag=38"))
            {
                row.SetQuality("mp4", new Size(4096, 2304));
            }
            else
            {
                result = false;
            }
			return result;
		}

		public static IWebProxy InitialProxy()
		{
            string address = Settingx.Instance.ProxyAddress;
            // With UseSystemProxy set, the system proxy's host replaces the configured address
            // even when it is null, and null means no proxy.
            if (Settingx.Instance.UseSystemProxy)
            {
                address = WebHelper.GetSytemProxyAddress();
            }
            IWebProxy result;
            if (!string.IsNullOrEmpty(address))
            {
                // The configured port is appended to whichever host was chosen, so address A with
                // port 8080 becomes "A:8080".
                if (!string.IsNullOrEmpty(Settingx.Instance.ProxyPort))
                {
                    address = address + ":" + Settingx.Instance.ProxyPort;
                }
                WebProxy webProxy = new WebProxy(address);
                // A configured user name sends explicit credentials with the domain; otherwise the
                // process's default network credentials are used.
                if (!string.IsNullOrEmpty(Settingx.Instance.ProxyUserName))
                {
                    webProxy.Credentials = new NetworkCredential(Settingx.Instance.ProxyUserName, Settingx.Instance.ProxyPassword, Settingx.Instance.ProxyDomain);
                }
                else
                {
                    webProxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                }
                result = webProxy;
            }
            else
            {
                // An empty address gives null, which every caller assigns as its Proxy.
                result = null;
            }
            return result;
        }

		private static string GetSytemProxyAddress()
		{
            IWebProxy defaultWebProxy = System.Net.WebRequest.DefaultWebProxy;
            string result;
            if (defaultWebProxy == null)
            {
                result = null;
            }
            else
            {
                WebProxy webProxy = null;
                // The default proxy may be a wrapper that is not a WebProxy. Reflection then reads
                // its "WebProxy" property, whether public or not, to reach the WebProxy inside.
                if (!(defaultWebProxy is WebProxy))
                {
                    Type type = defaultWebProxy.GetType();
                    object value = type.GetProperty("WebProxy", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(defaultWebProxy, null);
                    webProxy = (value as WebProxy);
                }
                else
                {
                    webProxy = (defaultWebProxy as WebProxy);
                }
                // No proxy, no address or an empty path gives null, which InitialProxy treats as
                // no proxy.
                if (webProxy == null || webProxy.Address == null || string.IsNullOrEmpty(webProxy.Address.AbsolutePath))
                {
                    result = null;
                }
                else
                {
                    // Only the host is returned, without scheme or port; InitialProxy adds the
                    // port from Settingx.Instance.ProxyPort.
                    result = webProxy.Address.Host;
                }
            }
            return result;
        }
	}
}
