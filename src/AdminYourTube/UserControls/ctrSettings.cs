/*
 * Lets the user edit the program's shared settings, which live in Settingx.Instance.
 * InitialControl copies the stored values into the fields, and btnSave_Click reads them back,
 * splits the domain/user text, calls Save and then closes its tab when the control sits in Form1.
 * The tree on the left shows one of three panels by matching each node's Name against the DicKeys
 * keys. The constructor fills the safe-search list before it calls InitialControl, so the stored
 * SafeSearch value can be selected. The license panel sends the e-mail and password to the web
 * service and shows the result in a label.
 */
using System;
using System.Windows.Forms;
namespace AdminYourTube.UserControls
{
    public partial class ctrSettings : UserControl
    {
        #region ctor
        public ctrSettings()
        {
            InitializeComponent();
            // The three enum values are added before InitialControl runs, because it selects the
            // stored value among them; index 0 (None) is the starting choice.
            this.cbSafeSearch.Items.Add(Google.GData.YouTube.YouTubeQuery.SafeSearchValues.None);
            this.cbSafeSearch.Items.Add(Google.GData.YouTube.YouTubeQuery.SafeSearchValues.Moderate);
            this.cbSafeSearch.Items.Add(Google.GData.YouTube.YouTubeQuery.SafeSearchValues.Strict);
            this.cbSafeSearch.SelectedIndex = 0;
            InitialControl();
        }
        #endregion
        public Button ButtonSave { get { return this.btnSave; } }
        // Properties //
        public TreeView OptionsTree { get { return this.tvOptions; } }
        // Methods //
        public void SelectOption(string OptionName)
        {
            // Nodes[key] looks a node up by its Name, so OptionName must be DicKeys.Main, Proxy or
            // License; an unknown key returns null and clears the selection.
            this.tvOptions.SelectedNode = this.tvOptions.Nodes[OptionName];
        }
        // Event handlers //
        /// ///////////////// ///
        /// Save Class Content ///
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The combo box is editable, so int.Parse can throw on typed text; the catch then
                // shows the error and Save is never reached.
                Settingx.Instance.DefaultResultCount = int.Parse(this.cbResultCount.Text);
                Settingx.Instance.DownloadFolder = this.txtDownload.Text;
                Settingx.Instance.SafeSearch = (Google.GData.YouTube.YouTubeQuery.SafeSearchValues)this.cbSafeSearch.SelectedItem;
                Settingx.Instance.ProxyAddress = this.txtAddress.Text;
                Settingx.Instance.ProxyPort = this.txtPort.Text;
                // "corp/alice" gives domain "corp" and user "alice"; "alice" gives an empty domain
                // and user "alice"; parts after a second slash are dropped.
                string[] domainUser = this.txtDUN.Text.Split(new[] { '/' });
                if (domainUser.Length == 0)
                {
                    Settingx.Instance.ProxyDomain =
                        Settingx.Instance.ProxyUserName = "";
                }
                else
                {
                    Settingx.Instance.ProxyDomain = domainUser.Length == 1 ? "" : domainUser[0];
                    Settingx.Instance.ProxyUserName = domainUser.Length == 1 ? domainUser[0] : domainUser[1];
                }
                Settingx.Instance.ProxyPassword = this.txtPassword.Text;
                // The proxy fields are stored even when the system proxy is chosen.
                Settingx.Instance.UseSystemProxy = this.rbDefaultProxy.Checked;
                Settingx.Instance.Save();

