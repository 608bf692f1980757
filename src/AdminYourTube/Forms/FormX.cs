using System.Windows.Forms;

namespace AdminYourTube.Forms
{
    /// <summary>
    /// Common base of the program's dialogs: they open over the window that shows them and
    /// stay out of the taskbar.
    /// </summary>
    public class FormX : Form
    {
        public FormX()
        {
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
        }
    }
}
