using System.Windows.Forms;

namespace AdminYourTube.Forms
{
    /// <summary>
    /// The YouTube login. The account itself is entered on the main page; Username is the user
    /// logged in there.
    /// </summary>
    public class frmLogin : Form
    {
        public static string Username
        {
            get { return Globals.YoutubeUserName; }
        }
    }
}
