/*
 * Collects a file path from the open-file dialog, a title and a description. On Upload, it passes
 * them to WebHelper.UploadVideo and shows the wait cursor during the call. The form sets no
 * AcceptButton, so pressing Enter does not start an upload.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace AdminYourTube.Forms
{
    /// <summary>
    /// Uploads one video file to the logged-in user's channel with a title and a description.
    /// The dialog closes with OK once the upload is done; a failed upload is shown and the dialog
    /// stays open.
    /// </summary>
    public class frmYouTubeUploader : FormX
    {
        /// <summary>
        /// Read-only, so the path changes only through Browse.
        /// </summary>
        private TextBox txtFile;
        private Button btnBrowse;
        private TextBox txtTitle;
        private TextBox txtDescription;
        private Button btnUpload;
        private Button btnCancel;
        private OpenFileDialog ofdVideo;

        public frmYouTubeUploader()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Cancelling the file dialog leaves both the path and the title as they were.
            if (ofdVideo.ShowDialog(this) != DialogResult.OK)
                return;
            txtFile.Text = ofdVideo.FileName;
            // The file name is the title until the user types another.
            if (txtTitle.Text == "")
                txtTitle.Text = Path.GetFileNameWithoutExtension(ofdVideo.FileName);
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            // The click does nothing, without a message, when no file is chosen, the file has
            // gone, or the title is blank.
            if (!File.Exists(txtFile.Text) || txtTitle.Text.Trim() == "")
                return;
            try
            {
                UseWaitCursor = true;
                // The title and description are sent untrimmed.
                new WebHelper().UploadVideo(txtFile.Text, txtTitle.Text, txtDescription.Text);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Helper.ShowErrorMessage(ex);
            }
            finally
            {
                // Runs whether or not the upload threw.
                UseWaitCursor = false;
            }
        }

        private void InitializeComponent()
        {
            txtFile = new TextBox();
            btnBrowse = new Button();
            txtTitle = new TextBox();
            txtDescription = new TextBox();
            btnUpload = new Button();
            btnCancel = new Button();
            ofdVideo = new OpenFileDialog();
            SuspendLayout();
            // 
            // txtFile
            // 
            txtFile.Location = new System.Drawing.Point(12, 12);
            txtFile.ReadOnly = true;
            txtFile.Size = new System.Drawing.Size(279, 20);
            txtFile.TabIndex = 0;
            // 
            // btnBrowse
            // 
            btnBrowse.Location = new System.Drawing.Point(297, 10);
            btnBrowse.Size = new System.Drawing.Size(75, 23);
            btnBrowse.TabIndex = 1;
            btnBrowse.Text = "Browse...";
            btnBrowse.Click += btnBrowse_Click;
            // 
            // txtTitle
            // 
            txtTitle.Location = new System.Drawing.Point(12, 40);
            txtTitle.Size = new System.Drawing.Size(360, 20);
            txtTitle.TabIndex = 2;
            // 
            // txtDescription
            // 
            txtDescription.Location = new System.Drawing.Point(12, 68);
            txtDescription.Multiline = true;
            txtDescription.ScrollBars = ScrollBars.Vertical;
            txtDescription.Size = new System.Drawing.Size(360, 100);
            txtDescription.TabIndex = 3;
            // 
            // btnUpload
            // 
            btnUpload.Location = new System.Drawing.Point(216, 178);
            btnUpload.Size = new System.Drawing.Size(75, 23);
            btnUpload.TabIndex = 4;
            btnUpload.Text = "Upload";
            btnUpload.Click += btnUpload_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(297, 178);
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "Cancel";
            // 
            // ofdVideo
            // 
            ofdVideo.Filter = "Video files|*.avi;*.mov;*.mp4;*.mpg;*.mpeg;*.wmv;*.flv;*.3gp|All files|*.*";
            // 
            // frmYouTubeUploader
            // 
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(384, 213);
            Controls.Add(txtFile);
            Controls.Add(btnBrowse);
            Controls.Add(txtTitle);
            Controls.Add(txtDescription);
            Controls.Add(btnUpload);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            Text = "Upload a video";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
