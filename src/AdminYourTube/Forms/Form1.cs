/*
 * Runs the application's main window, where a ToolStrip works as a tab strip: each tab button's
 * Tag holds the user control that is shown in TabItemsHolder, and PennedButton items act as
 * shortcuts to entries of the main page. Controls reach a tab through NewTab, either directly,
 * after the search dialog in ShowSearchForm, or by loading a project file in OpenProject.
 * Item_Click shows the tagged control and checks its button, and RefreshEnable then re-derives the
 * toolbar and menu state from whichever button is checked. On first show the form sends a window
 * message to other instances, checks the licence on a background worker and, when that completes,
 * reopens the projects saved under Settingx.OpenProjectsPath at the previous close. Closing saves
 * the project of every tab that holds an IControl and writes the pinned button tags back into
 * Settingx.
 */
namespace AdminYourTube.Forms {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using AdminYourTube.DataTypes;
    using AdminYourTube.UserControls;
    using AdminYourTube.AdminYourTubeService;
    using AdminYourTube.Licensee;
    using AdminYourTube.Properties;

    /// <summary>
    /// Main form. The static Instance property points at the last one constructed, and other code
    /// reaches it through that property.
    /// </summary>
    public class Form1 : Form {

        /// <summary>
        /// Export submenu in the File menu. Its CancelExport handler aims it at the selected tab's
        /// control just before it exports.
        /// </summary>
        private ExportMenuBuilder xExportMenu;
        /// <summary>
        /// Export submenu in the tab context menu. Its CancelExport handler aims it at the
        /// right-clicked tab, not at the selected one.
        /// </summary>
        private ExportMenuBuilder xExportMenuCM;

        /// <summary>
        /// Command-line arguments. In Form1_Shown the first one is opened as a project if it names
        /// an existing file.
        /// </summary>
        private string[] xArgs;
        /// <summary>
        /// The last control passed to NewTab whose IsMyChannel was true. The YTMyChannel case looks
        /// up its tab so that a second channel tab is not opened while one is still shown.
        /// </summary>
        private ctrUserChannelInfo xMainctrChannelUser;

        /// <summary>
        /// Copied from ShowMessageIfNoUpdates in CheckUpdates. When it is true, the completion
        /// handler reports "no new updates" in a message box; otherwise it stays silent.
        /// </summary>
        private bool xReCheckUpdate;

        /// <summary>
        /// Toolbar used as the tab strip. Its order, set in InitializeComponent, is btMain, the
        /// pinned buttons, seSepPin, the tabs, seBeforeTabs, and then the tool buttons.
        /// AddPinnedButton inserts before seSepPin and NewTab inserts before seBeforeTabs, so both
        /// separators act as insertion anchors.
        /// </summary>
        private ToolStrip TabControl;
        /// <summary>
        /// Tab of the main page. The constructor tags it with the ctrMain through NewTab, and
        /// GetControlTab returns it for any ctrMain without searching.
        /// </summary>
        private ToolStripButton btMain;
        private ToolStripSeparator seSepPin;
        private ToolStripSeparator seBeforeTabs;
        /// <summary>
        /// Container for every tab's control, each docked to fill it. Item_Click keeps only the
        /// selected one visible.
        /// </summary>
        private Panel TabItemsHolder;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem quitXToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem helpContentsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripButton closeToolStripButton;
        private ToolStripDropDownButton searchToolStripDropDownButton;
        private ToolStripMenuItem newSearchToolStripMenuItem;
        private ToolStripMenuItem appendSearchToolStripMenuItem;
        private ToolStripButton filterToolStripButton;
        private ToolStripButton clearFiltersToolStripButton;
        private OpenFileDialog OpenAdwordCsvDialog;
        private OpenFileDialog OpenProjectDialogbox;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem closeToolStripMenuItem;
        private OpenFileDialog OpenExcelDialog;
        private ToolStripMenuItem saveToolStripMenuItem1;
        private ToolStripMenuItem saveAsToolStripMenuItem1;
        private ToolStripMenuItem mSaveAsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator seStopSep;
        /// <summary>
        /// Runs frmLicensee.CheckLicenseeHidden off the UI thread. FormClosing defers the exit
        /// while it is busy.
        /// </summary>
        private AbortableBackgroundWorker licenseWorker;
        private ContextMenuStrip PinnedButtonContext;
        private ToolStripMenuItem removeToolStripMenuItem1;
        private ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripStatusLabel StatusLabel;
        private StatusStrip statusStrip1;
        private ToolStripDropDownButton subMenuGoDownloading;
        private ToolStripMenuItem stopToolStripMenuItem;
        /// <summary>
        /// Enabled in the designer with a 1000 ms interval, so timer2_Tick fires about once a
        /// second for the life of the form.
        /// </summary>
        private Timer timer2;
        private ToolStripMenuItem buyNowToolStripMenuItem;
        private ToolStripMenuItem registerToolStripMenuItem;
        private ToolStripSeparator seLicenseSep;
        /// <summary>
        /// Runs the service's version check. CheckUpdates does nothing while it is busy.
        /// </summary>
        private AbortableBackgroundWorker searcheForUpdatesWorker;

        /// <summary>
        /// Single adword page instance, shared by every adword search. CloseTab removes it from the
        /// holder but never disposes it, so it can be shown again later.
        /// </summary>
        private ctrAdwordPage xctrAdwordPage = new ctrAdwordPage();
        /// <summary>
        /// One search dialog shared by every search. ShowSearchForm sets its ObjectType,
        /// SearchPatterns and Resultcount before each show.
        /// </summary>
        private frmSelectKeyword searchForm = new frmSelectKeyword();
        /// <summary>
        /// Ticks left for each flashing timer. StartFlashButton sets 6, and FlashNewBackTab_Tick
        /// counts down and removes the entry at 0.
        /// </summary>
        private Dictionary<Timer, int> FlashListRemaining = new Dictionary<Timer, int>();
        private IContainer components = null;

        public Form1(string[] args) {
            // InitializeComponent must run first, because the lines below index into the menus it
            // builds.
            InitializeComponent();
            xArgs = args;
            xExportMenu = new ExportMenuBuilder(null, false);
            xExportMenuCM = new ExportMenuBuilder(null, false);

            // The File dropdown holds Open, a separator, Save, Save as, a separator and Exit, so
            // index 4 puts Export between Save as and the separator above Exit.
            fileToolStripMenuItem.DropDownItems.Insert(4, xExportMenu.ExportItem);
            // The context menu holds Save, Save as, toolStripSeparator5, seStopSep, Stop and
            // Close, so index 3 puts Export after toolStripSeparator5 and before seStopSep.
            contextMenuStrip1.Items.Insert(3, xExportMenuCM.ExportItem);
            // Aims the File-menu export at the selected tab's control, or at null when that
            // control is not an IControl. It returns false in every case, unlike
            // xExportMenuCM_CancelExport.
            xExportMenu.CancelExport += delegate {
                xExportMenu.Control = CurrentControl as IControl;
                return false;
            };
            xExportMenuCM.CancelExport += new CancelExportHandler(xExportMenuCM_CancelExport);

            this.Icon = IconExtractor.GetFileIcon(Application.ExecutablePath, true);

            // Instance is set before the main tab and pinned buttons are created, so code reached
            // from here can already use it.
            Instance = this;
            // An adword search that finishes is turned into a keyword tab by
            // xctrAdwordPage_SearchComplete.
            xctrAdwordPage.SearchComplete += new SearchCompleteEventHandler(xctrAdwordPage_SearchComplete);

            OpenProjectDialogbox.Filter = "AYT project files (*.ayt_project)|*.ayt_project";

            // NewTab reuses btMain for a ctrMain instead of adding a button, so the main page
            // takes the existing first tab.
            ctrMain mainctr = new ctrMain();
            mainctr.Text = "Main";
            NewTab(mainctr, true);

            // Restores the shortcuts saved at the last close in their saved order. AddPinnedButton
            // returns null for tags the main page no longer knows, so those tags are skipped.
            if (Settingx.Instance.PinnedButtons != null)
                foreach (string button in Settingx.Instance.PinnedButtons)
                    AddPinnedButton(button);
        }

        public static Form1 Instance { get; private set; }

        /// <summary>
        /// Handles three custom message ids between instances. On 41251 it broadcasts 41253 when
        /// this instance has no current user and knows of no licensed instance, and 41252
        /// otherwise. Receiving 41252 sets Program.LicensedInstanceRunning and receiving 41253
        /// clears it. base.WndProc runs for every message, so normal processing is unaffected.
        /// </summary>
        protected override void WndProc(ref Message message) {
            // Another instance asks about the licence state; answer it
            if (message.Msg == 41251) {
                Program.BroadcastMessage(
                    Program.CurrentUser == null && !Program.LicensedInstanceRunning ? 41253 : 41252);
            } else if (message.Msg == 41252) {
                Program.LicensedInstanceRunning = true;
            } else if (message.Msg == 41253) {
                Program.LicensedInstanceRunning = false;
            }
            base.WndProc(ref message);
        }

