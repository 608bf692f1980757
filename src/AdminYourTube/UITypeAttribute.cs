using System;
using System.Drawing;

namespace AdminYourTube
{
    /// <summary>
    /// Put on a row type (DataTypes) to name the tab control that shows its rows, the search
    /// control of the search dialog, the image key of its icons, its title and its search prompt.
    /// Helper.GetUIType reads it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class UITypeAttribute : Attribute
    {
        private Type _UIType;
        private Type _SearchControl;
        private string _ImageKey;
        private bool _ShowResultCount;
        private string _ControlTitle;
        private string _SearchPrompt;

        /// <param name="uiType">The IControl that shows the rows.</param>
        /// <param name="searchControl">The ISearchControl of the search dialog; null for a plain text box.</param>
        /// <param name="processor">The row processor or images resource class of the row type; not read.</param>
        /// <param name="imageKey">Resource image name without its size, e.g. "youtube" for "youtube32".</param>
        /// <param name="urlInput">The search takes addresses (video or site urls) rather than words; not read.</param>
        /// <param name="showResultCount">The search uses the result count.</param>
        /// <param name="controlTitle">The title of the tab.</param>
        /// <param name="searchPrompt">The prompt of the search dialog.</param>
        public UITypeAttribute(Type uiType, Type searchControl, Type processor, string imageKey,
            bool urlInput, bool showResultCount, string controlTitle, string searchPrompt)
        {
            _UIType = uiType;
            _SearchControl = searchControl;
            _ImageKey = imageKey;
            _ShowResultCount = showResultCount;
            _ControlTitle = controlTitle;
            _SearchPrompt = searchPrompt;
        }

        public Type UIType
        {
            get { return _UIType; }
        }

        public Type SearchControl
        {
            get { return _SearchControl; }
        }

        public string ImageKey
        {
            get { return _ImageKey; }
        }

        public bool ShowResultCount
        {
            get { return _ShowResultCount; }
        }

        public string ControlTitle
        {
            get { return _ControlTitle; }
        }

        public string SearchPrompt
        {
            get { return _SearchPrompt; }
        }

        /// <summary>
        /// The image "&lt;key&gt;&lt;size&gt;" (e.g. "download32") of the resources, or null.
        /// </summary>
        public Image GetImageUIType(int size)
        {
            if (string.IsNullOrEmpty(_ImageKey)) return null;
            return Properties.Resources.ResourceManager.GetObject(_ImageKey + size) as Image;
        }
    }

    /// <summary>
    /// The UIType of UrlRank rows: ctrUrlRank, searched by web addresses, icons "urlrank16/32/64".
    /// </summary>
    public class UrlRankUITypeAttribute : UITypeAttribute
    {
        public UrlRankUITypeAttribute()
            : base(typeof(UserControls.ctrUrlRank), null, typeof(AdminYourTube.Res.Images), "urlrank", true, false,
                "Url Rank", "Please select a web site url")
        {
        }
    }
}
