using System;
using System.Drawing;
using System.Windows.Forms;
using AdminYourTube.AdminYourTubeService;

namespace AdminYourTube.Licensee
{
    /// <summary>
    /// The licence check: asks the licence web service for the user of the stored (or entered)
    /// e-mail and password, and sets Program.CurrentUser and Program.RemainingDays from the
    /// answer. The dialog lets the user enter the licence account.
    /// </summary>
    public class frmLicensee : Form
    {
        private Label lblEmail;
        private TextBox txtEmail;
        private Label lblPassword;
        private TextBox txtPassword;
        private Label lblMessage;
        private Button btnOk;
        private Button btnCancel;

        public frmLicensee()
        {
            InitializeComponent();
            txtEmail.Text = Globals.EmailAddress;
        }

        /// <summary>
        /// Checks the stored licence account, without any window (it runs on a worker thread).
        /// Program.CurrentUser stays null when the licence is refused; errors of the service
        /// reach the caller.
        /// </summary>
        public static void CheckLicenseeHidden()
        {
            Program.CurrentUser = null;
            Program.RemainingDays = 0;
            string refusal;
            User user = GetLicensedUser(Globals.EmailAddress, Globals.Password, out refusal);
            if (user != null) SetLicence(user);
        }

        /// <summary>
        /// Turns the message of a web service error into the text shown to the user: the message
        /// of the innermost exception, without its type name and stack trace.
        /// </summary>
        public static string parseErrorMessage(string message)
        {
            if (string.IsNullOrEmpty(message)) return "";
            int inner = message.LastIndexOf("--->");
            if (inner >= 0) message = message.Substring(inner + 4);
            int lineEnd = message.IndexOfAny(new[] { '\r', '\n' });
            if (lineEnd >= 0) message = message.Substring(0, lineEnd);
            message = message.Trim();
            // "System.Exception: text" gives "text".
            int colon = message.IndexOf(": ");
            if (colon > 0 && message.IndexOf(' ') > colon && message.Substring(0, colon).Contains("."))
                message = message.Substring(colon + 2);
            return message.Trim();
        }

        /// <summary>
        /// The user of the account when its licence is valid; otherwise null, and refusal tells
        /// why.
        /// </summary>
        private static User GetLicensedUser(string email, string encryptedPassword, out string refusal)
        {
            User user = Program.Service.User_GetUser(email, encryptedPassword);
            if (user == null) refusal = "The license was not found";
            else if (!user.Active) refusal = "The license is disabled";
            else if (user.ExpireDate < DateTime.UtcNow) refusal = "The license has expired";
            else if (Program.LicensedInstanceRunning) refusal = "The license is in use by another running copy of the program";
            else refusal = null;
            return refusal == null ? user : null;
        }

        private static void SetLicence(User user)
        {
            Program.RemainingDays = user.ExpireDate == DateTime.MaxValue ? int.MaxValue :
                (int)Math.Ceiling((user.ExpireDate - DateTime.UtcNow).TotalDays);
            Program.CurrentUser = user;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                string email = txtEmail.Text.Trim();
                string password = Encryption.Encrypt(txtPassword.Text);
                string refusal;
                User user = GetLicensedUser(email, password, out refusal);
                if (user == null)
                {
                    lblMessage.Text = refusal;
                    return;
                }
                // The account is kept for the check at the next start.
                Globals.EmailAddress = email;
                Globals.Password = password;
                Settingx.Instance.Save();
                SetLicence(user);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                lblMessage.Text = parseErrorMessage(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void InitializeComponent()
        {
            this.lblEmail = new Label();
            this.txtEmail = new TextBox();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.lblMessage = new Label();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new Point(12, 15);
            this.lblEmail.Text = "E-mail:";
            this.txtEmail.Location = new Point(90, 12);
            this.txtEmail.Size = new Size(230, 20);
            this.txtEmail.TabIndex = 0;
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(12, 41);
            this.lblPassword.Text = "Password:";
            this.txtPassword.Location = new Point(90, 38);
            this.txtPassword.Size = new Size(230, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            this.lblMessage.ForeColor = Color.Red;
            this.lblMessage.Location = new Point(12, 66);
            this.lblMessage.Size = new Size(308, 32);
            this.btnOk.Location = new Point(164, 104);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(245, 104);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(332, 139);
            this.Controls.AddRange(new Control[] {
                this.lblEmail, this.txtEmail, this.lblPassword, this.txtPassword,
                this.lblMessage, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Register";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
