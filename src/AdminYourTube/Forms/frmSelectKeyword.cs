using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using AdminYourTube.UserControls;

namespace AdminYourTube.Forms
{
    /// <summary>
    /// The search dialog (Form1.ShowSearchForm): the search control that the row type's UIType
    /// names, or a text box when it names none, with the searches made before and the result
    /// count.
    /// </summary>
    public class frmSelectKeyword : FormX
    {
        private Label lblPrompt;
        private Panel pnlSearch;
        private ComboBox cbSearch;
        private Panel pnlButtons;
        private Label lblResultCount;
        private NumericUpDown nudResultCount;
        private Button btnOk;
        private Button btnCancel;

        private Type xObjectType;
        private ISearchControl xSearchControl;
        private Parameters xSearchPatterns;

        public frmSelectKeyword()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The row type to search: sets the title, the prompt, the search control, whether the
        /// result count shows, and the search history (Project.GetLastSearchs).
        /// </summary>
        public Type ObjectType
        {
            get { return xObjectType; }
            set
            {
                xObjectType = value;
                UITypeAttribute ui = Helper.GetUIType(value);
                Text = ui.ControlTitle;
                lblPrompt.Text = ui.SearchPrompt;
                lblPrompt.ForeColor = SystemColors.ControlText;
                lblResultCount.Visible = nudResultCount.Visible = ui.ShowResultCount;

                // The search control is kept while the same kind of search is asked again.
                if (xSearchControl == null || xSearchControl.GetType() != ui.SearchControl)
                {
                    if (xSearchControl != null)
                    {
                        pnlSearch.Controls.Remove(xSearchControl);
                        xSearchControl.Dispose();
                        xSearchControl = null;
                    }
                    // The dialog takes the designed size of the search control.
                    Size searchSize = cbSearch.Size;
                    if (ui.SearchControl != null)
                    {
                        xSearchControl = (ISearchControl)Activator.CreateInstance(ui.SearchControl);
                        searchSize = xSearchControl.Size;
                        xSearchControl.Dock = DockStyle.Fill;
                        pnlSearch.Controls.Add(xSearchControl);
                    }
                    cbSearch.Visible = xSearchControl == null;
                    ClientSize = new Size(Math.Max(380, searchSize.Width + Padding.Horizontal),
                        Padding.Vertical + lblPrompt.Height + searchSize.Height + pnlButtons.Height);
                    pnlSearch.Height = searchSize.Height;
                }

                StringCollection history = Project.GetLastSearchs(value);
                if (xSearchControl != null)
                    xSearchControl.SetSearchHistory(history);
                else
                {
                    cbSearch.Items.Clear();
                    foreach (string search in history)
                        if (!string.IsNullOrEmpty(search)) cbSearch.Items.Add(search);
                }
            }
        }

        /// <summary>
        /// The search: shown in the search control when set (null clears it), read from it when
        /// the user presses OK.
        /// </summary>
        public Parameters SearchPatterns
        {
            get { return xSearchPatterns; }
            set
            {
                xSearchPatterns = value;
                if (xSearchControl != null)
                    xSearchControl.SetSearchPatterns(value);
                else
                    cbSearch.Text = value == null ? "" : value.Value + "";
            }
        }

        /// <summary>
        /// How many results the search asks for.
        /// </summary>
        public int Resultcount
        {
            get { return (int)nudResultCount.Value; }
            set { nudResultCount.Value = Math.Max(nudResultCount.Minimum, Math.Min(nudResultCount.Maximum, value)); }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Parameters patterns = xSearchControl != null ? xSearchControl.GetSearchPatterns() :
                new Parameters(cbSearch.Text.Trim());
            // With nothing to search for, the dialog stays open and the prompt turns red.
            if (string.IsNullOrEmpty(patterns.Value + ""))
            {
                lblPrompt.ForeColor = Color.Red;
                return;
            }
            xSearchPatterns = patterns;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblPrompt = new Label();
            this.pnlSearch = new Panel();
            this.cbSearch = new ComboBox();
            this.pnlButtons = new Panel();
            this.lblResultCount = new Label();
            this.nudResultCount = new NumericUpDown();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudResultCount)).BeginInit();
            this.pnlSearch.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.lblPrompt.Dock = DockStyle.Top;
            this.lblPrompt.Height = 24;
            this.cbSearch.Dock = DockStyle.Top;
            this.cbSearch.TabIndex = 0;
            this.pnlSearch.Controls.Add(this.cbSearch);
            this.pnlSearch.Dock = DockStyle.Top;
            this.pnlSearch.Height = this.cbSearch.Height;
            this.pnlSearch.TabIndex = 0;
            this.lblResultCount.AutoSize = true;
            this.lblResultCount.Location = new Point(0, 17);
            this.lblResultCount.Text = "Result count:";
            this.nudResultCount.Location = new Point(75, 14);
            this.nudResultCount.Minimum = 1;
            this.nudResultCount.Maximum = 1000;
            this.nudResultCount.Size = new Size(60, 20);
            this.nudResultCount.TabIndex = 1;
            this.btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOk.Location = new Point(200, 12);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(281, 12);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // The buttons are anchored right within the designed width (the client width less
            // the padding).
            this.pnlButtons.Size = new Size(356, 40);
            this.pnlButtons.Controls.AddRange(new Control[] { this.lblResultCount, this.nudResultCount, this.btnOk, this.btnCancel });
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.TabIndex = 1;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(380, 100);
            // Docked controls stack in reverse order of adding: prompt, search, buttons.
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.lblPrompt);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Padding = new Padding(12, 8, 12, 4);
            ((System.ComponentModel.ISupportInitialize)(this.nudResultCount)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
