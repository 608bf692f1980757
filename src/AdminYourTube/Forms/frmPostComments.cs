/*
 * Keeps the video passed to the constructor and uses its title as the window caption. On Post, it
 * sends the typed text to WebHelper and shows the wait cursor during the call.
 */
using System;
using System.Windows.Forms;
using AdminYourTube.DataTypes;

namespace AdminYourTube.Forms
{
    /// <summary>
    /// Posts a comment on one video. The dialog closes with OK once the comment has been posted;
    /// a failed post is shown and the dialog stays open.
    /// </summary>
    public class frmPostComments : FormX
    {
        private readonly YouTubeVideo video;
        private TextBox txtComment;
        private Button btnPost;
        private Button btnCancel;

        public frmPostComments(YouTubeVideo video)
        {
            this.video = video;
            InitializeComponent();
            Text = video.Title;
        }

        private void btnPost_Click(object sender, EventArgs e)
        {
            // Text that is empty or only whitespace counts as nothing to post, so the click sends
            // no request.
            if (txtComment.Text.Trim() == "")
                return;
            try
            {
                UseWaitCursor = true;
                // The check above trims the text, but the text sent here is untrimmed.
                new WebHelper().PostComments_Ratings(video.GetVideo, txtComment.Text, 0);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Helper.ShowErrorMessage(ex);
            }
            finally
            {
                // Runs whether the post succeeded or threw, so the cursor is never left busy.
                UseWaitCursor = false;
            }
        }

        private void InitializeComponent()
        {
            txtComment = new TextBox();
            btnPost = new Button();
            btnCancel = new Button();
            SuspendLayout();
            // 
            // txtComment
            // 
            txtComment.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtComment.Location = new System.Drawing.Point(12, 12);
            txtComment.Multiline = true;
            txtComment.ScrollBars = ScrollBars.Vertical;
            txtComment.Size = new System.Drawing.Size(360, 150);
            txtComment.TabIndex = 0;
            // 
            // btnPost
            // 
            btnPost.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnPost.Location = new System.Drawing.Point(216, 172);
            btnPost.Size = new System.Drawing.Size(75, 23);
            btnPost.TabIndex = 1;
            btnPost.Text = "Post";
            btnPost.Click += btnPost_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(297, 172);
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            // 
            // frmPostComments
            // 
            AcceptButton = btnPost;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(384, 207);
            Controls.Add(txtComment);
            Controls.Add(btnPost);
            Controls.Add(btnCancel);
            MinimizeBox = false;
            MaximizeBox = false;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
