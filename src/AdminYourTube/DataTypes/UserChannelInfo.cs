/*
 * Typed row holding a channel profile: when it was published, updated and last accessed on the
 * web, free-text profile fields, and counters for subscribers, views, watches and favorites. Each
 * property passes straight through to DataRowBase's Get and Set, keyed by a string literal, so the
 * class keeps no state or rules of its own. No property here carries DataObjectField, so the
 * metadata names no key for this type.
 */
using System;
using System.Data;

using System.ComponentModel;

namespace AdminYourTube.DataTypes {
    [Serializable]
    [UIType(typeof(UserControls.ctrUserChannelInfo), null, typeof(AdminYourTube.Res.Images), "channel", false, false, "YouTube Channel", "Please select youtube user name")]
    [CategoryAttribute("channel")]
    public class UserChannelInfo : DataRowBase {
        /// <summary>
        /// Only forwards the builder. No column gets a starting value here, unlike
        /// YouTubeVideoQuality, which seeds several columns in its constructor.
        /// </summary>
        public UserChannelInfo(DataRowBuilder rowBuilder)
            : base(rowBuilder) {
        }
        /// <summary>
        /// Only the string literal decides which column is read and written. Renaming the property
        /// leaves the column unchanged, so moving to another column means editing the literal in
        /// both accessors.
        /// </summary>
        public String UserName {
            get { return Get<String>("UserName"); }
            set {
                Set("UserName", value);
            }
        }
        /// <summary>
        /// Published, Updated and LastWebAccess are typed DateTime, a value type, so these
        /// properties cannot hand back an absent date as null.
        /// </summary>
        public DateTime Published {
            get { return Get<DateTime>("Published"); }
            set {
                Set("Published", value);
            }
        }
        public DateTime Updated {
            get { return Get<DateTime>("Updated"); }
            set {
                Set("Updated", value);
            }
        }
        public String Title {
            get { return Get<String>("Title"); }
            set {
                Set("Title", value);
            }
        }
        /// <summary>
        /// Age and the counters below are typed int, so values above Int32.MaxValue (2,147,483,647)
        /// cannot pass through these properties. BackLinks in the other rows uses long.
        /// </summary>
        public int Age {
            get { return Get<int>("Age"); }
            set {
                Set("Age", value);
            }
        }
        public String Gender {
            get { return Get<String>("Gender"); }
            set {
                Set("Gender", value);
            }
        }
        public String Relationship {
            get { return Get<String>("Relationship"); }
            set {
                Set("Relationship", value);
            }
        }
        public String Books {
            get { return Get<String>("Books"); }
            set {
                Set("Books", value);
            }
        }
        public String Company {
            get { return Get<String>("Company"); }
            set {
                Set("Company", value);
            }
        }
        public String Description {
            get { return Get<String>("Description"); }
            set {
                Set("Description", value);
            }
        }
        public String Hobbies {
            get { return Get<String>("Hobbies"); }
            set {
                Set("Hobbies", value);
            }
        }
        public String Hometown {
            get { return Get<String>("Hometown"); }
            set {
                Set("Hometown", value);
            }
        }
        public String Movies {
            get { return Get<String>("Movies"); }
            set {
                Set("Movies", value);
            }
        }
        public String Music {
            get { return Get<String>("Music"); }
            set {
                Set("Music", value);
            }
        }
        public String Occupation {
            get { return Get<String>("Occupation"); }
            set {
                Set("Occupation", value);
            }
        }
        public String School {
            get { return Get<String>("School"); }
            set {
                Set("School", value);
            }
        }
        public String Location {
            get { return Get<String>("Location"); }
            set {
                Set("Location", value);
            }
        }
        public DateTime LastWebAccess {
            get { return Get<DateTime>("LastWebAccess"); }
            set {
                Set("LastWebAccess", value);
            }
        }
        /// <summary>
        /// Subscribers, VideoWatchCount, ViewCount and FavoriteCount are independent columns.
        /// Nothing here derives one from another or keeps them consistent.
        /// </summary>
        public int Subscribers {
            get { return Get<int>("Subscribers"); }
            set {
                Set("Subscribers", value);
            }
        }
        public int VideoWatchCount {
            get { return Get<int>("VideoWatchCount"); }
            set {
                Set("VideoWatchCount", value);
            }
        }
        public int ViewCount {
            get { return Get<int>("ViewCount"); }
            set {
                Set("ViewCount", value);
            }
        }
        public int FavoriteCount {
            get { return Get<int>("FavoriteCount"); }
            set {
                Set("FavoriteCount", value);
            }
        }
        /// <summary>
        /// Thumbnail is held as a string, not as image data.
        /// </summary>
        public string Thumbnail {
            get { return Get<string>("Thumbnail"); }
            set {
                Set("Thumbnail", value);
            }
        }
    }
}
