using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AdminYourTube.AdminYourTubeService;
using AdminYourTube.Forms;

namespace AdminYourTube
{
    /// <summary>
    /// The program's start and its licence state.
    /// </summary>
    public static class Program
    {
        private static readonly IntPtr HWND_BROADCAST = new IntPtr(0xffff);

        private static readonly Lazy<Service> _Service = new Lazy<Service>(() => new Service());

        [DllImport("user32.dll")]
        private static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Opens the main window with the command line (args[0] may be a project file) and
        /// saves the settings once it has closed.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The handlers leave their errors (the licence gate's refusal among them) to be shown here.
            Application.ThreadException += (sender, e) => Helper.ShowErrorMessage(e.Exception);
            Form1 form = new Form1(args);
            Globals.MainForm = form;
            Application.Run(form);
            Settingx.Instance.Save();
        }

        /// <summary>
        /// Sends a message to the top-level windows of every running instance (Form1.WndProc):
        /// 41251 asks who is licensed, 41252 answers "licensed", 41253 "not licensed". Other
        /// systems than Windows have no such broadcast, and there nothing is sent.
        /// </summary>
        public static void BroadcastMessage(int msg)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            PostMessage(HWND_BROADCAST, msg, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// The licence user; null when the program runs unlicensed.
        /// </summary>
        public static User CurrentUser { get; set; }

        /// <summary>
        /// Set when another running instance answers that it is licensed.
        /// </summary>
        public static bool LicensedInstanceRunning { get; set; }

        /// <summary>
        /// The days left of the licence of CurrentUser; int.MaxValue when it never ends.
        /// </summary>
        public static int RemainingDays { get; set; }

        /// <summary>
        /// The licence web service; one instance for the whole program.
        /// </summary>
        public static Service Service
        {
            get { return _Service.Value; }
        }

        /// <summary>
        /// The YouTube user name of the main page login (the "My Channel" tab).
        /// </summary>
        public static string UserChannelID
        {
            get { return Globals.YoutubeUserName; }
        }
    }
}
