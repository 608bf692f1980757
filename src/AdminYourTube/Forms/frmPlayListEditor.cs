/*
 * Edits a user's playlists in a dialog: loads them into an editable list, then on OK sends the
 * changes to the service and returns the resulting playlists. The init worker loads the list and
 * records each playlist's title and summary in params_db. The update worker later compares the
 * edited rows with that record to choose delete, add or update calls. Both workers run in the
 * background, and their completion handlers reset the wait cursor and report errors through
 * Helper.ShowErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Google.YouTube;
using BrightIdeasSoftware;

namespace AdminYourTube.Forms
{
    public class frmPlayListEditor : FormX
    {
        /// <summary>
        /// Title and summary of each playlist as loaded, as {Title, Summary}; the save step diffs
        /// the edited rows against this to decide what to send.
        /// </summary>
        private Dictionary<Playlist, object[]> params_db;
        private WebHelper webHelperQuery;

        /// <summary>
        /// Passing null makes the init worker fetch the playlists itself instead of showing a given
        /// list.
        /// </summary>
        public frmPlayListEditor()
            : this(null) 
        { }

        IContainer components = null;

        /// <summary>
        /// The permission check runs before any control is built; the playlists are then loaded off
        /// the UI thread.
        /// </summary>
        public frmPlayListEditor(List<Playlist> playLists)
        {
            Permissions.Test(AdminYourTubeService.EQuery.EditPlayList, true);
            InitializeComponent();

            webHelperQuery = new WebHelper();
            backgroundWorkerInit.RunWorkerAsync(playLists);
        }

        /// <summary>
        /// Set only when the save finishes without error, just before the dialog closes with OK.
        /// </summary>
        public List<Playlist> ResultsPlayLists { get; private set; }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Ignoring the click while a save runs keeps two saves from sending the same changes
            // twice.
            if (backgroundWorkerUpdate.IsBusy)
                return;
            UseWaitCursor = true;

            // If nothing was loaded yet, the snapshot is empty, so the save step sends every row
            // to AddPlayList and deletes nothing.
            if (params_db == null)
                params_db = new Dictionary<Playlist, Object[]>();

            backgroundWorkerUpdate.RunWorkerAsync();
        }

        private void backgroundWorkerPlaylistEditor_DoWork(object sender, DoWorkEventArgs e)
        {
            // A null argument means a fetch of the logged-in user's playlists from the service.
            List<Playlist> clst = e.Argument as List<Playlist> ?? webHelperQuery.GetPlayLists(WebHelper.YouTubeUserName);
            e.Result = clst;
        }

        private void backgroundWorkerPlaylistEditor_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                UseWaitCursor = false;
                labelLoading.Visible = false;

                // Rethrowing the worker's error routes it to the same error dialog as UI failures.
                if (e.Error != null) throw e.Error;
                List<Playlist> clst = e.Result as List<Playlist>;
                Dictionary<Playlist, Object[]> cres = new Dictionary<Playlist,object[]>();

                buttonOK.Enabled = true;

                objectListViewPlaylistEditor.ClearObjects();
                foreach (Playlist PP in clst)
                {
                    cres[PP] = new object[] { PP.Title, PP.Summary };
                    objectListViewPlaylistEditor.AddObject(PP);
                }
                // The snapshot is replaced only after all rows are added, so a failure partway
                // leaves the previous snapshot in place.
                params_db = cres;
            }
            catch (Exception ex)
            {
                Helper.ShowErrorMessage(ex);
            }
        }

        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            if (objectListViewPlaylistEditor.IsCellEditing) return;
            Playlist PP = new Playlist();
            // The leading space is part of the default title; editing the first column starts at
            // once so the user can rename it.
            PP.Title = " Nouvelle liste";
            objectListViewPlaylistEditor.AddObject(PP);
            objectListViewPlaylistEditor.StartCellEdit(
                objectListViewPlaylistEditor.ModelToItem(PP), 0);
        }

        private void toolStripButtonDel_Click(object sender, EventArgs e)
        {
            if (objectListViewPlaylistEditor.IsCellEditing) return;
            if (objectListViewPlaylistEditor.SelectedItems.Count == 0 ) return;
            // Removal only changes the list; the service delete happens at save time, when the
            // snapshot key is missing from the rows.
            objectListViewPlaylistEditor.RemoveObject(objectListViewPlaylistEditor.SelectedObject);
        }

        /// <summary>
        /// Wired to toolStripButtonDel; it reloads from the service with a null argument, replacing
        /// the rows and the snapshot and dropping unsaved edits.
        /// </summary>
        private void toolEditorApply_Click(object sender, EventArgs e)
        {
            if (backgroundWorkerInit.IsBusy)
                return;

            UseWaitCursor = true;
            backgroundWorkerInit.RunWorkerAsync();
        }

        private void objectListViewPlaylistEditor_SelectedIndexChanged(object sender, EventArgs e)
        {
            toolEditorDel.Enabled = objectListViewPlaylistEditor.SelectedItems.Count > 0;
        }

        private void objectListViewPlaylistEditor_CellEditValidating(object sender, CellEditEventArgs e)
        {
            string sError = "";
            labelError.Visible = false;
            if (e.Column != olvColumnTitle)
                return;
            // Concatenating with "" turns a null new value into an empty string.
            if ("" + e.NewValue == "")
                sError = " * Le titre de la liste ne doît pas etre vide";
            Dictionary<string, int> cres = new Dictionary<string,int>();

            // Collects the titles of all other rows. For example, with rows "A" and "B", renaming
            // "B" to "A" finds "A" and rejects the edit.
            foreach (Playlist PP in objectListViewPlaylistEditor.Objects)
            {
                if (e.RowObject == PP)
                    continue;
                if (cres.ContainsKey(PP.Title))
                    continue;
                cres[PP.Title] = 0;
            }
            if (cres.ContainsKey("" + e.NewValue))
                sError = " * Cette liste existe déjà (du meme nom)";
            if (sError != "")
            {
                // Cancelling keeps the old value in the cell while the message is shown.
                e.Cancel = true;
                labelError.Visible = true;
                labelError.Text = sError;
            }
        }

        private void backgroundWorkerUpdate_DoWork(object sender, DoWorkEventArgs e)
        {            
            List<Playlist> NewList = new List<Playlist>();
            foreach (Playlist PP in objectListViewPlaylistEditor.Objects)
                NewList.Add(PP);
            // Deletions are sent first, for snapshot entries whose playlist is no longer in the
            // rows.
            foreach (KeyValuePair<Playlist, Object[]> LL in params_db)
            {
                if (!NewList.Contains(LL.Key))
                    webHelperQuery.DeleteEntry(LL.Key);
            }
            for (int i = 0; i < NewList.Count; i++)
            {
                if (!params_db.ContainsKey(NewList[i]))
                    NewList[i] = webHelperQuery.AddPlayList(NewList[i]);
                else 
                    if (!object.Equals(NewList[i].Title, params_db[NewList[i]][0])
                     || !object.Equals(NewList[i].Summary, params_db[NewList[i]][1]))
                        NewList[i] = webHelperQuery.UpdateEntry(NewList[i]);
            }
            e.Result = NewList;
        }

        private void backgroundWorkerUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try 
            { 
                UseWaitCursor = false;
                buttonOK.Enabled = true;

                // On error the dialog stays open with the user's edits, so OK can be pressed
                // again.
                if (e.Error != null) throw e.Error;
                this.ResultsPlayLists = e.Result as List<Playlist>;
                // Setting DialogResult closes the modal dialog.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                Helper.ShowErrorMessage(ex);
            }
        }

        private void objectListViewPlaylistEditor_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            // Hides any validation message once the edit ends.
            labelError.Visible = false;
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private ToolStrip toolStripEditor;
        private ToolStripButton toolStripButtonAdd;
        private ToolStripButton toolStripButtonDel;
        private ObjectListView objectListViewPlaylistEditor;
        private OLVColumn olvColumnTitle;
        private AbortableBackgroundWorker backgroundWorkerInit;
        private OLVColumn olvColumnDescription;
        private Label labelLoading;
        private Label labelError;
        private ToolStripButton toolEditorDel;
        private AbortableBackgroundWorker backgroundWorkerUpdate;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPlayListEditor));
            this.toolStripEditor = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDel = new System.Windows.Forms.ToolStripButton();
            this.toolEditorDel = new System.Windows.Forms.ToolStripButton();
            this.objectListViewPlaylistEditor = new BrightIdeasSoftware.ObjectListView();
            this.olvColumnTitle = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnDescription = new BrightIdeasSoftware.OLVColumn();
            this.backgroundWorkerInit = new System.ComponentModel.AbortableBackgroundWorker();
            this.backgroundWorkerUpdate = new System.ComponentModel.AbortableBackgroundWorker();
            this.labelLoading = new System.Windows.Forms.Label();
            this.labelError = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.toolStripEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewPlaylistEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripEditor
            // 
            this.toolStripEditor.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.toolStripEditor.BackColor = System.Drawing.Color.White;
            this.toolStripEditor.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripEditor.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripButtonDel,
            this.toolEditorDel});
            this.toolStripEditor.Location = new System.Drawing.Point(16, 161);
            this.toolStripEditor.Name = "toolStripEditor";
            this.toolStripEditor.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripEditor.Size = new System.Drawing.Size(72, 25);
            this.toolStripEditor.TabIndex = 6;
            this.toolStripEditor.Text = "toolStripEditor";
            this.toolStripEditor.UseWaitCursor = true;
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAdd.Image")));
            this.toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonAdd.Text = "&Ajouter une liste de lecture";
            this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
            // 
            // toolStripButtonDel
            // 
            this.toolStripButtonDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDel.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDel.Image")));
            this.toolStripButtonDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDel.Name = "toolStripButtonDel";
            this.toolStripButtonDel.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDel.Text = "&Modifier la liste sélectionnée";
            this.toolStripButtonDel.Click += new System.EventHandler(this.toolEditorApply_Click);
            // 
            // toolEditorDel
            // 
            this.toolEditorDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolEditorDel.Enabled = false;
            this.toolEditorDel.Image = ((System.Drawing.Image)(resources.GetObject("toolEditorDel.Image")));
            this.toolEditorDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolEditorDel.Name = "toolEditorDel";
            this.toolEditorDel.Size = new System.Drawing.Size(23, 22);
            this.toolEditorDel.Text = "&Marquer la liste pour suppression";
            this.toolEditorDel.Click += new System.EventHandler(this.toolStripButtonDel_Click);
            // 
            // objectListViewPlaylistEditor
            // 
            this.objectListViewPlaylistEditor.AllColumns.Add(this.olvColumnTitle);
            this.objectListViewPlaylistEditor.AllColumns.Add(this.olvColumnDescription);
            this.objectListViewPlaylistEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objectListViewPlaylistEditor.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
            this.objectListViewPlaylistEditor.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnTitle,
            this.olvColumnDescription});
            this.objectListViewPlaylistEditor.FullRowSelect = true;
            this.objectListViewPlaylistEditor.GridLines = true;
            this.objectListViewPlaylistEditor.Location = new System.Drawing.Point(16, 22);
            this.objectListViewPlaylistEditor.MultiSelect = false;
            this.objectListViewPlaylistEditor.Name = "objectListViewPlaylistEditor";
            this.objectListViewPlaylistEditor.ShowGroups = false;
            this.objectListViewPlaylistEditor.Size = new System.Drawing.Size(440, 136);
            this.objectListViewPlaylistEditor.TabIndex = 0;
            this.objectListViewPlaylistEditor.UseCompatibleStateImageBehavior = false;
            this.objectListViewPlaylistEditor.UseWaitCursor = true;
            this.objectListViewPlaylistEditor.View = System.Windows.Forms.View.Details;
            this.objectListViewPlaylistEditor.CellEditFinishing += new BrightIdeasSoftware.CellEditEventHandler(this.objectListViewPlaylistEditor_CellEditFinishing);
            this.objectListViewPlaylistEditor.CellEditValidating += new BrightIdeasSoftware.CellEditEventHandler(this.objectListViewPlaylistEditor_CellEditValidating);
            this.objectListViewPlaylistEditor.SelectedIndexChanged += new System.EventHandler(this.objectListViewPlaylistEditor_SelectedIndexChanged);
            // 
            // olvColumnTitle
            // 
            this.olvColumnTitle.AspectName = "Title";
            this.olvColumnTitle.Groupable = false;
            this.olvColumnTitle.IsTileViewColumn = true;
            this.olvColumnTitle.Text = "Title";
            this.olvColumnTitle.Width = 126;
            // 
            // olvColumnDescription
            // 
            this.olvColumnDescription.AspectName = "Summary";
            this.olvColumnDescription.Groupable = false;
            this.olvColumnDescription.Text = "Summary";
            this.olvColumnDescription.Width = 304;
            // 
            // backgroundWorkerInit
            // 
            this.backgroundWorkerInit.WorkerReportsProgress = true;
            this.backgroundWorkerInit.WorkerSupportsCancellation = true;
            this.backgroundWorkerInit.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPlaylistEditor_DoWork);
            this.backgroundWorkerInit.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerPlaylistEditor_RunWorkerCompleted);
            // 
            // backgroundWorkerUpdate
            // 
            this.backgroundWorkerUpdate.WorkerReportsProgress = true;
            this.backgroundWorkerUpdate.WorkerSupportsCancellation = true;
            this.backgroundWorkerUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerUpdate_DoWork);
            this.backgroundWorkerUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerUpdate_RunWorkerCompleted);
            // 
            // labelLoading
            // 
            this.labelLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelLoading.Image = global::AdminYourTube.Properties.Resources.Loading;
            this.labelLoading.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelLoading.Location = new System.Drawing.Point(104, 167);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(109, 13);
            this.labelLoading.TabIndex = 16;
            this.labelLoading.Text = "Chargement";
            this.labelLoading.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelLoading.UseWaitCursor = true;
            // 
            // labelError
            // 
            this.labelError.AutoSize = true;
            this.labelError.ForeColor = System.Drawing.Color.Red;
            this.labelError.Location = new System.Drawing.Point(13, 201);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(0, 13);
            this.labelError.TabIndex = 17;
            this.labelError.UseWaitCursor = true;
            this.labelError.Visible = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
            this.buttonOK.ForeColor = System.Drawing.Color.Green;
            this.buttonOK.Image = (System.Drawing.Image)resources.GetObject("buttonOK.Image");
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOK.Location = new System.Drawing.Point(240, 190);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(105, 31);
            this.buttonOK.TabIndex = 18;
            this.buttonOK.Text = "     &OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
            this.buttonCancel.ForeColor = System.Drawing.Color.Red;
            this.buttonCancel.Image = (System.Drawing.Image)resources.GetObject("buttonCancel.Image");
            this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCancel.Location = new System.Drawing.Point(351, 189);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(105, 32);
            this.buttonCancel.TabIndex = 19;
            this.buttonCancel.Text = "     &Annuler";
            // 
            // frmPlayListEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 238);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelError);
            this.Controls.Add(this.labelLoading);
            this.Controls.Add(this.toolStripEditor);
            this.Controls.Add(this.objectListViewPlaylistEditor);
            this.Name = "frmPlayListEditor";
            this.Text = "Editeur de listes";
            this.UseWaitCursor = true;
            this.toolStripEditor.ResumeLayout(false);
            this.toolStripEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewPlaylistEditor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
