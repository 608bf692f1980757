using System;
using Google.GData.Extensions.Location;
using Google.GData.Extensions;
using Google.GData.Client;
using Google.GData.Extensions.MediaRss;

namespace Google.GData.YouTube
{
  ///////////////////////////////////////////////////////////////////////
  /// <summary>
  /// describes the YouTube status state object
  /// </summary>
  ///////////////////////////////////////////////////////////////////////
  [Serializable]
  public class Status : Google.GData.Extensions.SimpleElement
  {
    /// <summary>
    /// default constructor, can set the value later by setting the 
    /// value
    /// </summary>
    public Status()
      :
      base(YouTubeNameTable.StatusElement,
      YouTubeNameTable.ytPrefix,
      YouTubeNameTable.NSYouTube)
    {
    }
    /// <summary>
    /// the constructor that initializes the value
    /// </summary>
    public Status(string initValue)
      :
      base(YouTubeNameTable.StatusElement,
      YouTubeNameTable.ytPrefix,
      YouTubeNameTable.NSYouTube,
      initValue)
    {
    }
  } // end of Status class

  ///////////////////////////////////////////////////////////////////////
  /// <summary>
  /// describes the YouTube PlaylistId object
  /// </summary>
  ///////////////////////////////////////////////////////////////////////
  [Serializable]
  public class PlaylistId : Google.GData.Extensions.SimpleElement
  {
    /// <summary>
    /// default constructor, can set the value later by setting the 
    /// value
    /// </summary>
    public PlaylistId()
      :
      base(YouTubeNameTable.PlaylistIdElement, 
      YouTubeNameTable.ytPrefix, 
      YouTubeNameTable.NSYouTube)
    {
    }
    /// <summary>
    /// the constructor that initializes the value
    /// </summary>
    public PlaylistId(string initValue)
      :
      base(YouTubeNameTable.PlaylistIdElement,
      YouTubeNameTable.ytPrefix,
      YouTubeNameTable.NSYouTube,
      initValue)
    {
    }
  } // end of PlaylistId class

  ///////////////////////////////////////////////////////////////////////
  /// <summary>
  /// describes the YouTube movies object
  /// </summary>
  ///////////////////////////////////////////////////////////////////////
  [Serializable]
  public class Movies : Google.GData.Extensions.SimpleElement
  {
    /// <summary>
    /// default constructor, can set the value later by setting the 
    /// value
    /// </summary>
    public Movies()
      :
      base(YouTubeNameTable.MoviesElement,
      YouTubeNameTable.ytPrefix,
      YouTubeNameTable.NSYouTube)
    {
    }
    /// <summary>
    /// the constructor that initializes the value
    /// </summary>
    public Movies(string initValue)
      :
      base(YouTubeNameTable.MoviesElement,
      YouTubeNameTable.ytPrefix,
      YouTubeNameTable.NSYouTube,
      initValue)
    {
    }
  } // end of Movies class
}
