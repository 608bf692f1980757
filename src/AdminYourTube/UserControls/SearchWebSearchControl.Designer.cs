namespace AdminYourTube.UserControls
{
    public partial class SearchWebSearchControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this._searchTextBox = new global::System.Windows.Forms.ComboBox();
            this._statusLabel = new global::System.Windows.Forms.Label();
            this._googleCheckBox = new global::System.Windows.Forms.CheckBox();
            this._youtubeCheckBox = new global::System.Windows.Forms.CheckBox();
            this._yahooCheckBox = new global::System.Windows.Forms.CheckBox();
            this._bingCheckBox = new global::System.Windows.Forms.CheckBox();
            this._searchKeyWordLabel = new global::System.Windows.Forms.Label();
            this._toolTip = new global::System.Windows.Forms.ToolTip(this.components);
            this._errorProvider = new global::System.Windows.Forms.ErrorProvider(this.components);
            ((global::System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _searchTextBox
            // 
            this._searchTextBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this._searchTextBox.FormattingEnabled = true;
            this._searchTextBox.Items.AddRange(new object[] {
            ""});
            this._searchTextBox.Location = new global::System.Drawing.Point(0, 0);
            this._searchTextBox.Name = "_searchTextBox";
            this._searchTextBox.Size = new global::System.Drawing.Size(283, 21);
            this._searchTextBox.TabIndex = 0;
            this._searchTextBox.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this._searchTextBox_KeyPress);
            // 
            // _statusLabel
            // 
            this._statusLabel.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this._statusLabel.Location = new global::System.Drawing.Point(3, 46);
            this._statusLabel.Name = "_statusLabel";
            this._statusLabel.Size = new global::System.Drawing.Size(280, 28);
            this._statusLabel.TabIndex = 4;
            this._statusLabel.Text = "Search for Pages that contain key words for.";
            // 
            // _googleCheckBox
            // 
            this._googleCheckBox.Checked = true;
            this._googleCheckBox.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this._googleCheckBox.Image = global::AdminYourTube.Properties.Resources.google16;
            this._googleCheckBox.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this._googleCheckBox.Location = new global::System.Drawing.Point(89, 23);
            this._googleCheckBox.Name = "_googleCheckBox";
            this._googleCheckBox.Size = new global::System.Drawing.Size(43, 24);
            this._googleCheckBox.TabIndex = 1;
            this._googleCheckBox.TabStop = false;
            this._toolTip.SetToolTip(this._googleCheckBox, "Google Search");
            this._googleCheckBox.UseVisualStyleBackColor = true;
            // 
            // _youtubeCheckBox
            // 
            this._youtubeCheckBox.Checked = true;
            this._youtubeCheckBox.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this._youtubeCheckBox.Image = global::AdminYourTube.Properties.Resources.youtube16;
            this._youtubeCheckBox.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this._youtubeCheckBox.Location = new global::System.Drawing.Point(138, 23);
            this._youtubeCheckBox.Name = "_youtubeCheckBox";
            this._youtubeCheckBox.Size = new global::System.Drawing.Size(43, 24);
            this._youtubeCheckBox.TabIndex = 2;
            this._youtubeCheckBox.TabStop = false;
            this._toolTip.SetToolTip(this._youtubeCheckBox, "YouTube Search");
            this._youtubeCheckBox.UseVisualStyleBackColor = true;
            // 
            // _yahooCheckBox
            // 
            this._yahooCheckBox.Checked = true;
            this._yahooCheckBox.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this._yahooCheckBox.Image = global::AdminYourTube.Properties.Resources.yahoo16;
            this._yahooCheckBox.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this._yahooCheckBox.Location = new global::System.Drawing.Point(187, 23);
            this._yahooCheckBox.Name = "_yahooCheckBox";
            this._yahooCheckBox.Size = new global::System.Drawing.Size(43, 24);
            this._yahooCheckBox.TabIndex = 3;
            this._yahooCheckBox.TabStop = false;
            this._toolTip.SetToolTip(this._yahooCheckBox, "Yahoo Search");
            this._yahooCheckBox.UseVisualStyleBackColor = true;
            // 
            // _bingCheckBox
            // 
            this._bingCheckBox.Checked = true;
            this._bingCheckBox.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this._bingCheckBox.Image = global::AdminYourTube.Properties.Resources.bing16;
            this._bingCheckBox.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this._bingCheckBox.Location = new global::System.Drawing.Point(236, 23);
            this._bingCheckBox.Name = "_bingCheckBox";
            this._bingCheckBox.Size = new global::System.Drawing.Size(43, 24);
            this._bingCheckBox.TabIndex = 4;
            this._bingCheckBox.TabStop = false;
            this._toolTip.SetToolTip(this._bingCheckBox, "Bing Search");
            this._bingCheckBox.UseVisualStyleBackColor = true;
            // 
            // _searchKeyWordLabel
            // 
            this._searchKeyWordLabel.AutoSize = true;
            this._searchKeyWordLabel.Location = new global::System.Drawing.Point(3, 28);
            this._searchKeyWordLabel.Name = "_searchKeyWordLabel";
            this._searchKeyWordLabel.Size = new global::System.Drawing.Size(80, 13);
            this._searchKeyWordLabel.TabIndex = 9;
            this._searchKeyWordLabel.Text = "Search Engines";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // SearchWebSearchControl
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._searchKeyWordLabel);
            this.Controls.Add(this._bingCheckBox);
            this.Controls.Add(this._yahooCheckBox);
            this.Controls.Add(this._youtubeCheckBox);
            this.Controls.Add(this._googleCheckBox);
            this.Controls.Add(this._statusLabel);
            this.Controls.Add(this._searchTextBox);
            this.Name = "SearchWebSearchControl";
            this.Load += new global::System.EventHandler(this.SearchWebSearchControl_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #region EventHandler

        private void _searchTextBox_KeyPress(object sender, global::System.Windows.Forms.KeyPressEventArgs e)
        {
            this.OnKeyPress(e);
        }

        #endregion

        #endregion

        private global::System.Windows.Forms.ComboBox _searchTextBox;
        private global::System.Windows.Forms.Label _statusLabel;
        private global::System.Windows.Forms.CheckBox _googleCheckBox;
        private global::System.Windows.Forms.CheckBox _youtubeCheckBox;
        private global::System.Windows.Forms.CheckBox _yahooCheckBox;
        private global::System.Windows.Forms.CheckBox _bingCheckBox;
        private global::System.Windows.Forms.Label _searchKeyWordLabel;
        private global::System.Windows.Forms.ToolTip _toolTip;
        private global::System.Windows.Forms.ErrorProvider _errorProvider;
    }
}