        /// <summary>
        /// Hides the context menu and aims the export at the right-clicked tab's control. It
        /// returns true, and so cancels, when the menu was not opened on a tab button or was opened
        /// on the main tab.
        /// </summary>
        bool xExportMenuCM_CancelExport() {
            contextMenuStrip1.Hide();
            ToolStripButton tab = contextMenuStrip1.Tag as ToolStripButton;
            if (tab != null && tab.Tag != null && !(tab.Tag is ctrMain)) {
                xExportMenuCM.Control = tab.Tag as IControl;
                return false;
            } else return true;
        }
        
        #region Functions

        /// <summary>
        /// Opens search adword page
        /// </summary>
        public void StartSearchAdwordPage() {
            // If an adword page tab is already open, GetControlTab selects it and nothing else
            // happens, so only one adword page is shown at a time.
            if (GetControlTab(typeof(ctrAdwordPage), true) != null) return;

            xctrAdwordPage.Text = "Adword search";
            NewTab(xctrAdwordPage, true);

            xctrAdwordPage.ShowAdwordPage();
        }

        /// <summary>
        /// Show an dialog and opens the selected projects
        /// </summary>
        public void OpenProjectDialog() {
            // The dialog is multi-select, so every chosen file is opened, each in its own tab, and
            // errors are reported one by one.
            if (OpenProjectDialogbox.ShowDialog(this) != DialogResult.OK) return;

            foreach (string ProjectPath in OpenProjectDialogbox.FileNames)
                OpenProject(ProjectPath, true);

        }

        /// <summary>
        /// Opens a selected tab
        /// </summary>
        /// <param name="ClickedItemTag">
        /// The tag object of the clicked tab
        /// </param>
        public void ServeMainControl(string ClickedItemTag) {
            // Receives the tags of main-page items, pinned buttons and menu commands. An exception
            // thrown by any case is shown with Helper.ShowErrorMessage instead of reaching the
            // caller.
            try {
                switch (ClickedItemTag) {
                    case ctrMain.OpenTag:
                        if (OpenProjectDialogbox.ShowDialog(this) != DialogResult.OK)
                            break;

                        foreach (string ProjectPath in OpenProjectDialogbox.FileNames)
                            OpenProject(ProjectPath, true);
                        break;
                    case ctrMain.YTVideoTag:
                        if (OpenExcelDialog.ShowDialog(this) != DialogResult.OK)
                            break;

                        // The chosen file name becomes the parameters of an asynchronous fill. The
                        // tab is added unselected and is selected when the fill succeeds.
                        NewTab(false, new ctrYouTubeVideo(), OpenExcelDialog.FileName);
                        break;
                    case ctrMain.YTAnalyzerTag:
                        ShowSearchForm(typeof(YouTubeVideo), true);
                        break;
                    case ctrMain.YTSimilarKeywordsTag:
                        ShowSearchForm(typeof(YouTubeKeyword), true);
                        break;
                    case ctrMain.BLWSiteBacklinksTag:
                        ShowSearchForm(typeof(Backlinks), true);
                        break;
                    case ctrMain.YTUserChannelIdTag:
                        ShowSearchForm(typeof(UserChannelInfo), true);
                        break;
                    case ctrMain.YTDownloaderTag:
                        ShowSearchForm(typeof(YouTubeVideoQuality), true);
                        break;
                    case ctrMain.YTMyChannel:
                        // GetControlTab returns null when the field is null or its control no
                        // longer has a tab. Otherwise it selects that tab and no new one is
                        // created.
                        if (GetControlTab(xMainctrChannelUser, true) == null)
                            NewTab(false, new ctrUserChannelInfo(), Program.UserChannelID);
                        break;
                    case ctrMain.BLWUrlrankTag:
                        ShowSearchForm(typeof(UrlRank), true);
                        break;
                    case ctrMain.BLWFindSearchEngineTag:
                        ShowSearchForm(typeof(SearchEngine), true);
                        break;
                    case ctrMain.BLWNewUrlRankReportTag:
                        if (OpenExcelDialog.ShowDialog(this) != DialogResult.OK) break;
                        NewTab(false, new ctrUrlRank(), OpenExcelDialog.FileName);
                        break;
                    case ctrMain.ADWPageTag:
                        // Clearing the page's Tag makes xctrAdwordPage_SearchComplete build a new
                        // ctrAdwordKeyword instead of filling an existing tab. ShowSearchForm
                        // sends AdwordKeyword on to StartSearchAdwordPage.
                        xctrAdwordPage.Tag = null;
                        ShowSearchForm(typeof(AdwordKeyword), true);
                        break;
                    case ctrMain.ADWStartListTag:
                        // Returns rather than breaking; nothing follows the switch, so the effect
                        // is the same.
                        if (DialogResult.OK != OpenAdwordCsvDialog.ShowDialog(this))
                            return;
                        // The CSV is parsed before any control is created, so a parse failure
                        // leaves no empty tab behind.
                        DataTableManger csv = ctrAdwordKeyword.FromCsvFile(OpenAdwordCsvDialog.FileName);
                        ctrAdwordKeyword control = new ctrAdwordKeyword();
                        control.FillData(false, csv);
                        NewTab(control, true);

                        break;
                    case ctrMain.SettingsTag:
                        // This overload reuses an open ctrSettings tab if there is one. Text is
                        // set afterwards because NewTab copies the control's own Text to the
                        // button.
                        ToolStripButton setting = NewTab(false, typeof(ctrSettings), null);
                        setting.Text = "Settings";
                        break;
                    case ctrMain.GoToWebTag:
                        // Process.Start opens the link, or the mailto address below, with the
                        // shell's default handler.
                        Process.Start(Resources.WebSite);
                        break;
                    case ctrMain.ContactUsTag:
                        Process.Start("mailto:" + Resources.Email);
                        break;
                    case ctrMain.HelpTag:
                        Process.Start(Resources.HelpLink);
                        break;
                    case ctrMain.BuyNowTag:
                        Process.Start(Resources.BuyNowLink);
                        break;
                } 
            } catch (Exception ex) {Helper.ShowErrorMessage(ex);}
        }

        /// <summary>
        /// Creates the User's Control selected
        /// </summary>
        /// <param name="ObjectType">
        /// The selected control to create
        /// </param>
        /// <returns>
        /// The created user control
        /// </returns>
        public IControl CreateControlFromType(Type ObjectType) {
            // Helper.GetUIType maps a data type to an attribute naming its UI control type, which
            // Activator builds with its parameterless constructor. The "as" cast yields null if
            // that type is not an IControl.
            return Activator.CreateInstance(Helper.GetUIType(ObjectType).UIType) as IControl;
        }

        /// <summary>
        /// Get the image based in the UI type of the corresponding 
        /// class type passed as parameter and the index
        /// </summary>
        /// <param name="TypeControl">
        /// Class type of the Type of control to repesent
        /// </param>
        /// <param name="index">
        /// The image size (16 or 32)
        /// </param>
        /// <returns>
        /// The requested image
        /// </returns>
        internal static Image GetProjectIcon(Type TypeControl, int index) {
            // The UI type attribute's image comes first. For the three types without one, the
            // resource key is a fixed prefix followed by the size, for example "GoToWeb" and 32
            // give "GoToWeb32". Any other type gets null.
            UITypeAttribute _ui = Helper.GetUIType(TypeControl);
            Image _return = _ui != null ? _ui.GetImageUIType(index) : null;
            if (_return != null) return _return;

            if (TypeControl == typeof(ctrAdwordPage)) return
                Resources.ResourceManager.
                GetObject(ctrMain.ADWPageTag + index) as Image;

            if (TypeControl == typeof(ctrSettings)) return
                Resources.ResourceManager.
                GetObject(ctrMain.SettingsTag + index) as Image;

            if (TypeControl == typeof(WebBrowser)) return
                Resources.ResourceManager.
                GetObject("GoToWeb" + index) as Image;

            return null;
        }

        /// <summary>
        /// Gets all the opened tabs (included 
        /// the main one)
        /// </summary>
        public List<ToolStripItem> OpenedTabs {
            // Builds a new list on every call, in toolbar order, so indexes match the visual order
            // of the tabs. Items whose Tag is not a Control, and the ctrMain tab, are left out.
            get {
                List<ToolStripItem> _return = new List<ToolStripItem>();

                foreach (ToolStripItem item in TabControl.Items) { // Add all the contorl tabs, but not the main tab
                    if (item.Tag == null || !(item.Tag is Control) || item.Tag is ctrMain) continue;
                    _return.Add(item);

                }
                return _return;
            }
        }