                // InitialControl enables the button again.
                btnSave.Enabled = false;
                if (Forms.Form1.Instance != null && this.FindForm() == Forms.Form1.Instance)
                {
                    Forms.Form1.Instance.CloseTab(this);
                }
            }
            catch (Exception ex)
            {
                Helper.ShowErrorMessage(ex);
            }
        }
        /// ///////////////// ///
        /// OnCheckedChanged  ///
        private void rbDefaultProxy_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so grpProxy is enabled only while the custom
            // option is checked.
            this.grpProxy.Enabled = !rbDefaultProxy.Checked;
        }
        /// ///////////////// ///
        /// AfterSelect       ///
        private void tvOptions_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A known key shows exactly one panel and docks it to fill grpDetail, whose caption
            // takes the node's text.
            this.pnlOptions.Visible = e.Node.Name == DicKeys.Main;
            this.pnlProxy.Visible = e.Node.Name == DicKeys.Proxy;
            this.pnlLicense.Visible = e.Node.Name == DicKeys.License;
            if (e.Node.Name == DicKeys.Main) this.pnlOptions.Dock = DockStyle.Fill;
            else if (e.Node.Name == DicKeys.Proxy) this.pnlProxy.Dock = DockStyle.Fill;
            else if (e.Node.Name == DicKeys.License) this.pnlLicense.Dock = DockStyle.Fill;
            this.grpDetail.Text = e.Node.Text;
        }
        /// ////////////////////////// ///
        /// Control => Ddefault Option ///
        public void InitialControl()
        {
            this.txtAddress.Text = Settingx.Instance.ProxyAddress;
            this.txtPort.Text = Settingx.Instance.ProxyPort ?? "";
            string dun = Settingx.Instance.ProxyDomain;
            // The slash is added only when there is a domain, so the box shows "alice" rather than
            // "/alice", and "corp/alice" when the domain is "corp".
            if (!string.IsNullOrEmpty(dun)) dun += "/";
            this.txtDUN.Text = dun + Settingx.Instance.ProxyUserName;
            this.txtPassword.Text = Settingx.Instance.ProxyPassword;
            // Setting the radio buttons raises rbDefaultProxy_CheckedChanged, which enables or
            // disables grpProxy.
            this.rbDefaultProxy.Checked = Settingx.Instance.UseSystemProxy;
            this.rbNoProxy.Checked = !Settingx.Instance.UseSystemProxy;
            this.cbResultCount.Text = Settingx.Instance.DefaultResultCount + "";
            this.txtDownload.Text = Settingx.Instance.DownloadFolder;
            this.cbSafeSearch.SelectedItem = Settingx.Instance.SafeSearch;
            // Selecting the first node raises AfterSelect, which shows the Options panel.
            this.tvOptions.SelectedNode = tvOptions.Nodes[0];

            txtSeatName.Text = Globals.EmailAddress;
            // The stored password is decrypted for display; btnLicense_Click encrypts it again
            // before sending it.
            txtPassword2.Text = Encryption.Decrypt(Globals.Password);
            btnSave.Enabled = true;
            // Checking the box raises its CheckedChanged handler, which enables the credential
            // boxes when a domain/user is present.
            cbProxy.Checked = !string.IsNullOrEmpty(this.txtDUN.Text);
        }
        #region License
        private void btnLicense_Click(object sender, EventArgs e)
        {
            try
            {
                // The finally block restores the cursor whatever the call returns or throws.
                Cursor = Cursors.WaitCursor;
                var user = Globals.WSClient.User_GetUser(txtSeatName.Text, Encryption.Encrypt(txtPassword2.Text));
                if (user != null)
                {
                    // The checks run in order: disabled, then expired against UTC now, then
                    // DateTime.MaxValue meaning no end date; otherwise the end date is shown.
                    if (!user.Active)
                    {
                        lblLicense.Text = "The license is disabled";
                    }
                    else if (user.ExpireDate < DateTime.UtcNow)
                    {
                        lblLicense.Text = "The license has expired";
                    }
                    else if (user.ExpireDate == DateTime.MaxValue)
                    {
                        lblLicense.Text = "The license is valid";
                    }
                    else
                    {
                        lblLicense.Text = "The license is valid till " + user.ExpireDate;
                    }
                }
                else
                {
                    lblLicense.Text = "The license was not found";
                }

            }
            catch (Exception ex)
            {
                // Errors are shown in the label, not in a dialog.
                lblLicense.Text = Licensee.frmLicensee.parseErrorMessage(ex.Message);
            }
            finally { Cursor = Cursors.Default; }
        }
        private void llShowHidePassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            txtPassword2.UseSystemPasswordChar = !txtPassword2.UseSystemPasswordChar;
            // The link text names the next action: "Hide password" while the text is shown.
            if (!txtPassword2.UseSystemPasswordChar) this.llShowHidePassword.Text = "Hide password";
            else this.llShowHidePassword.Text = "Show password";
        }
        #endregion
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current folder, and the text changes only on OK.
            this.folderBrowserDialog1.SelectedPath = this.txtDownload.Text;
            if (DialogResult.OK == this.folderBrowserDialog1.ShowDialog(this))
                this.txtDownload.Text = this.folderBrowserDialog1.SelectedPath;
        }

        private void cbProxy_CheckedChanged(object sender, EventArgs e)
        {
            txtDUN.Enabled = txtPassword.Enabled = cbProxy.Checked;
        }
    }
}
