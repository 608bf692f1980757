using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using AdminYourTube.AdminYourTubeService;

namespace AdminYourTube.Forms
{
    /// <summary>
    /// Tells of a newer version of the program (Form1.CheckUpdates) and opens its download page.
    /// </summary>
    public class frmNewUpdate : Form
    {
        private readonly Update xUpdate;
        private Label lblVersion;
        private TextBox txtDescription;
        private Button btnDownload;
        private Button btnClose;

        public frmNewUpdate(Update update)
        {
            xUpdate = update;
            InitializeComponent();
            lblVersion.Text = "A new version of " + frmAbout.AppName + " is available: " + update.Version +
                " (current version: " + frmAbout.CurrentVersion + ").";
            txtDescription.Text = update.Description;
            Uri url;
            // Download is enabled only for an absolute http or https address, so Process.Start
            // below can only hand a web page to the browser.
            btnDownload.Enabled = Uri.TryCreate(update.Url, UriKind.Absolute, out url) &&
                (url.Scheme == Uri.UriSchemeHttp || url.Scheme == Uri.UriSchemeHttps);
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // Only web links are opened, so the service cannot start a local program.
                Process.Start(new Uri(xUpdate.Url).AbsoluteUri);
                // The dialog closes only once the page was handed to the shell; on a failure the
                // error is shown and it stays open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Helper.ShowErrorMessage(ex);
            }
        }

        private void InitializeComponent()
        {
            this.lblVersion = new Label();
            this.txtDescription = new TextBox();
            this.btnDownload = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lblVersion.Location = new Point(12, 9);
            this.lblVersion.Size = new Size(360, 30);
            this.txtDescription.Location = new Point(12, 42);
            this.txtDescription.Multiline = true;
            this.txtDescription.ReadOnly = true;
            this.txtDescription.ScrollBars = ScrollBars.Vertical;
            this.txtDescription.Size = new Size(360, 150);
            this.btnDownload.Location = new Point(216, 202);
            this.btnDownload.Size = new Size(75, 23);
            this.btnDownload.Text = "Download";
            this.btnDownload.Click += new EventHandler(this.btnDownload_Click);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(297, 202);
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "Close";
            this.AcceptButton = this.btnDownload;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(384, 237);
            this.Controls.AddRange(new Control[] { this.lblVersion, this.txtDescription, this.btnDownload, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New version";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
