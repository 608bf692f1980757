using System.Collections.Specialized;
using System.Windows.Forms;

namespace AdminYourTube.UserControls
{
    /// <summary>
    /// Raised by ctrAdwordPage when a parsed keyword table is ready.
    /// </summary>
    public delegate void SearchCompleteEventHandler(ctrAdwordPage sender);

    /// <summary>
    /// Base of the search input controls hosted by the search dialog (frmSelectKeyword). The
    /// row type's [UIType] attribute names the control; its KeyPress event carries the keys
    /// typed in the search box.
    /// </summary>
    public abstract class ISearchControl : UserControl
    {
        /// <summary>
        /// The search entered by the user; Value holds the search text, an empty set means
        /// nothing was entered.
        /// </summary>
        public abstract Parameters GetSearchPatterns();

        /// <summary>
        /// Shows a previous search again; null or empty resets the fields. Controls that cannot
        /// restore a search keep their fields as they are.
        /// </summary>
        public virtual void SetSearchPatterns(Parameters SearchPatterns)
        {
        }

        /// <summary>
        /// Fills the search box drop-down with the last searches (Project.GetLastSearchs).
        /// </summary>
        public abstract void SetSearchHistory(StringCollection list);

        public abstract void ClearSearchHistory();
    }
}