        /// <summary>
        /// Get the tab that contain a tab by using its 
        /// user control.
        /// </summary>
        /// <param name="control">
        /// The user control
        /// </param>
        /// <param name="SelectTab">
        /// If the tab must be selected at return
        /// </param>
        /// <returns>
        /// The tab (not main tab) that contains the 
        /// specified control; null if not found
        /// </returns>
        public ToolStripButton GetControlTab(Control control, bool SelectTab) {
            // Matches the tab by reference on Tag. For a ctrMain it returns btMain without
            // clicking it, even when SelectTab is true. PerformClick runs Item_Click, which shows
            // the control.
            if (control == null)
                return null;

            if (control is ctrMain)
                return btMain;

            ToolStripButton returns =
                OpenedTabs.
                Find(delegate(ToolStripItem item) { return item.Tag == control; })
                as ToolStripButton;

            if (returns != null && SelectTab) returns.PerformClick();
            return returns;
        }
        /// <summary>
        /// Gets a open tab that has the type 'controlType'
        /// </summary>
        /// <param name="controlType">
        /// The type of the control
        /// </param>
        /// <param name="SelectTab">
        /// If the returned button must be selected
        /// </param>
        /// <returns>
        /// If the tabs is found, the button; null if not
        /// </returns>
        public ToolStripButton GetControlTab(Type controlType, bool SelectTab) {
            // Compares exact runtime types, so a subclass does not match. The first matching tab
            // in toolbar order wins.
            if (controlType == null)
                return null;

            ToolStripButton returns =
                OpenedTabs.
                Find(delegate(ToolStripItem item) { 
                    return (item.Tag as Control).GetType() == controlType; 
                }) as ToolStripButton;

             if (returns != null && SelectTab) returns.PerformClick();
             return returns;
        }

        /// <summary>
        /// Close the specified control and selects another button. If the last control 
        /// is the main tab, selects it
        /// </summary>
        /// <param name="control">
        /// Control to remove
        /// </param>
        public void CloseTab(Control control) {
 
            // An IControl can veto the close through ValidateClose, and its list view settings are
            // saved before the control goes away.
            if (control == null)
                return;

            if (control is IControl) {
                if (!(control as IControl).ValidateClose()) return;
                (control as IControl).SaveListViewSettings();
            }

            // The handlers are detached before removal, so the removed button no longer calls back
            // into the form. selectIndex is the tab's position among OpenedTabs, taken while the
            // tab is still in the list. If no button holds the control, selectIndex stays 0.
            int selectIndex = 0;
            foreach (ToolStripItem item in TabControl.Items) {
                if (item.Tag != control) continue;
                item.Click -= new EventHandler(Item_Click);
                item.TextChanged -= new EventHandler(Item_TextChanged);
                item.MouseUp -= Item_MouseUp;
                selectIndex = OpenedTabs.IndexOf(item);

                TabControl.Items.Remove(item);

                break;
            }
            
            TabItemsHolder.Controls.Remove(control);
            // The shared adword page is kept for reuse. Every other control is disposed.
            if (control != xctrAdwordPage) control.Dispose();
            List<ToolStripItem> OpenedItems = OpenedTabs;

            // After a close, the tab at the same position is selected, which is the former right
            // neighbour. Example: closing B in A, B, C (index 1) leaves A, C and selects C.
            // Closing C (index 2) finds 2 >= 2 and selects the new last tab, B. With no tabs left,
            // Main is selected.
            if (OpenedItems.Count == 0)
                btMain.PerformClick();
            else if (selectIndex >= OpenedItems.Count) // If are the last, or it's lower (not index 0)
                OpenedItems[OpenedItems.Count - 1].PerformClick();
            else OpenedItems[selectIndex].PerformClick();
            RefreshEnable();
        }

        /// <summary>
        /// Gets the user's pinned buttons
        /// </summary>
        public List<PennedButton> PinnedButtons {
            // Returns the pinned buttons in toolbar order. FormClosing stores their tags in that
            // order, and the constructor restores them in the same order.
            get {
                List<PennedButton> _return = new List<PennedButton>();
                foreach (ToolStripItem item in TabControl.Items)
                    if (item is PennedButton) _return.Add(item as PennedButton);
                else continue;

                return _return;
            }
        }
        /// <summary>
        /// Gets the user's pinned button corresponding to
        /// the specified control tag
        /// </summary>
        /// <param name="buttonTag">
        /// The button's tag
        /// </param>
        /// <returns>
        /// The requested pinned button, otherwise null
        /// </returns>
        public PennedButton GetPennedButton(string buttonTag) {
            // Returns the first pinned button whose ButtonTag equals the given tag, or null.
            return PinnedButtons.Find(delegate(PennedButton button) {
                return button.ButtonTag == buttonTag;
            });
        }
        /// <summary>
        /// Removes a button from the pinned buttons
        /// </summary>
        /// <param name="buttonTag">
        /// The control to remove's tag
        /// </param>
        public void RemovePennedButton(string buttonTag) {
            // Only the toolbar changes here. Settingx.Instance.PinnedButtons is rewritten from the
            // toolbar in FormClosing.
            TabControl.Items.Remove(GetPennedButton(buttonTag));
        }
        /// <summary>
        /// Adds the specified button to the User favoirites
        /// control
        /// </summary>
        /// <param name="buttonTag">
        /// The tag of the button to move to the pinned buttons
        /// </param>
        /// <returns>
        /// The pinned button (the existing one if it was already 
        /// pinned); null if the tag is unknown
        /// </returns>
        public PennedButton AddPinnedButton(string buttonTag) {
            // A tag that is already pinned returns the existing button, so duplicates never
            // appear.
            PennedButton _return = GetPennedButton(buttonTag);
            if (_return != null) return _return;

            ctrMain icontrol = (btMain.Tag as ctrMain);
            // The main page item supplies the caption, the tooltip from its second column, and the
            // 32-pixel image, named by its ImageKey followed by "32".
            ListViewItem item = icontrol.GetItem(buttonTag);
            if (item == null) return null;
            _return = new PennedButton(buttonTag);
            _return.Image = Resources.ResourceManager.GetObject(item.ImageKey + "32") as Image;
            // The handler is attached before Text is set, so captions over 20 characters are
            // shortened. The tooltip the handler writes is then replaced by the item's second
            // column on the next step.
            _return.TextChanged += Item_TextChanged;
            _return.Text = item.Text;
            _return.ToolTipText = item.SubItems[1].Text;
            _return.TextImageRelation = TextImageRelation.ImageAboveText;
            _return.ImageScaling = ToolStripItemImageScaling.None;

            // Inserting at seSepPin's index places the new button just before that separator,
            // after any buttons pinned earlier.
            TabControl.Items.Insert(TabControl.Items.IndexOf(seSepPin), _return);

            // A pinned button is not a tab: clicking it replays the main-page action for its
            // captured tag.
            _return.Click += delegate(Object a, EventArgs b) {
                this.ServeMainControl(buttonTag);
            };
            _return.MouseUp += _return_MouseUp;

            return _return;
        }

        /// <summary>
        /// On a right click, the clicked pinned button is stored in PinnedButtonContext.Tag, where
        /// removeToolStripMenuItem1_Click reads it.
        /// </summary>
        void _return_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                PinnedButtonContext.Tag = sender;
                this.PinnedButtonContext.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// Any exception, such as a Tag that is not a PennedButton, is ignored without a message.
        /// </summary>
        void removeToolStripMenuItem1_Click(object sender, EventArgs e) {
            try {
                this.RemovePennedButton((PinnedButtonContext.Tag as PennedButton).ButtonTag);
            } catch { }
        }

        /// <summary>
        /// Adds a new tab for the self controlled search tab control
        /// </summary>
        /// <param name="search">
        /// The control to add
        /// </param>
        /// <returns>
        /// The button added
        /// </returns>
        public ToolStripButton NewTab(System.Windows.Forms.Control search, bool SelectTab) {
            // Remembers the control showing the user's own channel for the YTMyChannel case.
            if ( // My Channel
                search is ctrUserChannelInfo &&
                (search as ctrUserChannelInfo).IsMyChannel
                ) xMainctrChannelUser =
                    search as ctrUserChannelInfo;

            // This method is also called again for a control that is already shown, for example
            // after an asynchronous fill. In that case GetControlTab finds its existing button,
            // and the settings and title below are applied again.
            TabItemsHolder.Controls.Add(search);
            search.Dock = DockStyle.Fill;
            int _index = TabControl.Items.IndexOf(seBeforeTabs);
            // For an IControl, the icon comes from its project's object type rather than from the
            // control class.
            Type ObjectControlType = 
                (!(search is IControl)) ? search.GetType() :
                (search as IControl).Project.ObjectType;

            // The 32-pixel icon is used only when a new button is created; an existing button
            // keeps its image.
            ToolStripButton _NewTab = GetControlTab(search, false) ??
                new ToolStripButton(
                    GetProjectIcon(ObjectControlType, 32));
            
            
            _NewTab.TextImageRelation = TextImageRelation.ImageAboveText;
            _NewTab.ImageScaling = ToolStripItemImageScaling.None;
            _NewTab.Tag = search;
            // Each handler is detached before it is attached, so a button that passes through here
            // again keeps one subscription of each. The main tab gets no MouseUp handler, so it
            // never opens the tab context menu.
            _NewTab.Click -= new EventHandler(Item_Click);
            _NewTab.Click += new EventHandler(Item_Click);
            _NewTab.TextChanged -= new EventHandler(Item_TextChanged);
            _NewTab.TextChanged += new EventHandler(Item_TextChanged);
            _NewTab.MouseUp -= Item_MouseUp;
            if (!(search is ctrMain)) _NewTab.MouseUp += Item_MouseUp;
            if(!TabControl.Items.Contains(_NewTab)) TabControl.Items.Insert(_index, _NewTab);
            // The title is set after insertion, so Item_TextChanged shortens it if it is too long.
            _NewTab.Text = search is IControl ? (search as IControl).GetControlTitle() : search.Text;
            if (SelectTab) _NewTab.PerformClick();


            this.RefreshEnable();

            return _NewTab;
        }

