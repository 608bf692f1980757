/*
 * Builds filter expressions over the columns of a project's DataTable and keeps them as named
 * filters in a drop-down list. Setting Project fills the field column from the table's columns and
 * merges the project's UserDefinedFilters into FiltersList. SelectedFilter converts between the
 * grid rows and a string of "(column operator value)" clauses joined by " and ", and GetParenth
 * picks the quote for each clause. When the selection moves to another named filter, the grid is
 * first written back into the previously shown item (mFilter) and then refilled from the new one.
 * New and renamed names are typed into FiltersList while it is switched to Simple style, and OK
 * copies every named filter back into the project.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

#endregion

namespace AdminYourTube.Forms {
#region frmFilterBuilder

	public class frmFilterBuilder : FormX {
		#region Member Variables

		private Project mProject;
		/// <summary>
		/// The named filter whose expression the grid currently shows; it receives the grid's text
		/// only when the selection changes or OK is pressed.
		/// </summary>
		private CBItem mFilter;

		private IContainer components = null;
		private BindingSource FieldAListBindingSource;
		private OpenFileDialog OpenFileDialog;
		private BindingSource FieldBListBindingSource;
		private DataGridView FiltersGrid;
		private ToolTip ToolTip;
		private DataGridViewComboBoxColumn FieldA;
		private DataGridViewComboBoxColumn FieldB;
		private DataGridViewTextBoxColumn Filter;
		private Button ButtonOK;
		private Button ButtonCancel;
		private Panel GroupFilters;
		private ToolStrip ToolStrip1;
		private ToolStripButton ButtonAdd;
		private ToolStripButton ButtonRemove;
		private ToolStrip ToolStrip2;
		private ToolStripButton ButtonLoad;
		private Label Label1;
		private ComboBox FiltersList;
		private ToolStripButton ButtonEdit;
		private ToolStripButton ButtonAddFilter;
		private ToolStripButton ButtonSaveFilter;
		private ToolStripButton ButtonDeleteFilter;
		private ToolStripButton ButtonCancelFilter;
		#endregion

		#region Constructors

		public frmFilterBuilder(Project Project) {
			InitializeComponent();
			OpenFileDialog.Filter = "AdminYourTube Project (*.ayt_project)|*.ayt_project";

			// Text is shown in the Condition column, and Value is stored in the cell and written
			// into the expression.
			FieldBListBindingSource.DataSource = new CBItem[] {
				new CBItem("And","And"),
				new CBItem("Equals","="),
				new CBItem("Not Equals","<>"),
				new CBItem("Greater Than",">"),
				new CBItem("Less Than","<"),
				new CBItem("Between","Between"),
				new CBItem("Like","Like")
			};

			// Assigned last because the setter fills FieldAListBindingSource and loads filters,
			// which needs the grid and list already built.
			this.Project = Project;
		}
		#endregion

		#region Properties

		public Project Project {
			get { return mProject; }
			set {
				mProject = value;
				FieldA.Items.Clear();

				if (mProject == null) {
					return;
				}

				// Caption is shown to the user while ColumnName is the cell value, so expressions
				// always use column names.
				DataColumnCollection Columns = mProject.DataTable.Columns;
				CBItem[] Items = new CBItem[Columns.Count];

				for (int i = 0; i < Columns.Count; i++) {
					Items[i] = new CBItem(Columns[i].Caption, Columns[i].ColumnName);
				}

				FieldAListBindingSource.DataSource = Items;
				LoadFilters(value);
			}
		}

		/// <summary>
		/// Linear search on Text with an exact, case-sensitive match; returns the first hit or
		/// null, and is used for duplicate-name checks.
		/// </summary>
		private CBItem GetFilterItem(string FilterName) {
			foreach (CBItem Item in FiltersList.Items) {
				if (Item.Text == FilterName) {
					return Item;
				}
			}

			return null;
		}

		/// <summary>
		/// Names already in the list are skipped, so loading another project's filters merges
		/// without overwriting same-named entries. Selecting the entry equal to DataTableFilter
		/// raises SelectedIndexChanged, which fills the grid.
		/// </summary>
		private void LoadFilters(Project Project) {
			if (Project.UserDefinedFilters == null) {
				return;
			}

			foreach (KeyValuePair<string, string> Filter in Project.UserDefinedFilters) {
				if (GetFilterItem(Filter.Key) != null) {
					continue;
				}

				int Index = FiltersList.Items.Add(new CBItem(Filter.Key, Filter.Value));

				if (Filter.Value == Project.DataTableFilter) {
					FiltersList.SelectedIndex = Index;
				}
			}
		}

		/// <summary>
		/// Two rows (Name, =, Bob) and (Age, &gt;, 30), with Name a string column and Age numeric,
		/// give "(Name = 'Bob') and (Age &gt; 30)".
		/// </summary>
		public string SelectedFilter {
			get {
				if (Project == null) {
					return String.Empty;
				}

				string Filter = String.Empty;

				foreach (DataGridViewRow Row in FiltersGrid.Rows) {
					if (Row.IsNewRow) {
						continue;
					}

					string A = GetParenth(Row.Cells[0].Value + "");
					string B = String.Empty;

					// For Between, A and B both become '#', so the value gets two '#' on each
					// side; the setter's Trim strips them all again.
					if (Row.Cells[1].Value.ToString().ToLower() == "between") {
						A = "#";
						B = "#";
					}

					if (Filter != String.Empty) {
						Filter += " and ";
					}

					Filter += String.Concat("(", Row.Cells[0].Value,
						" ", Row.Cells[1].Value, " ", A, B,
						Row.Cells[2].Value, B, A, ")");
				}

				return Filter;
			}
			// The grid is cleared first, so a null project or an empty string leaves no rows.
			set {
				FiltersGrid.Rows.Clear();

				if (Project == null) {
					return;
				}

				if (String.IsNullOrEmpty(value)) {
					return;
				}

				string[] Filters = value.Replace(") and (", ")~(").Split('~');

				foreach (string Filter in Filters) {
					// Split is capped at three parts so a value with spaces stays whole: "(Name =
					// 'Bob Smith')" gives Name, =, 'Bob Smith', and the quote trim then leaves Bob
					// Smith.
					string[] L = Filter.Trim('(', ')').Split(new char[] { ' ' }, 3);

					string Parenth = GetParenth(L[0]);

					if (L[1].ToLower() == "between") {
						Parenth = "#";
					}

					// These rows already carry values, so RowsAdded leaves them unchanged.
					FiltersGrid.Rows.Add(L[0], L[1], L[2].Trim(Parenth.ToCharArray()));
				}
			}
		}

		/// <summary>
		/// Value must be a column name of Project.DataTable. String columns get "'", DateTime
		/// columns get "#", and other types get no quote.
		/// </summary>
		private string GetParenth(string Value) {
			Type Type = Project.DataTable.Columns[Value].DataType;

			if (Type == typeof(String)) {
				return "'";
			}

			if (Type == typeof(DateTime)) {
				return "#";
			}

			return "";
		}
		#endregion

		#region Event Handlers

		private void frmFilterBuilder_Load(object sender, EventArgs e) {
		}

		/// <summary>
		/// Rows added by the Add button arrive empty and get the first listed column and the "="
		/// operator; only the first of the added rows is checked.
		/// </summary>
		private void FiltersGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
			CBItem[] Items = FieldAListBindingSource.DataSource as CBItem[];

			if (FiltersGrid.Rows[e.RowIndex].Cells[0].Value == null) {
				FiltersGrid.Rows[e.RowIndex].Cells[0].Value = Items[0].Value;
			}

			if (FiltersGrid.Rows[e.RowIndex].Cells[1].Value == null) {
				FiltersGrid.Rows[e.RowIndex].Cells[1].Value = "=";
			}
		}

		private void ButtonAdd_Click(object sender, EventArgs e) {
			FiltersGrid.Rows.Add();
		}

		/// <summary>
		/// SelectedRows shrinks after each removal, so index 0 is re-read until none remain.
		/// </summary>
		private void ButtonRemove_Click(object sender, EventArgs e) {
			while (FiltersGrid.SelectedRows.Count > 0) {
				FiltersGrid.Rows.Remove(FiltersGrid.SelectedRows[0]);
			}
		}

		/// <summary>
		/// While a name is being typed this acts as Enter. Otherwise it picks the lowest free name:
		/// with Untitled1 and Untitled2 taken, Index ends at 3. Tag null marks a new item, and the
		/// grid panel stays disabled until the name is accepted.
		/// </summary>
		private void ButtonAddFilter_Click(object sender, EventArgs e) {
			if (FiltersList.DropDownStyle == ComboBoxStyle.Simple) {
				FiltersList_KeyPress(null, new KeyPressEventArgs('\r'));
				return;
			}

			int Index = 1;

			while (GetFilterItem("Untitled" + Index) != null) {
				Index++;
			}

			GroupFilters.Enabled = false;
			FiltersList.Tag = null;
			FiltersList.DropDownStyle = ComboBoxStyle.Simple;
			FiltersList.Text = "Untitled" + Index;
			FiltersList.Select();
		}

		/// <summary>
		/// In naming mode this acts as Escape. The explicit call refreshes the grid and buttons
		/// even when the list is left empty.
		/// </summary>
		private void ButtonDeleteFilter_Click(object sender, EventArgs e) {
			if (FiltersList.DropDownStyle == ComboBoxStyle.Simple) {
				FiltersList_KeyPress(null, new KeyPressEventArgs((char)Keys.Escape));
				return;
			}

			if (FiltersList.SelectedItem == null) {
				return;
			}

			FiltersList.Items.Remove(FiltersList.SelectedItem as CBItem);

			if (FiltersList.Items.Count > 0) {
				FiltersList.SelectedIndex = 0;
			}

			FiltersList_SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// The selected item's expression is refreshed first because mFilter only takes the grid's
		/// text on a selection change; "" + turns a null Value into an empty string.
		/// </summary>
		private void ButtonSave_Click(object sender, EventArgs e) {
			Project.UserDefinedFilters.Clear();

			if (FiltersList.SelectedItem != null) {
				(FiltersList.SelectedItem as CBItem).Value = SelectedFilter;
			}

			foreach (CBItem Filter in FiltersList.Items) {
				Project.UserDefinedFilters[Filter.Text] = "" + Filter.Value;
			}
		}

		/// <summary>
		/// The loaded file's filters are merged only if its ObjectType matches the current project.
		/// </summary>
		private void ButtonLoad_Click(object sender, EventArgs e) {
			if (OpenFileDialog.ShowDialog(this) != DialogResult.OK) {
				return;
			}

			Project Project = new Serializer(OpenFileDialog.FileName).Load() as Project;

			if (Project == null || Project.ObjectType != this.Project.ObjectType) {
				MessageBox.Show("The selected file is not a valid filter.");
			} else {
				LoadFilters(Project);
			}
		}

		/// <summary>
		/// Order matters: the grid is saved into the old item before mFilter moves, or its edits
		/// would be lost.
		/// </summary>
		private void FiltersList_SelectedIndexChanged(object sender, EventArgs e) {
			ButtonDeleteFilter.Enabled = GroupFilters.Enabled = (FiltersList.SelectedItem != null);

			if (mFilter != null) {
				mFilter.Value = SelectedFilter;
			}

			mFilter = FiltersList.SelectedItem as CBItem;

			if (mFilter != null) {
				SelectedFilter = "" + mFilter.Value;
			} else {
				SelectedFilter = String.Empty;
			}
		}

		/// <summary>
		/// Tag holding an item means a rename of that item; null means a new one. A name may match
		/// only the item being renamed, and an empty name is refused.
		/// </summary>
		private void FiltersList_KeyPress(object sender, KeyPressEventArgs e) {
			if (FiltersList.DropDownStyle != ComboBoxStyle.Simple) {
				return;
			}

			bool IsEditing = FiltersList.Tag is CBItem;

			if (e.KeyChar == '\r') {
				CBItem item = GetFilterItem(FiltersList.Text);

				if (item != null && (!IsEditing || (item != FiltersList.Tag))) {
					MessageBox.Show("A filter with the selected name already exists.");
				} else if (String.IsNullOrEmpty(FiltersList.Text)) {
					MessageBox.Show("An invalid name is in use.");
				} else {
					if (FiltersList.Tag == null) {
						// Selecting the new item raises SelectedIndexChanged, which saves the old
						// grid and clears it for the empty expression.
						FiltersList.SelectedIndex = FiltersList.Items.Add(
							new CBItem(FiltersList.Text, String.Empty));
					} else {
						(FiltersList.Tag as CBItem).Text = FiltersList.Text;
						FiltersList.SelectedItem = FiltersList.Tag;
					}

					FiltersList.DropDownStyle = ComboBoxStyle.DropDownList;
				}
			} else if (e.KeyChar == (char)Keys.Escape) {
				// Leaving Simple style raises DropDownStyleChanged, which restores the normal
				// toolbar buttons.
				FiltersList.DropDownStyle = ComboBoxStyle.DropDownList;

				if (IsEditing) {
					FiltersList.SelectedItem = FiltersList.Tag as CBItem;
				} else {
					FiltersList_SelectedIndexChanged(null, null);
				}
			}
		}

		/// <summary>
		/// In naming mode this confirms; otherwise the selected item is stored in Tag and its name
		/// becomes editable.
		/// </summary>
		private void ButtonEdit_Click(object sender, EventArgs e) {
			if (FiltersList.DropDownStyle == ComboBoxStyle.Simple) {
				FiltersList_KeyPress(null, new KeyPressEventArgs('\r'));
				return;
			}

			if (FiltersList.SelectedItem == null) {
				return;
			}

			FiltersList.Tag = FiltersList.SelectedItem;
			FiltersList.DropDownStyle = ComboBoxStyle.Simple;
			FiltersList.Select();
		}

		private void FiltersList_DropDownStyleChanged(object sender, EventArgs e) {
			ButtonEdit.Visible = ButtonLoad.Visible = ButtonDeleteFilter.Visible = ButtonAddFilter.Visible =
				(FiltersList.DropDownStyle != ComboBoxStyle.Simple);

			ButtonCancelFilter.Visible = ButtonSaveFilter.Visible =
				(FiltersList.DropDownStyle == ComboBoxStyle.Simple);
		}

		/// <summary>
		/// Keys.Return and Keys.Escape map to the same characters that FiltersList_KeyPress tests.
		/// </summary>
		private void ButtonsFilter_Click(object sender, EventArgs e) {
			if (sender == ButtonCancelFilter) {
				FiltersList_KeyPress(null, new KeyPressEventArgs((char)Keys.Escape));
			} else if (sender == ButtonSaveFilter) {
				FiltersList_KeyPress(null, new KeyPressEventArgs((char)Keys.Return));
			}
		}
		#endregion
		#region Dispose, Refresh and Initialize the Form

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// ButtonOK carries DialogResult.OK and runs ButtonSave_Click, so saving happens as the
		/// dialog closes; the grid disallows user-added rows, so rows come only from the Add button
		/// or SelectedFilter.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFilterBuilder));
			this.FieldAListBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.FieldBListBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ToolStrip2 = new System.Windows.Forms.ToolStrip();
			this.ButtonAddFilter = new System.Windows.Forms.ToolStripButton();
			this.ButtonEdit = new System.Windows.Forms.ToolStripButton();
			this.ButtonDeleteFilter = new System.Windows.Forms.ToolStripButton();
			this.ButtonLoad = new System.Windows.Forms.ToolStripButton();
			this.ButtonSaveFilter = new System.Windows.Forms.ToolStripButton();
			this.ButtonCancelFilter = new System.Windows.Forms.ToolStripButton();
			this.FiltersList = new System.Windows.Forms.ComboBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.GroupFilters = new System.Windows.Forms.Panel();
			this.FiltersGrid = new System.Windows.Forms.DataGridView();
			this.FieldA = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.FieldB = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Filter = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
			this.ButtonAdd = new System.Windows.Forms.ToolStripButton();
			this.ButtonRemove = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.FieldAListBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FieldBListBindingSource)).BeginInit();
			this.ToolStrip2.SuspendLayout();
			this.GroupFilters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.FiltersGrid)).BeginInit();
			this.ToolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// FieldAListBindingSource
			// 
			this.FieldAListBindingSource.DataSource = typeof(AdminYourTube.CBItem);
			// 
			// FieldBListBindingSource
			// 
			this.FieldBListBindingSource.DataSource = typeof(AdminYourTube.CBItem);
			// 
			// OpenFileDialog
			// 
			this.OpenFileDialog.FileName = "OpenFileDialog";
			// 
			// ButtonOK
			// 
			this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.Font = new System.Drawing.Font("Tahoma", 13F);
			this.ButtonOK.ForeColor = System.Drawing.Color.Green;
			this.ButtonOK.Image = ((System.Drawing.Image)(resources.GetObject("ButtonOK.Image")));
			this.ButtonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ButtonOK.Location = new System.Drawing.Point(238, 196);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(105, 31);
			this.ButtonOK.TabIndex = 11;
			this.ButtonOK.Text = "OK";
			this.ButtonOK.Click += new System.EventHandler(this.ButtonSave_Click);
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Font = new System.Drawing.Font("Tahoma", 13F);
			this.ButtonCancel.ForeColor = System.Drawing.Color.Red;
			this.ButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("ButtonCancel.Image")));
			this.ButtonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ButtonCancel.Location = new System.Drawing.Point(349, 195);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(105, 32);
			this.ButtonCancel.TabIndex = 12;
			this.ButtonCancel.Text = "Cancel";
			// 
			// ToolStrip2
			// 
			this.ToolStrip2.BackColor = System.Drawing.Color.White;
			this.ToolStrip2.Dock = System.Windows.Forms.DockStyle.None;
			this.ToolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.ToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ButtonAddFilter,
            this.ButtonDeleteFilter,
            this.ButtonEdit,
            this.ButtonLoad,
            this.ButtonSaveFilter,
            this.ButtonCancelFilter});
			this.ToolStrip2.Location = new System.Drawing.Point(364, 13);
			this.ToolStrip2.Name = "ToolStrip2";
			this.ToolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.ToolStrip2.Size = new System.Drawing.Size(95, 25);
			this.ToolStrip2.TabIndex = 6;
			this.ToolStrip2.Text = "ToolStrip2";
			// 
			// ButtonAddFilter
			// 
			this.ButtonAddFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ButtonAddFilter.Image = ((System.Drawing.Image)(resources.GetObject("ButtonAddFilter.Image")));
			this.ButtonAddFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ButtonAddFilter.Name = "ButtonAddFilter";
			this.ButtonAddFilter.Size = new System.Drawing.Size(23, 22);
			this.ButtonAddFilter.Text = "New Filter";
			this.ButtonAddFilter.Click += new System.EventHandler(this.ButtonAddFilter_Click);
			// 
			// ButtonEdit
			// 
			this.ButtonEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ButtonEdit.Image = ((System.Drawing.Image)(resources.GetObject("ButtonEdit.Image")));
			this.ButtonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ButtonEdit.Name = "ButtonEdit";
			this.ButtonEdit.Size = new System.Drawing.Size(23, 22);
			this.ButtonEdit.Text = "Edit";
			this.ButtonEdit.Click += new System.EventHandler(this.ButtonEdit_Click);
			// 
			// ButtonDeleteFilter
			// 
			this.ButtonDeleteFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ButtonDeleteFilter.Image = ((System.Drawing.Image)(resources.GetObject("ButtonDeleteFilter.Image")));
			this.ButtonDeleteFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ButtonDeleteFilter.Name = "ButtonDeleteFilter";
			this.ButtonDeleteFilter.Size = new System.Drawing.Size(23, 22);
			this.ButtonDeleteFilter.Text = "Delete";
			this.ButtonDeleteFilter.Click += new System.EventHandler(this.ButtonDeleteFilter_Click);
			// 
			// ButtonLoad
			// 
			this.ButtonLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ButtonLoad.Image = ((System.Drawing.Image)(resources.GetObject("ButtonLoad.Image")));
			this.ButtonLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ButtonLoad.Name = "ButtonLoad";
			this.ButtonLoad.Size = new System.Drawing.Size(23, 22);
			this.ButtonLoad.Text = "Load";
			this.ButtonLoad.Click += new System.EventHandler(this.ButtonLoad_Click);
			// 
			// ButtonSaveFilter
			// 
			this.ButtonSaveFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ButtonSaveFilter.Image = ((System.Drawing.Image)(resources.GetObject("ButtonSaveFilter.Image")));
			this.ButtonSaveFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ButtonSaveFilter.Name = "ButtonSaveFilter";
			this.ButtonSaveFilter.Size = new System.Drawing.Size(23, 22);
			this.ButtonSaveFilter.Text = "Save";
			this.ButtonSaveFilter.Visible = false;
			this.ButtonSaveFilter.Click += new System.EventHandler(this.ButtonsFilter_Click);
			// 
			// ButtonCancelFilter
			// 
			this.ButtonCancelFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ButtonCancelFilter.Image = ((System.Drawing.Image)(resources.GetObject("ButtonCancelFilter.Image")));
			this.ButtonCancelFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ButtonCancelFilter.Name = "ButtonCancelFilter";
			this.ButtonCancelFilter.Size = new System.Drawing.Size(23, 22);
			this.ButtonCancelFilter.Text = "Cancel";
			this.ButtonCancelFilter.Visible = false;
			this.ButtonCancelFilter.Click += new System.EventHandler(this.ButtonsFilter_Click);
			// 
			// FiltersList
			// 
			this.FiltersList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.FiltersList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FiltersList.FormattingEnabled = true;
			this.FiltersList.Location = new System.Drawing.Point(85, 16);
			this.FiltersList.Name = "FiltersList";
			this.FiltersList.Size = new System.Drawing.Size(274, 21);
			this.FiltersList.TabIndex = 10;
			this.FiltersList.SelectedIndexChanged += new System.EventHandler(this.FiltersList_SelectedIndexChanged);
			this.FiltersList.DropDownStyleChanged += new System.EventHandler(this.FiltersList_DropDownStyleChanged);
			this.FiltersList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FiltersList_KeyPress);
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(16, 19);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(63, 13);
			this.Label1.TabIndex = 5;
			this.Label1.Text = "Named filter:";
			// 
			// GroupFilters
			// 
			this.GroupFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.GroupFilters.Controls.Add(this.FiltersGrid);
			this.GroupFilters.Controls.Add(this.ToolStrip1);
			this.GroupFilters.Enabled = false;
			this.GroupFilters.Location = new System.Drawing.Point(19, 41);
			this.GroupFilters.Name = "GroupFilters";
			this.GroupFilters.Size = new System.Drawing.Size(435, 174);
			this.GroupFilters.TabIndex = 8;
			// 
			// FiltersGrid
			// 
			this.FiltersGrid.AllowUserToAddRows = false;
			this.FiltersGrid.AllowUserToDeleteRows = false;
			this.FiltersGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.FiltersGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.FiltersGrid.BackgroundColor = System.Drawing.Color.White;
			this.FiltersGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.FiltersGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.FiltersGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FieldA,
            this.FieldB,
            this.Filter});
			this.FiltersGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.FiltersGrid.Location = new System.Drawing.Point(0, 0);
			this.FiltersGrid.Name = "FiltersGrid";
			this.FiltersGrid.Size = new System.Drawing.Size(435, 149);
			this.FiltersGrid.TabIndex = 0;
			this.FiltersGrid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.FiltersGrid_RowsAdded);
			// 
			// FieldA
			// 
			this.FieldA.DataSource = this.FieldAListBindingSource;
			this.FieldA.DisplayMember = "Text";
			this.FieldA.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
			this.FieldA.HeaderText = "Field";
			this.FieldA.Name = "FieldA";
			this.FieldA.ValueMember = "Value";
			// 
			// FieldB
			// 
			this.FieldB.DataSource = this.FieldBListBindingSource;
			this.FieldB.DisplayMember = "Text";
			this.FieldB.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
			this.FieldB.HeaderText = "Contition";
			this.FieldB.Name = "FieldB";
			this.FieldB.ValueMember = "Value";
			// 
			// Filter
			// 
			this.Filter.HeaderText = "Value";
			this.Filter.Name = "Filter";
			// 
			// ToolStrip1
			// 
			this.ToolStrip1.BackColor = System.Drawing.Color.White;
			this.ToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.ToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ButtonAdd,
            this.ButtonRemove});
			this.ToolStrip1.Location = new System.Drawing.Point(0, 149);
			this.ToolStrip1.Name = "ToolStrip1";
			this.ToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.ToolStrip1.Size = new System.Drawing.Size(49, 25);
			this.ToolStrip1.TabIndex = 5;
			this.ToolStrip1.Text = "ToolStrip1";
			// 
			// ButtonAdd
			// 
			this.ButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("ButtonAdd.Image")));
			this.ButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ButtonAdd.Name = "ButtonAdd";
			this.ButtonAdd.Size = new System.Drawing.Size(23, 22);
			this.ButtonAdd.Text = "Add";
			this.ButtonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
			// 
			// ButtonRemove
			// 
			this.ButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("ButtonRemove.Image")));
			this.ButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ButtonRemove.Name = "ButtonRemove";
			this.ButtonRemove.Size = new System.Drawing.Size(23, 22);
			this.ButtonRemove.Text = "Remove";
			this.ButtonRemove.Click += new System.EventHandler(this.ButtonRemove_Click);
			// 
			// frmFilterBuilder
			// 
			this.AcceptButton = this.ButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(476, 238);
			this.Controls.Add(this.ToolStrip2);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.FiltersList);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.GroupFilters);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFilterBuilder";
			this.ShowIcon = false;
			this.Text = "Filter Builder";
			this.Load += new System.EventHandler(this.frmFilterBuilder_Load);
			((System.ComponentModel.ISupportInitialize)(this.FieldAListBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FieldBListBindingSource)).EndInit();
			this.ToolStrip2.ResumeLayout(false);
			this.ToolStrip2.PerformLayout();
			this.GroupFilters.ResumeLayout(false);
			this.GroupFilters.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.FiltersGrid)).EndInit();
			this.ToolStrip1.ResumeLayout(false);
			this.ToolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
	#endregion
}
