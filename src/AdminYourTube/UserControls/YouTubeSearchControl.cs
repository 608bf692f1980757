/*
 * A WinForms search box for building YouTube query parameters from a free-text field and three
 * advanced filters: order, upload time and category. The constructor fills the filters from two
 * enums and an embedded XML category list, then resets everything through SetSearchPatterns(null).
 * GetSearchPatterns reads the filters only while the advanced panel is showing. SetSearchPatterns
 * restores saved values and opens that panel when a category is present. Validating handlers put a
 * filter back to its last real selection, and the search history fills the text box's dropdown.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Google.GData.YouTube;
using Google.GData.Client;
using Google.YouTube;
using Google.GData.Extensions.MediaRss;

namespace AdminYourTube.UserControls
{
	public class YouTubeSearchControl : ISearchControl
	{
		private ComboBox comboBox;
		private ComboBox comboBox2;
		private ComboBox comboBox4;
		private ComboBox comboBox3;
		private Label label1;
		private Label label2;
		private Label label3;
		private SplitContainer splitContainer1;
		private Label label4;
		private Button button;
		private IContainer components = null;

		/// <summary>
		/// Holds, for each filter combo, the last index it had while a real item was selected;
		/// comboBox_Validating restores from it.
		/// </summary>
		Dictionary<ComboBox, int> _lastComboBoxSelectedIndex = new Dictionary<ComboBox, int>();

		public YouTubeSearchControl()
		{
			this.InitializeComponent();

			foreach (YouTubeQuery.UploadTime i in Enum.GetValues(typeof(YouTubeQuery.UploadTime)))
				this.comboBox3.Items.Add(i);

			foreach (YTQueryParams.EYouTubeOrderBy i in Enum.GetValues(typeof(YTQueryParams.EYouTubeOrderBy)))
				this.comboBox4.Items.Add(i);

			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.LoadXml(Properties.Resources.YouTubeCategories);

			// The "<All>" entry carries a null term, so choosing it writes a null category value
			// in GetSearchPatterns.
			int index = this.comboBox2.Items.Add(new CBItem("<All>", null));
			foreach (XmlNode item in xmlDocument.DocumentElement)
				index = this.comboBox2.Items.Add(new CBItem(item.Attributes["label"].InnerText, item.Attributes["term"].InnerText));

			SetSearchPatterns(null);
		}

		#region IDisposable

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(YouTubeSearchControl));
			this.comboBox = new ComboBox();
			this.comboBox2 = new ComboBox();
			this.comboBox4 = new ComboBox();
			this.comboBox3 = new ComboBox();
			this.button = new Button();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.splitContainer1 = new SplitContainer();
			this.label4 = new Label();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboBox
			// 
			this.comboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.comboBox.FormattingEnabled = true;
			this.comboBox.Items.AddRange(new object[] { "" });
			this.comboBox.Location = new Point(0, 0);
			this.comboBox.Name = "comboBox";
			this.comboBox.Size = new Size(256, 21);
			this.comboBox.TabIndex = 0;
			this.comboBox.KeyPress += new KeyPressEventHandler(this.comboBox_KeyPress);
			// 
			// comboBox2
			// 
			this.comboBox2.FormattingEnabled = true;
			this.comboBox2.Location = new Point(73, 48);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new Size(183, 21);
			this.comboBox2.Sorted = true;
			this.comboBox2.TabIndex = 16;
			this.comboBox2.Validating += new CancelEventHandler(this.comboBox_Validating);
			// 
			// comboBox4
			// 
			this.comboBox4.FormattingEnabled = true;
			this.comboBox4.Location = new Point(73, 2);
			this.comboBox4.Name = "comboBox4";
			this.comboBox4.Size = new Size(183, 21);
			this.comboBox4.TabIndex = 13;
			this.comboBox4.Validating += new CancelEventHandler(this.comboBox_Validating);
			// 
			// comboBox3
			// 
			this.comboBox3.FormattingEnabled = true;
			this.comboBox3.Location = new Point(73, 25);
			this.comboBox3.Name = "comboBox3";
			this.comboBox3.Size = new Size(183, 21);
			this.comboBox3.TabIndex = 17;
			this.comboBox3.Validating += new CancelEventHandler(this.comboBox_Validating);
			// 
			// button
			// 
			this.button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.button.BackgroundImage = (Image)resources.GetObject("button.BackgroundImage");
			this.button.BackgroundImageLayout = ImageLayout.None;
			this.button.Location = new Point(258, -1);
			this.button.Name = "button";
			this.button.Size = new Size(25, 23);
			this.button.TabIndex = 19;
			this.button.TabStop = false;
			this.button.UseVisualStyleBackColor = true;
			this.button.Click += new EventHandler(this.button_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(3, 5);
			this.label1.Name = "label1";
			this.label1.Size = new Size(50, 13);
			this.label1.TabIndex = 18;
			this.label1.Text = "Order by:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(3, 28);
			this.label2.Name = "label2";
			this.label2.Size = new Size(65, 13);
			this.label2.TabIndex = 20;
			this.label2.Text = "Upload time:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(3, 51);
			this.label3.Name = "label3";
			this.label3.Size = new Size(52, 13);
			this.label3.TabIndex = 21;
			this.label3.Text = "Category:";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new Point(0, 22);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.label4);
			this.splitContainer1.Panel2.Controls.Add(this.label1);
			this.splitContainer1.Panel2.Controls.Add(this.label3);
			this.splitContainer1.Panel2.Controls.Add(this.comboBox4);
			this.splitContainer1.Panel2.Controls.Add(this.label2);
			this.splitContainer1.Panel2.Controls.Add(this.comboBox2);
			this.splitContainer1.Panel2.Controls.Add(this.comboBox3);
			this.splitContainer1.Panel2Collapsed = true;
			this.splitContainer1.Size = new Size(283, 70);
			this.splitContainer1.SplitterDistance = 25;
			this.splitContainer1.TabIndex = 22;
			// 
			// label4
			// 
			this.label4.ForeColor = SystemColors.ControlDarkDark;
			this.label4.Location = new Point(5, 5);
			this.label4.Name = "label4";
			this.label4.Size = new Size(251, 28);
			this.label4.TabIndex = 5;
			this.label4.Text = "Click the button on the right to show advanced search options.";
			// 
			// YouTubeSearchControl
			// 
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.button);
			this.Controls.Add(this.comboBox);
			this.Name = "YouTubeSearchControl";
			this.Size = new Size(283, 92);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Event Handlers -----------------------------------------------------------------------

		private void comboBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Re-raises the text box's key presses as this control's own KeyPress for the host to
			// handle.
			this.OnKeyPress(e);
		}

		private void button_Click(object sender, EventArgs e)
		{
			try
			{
				Permissions.Test(AdminYourTubeService.EQuery.AnalyzerAdvancedSearch, true);

				// Panel1 collapsed means the advanced filters are showing. Each click collapses one
				// panel and opens the other, so the two swap; Mono's SplitContainer does not open
				// the other by itself. A failed permission test throws first and leaves the layout
				// unchanged.
				if (this.splitContainer1.Panel1Collapsed)
				{
					this.splitContainer1.Panel2Collapsed = true;
					this.splitContainer1.Panel1Collapsed = false;
				}
				else if (this.splitContainer1.Panel2Collapsed)
				{
					this.splitContainer1.Panel1Collapsed = true;
					this.splitContainer1.Panel2Collapsed = false;
				}
			}
			catch (Exception ex) { Helper.ShowErrorMessage(ex); }
		}

		private void comboBox_Validating(object sender, CancelEventArgs e)
		{
			ComboBox comboBox = sender as ComboBox;

			// SelectedIndex is -1 when typed text matches no item, so the box falls back to its
			// remembered index, or to 0 before any valid selection was seen.
			if (comboBox.SelectedIndex == -1)
			{
				if (_lastComboBoxSelectedIndex.ContainsKey(comboBox))
					comboBox.SelectedIndex = _lastComboBoxSelectedIndex[comboBox];
				else
					comboBox.SelectedIndex = 0;
			}
			else
				_lastComboBoxSelectedIndex[comboBox] = comboBox.SelectedIndex;
		}

		#endregion

		public override Parameters GetSearchPatterns()
		{
			Parameters parameters = new Parameters();

			// The text is stored both under "ft" and as parameters.Value, which SetSearchPatterns
			// reads back.
			if (this.comboBox.Text != "")
				parameters["ft"] = parameters.Value = this.comboBox.Text;

			// Filters are included only while the advanced panel is open; collapsing it drops
			// them, though the combos keep their selections.
			if (this.splitContainer1.Panel1Collapsed)
			{
				if (!YTQueryParams.EYouTubeOrderBy.None.Equals(this.comboBox4.SelectedItem))
					parameters["orderBy"] = this.comboBox4.SelectedItem;
				if (this.comboBox3.SelectedItem != null)
					parameters["time"] = this.comboBox3.SelectedItem;
				if (this.comboBox2.SelectedItem != null)
					parameters["category"] = ((CBItem)this.comboBox2.SelectedItem).Value;
			}

			return parameters;
		}

		public override void SetSearchPatterns(Parameters SearchPatterns)
		{
			// All fields are reset first, so keys missing from the input leave defaults rather
			// than stale values.
			comboBox.Text = "";
			comboBox4.SelectedItem = YTQueryParams.EYouTubeOrderBy.None;
			comboBox3.SelectedItem = YouTubeQuery.UploadTime.UploadTimeUndefined;
			comboBox2.SelectedIndex = 0;

			if (SearchPatterns == null || SearchPatterns.Count == 0) return;

			comboBox.Text = SearchPatterns.Value + "";

			// A missing key becomes "", so Enum.Parse throws and the default stays; parsing
			// ignores case.
			try { comboBox4.SelectedItem = Enum.Parse(typeof(YTQueryParams.EYouTubeOrderBy), SearchPatterns["orderBy"] + "", true); }
			catch { }
			try { comboBox3.SelectedItem = Enum.Parse(typeof(YouTubeQuery.UploadTime), SearchPatterns["time"] + "", true); }
			catch { }
			// Categories match on their term through object.Equals, and an unmatched term keeps
			// index 0.
			if (SearchPatterns.ContainsKey("category"))
				foreach (CBItem category in this.comboBox2.Items)
					if (object.Equals(category.Value, SearchPatterns["category"]))
					{
						comboBox2.SelectedItem = category;
						break;
					}

			// Only a category opens the panel, so a pattern holding only orderBy or time stays
			// hidden and GetSearchPatterns would omit it.
			if (SearchPatterns.ContainsKey("category"))
			{
				splitContainer1.Panel1Collapsed = true;
				splitContainer1.Panel2Collapsed = false;
			}
		}

		public override void SetSearchHistory(System.Collections.Specialized.StringCollection list)
		{
			comboBox.Items.Clear();

			foreach (string item in list)
			{
				if (string.IsNullOrEmpty(item)) continue;
				// Only the first part returned by Helper.DeContact is listed, and repeated entries
				// are added once.
				String s = Helper.DeContact(",\r\n", item)[0] + "";

				if (!this.comboBox.Items.Contains(s))
					this.comboBox.Items.Add(s);
			}
		}

		public override void ClearSearchHistory()
		{
			this.comboBox.Items.Clear();
		}
	}
}