        /// <summary>
        /// Creates a new tab for the specified type of 
        /// control and parameters
        /// </summary>
        /// <param name="appendData">
        /// If the projected object's data must be appended to 
        /// the last cell, if it's possible
        /// </param>
        /// <param name="controlType">
        /// The class type of the control
        /// </param>
        /// <param name="Parameters">
        /// The control's constructor parameters
        /// </param>
        /// <returns>
        /// The tab added
        /// </returns>
        public ToolStripButton NewTab(bool appendData, Type controlType, Parameters Parameters) {
            // An open tab of the same type is selected and its control reused; otherwise a new
            // control is created. A control that is not an IControl is shown without appendData or
            // Parameters.
            ToolStripButton possibleButton = GetControlTab(controlType, true);
            Control control = possibleButton == null ? (Activator.CreateInstance(controlType) as Control) :
                possibleButton.Tag as Control;
            if (control is IControl)
                return NewTab(appendData, control as IControl, Parameters);
            else return NewTab(control, true);
        }
        /// <summary>
        /// Creates a new tab for the user control and the
        /// project's parameters
        /// </summary>
        /// <param name="appendData">
        /// If the projected object's data must be appended to 
        /// the last cell, if it's possible
        /// </param>
        /// <param name="control">
        /// The control to select
        /// </param>
        /// <param name="Parameters">
        /// The control's constructor parameters
        /// </param>
        /// <returns>
        /// The tab added
        /// </returns>
        public ToolStripButton NewTab(bool appendData, IControl control, Parameters Parameters) {
            // isNew is read before the inner NewTab adds the control to TabItemsHolder, which
            // gives it a Parent. Without parameters the tab is selected at once. With parameters
            // it is added unselected and selected by the second NewTab call once the fill
            // succeeds. If the fill is cancelled or fails, the tab is closed only when this call
            // created it. The button is returned before the fill ends.
            bool isNew = control.Parent == null;
            ToolStripButton button = NewTab(control as Control, Parameters == null);
            if (Parameters != null) control.FillDataAsy(appendData, true, Parameters).
                RunWorkerCompleted += delegate(Object e, RunWorkerCompletedEventArgs v) {
                    if (v.Cancelled || v.Error != null) {
                        if (isNew) CloseTab(control as Control);
                        return;
                    }
                    try {
                        if (!control.IsDisposed) {
                            NewTab(control as Control, true);
                        }
                    }
                    catch (Exception ex) { Helper.ShowErrorMessage(ex); }
                };
            
            return button;
        }

