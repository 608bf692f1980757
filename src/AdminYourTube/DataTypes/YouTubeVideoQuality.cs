/*
 * Typed row describing one downloadable format of a video and the state of its download. The
 * constructor seeds the label, size, progress and dimension columns. SetQuality writes the
 * extension and dimension together, and ToString turns those two into a display line. Four
 * properties are marked as non-identity, non-nullable key fields, so the metadata key is title,
 * extension, URL and dimension together.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;

namespace AdminYourTube.DataTypes {
    [Serializable]
    [CategoryAttribute("youtubedownloader")]
    [UIType(typeof(UserControls.ctrYouTubeDownloader), null, typeof(AdminYourTube.Res.Images), "download", true, false, "YouTube Downloader", "Please select youtube video url")]
    public class YouTubeVideoQuality : DataRowBase {
        /// <summary>
        /// Runs whenever a row of this type is built, so each row starts with FileSize 0, Progress
        /// 0 and a 0 by 0 Size. StopLabel and DownloadSpead get no value here.
        /// </summary>
        public YouTubeVideoQuality(DataRowBuilder rowBuilder)
            : base(rowBuilder) {
            DownloadLabel = "Download YouTube Video";
            FileSize = 0;
            Progress = 0;
            Dimension = new Size();
        }

        [DataObjectFieldAttribute( true, false, false)]
        public String VideoTitle {
            get { return Get<String>("VideoTitle"); }
            set {
                Set("VideoTitle", value);
            }
        }
        [DataObjectFieldAttribute( true, false, false)]
        public String Extention {
            get { return Get<String>("Extention"); }
            set {
                Set("Extention", value);
            }
        }
        public String DownloadUrl {
            get { return Get<String>("DownloadUrl"); }
            set {
                Set("DownloadUrl", value);
            }
        }
        [DataObjectFieldAttribute(true, false, false)]
        public String VideoUrl {
            get { return Get<String>("VideoUrl"); }
            set {
                Set("VideoUrl", value);
            }
        }
        [DataObjectFieldAttribute(true, false, false)]
        public Size Dimension {
            get { return Get<Size>("Dimension"); }
            set {
                Set("Dimension", value);
            }
        }
        public long FileSize {
            get { return Get<long>("FileSize"); }
            set {
                Set("FileSize", value);
            }
        }
        public int Progress {
            get { return Get<int>("Progress"); }
            set {
                Set("Progress", value);
            }
        }
        public int DownloadSpead {
            get { return Get<int>("DownloadSpead"); }
            set {
                Set("DownloadSpead", value);
            }
        }
        public string DownloadLabel
        {
            get { return Get<string>("DownloadLabel"); }
            set
            {
                Set("DownloadLabel", value);
            }
        }
        public string StopLabel
        {
            get { return Get<string>("StopLabel"); }
            set
            {
                Set("StopLabel", value);
            }
        }

        /// <summary>
        /// For Extention "mp4" and a 640 by 360 Dimension, this yields "mp4 Video File ( Width
        /// :640, Height:360". A null Extention concatenates as empty text.
        /// </summary>
        public override string ToString() {
            return Extention + " Video File ( Width :" + Dimension.Width + ", Height:" + Dimension.Height;
        }

        /// <summary>
        /// The parameters shadow the properties of the same name, so this. is required. Without it,
        /// each line would assign a parameter to itself and leave the row unchanged.
        /// </summary>
        public void SetQuality(String Extention, Size Dimension) {
            this.Extention = Extention;
            this.Dimension = Dimension;
        }
    }
}
