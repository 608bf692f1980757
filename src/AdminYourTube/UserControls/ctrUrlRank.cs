/*
 * Shows a list of URLs with their PageRank, each row drawing a rank picture and an "n/10" text
 * column. The constructor wires the designer-built list to a copy submenu, an export item, image
 * and tooltip delegates and a custom sorter. It then binds a new Project, whose DataTableView
 * becomes the list's data source. GetDataTable reads a file of URLs, or treats the parameter as
 * one URL, and asks the project's WebHelper for their ranks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

using AdminYourTube.DataTypes;
using AdminYourTube.Forms;

using BrightIdeasSoftware;

namespace AdminYourTube.UserControls
{
    public partial class ctrUrlRank : IControl
    {

        /// <summary>
        /// Backing field for Project; setting Project also rebinds the list.
        /// </summary>
        Project m_objProject;
        ExportMenuBuilder exportMenuBuilder;

        public ctrUrlRank()
        {
            Permissions.Test( AdminYourTubeService.EQuery.UrlRank, true );

            InitializeComponent();

            // Runs after InitializeComponent because the menu items and list must already exist;
            // the export item lands at index 1, between "Open in New Tab" and "Copy".
            Helper.GenerateCopyColumnsItems( miCopyColumns, listViewUrlRank );
            exportMenuBuilder = new ExportMenuBuilder( this, true );
            contextMenuListViewUrlRank.Items.Insert( 1, exportMenuBuilder.ExportItem );

            olvcImage.ImageGetter = delegate( object row )
            {
                // Picks an embedded resource by rank, e.g. PageRank 4 looks up "pRank4_6px".
                UrlRank o = ( row as DataRowView ).Row as UrlRank;
                return Properties.Resources.ResourceManager.
                    GetObject( @"pRank" + o.PageRank + @"_6px" );
            };
            // The image column's aspect is "PageRank"; an empty string keeps its text from being
            // drawn beside the picture.
            olvcImage.AspectToStringConverter = delegate( object x )
            {
                return "";
            };

            // Sets customsorter delegate
            listViewUrlRank.CustomSorter = new SortDelegate( HandleObjectListviewSorting );

            listViewUrlRank.CellToolTipShowing +=
                new EventHandler<ToolTipShowingEventArgs>(
                this.HandleObjectListviewToolTipsForImageColumns1);

            this.Project = new Project(typeof(UrlRank));
        }

        public override Project Project
        {
            get { return m_objProject; }
            set
            {
                m_objProject = value;
                // A null project clears the list instead of binding.
                if( m_objProject == null )
                {
                    listViewUrlRank.DataSource = null;
                }
                else
                {
                    listViewUrlRank.DataSource = m_objProject.DataTableView;
                }
            }
        }

        protected void HandleObjectListviewToolTipsForImageColumns1( 
            object sender, ToolTipShowingEventArgs e )
        {

            UrlRank row = ( e.Item.RowObject as DataRowView ).Row as UrlRank;

            // "PageRank" is the image column's AspectName, so hovering the picture shows e.g. "4 out
            // of 10".
            if( e.Column.AspectName == "PageRank" )
            {
                e.Text = row.PageRank + " out of 10";
            }
            else
            {
                this.HandleObjectListviewToolTipsForImageColumns( sender, e );
            }
        }

        public override DataTableManger GetDataTable(
            bool appendData, Parameters parameters )
        {

            // Appending an empty string turns a null Value into "" rather than null.
            string fileName = parameters.Value + "";

            // When the value names an existing file, each of its lines is sent as a URL; otherwise
            // the value itself is the only URL.
            return ( File.Exists( fileName ) ) ?
                this.Project.WebHelper.GetUrlRank( File.ReadAllLines( fileName ) ) :
                this.Project.WebHelper.GetUrlRank( new string[] { fileName } );

        }

        private void contextMenuListViewOverview_Opening( object sender, CancelEventArgs e )
        {

            // With nothing selected, the row actions are hidden.
            bool hasSelection = listViewUrlRank.SelectedItems.Count > 0;
            tsmiOpenInNewTab.Visible = hasSelection;
            exportMenuBuilder.ExportItem.Visible = hasSelection;
            miCopyColumns.Visible = hasSelection;
        }

        private void tsmiOpenInNewTab_Click( object sender, EventArgs e )
        {
            if( listViewUrlRank.SelectedItems.Count == 0 )
            {
                return;
            }

            // Only the first selected row is opened, in a backlinks tab for its URL.
            UrlRank urlRank = ( listViewUrlRank.SelectedObjects[ 0 ] as DataRowView ).Row as UrlRank;

            Form1.Instance.NewTab(
                false, new ctrBackLinks(), urlRank.URL );
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }
    }
}
