using System.Windows.Forms;

namespace AdminYourTube.Forms
{
    /// <summary>
    /// A main page tile pinned on the toolbar (Form1.AddPinnedButton).
    /// </summary>
    public class PennedButton : ToolStripButton
    {
        public PennedButton(string buttonTag)
        {
            ButtonTag = buttonTag;
        }

        /// <summary>
        /// The tag of the tile (its ImageKey, one of the ctrMain tag constants).
        /// </summary>
        public string ButtonTag { get; private set; }
    }
}
