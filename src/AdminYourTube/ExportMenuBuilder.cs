/*
 * Builds a WinForms "Export into a file" menu item whose dropdown holds Choose Columns, a
 * separator, and CSV, Text and Html entries; the host places ExportItem into its own menu. One
 * handler on the parent item serves every dropdown click. It asks CancelExport whether to stop and
 * hides the dropdown. It then takes DataSource, or converts the control's list view into a
 * DataTable when DataSource is null. Finally it opens the report-columns dialog, or sets the save
 * dialog's filter from the item's Tag and calls Control.ExportData. Any exception raised along the
 * way is reported through Helper.ShowErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using AdminYourTube.UserControls;
using System.Data;

namespace AdminYourTube
{
    /// <summary>
    /// Builds a menu that exports a List of items as data table to various formats
    /// </summary>
    public class ExportMenuBuilder
    {
        /// <summary>
        /// this event is raised before an export starts;
        /// the export is cancelled if the handler returns true
        /// </summary>
        public event CancelExportHandler CancelExport;
        /// <summary>
        /// this is the data that is exported; if it is not set,
        /// the rows of the control's list view are used
        /// </summary>
        public object DataSource { get; set; }

        /// <summary>
        /// Supplies the list view, the project's report columns, the save dialog and the export and
        /// column-dialog methods; when it is null, a click does nothing after the dropdown is
        /// hidden.
        /// </summary>
        public AdminYourTube.UserControls.IControl Control { get; set; }

        /// <summary>
        /// Null means the list view is never used as a fallback. True exports only selected rows
        /// and skips the click when none are selected. False is passed on as false to
        /// Helper.ListviewToDataTable.
        /// </summary>
        public bool? ActiveForSelectedRowsInListview { get; set; }

        /// <summary>
        /// Private, so every instance comes through a public constructor, and each public
        /// constructor chains here so the menu items exist before any property is set.
        /// </summary>
        private ExportMenuBuilder()
        {
            InitComponents();
        }

        /// <summary>
        /// List view mode: DataSource stays null, so the handler always reads the control's list
        /// view when ProjectListView is set.
        /// </summary>
        public ExportMenuBuilder(IControl Control, bool ActiveForSelectedRowsInListview)
        : this()
        {
            this.Control = Control;
            this.ActiveForSelectedRowsInListview = ActiveForSelectedRowsInListview;
        }

        /// <summary>
        /// Explicit data mode: ActiveForSelectedRowsInListview stays null, so a null DataSource
        /// never falls back to the list view and reaches the parameterless ExportData or
        /// ShowReportColumnsDialog overloads.
        /// </summary>
        public ExportMenuBuilder(IControl Control, object DataSource)
        : this()
        {
            this.Control = Control;
            this.DataSource = DataSource;
        }

        void tsmiExoprt_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // A handler returning true stops the click before anything else runs, so the
                // dropdown is not hidden and no dialog opens.
                if (CancelExport != null && CancelExport())
                    return;

                // Hides the open dropdown so it does not stay over the dialog that follows.
                if (this.ExportItem.GetCurrentParent() != null)
                    this.ExportItem.GetCurrentParent().Hide();

                if (this.Control == null)
                    return;

                object Data = this.DataSource;
                // DataSource takes priority; the list view is converted only when no data was
                // given, the mode is not null and a list view exists.
                if (Data == null && this.ActiveForSelectedRowsInListview != null && this.Control.ProjectListView != null)
                {
                    // With selected-only mode and an empty selection, the click ends silently with
                    // no message and no dialog.
                    if(this.ActiveForSelectedRowsInListview == true && this.Control.ProjectListView.SelectedItems.Count == 0)
                            return;
                    Data = Helper.ListviewToDataTable(
                        this.Control.ProjectListView, this.ActiveForSelectedRowsInListview == true);
                }

                // Choose Columns hands the column dialog a DataTable, taking a DataView's
                // underlying Table. Any other type, including null, uses the overload without
                // arguments.
                if (e.ClickedItem == this.tsmiChooseColumns)
                {
                    if (Data is DataTable)
                        this.Control.ShowReportColumnsDialog(Data as DataTable, this.Control.Project.ReportColumns);
                    else if (Data is DataView)
                        this.Control.ShowReportColumnsDialog((Data as DataView).Table, this.Control.Project.ReportColumns);
                    else
                        this.Control.ShowReportColumnsDialog();
                }
                else if (e.ClickedItem.Tag != null)
                {
                    // The Tag is the one-based FilterIndex of the save dialog (CSV 1, Text 2, Html
                    // 3). It must match the order of filters in ExporFileDialog. Items without a
                    // Tag export nothing.
                    this.Control.ExporFileDialog.FilterIndex = int.Parse("" + e.ClickedItem.Tag);

                    // Unlike the column dialog, a DataView is passed to ExportData as it is, not
                    // as its Table.
                    if (Data is DataTable)
                        this.Control.ExportData(Data as DataTable, this.Control.Project.ReportColumns);
                    else if (Data is DataView)
                        this.Control.ExportData(Data as DataView, this.Control.Project.ReportColumns);
                    else
                        this.Control.ExportData();
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the cancel handler, the list view conversion, the Tag
                // parse and the export itself, so none of them escapes the click event.
                Helper.ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Runs once per instance from the private constructor; it creates all six items and wires
        /// the single click handler.
        /// </summary>
        void InitComponents()
        {
            this.tsmiExoprt = new ToolStripMenuItem();
            this.tsmiChooseColumns = new ToolStripMenuItem();
            this.tsmiSeparator1 = new ToolStripSeparator();
            this.tsmiExportAsCsv = new ToolStripMenuItem();
            this.tsmiExportAsText = new ToolStripMenuItem();
            this.tsmiExportToHtml = new ToolStripMenuItem();

            // 
            // export into a file
            // 
            this.tsmiExoprt.DropDownItems.AddRange(
            new ToolStripItem[] {
                this.tsmiChooseColumns,
                this.tsmiSeparator1,
                this.tsmiExportAsCsv,
                this.tsmiExportAsText,
                this.tsmiExportToHtml});
            this.tsmiExoprt.Image = global::AdminYourTube.Properties.Resources.export16;
            this.tsmiExoprt.Name = "tsmiExoprt";
            this.tsmiExoprt.Size = new System.Drawing.Size(152, 22);
            this.tsmiExoprt.Text = "Export into a file ...";
            this.tsmiExoprt.Visible = true;
            // The parent item's DropDownItemClicked covers all five children, and the handler
            // tells them apart by reference and Tag.
            this.tsmiExoprt.DropDownItemClicked += tsmiExoprt_DropDownItemClicked;

            // 
            // chooseColumnsToolStripMenuItem
            // 
            this.tsmiChooseColumns.Name = "chooseColumnsToolStripMenuItem";
            this.tsmiChooseColumns.Size = new System.Drawing.Size(172, 22);
            this.tsmiChooseColumns.Text = "Choose Columns ...";
            // 
            // toolStripSeparator5
            // 
            this.tsmiSeparator1.Name = "toolStripSeparator5";
            this.tsmiSeparator1.Size = new System.Drawing.Size(169, 6);
            // 
            // exportAsCsvToolStripMenuItem
            // 
            this.tsmiExportAsCsv.Image = global::AdminYourTube.Properties.Resources.csv16;
            this.tsmiExportAsCsv.Name = "exportAsCsvToolStripMenuItem";
            this.tsmiExportAsCsv.Size = new System.Drawing.Size(172, 22);
            this.tsmiExportAsCsv.Tag = "1";
            this.tsmiExportAsCsv.Text = "Export as CSV ...";
            // 
            // exportAsTextToolStripMenuItem
            // 
            this.tsmiExportAsText.Image = global::AdminYourTube.Properties.Resources.text16;
            this.tsmiExportAsText.Name = "exportAsTextToolStripMenuItem";
            this.tsmiExportAsText.Size = new System.Drawing.Size(172, 22);
            this.tsmiExportAsText.Tag = "2";
            this.tsmiExportAsText.Text = "Export as Text ...";
            // 
            // exportToHtmlToolStripMenuItem
            // 
            this.tsmiExportToHtml.Image = global::AdminYourTube.Properties.Resources.html16;
            this.tsmiExportToHtml.Name = "exportToHtmlToolSecondToolStripMenuItem";
            this.tsmiExportToHtml.Size = new System.Drawing.Size(172, 22);
            this.tsmiExportToHtml.Tag = "3";
            this.tsmiExportToHtml.Text = "Export to Html ...";
        }

        /// <summary>
        /// The host adds this item to its own menu or strip; the builder keeps no reference to that
        /// container.
        /// </summary>
        public ToolStripMenuItem ExportItem { get { return this.tsmiExoprt; } }

        ToolStripMenuItem tsmiExoprt;
        ToolStripMenuItem tsmiChooseColumns;
        ToolStripSeparator tsmiSeparator1;
        ToolStripMenuItem tsmiExportAsCsv;
        ToolStripMenuItem tsmiExportAsText;
        ToolStripMenuItem tsmiExportToHtml;
    }
}
