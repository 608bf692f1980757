using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace AdminYourTube.Forms
{
    /// <summary>
    /// The About dialog: the program's name and version.
    /// </summary>
    public class frmAbout : Form
    {
        private Label lblTitle;
        private Label lblVersion;
        private Button btnOk;

        public frmAbout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The main window title, to which the licence state is added.
        /// </summary>
        public static string AppTitle
        {
            get { return AppName; }
        }

        public static string AppName
        {
            get { return "AdminYourTube"; }
        }

        /// <summary>
        /// The version of the program, e.g. "1.0.0.0".
        /// </summary>
        public static string CurrentVersion
        {
            // The assembly version of the program, in four parts, so the update check and this
            // dialog show the same number.
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        /// <summary>
        /// Enter and Esc both press OK, so the dialog always closes with DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblVersion = new Label();
            this.btnOk = new Button();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font(SystemFonts.DefaultFont.FontFamily, 14F, FontStyle.Bold);
            this.lblTitle.Location = new Point(12, 12);
            this.lblTitle.Text = AppTitle;
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(14, 48);
            this.lblVersion.Text = "Version " + CurrentVersion;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(185, 78);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "OK";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.ClientSize = new Size(272, 113);
            this.Controls.AddRange(new Control[] { this.lblTitle, this.lblVersion, this.btnOk });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About " + AppName;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
