namespace AdminYourTube.UserControls
{
    partial class ctrSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Options");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Proxy");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("License");
            this.lblResultCount = new System.Windows.Forms.Label();
            this.cbResultCount = new System.Windows.Forms.ComboBox();
            this.tvOptions = new System.Windows.Forms.TreeView();
            this.grpDetail = new System.Windows.Forms.GroupBox();
            this.pnlProxy = new System.Windows.Forms.Panel();
            this.rbNoProxy = new System.Windows.Forms.RadioButton();
            this.rbDefaultProxy = new System.Windows.Forms.RadioButton();
            this.grpProxy = new System.Windows.Forms.Panel();
            this.cbProxy = new System.Windows.Forms.CheckBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblDUN = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtDUN = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.pnlLicense = new System.Windows.Forms.Panel();
            this.llShowHidePassword = new System.Windows.Forms.LinkLabel();
            this.lblLicense = new System.Windows.Forms.Label();
            this.btnLicense = new System.Windows.Forms.Button();
            this.txtPassword2 = new System.Windows.Forms.TextBox();
            this.lblPassword2 = new System.Windows.Forms.Label();
            this.txtSeatName = new System.Windows.Forms.TextBox();
            this.lblSeatName = new System.Windows.Forms.Label();
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.lblDownload = new System.Windows.Forms.Label();
            this.txtDownload = new System.Windows.Forms.TextBox();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblSafeSearch = new System.Windows.Forms.Label();
            this.cbSafeSearch = new System.Windows.Forms.ComboBox();
            this.grpDetail.SuspendLayout();
            this.pnlProxy.SuspendLayout();
            this.grpProxy.SuspendLayout();
            this.pnlLicense.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblResultCount
            // 
            this.lblResultCount.AutoSize = true;
            this.lblResultCount.Location = new System.Drawing.Point(3, 9);
            this.lblResultCount.Name = "lblResultCount";
            this.lblResultCount.Size = new System.Drawing.Size(69, 13);
            this.lblResultCount.TabIndex = 10;
            this.lblResultCount.Text = "Result count:";
            // 
            // cbResultCount
            // 
            this.cbResultCount.FormattingEnabled = true;
            this.cbResultCount.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24"});
            this.cbResultCount.Location = new System.Drawing.Point(76, 6);
            this.cbResultCount.Name = "cbResultCount";
            this.cbResultCount.Size = new System.Drawing.Size(156, 21);
            this.cbResultCount.TabIndex = 0;
            // 
            // tvOptions
            // 
            this.tvOptions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvOptions.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvOptions.HideSelection = false;
            this.tvOptions.Location = new System.Drawing.Point(0, 0);
            this.tvOptions.Name = "tvOptions";
            treeNode1.Name = DicKeys.Main;
            treeNode1.Text = "Options";
            treeNode2.Name = DicKeys.Proxy;
            treeNode2.Text = "Proxy";
            treeNode3.Name = DicKeys.License;
            treeNode3.Text = "License";
            this.tvOptions.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            this.tvOptions.ShowLines = false;
            this.tvOptions.ShowPlusMinus = false;
            this.tvOptions.Size = new System.Drawing.Size(97, 459);
            this.tvOptions.TabIndex = 12;
            this.tvOptions.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvOptions_AfterSelect);
            // 
            // grpDetail
            // 
            this.grpDetail.Controls.Add(this.pnlProxy);
            this.grpDetail.Controls.Add(this.pnlLicense);
            this.grpDetail.Controls.Add(this.pnlOptions);
            this.grpDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDetail.Location = new System.Drawing.Point(97, 0);
            this.grpDetail.Name = "grpDetail";
            this.grpDetail.Size = new System.Drawing.Size(520, 459);
            this.grpDetail.TabIndex = 13;
            this.grpDetail.TabStop = false;
            this.grpDetail.Text = "grpDetail";
            // 
            // pnlProxy
            // 
            this.pnlProxy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlProxy.Controls.Add(this.rbNoProxy);
            this.pnlProxy.Controls.Add(this.rbDefaultProxy);
            this.pnlProxy.Controls.Add(this.grpProxy);
            this.pnlProxy.Location = new System.Drawing.Point(45, 99);
            this.pnlProxy.Name = "pnlProxy";
            this.pnlProxy.Size = new System.Drawing.Size(279, 174);
            this.pnlProxy.TabIndex = 15;
            // 
            // rbNoProxy
            // 
            this.rbNoProxy.AutoSize = true;
            this.rbNoProxy.Location = new System.Drawing.Point(126, 3);
            this.rbNoProxy.Name = "rbNoProxy";
            this.rbNoProxy.Size = new System.Drawing.Size(61, 17);
            this.rbNoProxy.TabIndex = 20;
            this.rbNoProxy.TabStop = true;
            this.rbNoProxy.Text = "Custom";
            this.rbNoProxy.UseVisualStyleBackColor = true;
            this.rbNoProxy.CheckedChanged += new System.EventHandler(this.rbDefaultProxy_CheckedChanged);
            // 
            // rbDefaultProxy
            // 
            this.rbDefaultProxy.AutoSize = true;
            this.rbDefaultProxy.Location = new System.Drawing.Point(9, 3);
            this.rbDefaultProxy.Name = "rbDefaultProxy";
            this.rbDefaultProxy.Size = new System.Drawing.Size(111, 17);
            this.rbDefaultProxy.TabIndex = 19;
            this.rbDefaultProxy.TabStop = true;
            this.rbDefaultProxy.Text = "Use system proxy";
            this.rbDefaultProxy.UseVisualStyleBackColor = true;
            this.rbDefaultProxy.CheckedChanged += new System.EventHandler(this.rbDefaultProxy_CheckedChanged);
            // 
            // grpProxy
            // 
            this.grpProxy.Controls.Add(this.cbProxy);
            this.grpProxy.Controls.Add(this.lblPort);
            this.grpProxy.Controls.Add(this.lblAddress);
            this.grpProxy.Controls.Add(this.lblPassword);
            this.grpProxy.Controls.Add(this.lblDUN);
            this.grpProxy.Controls.Add(this.txtPassword);
            this.grpProxy.Controls.Add(this.txtDUN);
            this.grpProxy.Controls.Add(this.txtPort);
            this.grpProxy.Controls.Add(this.txtAddress);
            this.grpProxy.Enabled = false;
            this.grpProxy.Location = new System.Drawing.Point(3, 27);
            this.grpProxy.Name = "grpProxy";
            this.grpProxy.Size = new System.Drawing.Size(248, 116);
            this.grpProxy.TabIndex = 18;
            // 
            // cbProxy
            // 
            this.cbProxy.AutoSize = true;
            this.cbProxy.Location = new System.Drawing.Point(68, 61);
            this.cbProxy.Name = "cbProxy";
            this.cbProxy.Size = new System.Drawing.Size(15, 14);
            this.cbProxy.TabIndex = 2;
            this.toolTip1.SetToolTip(this.cbProxy, "The proxy requires authentication");
            this.cbProxy.UseVisualStyleBackColor = true;
            this.cbProxy.CheckedChanged += new System.EventHandler(this.cbProxy_CheckedChanged);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(3, 35);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(58, 13);
            this.lblPort.TabIndex = 8;
            this.lblPort.Text = "Proxy port:";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(3, 9);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(77, 13);
            this.lblAddress.TabIndex = 8;
            this.lblAddress.Text = "Proxy address:";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(3, 87);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 13);
            this.lblPassword.TabIndex = 12;
            this.lblPassword.Text = "Password:";
            // 
            // lblDUN
            // 
            this.lblDUN.AutoSize = true;
            this.lblDUN.Location = new System.Drawing.Point(3, 61);
            this.lblDUN.Name = "lblDUN";
            this.lblDUN.Size = new System.Drawing.Size(59, 13);
            this.lblDUN.TabIndex = 14;
            this.lblDUN.Text = "Domain/User:";
            // 
            // txtPassword
            // 
            this.txtPassword.Enabled = false;
            this.txtPassword.Location = new System.Drawing.Point(86, 84);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(159, 20);
            this.txtPassword.TabIndex = 4;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // txtDUN
            // 
            this.txtDUN.Enabled = false;
            this.txtDUN.Location = new System.Drawing.Point(86, 58);
            this.txtDUN.Name = "txtDUN";
            this.txtDUN.Size = new System.Drawing.Size(159, 20);
            this.txtDUN.TabIndex = 3;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(86, 32);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(159, 20);
            this.txtPort.TabIndex = 1;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(86, 6);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(159, 20);
            this.txtAddress.TabIndex = 0;
            // 
            // pnlLicense
            // 
            this.pnlLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLicense.Controls.Add(this.llShowHidePassword);
            this.pnlLicense.Controls.Add(this.lblLicense);
            this.pnlLicense.Controls.Add(this.btnLicense);
            this.pnlLicense.Controls.Add(this.txtPassword2);
            this.pnlLicense.Controls.Add(this.lblPassword2);
            this.pnlLicense.Controls.Add(this.txtSeatName);
            this.pnlLicense.Controls.Add(this.lblSeatName);
            this.pnlLicense.Location = new System.Drawing.Point(17, 299);
            this.pnlLicense.Name = "pnlLicense";
            this.pnlLicense.Size = new System.Drawing.Size(433, 76);
            this.pnlLicense.TabIndex = 14;
            // 
            // llShowHidePassword
            // 
            this.llShowHidePassword.AutoSize = true;
            this.llShowHidePassword.Location = new System.Drawing.Point(246, 37);
            this.llShowHidePassword.Name = "llShowHidePassword";
            this.llShowHidePassword.Size = new System.Drawing.Size(61, 13);
            this.llShowHidePassword.TabIndex = 13;
            this.llShowHidePassword.TabStop = true;
            this.llShowHidePassword.Text = "Show password";
            this.llShowHidePassword.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llShowHidePassword_LinkClicked);
            // 
            // lblLicense
            // 
            this.lblLicense.AutoSize = true;
            this.lblLicense.Location = new System.Drawing.Point(78, 86);
            this.lblLicense.Name = "lblLicense";
            this.lblLicense.Size = new System.Drawing.Size(0, 13);
            this.lblLicense.TabIndex = 12;
            // 
            // btnLicense
            // 
            this.btnLicense.Location = new System.Drawing.Point(76, 60);
            this.btnLicense.Name = "btnLicense";
            this.btnLicense.Size = new System.Drawing.Size(114, 23);
            this.btnLicense.TabIndex = 2;
            this.btnLicense.Text = "Check license";
            this.btnLicense.UseVisualStyleBackColor = true;
            this.btnLicense.Click += new System.EventHandler(this.btnLicense_Click);
            // 
            // txtPassword2
            // 
            this.txtPassword2.Location = new System.Drawing.Point(76, 34);
            this.txtPassword2.Name = "txtPassword2";
            this.txtPassword2.ReadOnly = true;
            this.txtPassword2.Size = new System.Drawing.Size(164, 20);
            this.txtPassword2.TabIndex = 1;
            this.txtPassword2.UseSystemPasswordChar = true;
            // 
            // lblPassword2
            // 
            this.lblPassword2.AutoSize = true;
            this.lblPassword2.Location = new System.Drawing.Point(10, 37);
            this.lblPassword2.Name = "lblPassword2";
            this.lblPassword2.Size = new System.Drawing.Size(32, 13);
            this.lblPassword2.TabIndex = 8;
            this.lblPassword2.Text = "Password:";
            // 
            // txtSeatName
            // 
            this.txtSeatName.Location = new System.Drawing.Point(76, 8);
            this.txtSeatName.Name = "txtSeatName";
            this.txtSeatName.ReadOnly = true;
            this.txtSeatName.Size = new System.Drawing.Size(164, 20);
            this.txtSeatName.TabIndex = 0;
            // 
            // lblSeatName
            // 
            this.lblSeatName.AutoSize = true;
            this.lblSeatName.Location = new System.Drawing.Point(10, 11);
            this.lblSeatName.Name = "lblSeatName";
            this.lblSeatName.Size = new System.Drawing.Size(31, 13);
            this.lblSeatName.TabIndex = 6;
            this.lblSeatName.Text = "E-mail:";
            // 
            // pnlOptions
            // 
            this.pnlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOptions.Controls.Add(this.lblSafeSearch);
            this.pnlOptions.Controls.Add(this.cbSafeSearch);
            this.pnlOptions.Controls.Add(this.lblDownload);
            this.pnlOptions.Controls.Add(this.txtDownload);
            this.pnlOptions.Controls.Add(this.btnDownload);
            this.pnlOptions.Controls.Add(this.lblResultCount);
            this.pnlOptions.Controls.Add(this.cbResultCount);
            this.pnlOptions.Location = new System.Drawing.Point(213, 19);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(383, 119);
            this.pnlOptions.TabIndex = 14;
            // 
            // lblDownload
            // 
            this.lblDownload.AutoSize = true;
            this.lblDownload.Location = new System.Drawing.Point(26, 36);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new System.Drawing.Size(44, 13);
            this.lblDownload.TabIndex = 27;
            this.lblDownload.Text = "Folder:";
            // 
            // txtDownload
            // 
            this.txtDownload.BackColor = System.Drawing.Color.White;
            this.txtDownload.Location = new System.Drawing.Point(76, 33);
            this.txtDownload.Name = "txtDownload";
            this.txtDownload.ReadOnly = true;
            this.txtDownload.Size = new System.Drawing.Size(156, 20);
            this.txtDownload.TabIndex = 1;
            // 
            // btnDownload
            // 
            this.btnDownload.BackColor = System.Drawing.Color.White;
            this.btnDownload.Image = global::AdminYourTube.Properties.Resources.MYSL;
            this.btnDownload.Location = new System.Drawing.Point(240, 31);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(29, 23);
            this.btnDownload.TabIndex = 2;
            this.btnDownload.UseVisualStyleBackColor = false;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.Green;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(502, 421);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(105, 32);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblSafeSearch
            // 
            this.lblSafeSearch.AutoSize = true;
            this.lblSafeSearch.Location = new System.Drawing.Point(1, 62);
            this.lblSafeSearch.Name = "lblSafeSearch";
            this.lblSafeSearch.Size = new System.Drawing.Size(64, 13);
            this.lblSafeSearch.TabIndex = 29;
            this.lblSafeSearch.Text = "Safe search:";
            // 
            // cbSafeSearch
            // 
            this.cbSafeSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSafeSearch.FormattingEnabled = true;
            this.cbSafeSearch.Location = new System.Drawing.Point(76, 59);
            this.cbSafeSearch.Name = "cbSafeSearch";
            this.cbSafeSearch.Size = new System.Drawing.Size(156, 21);
            this.cbSafeSearch.TabIndex = 28;
            // 
            // ctrSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpDetail);
            this.Controls.Add(this.tvOptions);
            this.Name = "ctrSettings";
            this.Size = new System.Drawing.Size(617, 459);
            this.grpDetail.ResumeLayout(false);
            this.pnlProxy.ResumeLayout(false);
            this.pnlProxy.PerformLayout();
            this.grpProxy.ResumeLayout(false);
            this.grpProxy.PerformLayout();
            this.pnlLicense.ResumeLayout(false);
            this.pnlLicense.PerformLayout();
            this.pnlOptions.ResumeLayout(false);
            this.pnlOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblResultCount;
        private System.Windows.Forms.ComboBox cbResultCount;
        private System.Windows.Forms.TreeView tvOptions;
        private System.Windows.Forms.GroupBox grpDetail;
        private System.Windows.Forms.Panel pnlOptions;
        private System.Windows.Forms.Panel pnlProxy;
        private System.Windows.Forms.Panel grpProxy;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblDUN;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtDUN;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel pnlLicense;
        private System.Windows.Forms.TextBox txtPassword2;
        private System.Windows.Forms.Label lblPassword2;
        private System.Windows.Forms.TextBox txtSeatName;
        private System.Windows.Forms.Label lblSeatName;
        private System.Windows.Forms.Button btnLicense;
        private System.Windows.Forms.Label lblLicense;
        private System.Windows.Forms.LinkLabel llShowHidePassword;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblDownload;
        private System.Windows.Forms.TextBox txtDownload;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.CheckBox cbProxy;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton rbNoProxy;
        private System.Windows.Forms.RadioButton rbDefaultProxy;
        private System.Windows.Forms.Label lblSafeSearch;
        private System.Windows.Forms.ComboBox cbSafeSearch;
    }
}