        /// <summary>
        /// On a right click, the clicked tab is stored in contextMenuStrip1.Tag. The Opening and
        /// ItemClicked handlers and xExportMenuCM_CancelExport read it from there.
        /// </summary>
        void Item_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button != MouseButtons.Right) return;
            contextMenuStrip1.Tag = sender;
            this.contextMenuStrip1.Show(Control.MousePosition);
        }

        /// <summary>
        /// Opens the project
        /// </summary>
        /// <param name="sender">The tab control</param>
        /// <param name="e">Arguments</param>
        void Item_Click(object sender, EventArgs e) {
            // Visible is written only when it differs, so controls already in the right state are
            // left untouched.
            ToolStripButton button = sender as ToolStripButton;
            Control control = button.Tag as Control;
            foreach (Control c in TabItemsHolder.Controls) {
                if (c.Visible != (c == control))
                    c.Visible = c == control;
            }

            // Only buttons tagged with a Control are checked or unchecked, so pinned buttons keep
            // their state. The Checked flag set here is what CurrentControl reads.
            foreach (ToolStripItem tab in TabControl.Items) {
                if (!(tab.Tag is Control)) continue;
                (tab as ToolStripButton).Checked = tab == button;
            }
            RefreshEnable();
        }

        /// <summary>
        /// Called when an adword keyword search is completed
        /// </summary>
        /// <param name="sender">The adword page</param>
        private void xctrAdwordPage_SearchComplete(ctrAdwordPage sender) {
            // sender.Tag is the ctrAdwordKeyword that SearchOpenedTabType stored, or null after
            // ServeMainControl cleared it. Null leads to a new keyword control. Results are
            // appended when the last search command chosen was Append results.
            ctrAdwordKeyword control = sender.Tag as ctrAdwordKeyword;
            if (control == null)
                control = new ctrAdwordKeyword();
            control.FillData(appendSearchToolStripMenuItem.Tag != null, sender.LastResult);
            NewTab(control, true);
            // Closing the page selects a neighbour tab. The next line reselects the keyword tab
            // only when the search targeted an existing one; with a null Tag it returns null, and
            // the selection made by CloseTab stays.
            CloseTab(sender);
            GetControlTab(sender.Tag as Control, true);
        }

        /// <summary>
        /// Gets the current selected control, (from the tab control)
        /// </summary>
        private Control CurrentControl {
            // Returns the first checked button tagged with a Control, which is the ctrMain when
            // Main is selected. It returns null when no such button is checked.
            get {
                foreach (ToolStripItem item in TabControl.Items) {
                    if (!(item.Tag is Control)) continue;
                    if (!(item as ToolStripButton).Checked) continue;
                    return item.Tag as Control;
                }
                return null;
            }
        }

        /// <summary>
        /// Refresh enabled states for menu-user control
        /// interaction
        /// </summary>
        public void RefreshEnable() {
            // Both separators are visible only while at least one non-main tab is open. Search is
            // hidden for the user's own channel, Close is hidden on Main, and Clear is shown only
            // while the current control is filtering.
            Control current = CurrentControl;
            bool isIControl = current is IControl;

            // Enable
            seSepPin.Visible = seBeforeTabs.Visible = OpenedTabs.Count > 0;

            saveToolStripMenuItem.Enabled = isIControl;
            mSaveAsToolStripMenuItem.Enabled = isIControl;

            searchToolStripDropDownButton.Visible = isIControl &&
                !(current is ctrUserChannelInfo &&
                (current as ctrUserChannelInfo).IsMyChannel);

            filterToolStripButton.Visible = isIControl;
            xExportMenu.ExportItem.Enabled = isIControl;

            closeToolStripButton.Visible = current != null && !(current is ctrMain);
            clearFiltersToolStripButton.Visible = isIControl && (current as IControl).IsFiltering();

            SetSelectedStatusText();
        }

        /// <summary>
        /// Opens a project file
        /// </summary>
        /// <param name="ProjectPath">
        /// The project's path
        /// </param>
        /// <returns>
        /// The user control opened; null if failed
        /// </returns>
        public IControl OpenProject(string ProjectPath, bool throwExption) {
            // The control is picked from the project's ObjectType, and Project is assigned before
            // FilterData so that the stored filter from GetDataTableFilter can be applied again.
            // When throwExption is false, errors are swallowed; the session restore uses this. In
            // both cases a failure returns null and no exception escapes.
            try {
                Project project = new Serializer(ProjectPath).Load() as Project;
                IControl control = CreateControlFromType(project.ObjectType);
                control.Project = project;
                control.FilterData(control.GetDataTableFilter());
                NewTab(control as System.Windows.Forms.Control, true);
                this.RefreshEnable();
                return control;

            }
            catch (Exception ex) { if (throwExption) Helper.ShowErrorMessage(ex); }

            return null;
        }

        /// <summary>
        /// Searches the opened user control type (IControl)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SearchOpenedTabType(object sender, EventArgs e) {
            // Serves both New search and Append results. Both Tags are cleared and the clicked
            // item's Tag is set, so a non-null appendSearchToolStripMenuItem.Tag later means that
            // append was chosen. A ctrAdwordKeyword is stored on the adword page so its completion
            // fills this tab.
            try {
                if (CurrentControl is IControl) {
                    IControl control = CurrentControl as IControl;
                    if (control is ctrAdwordKeyword)
                        xctrAdwordPage.Tag = control;
                    newSearchToolStripMenuItem.Tag =
                        appendSearchToolStripMenuItem.Tag = null;
                    (sender as ToolStripMenuItem).Tag = true;
                    ShowSearchForm(control.Project.ObjectType, false);
                }
            } catch (Exception ex) { Helper.ShowErrorMessage(ex); }
        }

        /// <summary>
        /// Show a search dialog and if pass, the object is created
        /// </summary>
        /// <param name="objectType">
        /// The type of object that sarch
        /// </param>
        /// <param name="forNewTab">
        /// If the dialog is going to be showed for a 
        /// new tab, or for the current one
        /// </param> 
        /// <returns>
        /// If the operation is succesfull
        /// </returns>
        public bool ShowSearchForm(Type objectType, bool forNewTab) {
            // The check on a busy tab throws; every caller shown wraps this method in a try that
            // reports the error.
            IControl control = !forNewTab ? CurrentControl as IControl : null;
            if (control != null) if (control.IsBusy) throw new Exception("It is not possible to do operation on busy tabs");
            if (objectType == typeof(AdwordKeyword)) {
                StartSearchAdwordPage();
                return true;
            }

            searchForm.ObjectType = objectType;
            // For the current tab, the dialog starts with the project's "LastSearch" patterns and
            // its WebHelper result count. A new tab starts empty, with Settingx's default count.
            searchForm.SearchPatterns = forNewTab ? null :
                control.Project.ExtendedProperties["LastSearch"] as Parameters;
            searchForm.Resultcount = forNewTab ?
                Settingx.Instance.DefaultResultCount :
                control.Project.WebHelper.ResultsCount;

            // A cancelled dialog returns false before any control is created, so nothing is left
            // behind.
            if (DialogResult.OK != searchForm.ShowDialog(this)) return false;
            if (control == null) control = CreateControlFromType(objectType);
            control.Project.WebHelper.ResultsCount = searchForm.Resultcount;
            control.Project.LogSearchWord(searchForm.SearchPatterns);

            // ResultsStartIndex is reset to 0 so every search starts from the first result,
            // including an appended one.
            bool appendData = !forNewTab && appendSearchToolStripMenuItem.Tag != null;
            control.Project.WebHelper.ResultsStartIndex = 0;

            NewTab(appendData, control, searchForm.SearchPatterns);
            return true;
        }

        /// <summary>
        /// Sets the selected control status text,
        /// to the default if there are no control selected (eg: main finder)
        /// </summary>
        private void SetSelectedStatusText() {
            // When the current control is not an IControl, such as Main, the status is cleared to
            // an empty text with no image.
            string Status = "";
            Image statusButtonImage = null;
            if (CurrentControl is IControl)
                Status = (CurrentControl as IControl).GetStatusText(out statusButtonImage);
            SetStatusText(Status, statusButtonImage);
        }
        /// <summary>
        /// Sets the status text (delegate)
        /// </summary>
        /// <param name="Text">The status text</param>
        public void SetStatusText(string Text, Image image) {
            // A call from another thread is forwarded through Invoke to the UI thread, so workers
            // may call this method.
            if (this.InvokeRequired) {
                this.Invoke(new StringImageDelegate(SetStatusText), Text, image);
                return;
            }
            
            StatusLabel.Text = Text;
            StatusLabel.Image = image;
        }

        /// <summary>
        /// Gets the interface user filter option stored
        /// </summary>
        /// <param name="sender">The filter button</param>
        /// <param name="e">Event's argruments</param>
        void filterToolStripButton_Click(object sender, EventArgs e) {
            // RefreshEnable runs afterwards so the Clear button follows the new IsFiltering state.
            if ((CurrentControl is IControl))
                (CurrentControl as IControl).ShowFilterDialog();

            RefreshEnable();
        }

        /// <summary>
        /// Removes all filters
        /// </summary>
        /// <param name="sender">The clear filter button</param>
        /// <param name="e">Event's argruments</param>
        void clearFiltersToolStripButton_Click(object sender, EventArgs e) {
            // An empty filter expression removes all filters.
            if ((CurrentControl is IControl))
                (CurrentControl as IControl).FilterData("");

            RefreshEnable();
        }

        /// <summary>
        /// Saves the opened projec's
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event's argruments</param>
        void saveButton_Click(object sender, EventArgs e) {
            // The action is chosen by sender: Save as from the File menu, Save otherwise.
            // Form1_KeyDown passes saveToolStripMenuItem for Ctrl+S.
            try {
                IControl control = CurrentControl as IControl;
                if (control == null)
                    return;

                if (sender == mSaveAsToolStripMenuItem)
                    control.SaveAs();
                else if (sender == saveToolStripMenuItem)
                    control.Save();
            }
            catch (Exception ex) { Helper.ShowErrorMessage(ex); }
        }

        /// <summary>
        /// Prepares the tab context menu for the clicked tab
        /// </summary>
        /// <param name="sender">The tab context menu</param>
        /// <param name="e">Event's arguments</param>
        void contextMenuStrip1_Opening(object sender, CancelEventArgs e) {
            // Opening is cancelled for Main or for an empty Tag. Tabs whose control is not an
            // IControl show only Close. Stop and its separator appear only while the control is
            // busy.
            ToolStripButton tab = contextMenuStrip1.Tag as ToolStripButton;
            if (!(tab != null && tab.Tag != null && !(tab.Tag is ctrMain))) {
                e.Cancel = true;
                return;
            }

            foreach (ToolStripItem item in contextMenuStrip1.Items)
                item.Visible = tab.Tag is IControl;

            closeToolStripMenuItem.Visible = true;
            stopToolStripMenuItem.Visible = tab.Tag is IControl && (tab.Tag as IControl).IsBusy;
            seStopSep.Visible = tab.Tag is IControl &&
                (closeToolStripMenuItem.Visible || stopToolStripMenuItem.Visible);
        }

        /// <summary>
        /// Runs the clicked tab context menu action
        /// </summary>
        /// <param name="sender">The tab context menu</param>
        /// <param name="e">Event's arguments</param>
        void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            // The menu is hidden first, so a dialog opened by Save as is not covered by it. For a
            // tab without an IControl only Close is visible, so control is null only on that path.
            // Stop is not an else branch, but Stop matches none of the later items.
            try {
                contextMenuStrip1.Hide();
                ToolStripButton tab = contextMenuStrip1.Tag as ToolStripButton;
                if (!(tab != null && tab.Tag != null && !(tab.Tag is ctrMain))) return;

                IControl control = tab.Tag as IControl;
                if (e.ClickedItem == stopToolStripMenuItem) {
                    control.AbortFillDataAsyThread();
                    RefreshEnable();
                }

                if (e.ClickedItem == closeToolStripMenuItem)
                    CloseTab(tab.Tag as Control);
                else if (e.ClickedItem == saveToolStripMenuItem1)
                    control.Save();
                else if (e.ClickedItem == saveAsToolStripMenuItem1)
                    control.SaveAs();
            }
            catch (Exception ex) { Helper.ShowErrorMessage(ex); }
        }

        /// <summary>
        /// Close the selected tab
        /// </summary>
        /// <param name="sender">the close button or menu item</param>
        /// <param name="e">Event's arguments</param>
        private void closeToolStripButton_Click(object sender, EventArgs e) {
            CloseTab(CurrentControl);
        }
        /// <summary>
        /// If the app much close after background task
        /// </summary>
        public bool CloseFormAfterEnd { get; private set; }
        /// <summary>
        /// Fired when the form is closing
        /// </summary>
        /// <param name="sender">The object that fires the event</param>
        /// <param name="e">The event arguments</param>
        void Form1_FormClosing(object sender, FormClosingEventArgs e) {
            // A close already cancelled by another handler is left alone. While the licence check
            // runs, the form is hidden and the close is cancelled. The completion handler then
            // sees CloseFormAfterEnd and calls Application.Exit. The saves below still run in that
            // case.
            if (e.Cancel) return;

            if (licenseWorker.IsBusy) {
                this.Hide();
                CloseFormAfterEnd = true;
                e.Cancel = true;
            }

            // The folder is deleted and recreated, so it holds only the tabs open now. Files are
            // named 0, 1, 2 and so on in toolbar order. The counter advances even when a save
            // fails.
            try { Directory.Delete(Settingx.OpenProjectsPath, true); }
            catch { }
            try { Directory.CreateDirectory(Settingx.OpenProjectsPath); }
            catch { }
            int i = 0;
            foreach (ToolStripItem item in TabControl.Items) {
                IControl control = item.Tag as IControl;
                if (control == null) continue;
                control.SaveListViewSettings();
                try {
                    control.Project.Save(Path.Combine(Settingx.OpenProjectsPath, (i++).ToString()));
                } catch { }
            }

            // The pinned tags are written back only when Settingx already holds a list. They are
            // stored in toolbar order.
            if (Settingx.Instance.PinnedButtons != null) {
                Settingx.Instance.PinnedButtons.Clear();
                foreach (PennedButton button in this.PinnedButtons)
                    Settingx.Instance.PinnedButtons.Add(button.ButtonTag);
            }

        }

        /// <summary>
        /// Fired when the user presses a key
        /// </summary>
        /// <param name="sender">
        /// The object that fires the event
        /// </param>
        /// <param name="e">
        /// The event arguments
        /// </param>
        void Form1_KeyDown(object sender, KeyEventArgs e) {
            // Ctrl+O runs the same path as the Open item, and Ctrl+S the same path as Save.
            if (e.KeyCode == Keys.O && e.Control) ServeMainControl(ctrMain.OpenTag);
            else if (e.KeyCode == Keys.S && e.Control) saveButton_Click(saveToolStripMenuItem, null);
        }

        /// <summary>
        /// Fired when the form is loaded
        /// </summary>
        /// <param name="sender">The form</param>
        /// <param name="e">Event's arguments</param>
        void Form1_Load(object sender, EventArgs e) {
            // Pumps pending window messages while the form loads.
            Application.DoEvents();
        }

        /// <summary>
        /// Fired when the form is shown for the first time: checks the 
        /// licence and opens the project passed as argument
        /// </summary>
        /// <param name="sender">The form</param>
        /// <param name="e">Event's arguments</param>
        void Form1_Shown(object sender, EventArgs e) {
            // Asks other instances about their licence state, then pumps messages so replies
            // already queued reach WndProc. A known user skips the worker, and the completion
            // handler runs at once with null arguments, which it does not read.
            Program.BroadcastMessage(41251);
            Application.DoEvents();
            if (Program.CurrentUser == null) {
                licenseWorker.RunWorkerAsync();
                RefreshEnable();
                SetStatusText("Checking licence", null);
            } else licenseWorker_RunWorkerCompleted(null, null);

            if (xArgs != null && xArgs.Length > 0 && File.Exists(xArgs[0]))
                OpenProject(xArgs[0], true);
        }

        /// <summary>
        /// Checks the licence in the background
        /// </summary>
        /// <param name="sender">The licence worker</param>
        /// <param name="e">Event's arguments</param>
        void licenseWorker_DoWork(object sender, DoWorkEventArgs e) {
            // Runs on the worker thread; the UI is updated only in the completion handler.
            frmLicensee.CheckLicenseeHidden();
        }

        /// <summary>
        /// Set the first time the completion handler reaches the session restore, so projects are
        /// reopened only once.
        /// </summary>
        bool sessionReopened;

        /// <summary>
        /// Fires when the licence check has completed: updates the 
        /// title and reopens the projects of the last session
        /// </summary>
        /// <param name="sender">The licence worker</param>
        /// <param name="e">Event's arguments</param>
        void licenseWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // Set by FormClosing while this check was running; the application exits instead of
            // updating the window.
            if (CloseFormAfterEnd) {
                Application.Exit();
                return;
            }
            // The "Checking licence" status gives way to the selected tab's status.
            SetSelectedStatusText();

            // The title shows "Licensed" when Permissions is set and "Free" otherwise. From 30
            // remaining days down, the count is appended; for example, 12 gives "… - Licensed (12
            // days left)". Above 30 days, the Buy Now item is removed from the main page, and any
            // error from that lookup or removal is ignored.
            if (Program.CurrentUser != null) {
                this.Text = frmAbout.AppTitle + " - " +
                    (Program.CurrentUser.Permissions != null ? "Licensed" : "Free");
                if (Program.RemainingDays <= 30)
                    this.Text = this.Text + " (" + Program.RemainingDays + " days left)";
                else
                    try { (btMain.Tag as ctrMain).GetItem(ctrMain.BuyNowTag).Remove(); }
                    catch { }
            }

            // Tabs saved at the last close are reopened without error messages, once (Register runs
            // this handler again), in the order of their file numbers. Files that cannot be loaded are skipped.
            if (sessionReopened) return;
            sessionReopened = true;
            try {
                // Sorting by length and then by text keeps numeric order for the numbered files.
                // For example, 0 to 11 reopen as 0, 1, …, 9, 10, 11 rather than 0, 1, 10, 11, 2. A
                // missing folder ends the loop through the catch.
                foreach (string ProjectPath in Directory.GetFiles(Settingx.OpenProjectsPath).OrderBy(p => p.Length).ThenBy(p => p))
                    OpenProject(ProjectPath, false);
            } catch { }
        }

        /// <summary>
        /// Opens a choose dialog to open the project
        /// </summary>
        /// <param name="sender">The open menu item</param>
        /// <param name="e">Event's arguments</param>
        private void openButton_Click(object sender, EventArgs e) {
            ServeMainControl(ctrMain.OpenTag);
        }

        /// <summary>
        /// Exit the program
        /// </summary>
        /// <param name="sender">The exit menu item or buttonn</param>
        /// <param name="e">The event args (not used)</param>
        void quitXToolStripMenuItem_Click(object sender, EventArgs e) {
            Close();
        }
        /// <summary>
        /// Changes the tab name
        /// </summary>
        /// <param name="sender">The tab button that invoked the event</param>
        /// <param name="e">Event's argruments</param>
        void Item_TextChanged(object sender, EventArgs e) {
            // Captions over 20 characters become their first 17 characters plus "...", which is
            // exactly 20. The full text goes into the tooltip. The handler is detached while it
            // sets the shortened text, so its own change does not run it again.
            ToolStripItem item = sender as ToolStripItem;
            String OldText = item.Text;
            if (OldText.Length <= 20) return;
            item.TextChanged -= Item_TextChanged;
            item.Text = OldText.Substring(0, 17) + "...";
            item.ToolTipText = OldText;
            item.TextChanged += new EventHandler(Item_TextChanged);
        }
        /// <summary>
        /// Opens the setting diagol
        /// </summary>
        /// <param name="sender">The setting button</param>
        /// <param name="e">Event's arguments</param>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e) {
            ServeMainControl(ctrMain.SettingsTag);
        }
        /// <summary>
        /// Opens the help
        /// </summary>
        /// <param name="sender">The help menu item</param>
        /// <param name="e">Event's arguments</param>
        private void helpContentsToolStripMenuItem_Click(object sender, EventArgs e) {
            ServeMainControl(ctrMain.HelpTag);
        }
        /// <summary>
        /// Opens the buy now page
        /// </summary>
        /// <param name="sender">The buy now menu item</param>
        /// <param name="e">Event's arguments</param>
        private void buyNowToolStripMenuItem_Click(object sender, EventArgs e) {
            ServeMainControl(ctrMain.BuyNowTag);
        }
        /// <summary>
        /// Shows the licence dialog and refreshes the licence state
        /// </summary>
        /// <param name="sender">The register menu item</param>
        /// <param name="e">Event's arguments</param>
        private void registerToolStripMenuItem_Click(object sender, EventArgs e) {
            // Only a confirmed dialog reruns the completion handler to refresh the title and
            // menus. sessionReopened stops a second reopening of the saved projects.
            if (new frmLicensee().ShowDialog() != DialogResult.OK) return;
            licenseWorker_RunWorkerCompleted(null, null);
        }
        /// <summary>
        /// Open the about dialog
        /// </summary>
        /// <param name="sender">The about button</param>
        /// <param name="e">Events argruments</param>
        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e) {
            new frmAbout().ShowDialog(this);
        }
        /// <summary>
        /// Checks for updates
        /// </summary>
        /// <param name="sender">The search for updates button</param>
        /// <param name="e">Event's arguments</param>
        void searchForUpdateMenuItem_Click(object sender, EventArgs e) {
            // A manual check shows its status first and reports "no new updates" as well.
            SetStatusText("Contacting AYT Server", Resources.Loading);
            CheckUpdates(true, true);
        }
        /// <summary>
        /// Fires when the tools menu opens: updates can only be checked 
        /// by a logged user
        /// </summary>
        /// <param name="sender">the tools menu</param>
        /// <param name="e">event argruments</param>
        private void toolsToolStripMenuItem_DropDownOpening(object sender, EventArgs e) {
            // CheckUpdates returns at once without a current user, so the item is disabled in that
            // state.
            checkForUpdatesToolStripMenuItem.Enabled = Program.CurrentUser != null;
        }
        /// <summary>
        /// Fires when the flashing button timer is due
        /// </summary>
        /// <param name="sender">the tab associated with it</param>
        /// <param name="e">Event's arguments</param>
        void FlashNewBackTab_Tick(object sender, EventArgs e) {
            // Each tick toggles Checked, but the button stays checked while it is the selected
            // tab. After 6 ticks of 600 ms, about 3.6 seconds, the timer stops, its entry is
            // removed, and Checked is set to match the selection.
            Timer Timer = sender as Timer;
            ToolStripButton Button = Timer.Tag as ToolStripButton;
            Button.Checked = !Button.Checked || (Button.Tag == CurrentControl);
            FlashListRemaining[Timer]--;
            if (FlashListRemaining[Timer] > 0) return;
            Timer.Enabled = false;
            FlashListRemaining.Remove(Timer);
            Button.Checked = (Button.Tag == CurrentControl);
        }
        /// <summary>
        /// Start the new tab flashing
        /// </summary>
        /// <param name="button">The button to flash</param>
        public void StartFlashButton(ToolStripButton button) {
            // Each call creates its own timer, so flashing the same button twice runs two timers
            // side by side.
            Timer Timer;
            Timer = new Timer() {
                Enabled = true, Interval = 600
            };
            Timer.Tag = button;
            FlashListRemaining[Timer] = 6;
            Timer.Tick += new EventHandler(FlashNewBackTab_Tick);
        }

        /// <summary>
        /// A form appears at most once; asking again returns its existing item. The item starts
        /// with no text, and the caller sets it through the returned item, which fires
        /// goDownloadId_TextChanged.
        /// </summary>
        public ToolStripItem AddToWaitList(Form form) {
            foreach (ToolStripItem item in subMenuGoDownloading.DropDownItems)
                if (item.Tag == form) return item;

            ToolStripItem dropItem = subMenuGoDownloading.DropDownItems.Add("");
            dropItem.Tag = form;
            subMenuGoDownloading.Visible = subMenuGoDownloading.DropDownItems.Count > 0;
            dropItem.TextChanged += goDownloadId_TextChanged;
            return dropItem;
        }

        /// <summary>
        /// The item whose text changed last gets the check mark, and the dropdown button is
        /// selected to draw attention to it.
        /// </summary>
        void goDownloadId_TextChanged(object sender, EventArgs e) {
            foreach (ToolStripItem item in subMenuGoDownloading.DropDownItems) {
                if (!(item is ToolStripMenuItem)) continue;
                (item as ToolStripMenuItem).Checked = (item == sender);
            }
            subMenuGoDownloading.Select();
        }

        /// <summary>
        /// The loop breaks right after the removal, so the collection is not enumerated after it
        /// has changed. The button is hidden once no items remain.
        /// </summary>
        public void RemoveFromWaitList(Form form) {
            foreach (ToolStripItem item in subMenuGoDownloading.DropDownItems)
                if (item.Tag == form) {
                    item.TextChanged -= goDownloadId_TextChanged;
                    subMenuGoDownloading.DropDownItems.Remove(item);
                    break;
                }
            subMenuGoDownloading.Visible = subMenuGoDownloading.DropDownItems.Count > 0;
        }

        /// <summary>
        /// Fires when the user click in one of the items waiting
        /// dropdown menu items
        /// </summary>
        /// <param name="sender">The dropdown button</param>
        /// <param name="Event">Event arguments</param>
        void subMenuGoDownloading_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs Event) {
            // The waiting form is shown modally over the main window.
            try {
                (Event.ClickedItem.Tag as Form).ShowDialog(this);
            }
            catch (Exception ex) { Helper.ShowErrorMessage(ex); }
        }

        /// <summary>
        /// Checks for application update
        /// </summary>
        /// <param name="ShowMessageIfNoUpdates" >Show Message if no updates</param>
        /// <param name="Asy">Start the operation asynchronically</param>
        public void CheckUpdates(bool ShowMessageIfNoUpdates, bool Asy) {
            // No current user or a check already running means nothing happens. The running
            // version is passed to the worker as its argument. When Asy is false, RunWork is used
            // instead of RunWorkerAsync.
            if (Program.CurrentUser == null ||
                 searcheForUpdatesWorker.IsBusy)
                return;
            xReCheckUpdate = ShowMessageIfNoUpdates;
            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            if (!Asy) searcheForUpdatesWorker.RunWork(ver);
            else searcheForUpdatesWorker.RunWorkerAsync(ver);
        }
        /// <summary>
        /// Does the checking for updates work
        /// </summary>
        /// <param name="sender">serder of the event</param>
        /// <param name="e">e's arguments</param>
        void searcheForUpdatesWorker_DoWork(object sender, DoWorkEventArgs e) {
            // Only Major, Minor and Build are sent to the service. Its result, an Update or null,
            // becomes e.Result.
            Version ver = e.Argument as Version;
            e.Result = Program.Service.Update_CheckVersion(ver.Major, ver.Minor, ver.Build);
        }
        /// <summary>
        /// Fires when the checking for updates work
        /// has completed
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">e's arguments</param>
        void searcheForUpdatesWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // A form that is already disposed is skipped, and a call from another thread is
            // forwarded to the UI thread. A null result means no update, which is reported only
            // when xReCheckUpdate is set; an Update opens frmNewUpdate.
            if (this.IsDisposed) return;
            if (InvokeRequired) {
                this.Invoke(new RunWorkerCompletedEventHandler(searcheForUpdatesWorker_RunWorkerCompleted), sender, e);
                return;
            }
            try {
                SetStatusText("", null);
                if (e.Error != null) {
                    Helper.ShowErrorMessage(e.Error);
                    return;
                } else {
                    Update up = e.Result as Update;
                    if (up == null) {
                        if (xReCheckUpdate)
                            MessageBox.Show(Form1.Instance,
                                            frmAbout.AppName + ": there are no new updates. Current version: " +
                                            frmAbout.CurrentVersion + ".",
                                            frmAbout.AppName,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                        return;
                    } else {
                        new frmNewUpdate(up).ShowDialog(Instance);
                    }
                }
            }
            catch (Exception ex) { Helper.ShowErrorMessage(ex); }
        }
        /// <summary>
        /// Forces a garbage collection every second, to increase
        /// the responsiveness of the Form
        /// </summary>
        /// <param name="sender">Timer trying to collecting garbage</param>
        /// <param name="e">events parameters</param>
        private void timer2_Tick(object sender, EventArgs e) {
            // Runs two full collections on every tick of timer2, about once a second, and ignores
            // any exception.
            try { GC.Collect(); GC.Collect(); }
            catch { }
        }
        /// <summary>
        /// Fires when the help menu opens: the licence items are shown
        /// only to unlogged users or when the licence is about to expire
        /// </summary>
        /// <param name="sender">the help menu</param>
        /// <param name="e">event's argruments</param>
        void helpToolStripMenuItem_DropDownOpening(object sender, EventArgs e) {
            // Uses the same 30-day threshold as the title set in licenseWorker_RunWorkerCompleted.
            bool licenceVisible = Program.CurrentUser == null || Program.RemainingDays <= 30;
            seLicenseSep.Visible = licenceVisible;
            registerToolStripMenuItem.Visible = licenceVisible;
            buyNowToolStripMenuItem.Visible = licenceVisible;
        }

        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout and wires the event handlers. The item order set for
        /// TabControl, the File menu and contextMenuStrip1 is what the insertion indexes in the
        /// constructor, AddPinnedButton and NewTab depend on.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.TabControl = new System.Windows.Forms.ToolStrip();
            this.btMain = new System.Windows.Forms.ToolStripButton();
            this.seSepPin = new System.Windows.Forms.ToolStripSeparator();
            this.seBeforeTabs = new System.Windows.Forms.ToolStripSeparator();
            this.closeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.searchToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.newSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.appendSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.clearFiltersToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.TabItemsHolder = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSaveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.quitXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpContentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.buyNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seLicenseSep = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenAdwordCsvDialog = new System.Windows.Forms.OpenFileDialog();
            this.OpenProjectDialogbox = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.seStopSep = new System.Windows.Forms.ToolStripSeparator();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenExcelDialog = new System.Windows.Forms.OpenFileDialog();
            this.PinnedButtonContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.subMenuGoDownloading = new System.Windows.Forms.ToolStripDropDownButton();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.licenseWorker = new System.ComponentModel.AbortableBackgroundWorker();
            this.searcheForUpdatesWorker = new System.ComponentModel.AbortableBackgroundWorker();
            this.TabControl.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.PinnedButtonContext.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.AllowItemReorder = true;
            this.TabControl.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TabControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btMain,
            this.seSepPin,
            this.seBeforeTabs,
            this.closeToolStripButton,
            this.searchToolStripDropDownButton,
            this.filterToolStripButton,
            this.clearFiltersToolStripButton});
            this.TabControl.Location = new System.Drawing.Point(0, 24);
            this.TabControl.Name = "TabControl";
            this.TabControl.Size = new System.Drawing.Size(769, 54);
            this.TabControl.TabIndex = 1;
            this.TabControl.Text = "TabControl";
            // 
            // btMain
            // 
            this.btMain.Image = ((System.Drawing.Image)(resources.GetObject("btMain.Image")));
            this.btMain.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btMain.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btMain.Name = "btMain";
            this.btMain.Size = new System.Drawing.Size(44, 51);
            this.btMain.Text = "Main";
            this.btMain.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // seSepPin
            // 
            this.seSepPin.Name = "seSepPin";
            this.seSepPin.Size = new System.Drawing.Size(6, 54);
            // 
            // seBeforeTabs
            // 
            this.seBeforeTabs.Name = "seBeforeTabs";
            this.seBeforeTabs.Size = new System.Drawing.Size(6, 54);
            // 
            // closeToolStripButton
            // 
            this.closeToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.closeToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripButton.Image")));
            this.closeToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.closeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.closeToolStripButton.Name = "closeToolStripButton";
            this.closeToolStripButton.Size = new System.Drawing.Size(40, 51);
            this.closeToolStripButton.Text = "Close";
            this.closeToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.closeToolStripButton.ToolTipText = "Close the selected tab";
            this.closeToolStripButton.Click += new System.EventHandler(this.closeToolStripButton_Click);
            // 
            // searchToolStripDropDownButton
            // 
            this.searchToolStripDropDownButton.AutoSize = false;
            this.searchToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newSearchToolStripMenuItem,
            this.appendSearchToolStripMenuItem});
            this.searchToolStripDropDownButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.searchToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("searchToolStripDropDownButton.Image")));
            this.searchToolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.searchToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.searchToolStripDropDownButton.Name = "searchToolStripDropDownButton";
            this.searchToolStripDropDownButton.Size = new System.Drawing.Size(55, 51);
            this.searchToolStripDropDownButton.Text = "Search";
            this.searchToolStripDropDownButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // newSearchToolStripMenuItem
            // 
            this.newSearchToolStripMenuItem.Name = "newSearchToolStripMenuItem";
            this.newSearchToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.newSearchToolStripMenuItem.Text = "New search";
            this.newSearchToolStripMenuItem.Click += new System.EventHandler(this.SearchOpenedTabType);
            // 
            // appendSearchToolStripMenuItem
            // 
            this.appendSearchToolStripMenuItem.Name = "appendSearchToolStripMenuItem";
            this.appendSearchToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.appendSearchToolStripMenuItem.Text = "Append results";
            this.appendSearchToolStripMenuItem.Click += new System.EventHandler(this.SearchOpenedTabType);
            // 
            // filterToolStripButton
            // 
            this.filterToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("filterToolStripButton.Image")));
            this.filterToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.filterToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.filterToolStripButton.Name = "filterToolStripButton";
            this.filterToolStripButton.Size = new System.Drawing.Size(37, 51);
            this.filterToolStripButton.Text = "Filter";
            this.filterToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.filterToolStripButton.Click += new System.EventHandler(this.filterToolStripButton_Click);
            // 
            // clearFiltersToolStripButton
            // 
            this.clearFiltersToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("clearFiltersToolStripButton.Image")));
            this.clearFiltersToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.clearFiltersToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.clearFiltersToolStripButton.Name = "clearFiltersToolStripButton";
            this.clearFiltersToolStripButton.Size = new System.Drawing.Size(38, 51);
            this.clearFiltersToolStripButton.Text = "Clear";
            this.clearFiltersToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.clearFiltersToolStripButton.Click += new System.EventHandler(this.clearFiltersToolStripButton_Click);
            // 
            // TabItemsHolder
            // 
            this.TabItemsHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabItemsHolder.Location = new System.Drawing.Point(0, 78);
            this.TabItemsHolder.Name = "TabItemsHolder";
            this.TabItemsHolder.Size = new System.Drawing.Size(769, 465);
            this.TabItemsHolder.TabIndex = 13;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(769, 24);
            this.menuStrip1.TabIndex = 14;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.toolStripSeparator1,
            this.saveToolStripMenuItem,
            this.mSaveAsToolStripMenuItem,
            this.toolStripSeparator2,
            this.quitXToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
            this.openToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.openToolStripMenuItem.Text = "&Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(143, 6);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
            this.saveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // mSaveAsToolStripMenuItem
            // 
            this.mSaveAsToolStripMenuItem.Name = "mSaveAsToolStripMenuItem";
            this.mSaveAsToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.mSaveAsToolStripMenuItem.Text = "Save &as...";
            this.mSaveAsToolStripMenuItem.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(143, 6);
            // 
            // quitXToolStripMenuItem
            // 
            this.quitXToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("quitXToolStripMenuItem.Image")));
            this.quitXToolStripMenuItem.Name = "quitXToolStripMenuItem";
            this.quitXToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.quitXToolStripMenuItem.Text = "E&xit";
            this.quitXToolStripMenuItem.Click += new System.EventHandler(this.quitXToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.toolStripSeparator3,
            this.checkForUpdatesToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            this.toolsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.toolsToolStripMenuItem_DropDownOpening);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("settingsToolStripMenuItem.Image")));
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(173, 6);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for &updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.searchForUpdateMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpContentsToolStripMenuItem,
            this.toolStripSeparator4,
            this.buyNowToolStripMenuItem,
            this.registerToolStripMenuItem,
            this.seLicenseSep,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.DropDownOpening += new System.EventHandler(this.helpToolStripMenuItem_DropDownOpening);
            // 
            // helpContentsToolStripMenuItem
            // 
            this.helpContentsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpContentsToolStripMenuItem.Image")));
            this.helpContentsToolStripMenuItem.Name = "helpContentsToolStripMenuItem";
            this.helpContentsToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.helpContentsToolStripMenuItem.Text = "&Help";
            this.helpContentsToolStripMenuItem.Click += new System.EventHandler(this.helpContentsToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(150, 6);
            // 
            // buyNowToolStripMenuItem
            // 
            this.buyNowToolStripMenuItem.Name = "buyNowToolStripMenuItem";
            this.buyNowToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.buyNowToolStripMenuItem.Text = "&Buy now";
            this.buyNowToolStripMenuItem.Click += new System.EventHandler(this.buyNowToolStripMenuItem_Click);
            // 
            // registerToolStripMenuItem
            // 
            this.registerToolStripMenuItem.Name = "registerToolStripMenuItem";
            this.registerToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.registerToolStripMenuItem.Text = "&Register";
            this.registerToolStripMenuItem.Click += new System.EventHandler(this.registerToolStripMenuItem_Click);
            // 
            // seLicenseSep
            // 
            this.seLicenseSep.Name = "seLicenseSep";
            this.seLicenseSep.Size = new System.Drawing.Size(150, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // OpenAdwordCsvDialog
            // 
            this.OpenAdwordCsvDialog.Filter = "CSV files (*.csv)|*.csv";
            // 
            // OpenProjectDialogbox
            // 
            this.OpenProjectDialogbox.Multiselect = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem1,
            this.saveAsToolStripMenuItem1,
            this.toolStripSeparator5,
            this.seStopSep,
            this.stopToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(151, 104);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // saveToolStripMenuItem1
            // 
            this.saveToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem1.Image")));
            this.saveToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
            this.saveToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem1.Size = new System.Drawing.Size(150, 22);
            this.saveToolStripMenuItem1.Text = "&Save";
            // 
            // saveAsToolStripMenuItem1
            // 
            this.saveAsToolStripMenuItem1.Name = "saveAsToolStripMenuItem1";
            this.saveAsToolStripMenuItem1.Size = new System.Drawing.Size(150, 22);
            this.saveAsToolStripMenuItem1.Text = "Save &as...";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(147, 6);
            // 
            // seStopSep
            // 
            this.seStopSep.Name = "seStopSep";
            this.seStopSep.Size = new System.Drawing.Size(147, 6);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Image = Resources.Loading;
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.stopToolStripMenuItem.Text = "Stop";
            this.stopToolStripMenuItem.Visible = false;
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripMenuItem.Image")));
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.closeToolStripMenuItem.Text = "Close";
            // 
            // OpenExcelDialog
            // 
            this.OpenExcelDialog.Filter = "Text files, one address a line (*.txt)|*.txt";
            // 
            // PinnedButtonContext
            // 
            this.PinnedButtonContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeToolStripMenuItem1});
            this.PinnedButtonContext.Name = "PinnedButtonContext";
            this.PinnedButtonContext.Size = new System.Drawing.Size(200, 26);
            // 
            // removeToolStripMenuItem1
            // 
            this.removeToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("removeToolStripMenuItem1.Image")));
            this.removeToolStripMenuItem1.Name = "removeToolStripMenuItem1";
            this.removeToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.removeToolStripMenuItem1.Text = "Remove from the toolbar";
            this.removeToolStripMenuItem1.Click += new System.EventHandler(this.removeToolStripMenuItem1_Click);
            // 
            // StatusLabel
            // 
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(12, 17);
            this.StatusLabel.Text = "";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.subMenuGoDownloading,
            this.StatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 543);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip1.Size = new System.Drawing.Size(769, 22);
            this.statusStrip1.TabIndex = 12;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // subMenuGoDownloading
            // 
            this.subMenuGoDownloading.Image = ((System.Drawing.Image)(resources.GetObject("subMenuGoDownloading.Image")));
            this.subMenuGoDownloading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.subMenuGoDownloading.Name = "subMenuGoDownloading";
            this.subMenuGoDownloading.Size = new System.Drawing.Size(29, 20);
            this.subMenuGoDownloading.ToolTipText = "Waiting operations";
            this.subMenuGoDownloading.Visible = false;
            this.subMenuGoDownloading.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.subMenuGoDownloading_DropDownItemClicked);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // licenseWorker
            // 
            this.licenseWorker.WorkerReportsProgress = true;
            this.licenseWorker.WorkerSupportsCancellation = true;
            this.licenseWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.licenseWorker_DoWork);
            this.licenseWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.licenseWorker_RunWorkerCompleted);
            // 
            // searcheForUpdatesWorker
            // 
            this.searcheForUpdatesWorker.WorkerReportsProgress = true;
            this.searcheForUpdatesWorker.WorkerSupportsCancellation = true;
            this.searcheForUpdatesWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.searcheForUpdatesWorker_DoWork);
            this.searcheForUpdatesWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.searcheForUpdatesWorker_RunWorkerCompleted);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(769, 565);
            this.Controls.Add(this.TabItemsHolder);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AdminYourTube";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.TabControl.ResumeLayout(false);
            this.TabControl.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.PinnedButtonContext.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Signature that SetStatusText uses to call itself again through Invoke.
        /// </summary>
        private delegate void StringImageDelegate(string Text, Image image);
    }
}
