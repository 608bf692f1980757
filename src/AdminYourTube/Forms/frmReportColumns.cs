/*
 * Lets the user choose which columns of a DataTable a report shows, and in what order, by checking
 * and reordering items in a ListView. The constructor builds one item per column and puts the
 * caller's selected columns first. The button handlers change checks and order on the list only.
 * The OK handler writes the checked column names, in list order, back into SelectedColumns. The
 * Load handler sets the first enabled state of the buttons and only then starts listening for
 * check changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace AdminYourTube.Forms
{
	public class frmReportColumns : FormX
	{
		private ToolTip toolTip;
		private Button btnSelectAll;
		private Button btnDeselectAll;
		private Button btnToggle;
		private Button btnMoveDown;
		private Button btnMoveUp;
		private ImageList ilImages;
		private Label StaticText1;
		private ColumnHeader columnHeader1;
		protected ListView listView1;
		private Button btnOk;
		private Button btnCancel;
		private DataTable table;
		private List<string> selectedColumns;
		private IContainer components = null;
		public DataTable Table
		{
			get
			{
				return this.table;
			}
			private set
			{
				this.table = value;
			}
		}
		public List<string> SelectedColumns
		{
			get
			{
				return this.selectedColumns;
			}
			private set
			{
				this.selectedColumns = value;
			}
		}
		public ListView ListView
		{
			get
			{
				return this.listView1;
			}
		}
		/// <summary>
		/// Each item is keyed by ColumnName and tagged with its DataColumn. A null or empty
		/// SelectedColumns checks every column. Example: columns A,B,C with SelectedColumns
		/// ["C","A"] gives items checked A, unchecked B, checked C. The reorder loop then makes the
		/// order C,A,B. Names with no matching column are skipped.
		/// </summary>
		public frmReportColumns(DataTable Table, List<string> SelectedColumns)
		{
			this.InitializeComponent();
			this.Table = Table;
			this.SelectedColumns = SelectedColumns;
			this.listView1.Items.Clear();
			foreach (DataColumn dataColumn in Table.Columns)
			{
				ListViewItem listViewItem = new ListViewItem();
				listViewItem.Name = dataColumn.ColumnName;
				listViewItem.Text = dataColumn.Caption;
				listViewItem.Checked = (SelectedColumns == null || SelectedColumns.Count == 0 || SelectedColumns.Contains(dataColumn.ColumnName));
				listViewItem.Tag = dataColumn;
				this.listView1.Items.Add(listViewItem);
			}
			int position = 0;
			if (SelectedColumns != null)
			{
				foreach (string columnName in SelectedColumns)
				{
					ListViewItem item = this.listView1.Items[columnName];
					if (item != null)
					{
						item.Remove();
						this.listView1.Items.Insert(position++, item);
					}
				}
			}
		}
		private void btnSelectAll_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < this.listView1.Items.Count; i++)
			{
				this.listView1.Items[i].Checked = true;
			}
		}
		private void btnDeselectAll_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < this.listView1.Items.Count; i++)
			{
				this.listView1.Items[i].Checked = false;
			}
		}
		private void btnToggle_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < this.listView1.SelectedItems.Count; i++)
			{
				this.listView1.SelectedItems[i].Checked = !this.listView1.SelectedItems[i].Checked;
			}
		}
		/// <summary>
		/// Keeps Select All enabled only while some item is unchecked, and Deselect All only while
		/// some item is checked.
		/// </summary>
		private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			this.btnSelectAll.Enabled = (this.listView1.Items.Count != this.listView1.CheckedItems.Count);
			this.btnDeselectAll.Enabled = (this.listView1.CheckedItems.Count > 0);
		}
		/// <summary>
		/// Selected items are walked from last to first so lower items move before the ones above
		/// them. Each move swaps the item with its lower neighbour: with A,B,C and B selected, C is
		/// taken out and put back at index 1, giving A,C,B. The loop stops once a selected item is
		/// already at the bottom.
		/// </summary>
		private void btnMoveDown_Click(object sender, EventArgs e)
		{
			for (int i = this.listView1.SelectedItems.Count - 1; i > -1; i--)
			{
				ListViewItem listViewItem = this.listView1.SelectedItems[i];
				int index = listViewItem.Index;
				if (index == this.listView1.Items.Count - 1)
				{
					break;
				}
				ListViewItem below = this.listView1.Items[index + 1];
				this.listView1.Items.RemoveAt(listViewItem.Index + 1);
				this.listView1.Items.Insert(index, below);
				listViewItem.EnsureVisible();
			}
			this.listView1_ItemSelectionChanged(null, null);
		}
		/// <summary>
		/// Mirror of move down: with A,B,C and B selected, A is removed and reinserted at index 1,
		/// giving B,A,C. The loop stops at an item already at the top.
		/// </summary>
		private void btnMoveUp_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem listViewItem in this.listView1.SelectedItems)
			{
				int index = listViewItem.Index;
				if (index == 0)
				{
					break;
				}
				ListViewItem above = this.listView1.Items[index - 1];
				this.listView1.Items.RemoveAt(listViewItem.Index - 1);
				this.listView1.Items.Insert(index, above);
				listViewItem.EnsureVisible();
			}
			this.listView1_ItemSelectionChanged(null, null);
		}
		/// <summary>
		/// The ItemChecked handler is attached only here, so checks set in the constructor do not
		/// run it; the direct calls set the starting button state instead.
		/// </summary>
		private void frmReportColumns_Load(object sender, EventArgs e)
		{
			this.listView1_ItemSelectionChanged(null, null);
			this.listView1_ItemChecked(null, null);
			this.listView1.ItemChecked += new ItemCheckedEventHandler(this.listView1_ItemChecked);
		}
		private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			this.btnToggle.Enabled = (this.listView1.SelectedItems.Count > 0);
			this.btnMoveUp.Enabled = (this.listView1.SelectedItems.Count > 0 && this.listView1.SelectedItems[0].Index > 0);
			this.btnMoveDown.Enabled = (this.listView1.SelectedItems.Count > 0 && this.listView1.SelectedItems[this.listView1.SelectedItems.Count - 1].Index < this.listView1.Items.Count - 1);
		}
		/// <summary>
		/// Reuses the caller's list when there is one, so the caller's own list instance is
		/// changed. Each checked item's text is also copied back to its column's Caption.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			if (this.SelectedColumns != null)
			{
				this.SelectedColumns.Clear();
			}
			else
			{
				this.SelectedColumns = new List<string>();
			}
			foreach (ListViewItem listViewItem in this.listView1.Items)
			{
				if (listViewItem.Checked)
				{
					DataColumn dataColumn = listViewItem.Tag as DataColumn;
					this.SelectedColumns.Add(dataColumn.ColumnName);
					dataColumn.Caption = listViewItem.Text;
				}
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Setting DialogResult on the OK and Cancel buttons closes the dialog with that result
		/// once their click handling finishes.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmReportColumns));
			ListViewItem listViewItem = new ListViewItem("Column");
			ListViewItem listViewItem2 = new ListViewItem("Title");
			this.toolTip = new ToolTip(this.components);
			this.btnSelectAll = new Button();
			this.btnDeselectAll = new Button();
			this.btnToggle = new Button();
			this.btnMoveDown = new Button();
			this.ilImages = new ImageList(this.components);
			this.btnMoveUp = new Button();
			this.StaticText1 = new Label();
			this.columnHeader1 = new ColumnHeader();
			this.listView1 = new ListView();
			this.btnOk = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.btnSelectAll.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnSelectAll.Location = new Point(355, 83);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new Size(107, 27);
			this.btnSelectAll.TabIndex = 29;
			this.btnSelectAll.Text = "Select All";
			this.btnSelectAll.UseVisualStyleBackColor = false;
			this.btnSelectAll.Click += new EventHandler(this.btnSelectAll_Click);
			this.btnDeselectAll.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnDeselectAll.Location = new Point(355, 116);
			this.btnDeselectAll.Name = "btnDeselectAll";
			this.btnDeselectAll.Size = new Size(107, 27);
			this.btnDeselectAll.TabIndex = 30;
			this.btnDeselectAll.Text = "Deselect All";
			this.btnDeselectAll.UseVisualStyleBackColor = false;
			this.btnDeselectAll.Click += new EventHandler(this.btnDeselectAll_Click);
			this.btnToggle.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnToggle.Location = new Point(355, 147);
			this.btnToggle.Name = "btnToggle";
			this.btnToggle.Size = new Size(107, 27);
			this.btnToggle.TabIndex = 31;
			this.btnToggle.Text = "Toggle";
			this.btnToggle.UseVisualStyleBackColor = false;
			this.btnToggle.Click += new EventHandler(this.btnToggle_Click);
			this.btnMoveDown.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnMoveDown.ImageList = this.ilImages;
			this.btnMoveDown.Location = new Point(355, 50);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new Size(107, 27);
			this.btnMoveDown.TabIndex = 33;
			this.btnMoveDown.Text = "Move Down";
			this.btnMoveDown.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnMoveDown.UseVisualStyleBackColor = false;
			this.btnMoveDown.Click += new EventHandler(this.btnMoveDown_Click);
			this.ilImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("ilImages.ImageStream");
			this.ilImages.TransparentColor = Color.Transparent;
			this.ilImages.Images.SetKeyName(0, "arrow_down.png");
			this.ilImages.Images.SetKeyName(1, "arrow_up.png");
			this.btnMoveUp.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnMoveUp.ImageList = this.ilImages;
			this.btnMoveUp.Location = new Point(355, 17);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new Size(107, 27);
			this.btnMoveUp.TabIndex = 34;
			this.btnMoveUp.Text = "Move Up";
			this.btnMoveUp.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnMoveUp.UseVisualStyleBackColor = false;
			this.btnMoveUp.Click += new EventHandler(this.btnMoveUp_Click);
			this.StaticText1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.StaticText1.BackColor = Color.Silver;
			this.StaticText1.BorderStyle = BorderStyle.Fixed3D;
			this.StaticText1.Location = new Point(13, 194);
			this.StaticText1.Name = "StaticText1";
			this.StaticText1.Size = new Size(446, 2);
			this.StaticText1.TabIndex = 37;
			this.StaticText1.Text = "StaticText1";
			this.columnHeader1.Text = "";
			this.columnHeader1.Width = 221;
			this.listView1.AllowDrop = true;
			this.listView1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.listView1.CheckBoxes = true;
			this.listView1.Columns.AddRange(new ColumnHeader[]
			{
				this.columnHeader1
			});
			this.listView1.HeaderStyle = ColumnHeaderStyle.None;
			this.listView1.HideSelection = false;
			listViewItem.StateImageIndex = 0;
			listViewItem2.StateImageIndex = 0;
			this.listView1.Items.AddRange(new ListViewItem[]
			{
				listViewItem,
				listViewItem2
			});
			this.listView1.Location = new Point(13, 12);
			this.listView1.Name = "listColumns";
			this.listView1.Size = new Size(338, 179);
			this.listView1.TabIndex = 32;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = View.Details;
			this.listView1.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
			this.btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnOk.DialogResult = DialogResult.OK;
			this.btnOk.Font = new Font("Microsoft Sans Serif", 13f);
			this.btnOk.ForeColor = Color.Green;
			this.btnOk.Image = (Image)componentResourceManager.GetObject("btnOk.Image");
			this.btnOk.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnOk.Location = new Point(246, 200);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(105, 31);
			this.btnOk.TabIndex = 38;
			this.btnOk.Text = "  OK";
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			this.btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Font = new Font("Microsoft Sans Serif", 13f);
			this.btnCancel.ForeColor = Color.Red;
			this.btnCancel.Image = (Image)componentResourceManager.GetObject("btnCancel.Image");
			this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new Point(357, 199);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(105, 32);
			this.btnCancel.TabIndex = 39;
			this.btnCancel.Text = " Cancel";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.ClientSize = new Size(476, 238);
			base.Controls.Add(this.btnOk);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.StaticText1);
			base.Controls.Add(this.btnMoveUp);
			base.Controls.Add(this.btnMoveDown);
			base.Controls.Add(this.listView1);
			base.Controls.Add(this.btnToggle);
			base.Controls.Add(this.btnDeselectAll);
			base.Controls.Add(this.btnSelectAll);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmReportColumns";
			base.ShowIcon = false;
			this.Text = "Manage Report Columns";
			base.Load += new EventHandler(this.frmReportColumns_Load);
			this.ResumeLayout(false);
		}
	}
}
