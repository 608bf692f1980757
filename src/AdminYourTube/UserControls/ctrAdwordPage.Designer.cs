namespace AdminYourTube.UserControls
{
    partial class ctrAdwordPage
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrSearchProgress = new System.Windows.Forms.Timer(this.components);
            this.btnClickMe = new System.Windows.Forms.Button();
            this.wbrAdword = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // tmrSearchProgress
            // 
            this.tmrSearchProgress.Enabled = true;
            this.tmrSearchProgress.Interval = 500;
            this.tmrSearchProgress.Tick += new System.EventHandler(this.tmrSearchProgress_Tick);
            // 
            // btnClickMe
            // 
            this.btnClickMe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClickMe.Location = new System.Drawing.Point(670, 6);
            this.btnClickMe.Name = "btnClickMe";
            this.btnClickMe.Size = new System.Drawing.Size(152, 23);
            this.btnClickMe.TabIndex = 1;
            this.btnClickMe.Text = "Click Me";
            this.btnClickMe.UseVisualStyleBackColor = true;
            this.btnClickMe.Visible = false;
            this.btnClickMe.Click += new System.EventHandler(this.btnClickMe_Click);
            // 
            // wbrAdword
            // 
            this.wbrAdword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbrAdword.Location = new System.Drawing.Point(0, 0);
            this.wbrAdword.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbrAdword.Name = "wbrAdword";
            this.wbrAdword.ScriptErrorsSuppressed = true;
            this.wbrAdword.Size = new System.Drawing.Size(844, 449);
            this.wbrAdword.TabIndex = 0;
            // 
            // ctrAdwordPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClickMe);
            this.Controls.Add(this.wbrAdword);
            this.Name = "ctrAdwordPage";
            this.Size = new System.Drawing.Size(844, 449);
            this.Load += new System.EventHandler(this.ctrAdwordPage_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Timer tmrSearchProgress;
        private System.Windows.Forms.Button btnClickMe;
        private System.Windows.Forms.WebBrowser wbrAdword;
    }
}
