/*
 * Lets the user pick a file, several files or a folder from the places the caller assigns to
 * Places, and leaves the choice in the current place's descriptor and item names. Every navigation
 * first changes CurrentPlace.CurrentLocationDescriptor or the current machine name, and then calls
 * RedrawPlace. RedrawPlace rebuilds, in order, the drop-down tree of machines, data sources and
 * folders, the filter combo, the item list and the status bar. Most handlers share the
 * _IsRedrawing flag and return at once while it is set, so the events raised while controls are
 * refilled do not start a second navigation. Places must be set before Load or Activated runs.
 * openButton_Click reads the mode, the focused control, the selection and the typed name, and
 * closes with OK through OpenFileAndClose when the place's existence checks pass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Controls.Properties;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Services;
using Elvizo.IXNEDEX.SAL;
using Elvizo.IXNEDEX.SAL.DataTypes;
using log4net;
using System.Linq;
using UltraTreeNode = Infragistics.Win.UltraWinTree.UltraTreeNode;
using UltraGridRow = Infragistics.Win.UltraWinGrid.UltraGridRow;
using FileServerConnection = Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Services.FileServerConnection;

namespace Elvizo.IXNEDEX.Controls.FileBrowser
{
    /// <summary>
    /// Open file form for selecting files in specific places.
    /// </summary>
    public class OpenFileForm : ThemeForm
    {
        #region Variables

        /// <summary>
        /// Shared logger for the whole form. Listing, machine and tree errors are logged here and
        /// then shown to the user in message boxes, not rethrown.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(OpenFileForm));

        /// <summary>
        /// This is a plain re-entrancy flag on the UI thread, not a thread lock. RedrawPlace and
        /// filenameTextBox_AfterExitEditMode set it, and the control handlers test it first.
        /// </summary>
        bool _IsRedrawing = true;//lock object

        /// <summary>
        /// Keys are IPlace objects and values are boxed bools. The Places setter adds each place as
        /// false, OpenFileForm_Load sets true for places whose settings it reloads, and RedrawPlace
        /// sets false again. Lookups are unboxed with (bool), so CurrentPlace must be one of the
        /// objects passed to Places.
        /// </summary>
        readonly Hashtable suppressNavigationWarningHash = new Hashtable();//when the form opens, we dont want to show navigation warning
        /// <summary>
        /// Compared with a place's CurrentMachineName in OpenFileForm_Load to decide whether that
        /// place's saved settings are reloaded.
        /// </summary>
        private const string MY_COMPUTER = "My Computer";
        /// <summary>
        /// Manifest resource name for the up-folder button image. The constructor reads it from the
        /// executing assembly.
        /// </summary>
        private const string ICON_FOLDERUPBUTTON = "Elvizo.IXNEDEX.Controls.Images.folder_out.png";
        /// <summary>
        /// Indexes into imageList1, which the tree nodes' LeftImages, the list view's
        /// SmallImageList and dataSourceTextEditor all share. The designer code fills imageList1
        /// with six images, so indexes 0 to 5 are in range.
        /// </summary>
        private const int ICON_FOLDER = 0;
        private const int ICON_DATASOURCE = 2;
        private const int ICON_FILE = 3;
        private const int ICON_MACHINE = 5;

        #endregion

        #region Constructor

        /// <summary>
        /// Basic Open File Form
        /// </summary>
        public OpenFileForm()
        {
            // Must run first, because every following line uses a control that InitializeComponent
            // creates.
            InitializeComponent();

            this.Icon = Elvizo.IXNEDEX.Utilities.ImageManager.GetAppIcon();
            // Wired here rather than in the designer code. This handler is what copies selected
            // file names into filenameTextBox.
            dataItemsListView.SelectedIndexChanged += new EventHandler(dataItemsListView_SelectedIndexChanged);

            // A click on a place only sets its item to checked. The place change itself runs in
            // PlacesBar_ItemCheckStateChanged, which InitializeComponent wires.
            PlacesBar.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(PlacesBar_ItemClick);

            // The image comes from an embedded resource. If the resource name does not match, the
            // stream is null.
            Stream str = Assembly.GetExecutingAssembly().GetManifestResourceStream(ICON_FOLDERUPBUTTON);
            folderUpButton.Appearance.Image = Image.FromStream(str);
            // The fixed 24 by 24 size is set after the image, overriding the size from the
            // designer resources.
            folderUpButton.Width = 24;
            folderUpButton.Height = 24;

            // The editor only displays the current data source or folder name. It is changed
            // through the drop-down tree, never by typing.
            this.dataSourceTextEditor.ReadOnly = true;

            // The Load handler restores saved settings and performs the first RedrawPlace. That
            // redraw is what clears the initial true value of _IsRedrawing.
            this.Load += new System.EventHandler(this.OpenFileForm_Load);
            // Closing the editor's drop-down button hides the tree it hosts.
            this.dataSourceTextEditor.AfterEditorButtonCloseUp += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.dataSourceTextEditor_AfterEditorButtonCloseUp);
            this.dataSourceTextEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataSourceTextEditor_KeyDown);

            // The tree key handlers track whether Up or Down is held. AfterSelect uses that to
            // tell arrow-key browsing apart from a click.
            this.DatasourceTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DatasourceTreeView_KeyDown);
            this.DatasourceTreeView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DatasourceTreeView_KeyUp);
            this.DatasourceTreeView.Leave += new System.EventHandler(this.DatasourceTreeView_Leave);
            this.DatasourceTreeView.BeforeSelect += new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(this.DatasourceTreeView_BeforeSelect);
            this.DatasourceTreeView.MouseLeave += new System.EventHandler(this.DatasourceTreeView_MouseLeave);
            this.DatasourceTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DatasourceTreeView_KeyDown);
            this.DatasourceTreeView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DatasourceTreeView_KeyUp);
            this.DatasourceTreeView.Leave += new System.EventHandler(this.DatasourceTreeView_Leave);
            this.DatasourceTreeView.BeforeSelect += new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(this.DatasourceTreeView_BeforeSelect);

            // One sorter lives for the whole form. It remembers the last sorted column name and
            // direction between column clicks, which dataItemsListView_ColumnClick relies on to
            // toggle the order.
            listViewColumnSorter = new ListViewColumnSorter();

            // Read once when the form is built. IsCurrentPlaceMount uses this value on every check
            // that follows.
            this.MountsEnabled = ServiceFacade.Instance.LocalSystemService.MountsEnabled;
        }

        #endregion

        /// <summary>
        /// Runs on every activation, not only the first. It makes sure a place is current before
        /// the base class raises Activated.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            // Places is a required input. An unset or empty array stops the dialog here with the
            // resource message.
            if (Places == null || Places.Length == 0)
            {
                throw new Exception(Resources.BrowserPlacesNotSetError);
            }
            if (CurrentPlace == null)
            {
                // Going through the property setter also checks the matching button in PlacesBar.
                CurrentPlace = Places[0];
            }

            base.OnActivated(e);

            // Focusing the list when an item name is remembered lets Enter open it straight away.
            if (CurrentPlace.CurrentDataItemName.Trim().Length > 0)
            {
                dataItemsListView.Focus();
            }
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed when disposing is true. The handler removals
            // below run on both paths.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // Each -= builds a delegate from the same method as the matching +=, so it removes
            // that subscription.
            dataItemsListView.SelectedIndexChanged -= new EventHandler(dataItemsListView_SelectedIndexChanged);
            PlacesBar.ItemClick -= new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(PlacesBar_ItemClick);
            Load -= new System.EventHandler(this.OpenFileForm_Load);
            dataSourceTextEditor.AfterEditorButtonCloseUp -= new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(dataSourceTextEditor_AfterEditorButtonCloseUp);
            DatasourceTreeView.MouseLeave -= new System.EventHandler(DatasourceTreeView_MouseLeave);
            DatasourceTreeView.KeyDown -= new System.Windows.Forms.KeyEventHandler(DatasourceTreeView_KeyDown);
            DatasourceTreeView.KeyUp -= new System.Windows.Forms.KeyEventHandler(DatasourceTreeView_KeyUp);
            DatasourceTreeView.Leave -= new System.EventHandler(DatasourceTreeView_Leave);
            DatasourceTreeView.BeforeSelect -= new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(DatasourceTreeView_BeforeSelect);
            DatasourceTreeView.AfterSelect -= new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(DatasourceTreeView_AfterSelect);

            dataItemsListView.ItemActivate -= new EventHandler(dataItemsListView_ItemActivate);
            dataItemsListView.DoubleClick -= new EventHandler(dataItemsListView_DoubleClick);
            dataItemsListView.ItemCheck -= new ItemCheckEventHandler(dataItemsListView_ItemCheck);

            folderUpButton.Click -= new EventHandler(folderUpButton_Click);

            filenameTextBox.AfterExitEditMode -= new EventHandler(filenameTextBox_AfterExitEditMode);
            filenameTextBox.AfterEnterEditMode -= new EventHandler(filenameTextBox_AfterEnterEditMode);
            filenameTextBox.ValueChanged -= new EventHandler(filenameTextBox_ValueChanged);
            cancelButton.Click -= new EventHandler(cancelButton_Click);
            openButton.Click -= new EventHandler(openButton_Click);
            dataSourceTextEditor.BeforeEditorButtonDropDown -= new Infragistics.Win.UltraWinEditors.BeforeEditorButtonDropDownEventHandler(dataSourceTextEditor_BeforeEditorButtonDropDown);
            dataSourceTextEditor.Click -= new EventHandler(dataSourceTextEditor_Click);
            dataSourceTextEditor.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.dataSourceTextEditor_KeyDown);
            fileTypeComboBox.ValueChanged -= new EventHandler(fileTypeComboBox_ValueChanged);
            PlacesBar.ItemCheckStateChanged -= new Infragistics.Win.UltraWinExplorerBar.ItemCheckStateChangedEventHandler(PlacesBar_ItemCheckStateChanged);

            // Clear everything out so that we can reinit it in RedrawPlace
            if (disposing) dataItemsListView.Clear();

            // The base form disposes its child controls after the handlers are detached.
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Supplies the large images for the PlacesBar items that the designer creates. Items built
        /// by the Places setter use each place's own Icon.
        /// </summary>
        private System.Windows.Forms.ImageList imageList2;
        public System.Windows.Forms.ToolTip toolTipDirectory;
        private ListViewColumnSorter listViewColumnSorter;

        #region Properties

        /// <summary>
        /// When true, the open modes are labelled Open and their paths check that the file exists.
        /// When false, they are labelled Select and only the folder path is checked.
        /// </summary>
        private bool _CheckFileExists;
        /// <summary>
        /// check for the existence of the file
        /// </summary>
        public bool CheckFileExists
        {
            get
            {
                return _CheckFileExists;
            }
            set
            {
                _CheckFileExists = value;
                // The captions are refreshed from both this setter and OpenOrSaveMode, so the two
                // properties can be set in either order.
                SetOpenButtonText();
            }
        }

        private string _Path = string.Empty;

        /// <summary>
        /// default path for the open file form
        /// </summary>
        public string Path
        {
            set
            {
                _Path = value;
            }
        }


        private string _Host = string.Empty;


        /// <summary>
        /// The Host property allows Path's to use host://file-service prefixes
        /// </summary>
        public string Host
        {
            get
            {
                return _Host;
            }
            set
            {
                _Host = value;
            }
        }

        /// <summary>
        /// When specifying a remote server to use, we can also
        /// specify a port value. The value is only used when there is
        /// a host value set, otherwise it is ignored
        /// </summary>
        /// <value>The port.</value>
        public int Port { get; set; }

        /// <summary>
        /// When true, a name that contains wildcards may close the dialog without a matching file,
        /// and RedrawListView shows the pattern in the name box.
        /// </summary>
        private bool allowWildCardChars;
        public bool AllowWildCardChars
        {
            get
            {
                return allowWildCardChars;
            }
            set
            {
                allowWildCardChars = value;
            }
        }

        /// <summary>
        /// The deepest tree node for the current location. It is the machine node, then its data
        /// source node, then the last folder node when one exists, and dataSourceTextEditor shows
        /// its text and image.
        /// </summary>
        public UltraTreeNode CurrentFolderLeafNode { get; set; }
        /// <summary>
        /// The data source node whose name or mount path matches the current drive.
        /// SetCurrentDataSourceNode sets it to null when nothing matches.
        /// </summary>
        public UltraTreeNode CurrentDataSourceNode { get; set; }
        public UltraTreeNode CurrentNode { get; set; }

        /// <summary>
        /// Picks the button caption and window title from the mode and _CheckFileExists. For
        /// example, OpenSingle with _CheckFileExists false gives SelectText and SelectFileText. The
        /// default branch sets only the button text and leaves the title unchanged.
        /// </summary>
        private void SetOpenButtonText()
        {
            switch (_OpenOrSaveMode)
            {
                case OpenOrSaveType.OpenSingle:
                case OpenOrSaveType.OpenMultiple:
                    if (_CheckFileExists)
                    {
                        openButton.Text = Resources.OpenText;
                        this.Text = Resources.OpenFileText;
                    }
                    else
                    {
                        openButton.Text = Resources.SelectText;
                        this.Text = Resources.SelectFileText;
                    }
                    break;
                case OpenOrSaveType.Save:
                    openButton.Text = Resources.SaveText;
                    this.Text = Resources.SaveFileText;
                    break;
                // Folder mode also relabels the name box, because DisplayPath puts the full folder
                // path into it.
                case OpenOrSaveType.OpenDirectory:
                    openButton.Text = Resources.SelectText;
                    this.Text = Resources.SelectFolderText;
                    this.filenameLabel.Text = Resources.FolderNameText;
                    break;
                default:
                    openButton.Text = Resources.SaveText;
                    break;
            }
        }

        /// <summary>
        /// The dialog mode. It steers captions, the filter visibility, list filtering and each
        /// branch of openButton_Click.
        /// </summary>
        private OpenOrSaveType _OpenOrSaveMode;
        public OpenOrSaveType OpenOrSaveMode
        {
            get
            {
                return _OpenOrSaveMode;
            }
            set
            {
                _OpenOrSaveMode = value;
                SetOpenButtonText();
                // MultiSelect is only ever set to true here. The designer sets it to false, so the
                // other modes keep single selection.
                if (value == OpenOrSaveType.OpenMultiple)
                {
                    this.dataItemsListView.MultiSelect = true;
                }
            }
        }

        /// <summary>
        /// Gates the mount handling. While it is false, IsCurrentPlaceMount is false and data
        /// sources are matched by name only.
        /// </summary>
        public bool MountsEnabled { get; set; }

        private IPlace[] _Places;
        public IPlace[] Places
        {
            get
            {
                return _Places;
            }
            // Replaces the bar's groups with one new group holding a state button per place, in
            // array order. Each item's Tag holds the place, and the handlers read it back.
            set
            {
                _Places = value;
                // This also removes the two items that the designer code adds, so only the places
                // given here are shown.
                PlacesBar.Groups.Clear();
                var group = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
                PlacesBar.Groups.Add(group);
                foreach (IPlace place in _Places)
                {
                    Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem item = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem()
                    {Key = place.PlaceTitle, Text = place.PlaceTitle, Tag = place};
                    item.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.StateButton;
                    item.Settings.AppearancesLarge.Appearance.Image = place.Icon;
                    group.Items.Add(item);
                    // Each place gets a flag that starts out false. Because this uses Add, setting
                    // Places twice with the same place object throws on the duplicate key.
                    suppressNavigationWarningHash.Add(place, false);
                }
            }
        }
        private IPlace _CurrentPlace;
        public IPlace CurrentPlace
        {
            get
            {
                return _CurrentPlace;
            }
            // Only the button states are synchronised here. Nothing is redrawn, so
            // ChangeCurrentPlace is the path that also refreshes the view. The value must not be
            // null, because its PlaceTitle is read, and the bar must hold at least one group.
            set
            {
                // The field is assigned before the loop. Setting item.Checked below raises
                // PlacesBar_ItemCheckStateChanged, which then sees Tag equal to CurrentPlace and
                // returns instead of switching places again.
                _CurrentPlace = value;
                // Matching is by title, since titles are the item keys. Places sharing a title
                // would clash when they are added to the bar.
                foreach (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem item in PlacesBar.Groups[0].Items)
                {
                    if (item.Key == _CurrentPlace.PlaceTitle)
                    {
                        if (item.Checked == false)
                        {
                            item.Checked = true;
                        }
                    }
                    else
                    {
                        if (item.Checked == true)
                        {
                            item.Checked = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Used when the user picks another place. The place is made current first, and then the
        /// whole dialog is rebuilt for it.
        /// </summary>
        private void ChangeCurrentPlace(IPlace place)
        {
            CurrentPlace = place;
            RedrawPlace();
        }

        #endregion

        #region Controls
        /// <summary>
        /// Lists the current folder's contents, or the data sources at the root. Each row's Tag is
        /// a BrowserDataItem, and the selection, activation and sort handlers read it back.
        /// </summary>
        protected ListView dataItemsListView;
        protected Button folderUpButton;
        /// <summary>
        /// Filename text box
        /// </summary>
        protected TextEditor filenameTextBox;

        /// <summary>
        /// Cancel Selection Button
        /// </summary>
        protected Button cancelButton;

        /// <summary>
        /// Open the selected file
        /// </summary>
        protected Button openButton;

        /// <summary>
        /// label for the filename text box
        /// </summary>
        protected Label filenameLabel;

        /// <summary>
        /// The caption beside dataSourceTextEditor. Its text comes from the designer resources.
        /// </summary>
        protected Label lookinLabel;

        /// <summary>
        /// label for the pathname 
        /// </summary>
        protected Label pathnameLabel;

        /// <summary>
        /// Its rows are built from CurrentPlace.AvailableFilters in RedrawFilter. Its Value is read
        /// back as the filter string.
        /// </summary>
        protected ComboBox fileTypeComboBox;

        /// <summary>
        /// Label for the fileType
        /// </summary>
        protected Label fileTypeLabel;
        /// <summary>
        /// One state button per place. Only one can be checked at a time, because the check style
        /// is exclusive within the group.
        /// </summary>
        protected Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar PlacesBar;
        /// <summary>
        /// The drop-down tree that dataSourceTextEditor's button hosts. Level 0 is the place, level
        /// 1 the machines, level 2 the data sources and deeper levels the folders, and each node's
        /// Tag is a LocationDescriptor.
        /// </summary>
        protected TreeView DatasourceTreeView;
        /// <summary>
        /// A read-only editor that shows the current folder or data source name and opens the tree.
        /// </summary>
        protected TextEditor dataSourceTextEditor;
        /// <summary>
        /// The shared small icon list that the ICON_ constants index into.
        /// </summary>
        public ImageList imageList1;
        /// <summary>
        /// Has two panels keyed "Path" and "Machine", which DisplayPath fills by key.
        /// </summary>
        private StatusBar statusBar1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        #endregion

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode2 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode3 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode4 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode5 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode6 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.Override override2 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode7 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenFileForm));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarElvizo = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();

            this.DatasourceTreeView = new TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dataItemsListView = new ListView();
            this.folderUpButton = new Button();
            this.filenameTextBox = new TextEditor();
            this.cancelButton = new Button();
            this.openButton = new Button();
            this.filenameLabel = new Label();
            this.lookinLabel = new Label();
            this.dataSourceTextEditor = new TextEditor();
            this.pathnameLabel = new Label();
            this.fileTypeComboBox = new ComboBox();
            this.fileTypeLabel = new Label();
            this.PlacesBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.toolTipDirectory = new System.Windows.Forms.ToolTip(this.components);
            this.statusBar1 = new StatusBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            
            ((System.ComponentModel.ISupportInitialize)(this.DatasourceTreeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filenameTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSourceTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileTypeComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlacesBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBar1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
           
            // 
            // DatasourceTreeView
            //
            this.DatasourceTreeView.FullRowSelect = true;
            this.DatasourceTreeView.ImageList = this.imageList1;
            this.DatasourceTreeView.ImageTransparentColor = System.Drawing.Color.Magenta;
            resources.ApplyResources(this.DatasourceTreeView, "DatasourceTreeView");
            this.DatasourceTreeView.Name = "DatasourceTreeView";
            ultraTreeNode1.LeftImages.Add(resources.GetObject("ultraTreeNode1.LeftImages"));
            ultraTreeNode2.LeftImages.Add(resources.GetObject("ultraTreeNode2.LeftImages"));
            ultraTreeNode3.LeftImages.Add(resources.GetObject("ultraTreeNode3.LeftImages"));
            ultraTreeNode5.LeftImages.Add(resources.GetObject("ultraTreeNode5.LeftImages"));
            ultraTreeNode6.LeftImages.Add(resources.GetObject("ultraTreeNode6.LeftImages"));
            resources.ApplyResources(ultraTreeNode6, "ultraTreeNode6");
            ultraTreeNode6.ForceApplyResources = "";
            ultraTreeNode5.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode6});
            resources.ApplyResources(ultraTreeNode5, "ultraTreeNode5");
            ultraTreeNode5.ForceApplyResources = "";
            ultraTreeNode4.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode5});
            resources.ApplyResources(ultraTreeNode4, "ultraTreeNode4");
            ultraTreeNode4.ForceApplyResources = "";
            ultraTreeNode3.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode4});
            override1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Never;
            ultraTreeNode3.Override = override1;
            resources.ApplyResources(ultraTreeNode3, "ultraTreeNode3");
            ultraTreeNode3.ForceApplyResources = "";
            ultraTreeNode2.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode3});
            override2.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Never;
            ultraTreeNode2.Override = override2;
            resources.ApplyResources(ultraTreeNode2, "ultraTreeNode2");
            ultraTreeNode2.ForceApplyResources = "";
            resources.ApplyResources(ultraTreeNode7, "ultraTreeNode7");
            ultraTreeNode7.ForceApplyResources = "";
            ultraTreeNode1.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode2,
            ultraTreeNode7});
            resources.ApplyResources(ultraTreeNode1, "ultraTreeNode1");
            ultraTreeNode1.ForceApplyResources = "";
            this.DatasourceTreeView.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode1});
            this.DatasourceTreeView.ShowLines = false;
            this.DatasourceTreeView.ShowRootLines = false;
            this.DatasourceTreeView.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.DatasourceTreeView.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.DatasourceTreeView.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.DatasourceTreeView_AfterSelect);
            // 
            // imageList1
            // 
            if (resources.GetObject("imageList1.ImageStream") is System.Windows.Forms.ImageListStreamer stream1) this.imageList1.ImageStream = stream1; else for (int i = 0; i < 6; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            //
            // dataItemsListView
            //
            this.tableLayoutPanel1.SetColumnSpan(this.dataItemsListView, 3);
            resources.ApplyResources(this.dataItemsListView, "dataItemsListView");
            this.dataItemsListView.MultiSelect = false;
            this.dataItemsListView.Name = "dataItemsListView";
            this.dataItemsListView.SmallImageList = this.imageList1;
            this.dataItemsListView.UseCompatibleStateImageBehavior = false;
            this.dataItemsListView.View = System.Windows.Forms.View.Details;
            this.dataItemsListView.ColumnClick += new ColumnClickEventHandler(dataItemsListView_ColumnClick);
            this.dataItemsListView.ItemActivate += new EventHandler(dataItemsListView_ItemActivate);
            this.dataItemsListView.ItemCheck += new ItemCheckEventHandler(dataItemsListView_ItemCheck);
            this.dataItemsListView.DoubleClick += new EventHandler(dataItemsListView_DoubleClick);

            //
            // folderUpButton
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.folderUpButton.Appearance = appearance1;
            this.folderUpButton.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.folderUpButton, "folderUpButton");
            this.folderUpButton.Name = "folderUpButton";
            this.folderUpButton.TabStop = false;
            this.folderUpButton.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.folderUpButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.folderUpButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.folderUpButton.Click += new EventHandler(folderUpButton_Click);
            // 
            // filenameTextBox
            // 
            resources.ApplyResources(this.filenameTextBox, "filenameTextBox");
            this.filenameTextBox.Name = "filenameTextBox";
            this.filenameTextBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.filenameTextBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.filenameTextBox.ValueChanged += new EventHandler(filenameTextBox_ValueChanged);
            this.filenameTextBox.AfterEnterEditMode += new EventHandler(filenameTextBox_AfterEnterEditMode);
            this.filenameTextBox.AfterExitEditMode += new System.EventHandler(this.filenameTextBox_AfterExitEditMode);
            // 
            // cancelButton
            // 
            appearance2.BackColor = System.Drawing.SystemColors.Control;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.cancelButton.Appearance = appearance2;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.cancelButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.cancelButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // openButton
            // 
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            this.openButton.Appearance = appearance3;
            resources.ApplyResources(this.openButton, "openButton");
            this.openButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.openButton.Name = "openButton";
            this.openButton.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.openButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.openButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // filenameLabel
            // 
            resources.ApplyResources(this.filenameLabel, "filenameLabel");
            this.filenameLabel.MinimumSize = new System.Drawing.Size(75, 13);
            this.filenameLabel.Name = "filenameLabel";
            // 
            // lookinLabel
            // 
            resources.ApplyResources(this.lookinLabel, "lookinLabel");
            this.lookinLabel.MinimumSize = new System.Drawing.Size(70, 20);
            this.lookinLabel.Name = "lookinLabel";
            // 
            // dataSourceTextEditor
            // 
            dropDownEditorButton1.Control = this.DatasourceTreeView;
            this.dataSourceTextEditor.ButtonsRight.Add(dropDownEditorButton1);
            this.dataSourceTextEditor.ImageList = this.imageList1;
            resources.ApplyResources(this.dataSourceTextEditor, "dataSourceTextEditor");
            this.dataSourceTextEditor.Name = "dataSourceTextEditor";
            this.dataSourceTextEditor.ReadOnly = true;
            this.dataSourceTextEditor.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.dataSourceTextEditor.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.dataSourceTextEditor.BeforeEditorButtonDropDown += new Infragistics.Win.UltraWinEditors.BeforeEditorButtonDropDownEventHandler(this.dataSourceTextEditor_BeforeEditorButtonDropDown);
            this.dataSourceTextEditor.Click += new System.EventHandler(this.dataSourceTextEditor_Click);
            // 
            // pathnameLabel
            // 
            resources.ApplyResources(this.pathnameLabel, "pathnameLabel");
            this.pathnameLabel.Name = "pathnameLabel";
            // 
            // fileTypeComboBox
            // 
            resources.ApplyResources(this.fileTypeComboBox, "fileTypeComboBox");
            this.fileTypeComboBox.DisplayGridLines = false;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.fileTypeComboBox.DisplayLayout.Appearance = appearance4;
            this.fileTypeComboBox.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.fileTypeComboBox.DisplayLayout.Override.CellAppearance = appearance5;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.fileTypeComboBox.DisplayLayout.Override.RowAppearance = appearance6;
            this.fileTypeComboBox.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.fileTypeComboBox.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.fileTypeComboBox.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.fileTypeComboBox.Name = "fileTypeComboBox";
            this.fileTypeComboBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.fileTypeComboBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.fileTypeComboBox.ValueChanged += new System.EventHandler(this.fileTypeComboBox_ValueChanged);
            //
            // fileTypeLabel
            //
            resources.ApplyResources(this.fileTypeLabel, "fileTypeLabel");
            this.fileTypeLabel.MinimumSize = new System.Drawing.Size(75, 13);
            this.fileTypeLabel.Name = "fileTypeLabel";
            //
            //PlacesBar
            //
            this.PlacesBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.PlacesBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.PlacesBar, "PlacesBar");
            ultraExplorerBarItem1.Key = "Local";
            appearance7.Image = 0;
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            resources.ApplyResources(appearance7, "appearance7");
            appearance7.ForceApplyResources = "FontData|";
            ultraExplorerBarItem1.Settings.AppearancesLarge.ActiveAppearance = appearance7;
            appearance8.Image = 0;
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            resources.ApplyResources(appearance8, "appearance8");
            appearance8.ForceApplyResources = "FontData|";
            ultraExplorerBarItem1.Settings.AppearancesLarge.Appearance = appearance8;
            appearance9.Image = 0;
            resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
            resources.ApplyResources(appearance9, "appearance9");
            appearance9.ForceApplyResources = "FontData|";
            ultraExplorerBarItem1.Settings.AppearancesLarge.CheckedAppearance = appearance9;
            appearance10.Image = 0;
            resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
            resources.ApplyResources(appearance10, "appearance10");
            appearance10.ForceApplyResources = "FontData|";
            ultraExplorerBarItem1.Settings.AppearancesLarge.EditAppearance = appearance10;
            appearance11.Image = 0;
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            resources.ApplyResources(appearance11, "appearance11");
            appearance11.ForceApplyResources = "FontData|";
            ultraExplorerBarItem1.Settings.AppearancesLarge.HotTrackAppearance = appearance11;
            ultraExplorerBarItem1.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.StateButton;
            resources.ApplyResources(ultraExplorerBarItem1, "ultraExplorerBarItem1");
            ultraExplorerBarItem1.ForceApplyResources = "";
            ultraExplorerBarItem2.Key = "Remote";
            appearance12.Image = 1;
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            resources.ApplyResources(appearance12, "appearance12");
            appearance12.ForceApplyResources = "FontData|";
            ultraExplorerBarItem2.Settings.AppearancesLarge.Appearance = appearance12;
            ultraExplorerBarItem2.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.StateButton;
            resources.ApplyResources(ultraExplorerBarItem2, "ultraExplorerBarItem2");
            ultraExplorerBarItem2.ForceApplyResources = "";
            ultraExplorerBarElvizo.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1,
            ultraExplorerBarItem2});
            appearance13.BorderColor = System.Drawing.Color.Aqua;
            resources.ApplyResources(appearance13.FontData, "appearance13.FontData");
            resources.ApplyResources(appearance13, "appearance13");
            appearance13.ForceApplyResources = "FontData|";
            ultraExplorerBarElvizo.ItemSettings.AppearancesLarge.CheckedAppearance = appearance13;
            resources.ApplyResources(ultraExplorerBarElvizo, "ultraExplorerBarElvizo");
            ultraExplorerBarElvizo.ForceApplyResources = "";
            this.PlacesBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarElvizo});
            this.PlacesBar.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
            this.PlacesBar.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.PlacesBar.GroupSettings.AllowItemUncheck = Infragistics.Win.DefaultableBoolean.False;
            this.PlacesBar.GroupSettings.BorderStyleItemArea = Infragistics.Win.UIElementBorderStyle.None;
            this.PlacesBar.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.PlacesBar.GroupSettings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
            this.PlacesBar.GroupSettings.MaxLines = 2;
            this.PlacesBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.LargeImagesWithTextBelow;
            this.PlacesBar.GroupSpacing = 0;
            this.PlacesBar.ImageListLarge = this.imageList2;
            this.PlacesBar.ImageSizeLarge = new System.Drawing.Size(48, 48);
            this.PlacesBar.Name = "PlacesBar";
            this.PlacesBar.NavigationCurrentGroupAreaHeaderVisible = false;
            this.PlacesBar.StateButtonCheckStyle = Infragistics.Win.UltraWinExplorerBar.StateButtonCheckStyle.ExclusiveWithinGroup;
            this.PlacesBar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.Listbar;
            this.PlacesBar.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.XP;
            this.PlacesBar.ItemCheckStateChanged += new Infragistics.Win.UltraWinExplorerBar.ItemCheckStateChangedEventHandler(this.PlacesBar_ItemCheckStateChanged);
            // 
            // imageList2
            // 
            if (resources.GetObject("imageList2.ImageStream") is System.Windows.Forms.ImageListStreamer stream2) this.imageList2.ImageStream = stream2; else for (int i = 0; i < 2; i++) this.imageList2.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList2.TransparentColor = System.Drawing.Color.White;
            this.imageList2.Images.SetKeyName(0, "");
            this.imageList2.Images.SetKeyName(1, "");
            // 
            // statusBar1
            // 
            this.statusBar1.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            resources.ApplyResources(this.statusBar1, "statusBar1");
            this.statusBar1.Name = "statusBar1";
            ultraStatusPanel1.Key = "Path";
            ultraStatusPanel1.MinWidth = 401;
            ultraStatusPanel1.Padding = new System.Drawing.Size(10, 0);
            ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            ultraStatusPanel1.Width = 401;
            ultraStatusPanel1.WrapText = Infragistics.Win.DefaultableBoolean.False;
            ultraStatusPanel2.Key = "Machine";
            ultraStatusPanel2.MinWidth = 200;
            ultraStatusPanel2.Padding = new System.Drawing.Size(10, 0);
            ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Fixed;
            ultraStatusPanel2.Width = 200;
            ultraStatusPanel2.WrapText = Infragistics.Win.DefaultableBoolean.False;
            this.statusBar1.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2});
            this.statusBar1.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.statusBar1.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.statusBar1.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Office2007;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.fileTypeLabel, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.filenameTextBox, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.PlacesBar, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dataItemsListView, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.fileTypeComboBox, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.openButton, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.cancelButton, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.filenameLabel, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // OpenFileForm
            // 
            this.AcceptButton = this.openButton;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.DatasourceTreeView);
            this.Controls.Add(this.dataSourceTextEditor);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.folderUpButton);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.pathnameLabel);
            this.Controls.Add(this.lookinLabel);
            this.MinimizeBox = false;
            this.Name = "OpenFileForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.DatasourceTreeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filenameTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSourceTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileTypeComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlacesBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBar1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// show the current directory/machine in the status bar
        /// </summary>
        private void DisplayPath()
        {
            // Needs CurrentPlace and its CurrentServerItem to be set. Both panels are looked up by
            // the keys that the designer code assigns.
            statusBar1.Panels["Machine"].Text = CurrentPlace.CurrentServerItem.DisplayString;
            statusBar1.Panels["Path"].Text = Resources.PathText + " " + PathFormatter.FormatFullPath(CurrentPlace.CurrentLocationDescriptor);

            if (OpenOrSaveMode == OpenOrSaveType.OpenDirectory)
            {
                // In folder mode the name box shows the full current folder path, and that text is
                // what Open acts on.
                filenameTextBox.Text = PathFormatter.FormatFullPath(CurrentPlace.CurrentLocationDescriptor);
            }
            // The up button is disabled at the root because NavigateUpAFolder does nothing there.
            folderUpButton.Enabled = !CurrentPlace.IsAtRootDirectory;
        }

        /// <summary>
        /// Builds the single level-0 node for the place and keys it by the place ID. Its descriptor
        /// has IsRoot set and Path "root", and ActivateTreeItem's final branch makes that
        /// descriptor current when the node is picked.
        /// </summary>
        private UltraTreeNode AddRootNode()
        {

            UltraTreeNode rootPlaceNode = DatasourceTreeView.Nodes.Add(CurrentPlace.PlaceTitle);
            rootPlaceNode.Key = CurrentPlace.ID;
            rootPlaceNode.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Never;
            // Expanded so that the machine nodes added under it are visible without a click.
            rootPlaceNode.Expanded = true;
            LocationDescriptor ld = new LocationDescriptor {
            Path = "root", 
            ServerName = string.Empty, 
            IsDirectory = false, 
            IsDrive = false, 
            IsServer = false, 
            IsLocal = false, 
            IsRoot = true };
            rootPlaceNode.Tag = ld;
            return rootPlaceNode;
        }

        /// <summary>
        /// this is the machines that are available from this place
        /// </summary>
        /// <param name="rootPlaceNode"></param>
        /// <returns></returns>
        private UltraTreeNode AddMachineNodes(UltraTreeNode rootPlaceNode)
        {
            // Returns the machine node to use. That is the one named by CurrentMachineName, or
            // else the first machine. It returns null when the place lists no servers or
            // GetFileServers throws.
            log.Debug("Add machine nodes");
            UltraTreeNode currentMachineNode = null;
            IList fileServers = null;
            try
            {
                fileServers = CurrentPlace.GetFileServers();
            }
            catch (Exception ex)
            {
                // A failure to list servers is logged and treated as an empty list. The method
                // then returns null, and the tree shows only the place node.
                log.Error("Error getting machine names", ex);
            }

            if (fileServers != null && fileServers.Count > 0)
            {
                // The foreach casts each entry to FileServerConnection, so the list must hold only
                // those or null entries. Null entries are skipped.
                foreach (FileServerConnection fsc in fileServers)
                {

                    if (fsc != null)
                    {
                        // The node text is the connection name. The loop below and
                        // ActivateTreeItem compare that text with CurrentMachineName.
                        UltraTreeNode machineNode = new UltraTreeNode(fsc.Name);
                        machineNode.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Never;
                        machineNode.LeftImages.Add(ICON_MACHINE);
                        machineNode.Expanded = true;
                        // A machine descriptor has no path or drive. Picking this node in
                        // ActivateTreeItem clears both.
                        LocationDescriptor ld = new LocationDescriptor
                        {
                            ServerName = fsc.Name,
                            Path = "",
                            IsServer = true,
                            IsFile = false,
                            IsDirectory = false,
                            IsDrive = false,
                        };
                        machineNode.Tag = ld;
                        rootPlaceNode.Nodes.Add(machineNode);
                    }
                }

                // The loop runs at most twice. The first pass looks for the saved machine name,
                // using the first node when no name is saved. If nothing matches, it warns unless
                // warnings are suppressed, clears the name and sets doneLooking. The second pass
                // then adopts the first node's name, or sets found and ends the loop if the place
                // has no nodes.
                bool found = false;
                bool doneLooking = false;
                while (!found)
                {
                    if (doneLooking)
                    {
                        found = true;
                    }
                    foreach (UltraTreeNode node in rootPlaceNode.Nodes)
                    {
                        // Filling an empty name with the current node's text makes that same node
                        // match on this pass. For example, with nodes A and B and no saved name, A
                        // is chosen.
                        if (string.IsNullOrEmpty(CurrentPlace.CurrentMachineName))
                        {
                            CurrentPlace.CurrentMachineName = node.Text;
                        }
                        if (node.Text == CurrentPlace.CurrentMachineName)
                        {
                            currentMachineNode = node;
                            found = true;
                            break;
                        }
                    }
                    if (currentMachineNode == null)
                    {
                        // The warning is skipped for a place whose settings OpenFileForm_Load just
                        // reloaded, because the saved machine may no longer be listed.
                        if (!(bool)suppressNavigationWarningHash[CurrentPlace])
                        {
                            MessageBox.Show(Resources.InvalidMachineErrorMsg, Resources.InvalidMachineTitle, MessageBoxButtons.OK);
                        }
                        doneLooking = true;
                        // Clearing the name is what makes the next pass adopt the first node. For
                        // nodes A and B with saved name C, the first pass warns, and the second
                        // pass sets the name to A.
                        CurrentPlace.CurrentMachineName = string.Empty;
                    }
                }

                // This fallback to the first machine also resets the path and the selected item
                // name, so a stale folder from another machine is not carried over.
                if (currentMachineNode == null && rootPlaceNode.Nodes.Count > 0)
                {
                    currentMachineNode = rootPlaceNode.Nodes[0];
                    CurrentPlace.CurrentMachineName = currentMachineNode.Text;
                    CurrentPlace.CurrentLocationDescriptor.Path = "";
                    CurrentPlace.CurrentDataItemName = string.Empty;
                }
            }
            return currentMachineNode;
        }

        /// <summary>
        /// Rebuilds the data source nodes under the chosen machine from CurrentPlace.DataSources.
        /// It marks the node matching the current drive, grows the folder chain under it and writes
        /// the matching drive back to the descriptor. With no machine node, it only resets
        /// CurrentDataSourceNode.
        /// </summary>
        private void SetCurrentDataSourceNode(UltraTreeNode currentMachineNode)
        {
            UltraTreeNode foundNode = null;
            if (currentMachineNode != null)
            {
                StringCollection dataSources = CurrentPlace.DataSources;
                currentMachineNode.Nodes.Clear();
                if (dataSources != null && dataSources.Count > 0)
                {
                    foreach (string dataSource in dataSources)
                    {
                        if (dataSource != null)
                        {
                            UltraTreeNode dirNode = currentMachineNode.Nodes.Add(dataSource);
                            dirNode.LeftImages.Add(ICON_DATASOURCE);
                            dirNode.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Never;
                            LocationDescriptor ld = new LocationDescriptor
                            {
                                Drive = dataSource,
                                IsDrive = true,
                                IsDirectory = false,
                                IsFile = false,
                                IsLocal = false,
                                IsRoot = false,
                                IsServer = false,
                            };
                            // Each data source node carries the machine's server name, so picking
                            // it in the tree keeps the server.
                            LocationDescriptor mach = currentMachineNode.Tag as LocationDescriptor;
                            if (mach != null)
                            {
                                ld.ServerName = mach.ServerName;
                            }
                            dirNode.Tag = ld;
                            // A drive matches by name, or under mounts by the mount's root path. A
                            // mount named M whose root directory path is P matches a descriptor
                            // whose Drive is P. The loop does not break, so if several match, the
                            // last one wins.
                            if (dataSource == CurrentPlace.CurrentLocationDescriptor.Drive ||
                                (IsCurrentPlaceMount && !string.IsNullOrEmpty(CurrentPlace.CurrentLocationDescriptor.Drive) &&
                                 GetMountDirectory(dataSource).Path == CurrentPlace.CurrentLocationDescriptor.Drive))
                            {
                                foundNode = dirNode;
                                CurrentDataSourceNode = dirNode;
                                CurrentFolderLeafNode = dirNode;
                            }
                        }
                    }
                }
            }
            // Clears any data source node left over from a previous redraw when the current drive
            // is not among this machine's data sources.
            if (foundNode == null)
            {
                CurrentDataSourceNode = null;
            }

            if (CurrentDataSourceNode != null)
            {
                // This may move CurrentFolderLeafNode from the data source node down to the
                // deepest folder.
                PopulateCurrentDataSourceNodeInTree(CurrentDataSourceNode);
                dataSourceTextEditor.Text = CurrentDataSourceNode.Text;
                // LeftImages[0] is the ICON_DATASOURCE image added when the node was built.
                dataSourceTextEditor.Appearance.Image = CurrentDataSourceNode.LeftImages[0];
                // Under mounts, the drive stored on the descriptor is the mount's root directory
                // path, not the name shown in the tree. When no root directory has that name,
                // GetMountDirectory returns an empty RootDirectory.
                CurrentPlace.CurrentLocationDescriptor.Drive = IsCurrentPlaceMount ? GetMountDirectory(CurrentDataSourceNode.Text).Path : CurrentDataSourceNode.Text;
            }
        }

        /// <summary>
        /// Rebuilds the whole tree inside BeginUpdate and EndUpdate, so it repaints once.
        /// AddMachineNodes may change CurrentMachineName, the path and the item name before the
        /// data sources are matched.
        /// </summary>
        private void InitializeDataSources()
        {
            DatasourceTreeView.BeginUpdate();
            CurrentFolderLeafNode = null;
            DatasourceTreeView.Nodes.Clear();
            UltraTreeNode rootPlaceNode = AddRootNode();
            UltraTreeNode currentMachineNode = AddMachineNodes(rootPlaceNode);
            // The machine node is set as the leaf first. SetCurrentDataSourceNode replaces it with
            // the drive node, or with the deepest folder node, when one matches.
            CurrentFolderLeafNode = currentMachineNode;
            SetCurrentDataSourceNode(currentMachineNode);
            if (CurrentFolderLeafNode != null)
            {
                // This overwrites the text that SetCurrentDataSourceNode set. The editor ends up
                // showing the deepest node, for example the last folder name rather than the
                // drive.
                dataSourceTextEditor.Text = CurrentFolderLeafNode.Text;
                // Every node that can become the leaf has a LeftImages entry. Machine, data source
                // and folder nodes each get one when built.
                dataSourceTextEditor.Appearance.Image = CurrentFolderLeafNode.LeftImages[0];
            }
            DatasourceTreeView.EndUpdate();
        }

        private void PopulateCurrentDataSourceNodeInTree(UltraTreeNode node)
        {
            // AfterSelect is detached while the chain of folder nodes is built and selected.
            // Setting currentNode.Selected would otherwise run ActivateTreeItem and RedrawPlace
            // again in the middle of a redraw. It is attached again after the catch block, so an
            // exception still leaves the handler in place.
            DatasourceTreeView.AfterSelect -= new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.DatasourceTreeView_AfterSelect);

            try
            {

                // The chain grows from the given data source node, one child per path element.
                UltraTreeNode currentNode = node;

                // Each relative path element becomes one child under the previous node, and each
                // node carries the cumulative path. For the elements "a", "b", the node paths are
                // PATH_SEPARATOR + "a", then PATH_SEPARATOR + "a" + PATH_SEPARATOR + "b".
                IList relPathElems = CurrentPlace.CurrentLocationDescriptor.DataSourceRelativePathElements;
                StringBuilder sb = new StringBuilder(string.Empty);
                foreach (string relPath in relPathElems)
                {
                    UltraTreeNode newNode = new UltraTreeNode { Text = relPath };
                    newNode.LeftImages.Add(ICON_FOLDER);
                    // A fresh Guid is used as the key so that folders with the same name at
                    // different depths do not clash in the tree's key collection.
                    newNode.Key = Guid.NewGuid().ToString();
                    currentNode.Nodes.Add(newNode);

                    sb.Append(LocationDescriptor.PATH_SEPARATOR);
                    sb.Append(relPath);

                    // Each folder node gets its own descriptor with the drive, server and
                    // cumulative path. Picking it in ActivateTreeItem then needs no path
                    // arithmetic.
                    LocationDescriptor ld = 
                        new LocationDescriptor {
                            Drive = CurrentPlace.CurrentLocationDescriptor.Drive, 
                            IsDirectory = true, 
                            Path = sb.ToString(), 
                            ServerName = CurrentPlace.CurrentLocationDescriptor.ServerName };
                    newNode.Tag = ld;
                    currentNode = newNode;
                }
                // ExpandAll opens the whole chain so the selected deepest folder is visible.
                node.ExpandAll();
                currentNode.Selected = true;
                // With no path elements, the leaf is the data source node itself, and that node is
                // the one selected.
                CurrentFolderLeafNode = currentNode;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // The failure message comes from the place and is muted only during a first redraw
                // after settings were reloaded.
                if ((bool)suppressNavigationWarningHash[CurrentPlace] == false)
                {
                    MessageBox.Show(CurrentPlace.InvalidDatasourceMessage);
                }
            }

            DatasourceTreeView.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.DatasourceTreeView_AfterSelect);

        }

        private void RedrawFilter()
        {
            // In folder mode there is nothing to filter, and the name box is filled by
            // DisplayPath, so it is disabled rather than typed into.
            if (OpenOrSaveMode == OpenOrSaveType.OpenDirectory)
            {
                fileTypeLabel.Visible = false;
                fileTypeComboBox.Visible = false;
                filenameTextBox.Enabled = false;
                return;
            }

            // The previous selection is read before Clear so it can be restored after sorting.
            // Rows are first marked by list position, but Sort reorders them, so the second loop
            // re-selects by the first cell's text.
            string selectedFilter = fileTypeComboBox.Value as string;
            fileTypeComboBox.Clear();
            // A place that cannot filter hides both controls. The rows were already cleared above,
            // so no stale filters remain.
            if (CurrentPlace.CanFilter)
            {
                fileTypeLabel.Visible = true;
                fileTypeComboBox.Visible = true;

                // x follows the insertion order, so it indexes the row just added before Sort
                // reorders the rows.
                int x = 0;
                foreach (string filter in CurrentPlace.AvailableFilters.Keys)
                {
                    fileTypeComboBox.AddItem(filter, CurrentPlace.AvailableFilters[filter]);
                    if (filter == CurrentPlace.CurrentFilter)
                    {
                        fileTypeComboBox.Rows[x].Selected = true;
                    }
                    x++;
                }
                fileTypeComboBox.Sort(SortOrder.Ascending);
                foreach (UltraGridRow row in fileTypeComboBox.Rows)
                {
                    if (row.Cells.Count > 0 && row.Cells[0].Text == selectedFilter)
                    {
                        row.Selected = true;
                        break;
                    }
                }
            }
            else
            {
                fileTypeLabel.Visible = false;
                fileTypeComboBox.Visible = false;
            }
        }

        private void RedrawListView()
        {
            // ListView.Clear removes both the rows and the column headers, so each listing adds
            // its own headers.
            dataItemsListView.Clear();
            dataItemsListView.Columns.Clear();
            
            // With no place, the list is left empty and the method stops.
            if (CurrentPlace == null)
            {
                return;
            }
            BrowserDataItem[] items = null;
            try
            {
                // At the root the data sources are listed instead of folder contents, and the
                // method returns before the column headers and invalidation below.
                if (CurrentPlace.IsAtRootDirectory)
                {
                    PopulateRootDirectory();
                    return;
                }
                else
                {
                    // Any exception from the listing lands in one of the two catch blocks below. A
                    // missing file or path then sends the view back to the machine root.
                    items = CurrentPlace.GetCurrentFolderContents();
                }
            }
            //in the file browser, pops up the incorrect error message when a files doesn't exist on a server
            catch (FileNotFoundException ex)
            {
                MessageBox.Show(CurrentPlace.FileNotFoundMessage);
                log.Error("Error browsing path:", ex);
                dataItemsListView.Invalidate(true);
                this.Invalidate(true);
                // On a failed listing the view falls back to the root of the current machine.
                // Execution then continues with items still null, so no file rows are added.
                NavigateToRoot();
            }
            catch (Exception ex)
            {
                
                // Every error other than FileNotFoundException is shown with the place's
                // path-not-found message.
                MessageBox.Show(CurrentPlace.PathNotFoundMessage);
                log.Error("Error browsing path:", ex);
                dataItemsListView.Invalidate(true);
                this.Invalidate(true);
                NavigateToRoot();
            }

            // An empty folder gets no rows and no column headers.
            if (items != null && items.Length > 0)
            {
                dataItemsListView.Columns.Add(Resources.FileNameColumn, 300, HorizontalAlignment.Left);
                dataItemsListView.Columns.Add(Resources.SizeColumn, 60, HorizontalAlignment.Left);
                dataItemsListView.Columns.Add(Resources.DateModifiedColumn, 100, HorizontalAlignment.Left);

                foreach (BrowserDataItem dataI in items)
                {
                    // Types not named in the switch, such as Mount, keep index 0, which is the
                    // ICON_FOLDER image.
                    int imageIndex = 0;

                    // In folder mode, files are skipped entirely, so only folders, data sources
                    // and machines are listed.
                    if (!(OpenOrSaveMode == OpenOrSaveType.OpenDirectory && dataI.Type == BrowserDataItem.itemType.File))
                    {
                        switch (dataI.Type)
                        {
                            case BrowserDataItem.itemType.DataSource:
                                imageIndex = ICON_DATASOURCE;
                                break;
                            case BrowserDataItem.itemType.File:
                                imageIndex = ICON_FILE;
                                break;
                            case BrowserDataItem.itemType.Folder:
                                imageIndex = ICON_FOLDER;
                                break;
                            case BrowserDataItem.itemType.Machine:
                                imageIndex = ICON_MACHINE;
                                break;
                        }
                        // Name, Size and DateModified are wrapped values read through Value. Size
                        // and date are shown with their default ToString formatting.
                        ListViewItem item = new ListViewItem(dataI.Name.Value, imageIndex);
                        item.SubItems.Add(dataI.Size.Value.ToString());
                        item.SubItems.Add(dataI.DateModified.Value.ToString());
                        // The activation, selection, check and sort handlers read this
                        // BrowserDataItem back.
                        item.Tag = dataI;
                        dataItemsListView.Items.Add(item);

                        // we are going to check if it's a match. if so, wer're going to check if the file exists.
                        // if it exists, we select it, else, we blank out the selected item.
                        if (dataI.Name.Value.ToUpper() == CurrentPlace.CurrentDataItemName.ToUpper())
                        {
                            // The match ignores case. When the place confirms the file, the stored
                            // name takes the listed spelling, so a saved "REPORT.TXT" listed as
                            // "report.txt" becomes "report.txt" and the exact comparison below
                            // selects that row.
                            if (CurrentPlace.DoesFileExist())
                            {
                                CurrentPlace.CurrentDataItemName = dataI.Name.Value;
                            }
                            else if (CheckFileExists)
                            {
                                if ((bool)suppressNavigationWarningHash[CurrentPlace] == false)
                                {
                                    MessageBox.Show(CurrentPlace.FileNotFoundMessage, Resources.FileNotFoundTitle, MessageBoxButtons.OK);
                                }
                                // Blanking the name ensures no row matches below and the name box
                                // is not filled with a missing file.
                                CurrentPlace.CurrentDataItemName = string.Empty;
                            }
                        }

                        // check if the thing we're actually on is the selected item and update the text
                        if (dataI.Name.Value == CurrentPlace.CurrentDataItemName)
                        {
                            // The remembered item is preselected and focused, so Enter or Open
                            // acts on it straight away.
                            filenameTextBox.Text = dataI.Name.Value;
                            dataItemsListView.Focus();
                            item.Selected = true;
                            item.Focused = true;
                        }
                        else
                        {
                            // With wildcards allowed, the pattern itself stays visible in the name
                            // box even though no row matches it.
                            if (allowWildCardChars && CurrentPlace.ContainsWildcards())
                            {
                                filenameTextBox.Text = CurrentPlace.CurrentDataItemName;
                            }
                        }
                    }
                }

            }

            

            // Repaints the list and the form after the rows change.
            dataItemsListView.Invalidate(true);
            this.Invalidate(true);
        }

        /// <summary>
        /// Called from RedrawListView's catch blocks, so it runs inside RedrawPlace while
        /// _IsRedrawing is still true. After it returns, RedrawPlace continues to DisplayPath with
        /// the cleared path.
        /// </summary>
        private void NavigateToRoot()
        {
            // Adds the one-column data source listing to the already cleared list.
            PopulateRootDirectory();
            // The path and drive are cleared after the root listing, so InitializeDataSources
            // rebuilds the tree with no drive selected.
            CurrentPlace.CurrentLocationDescriptor.Path = string.Empty;
            CurrentPlace.CurrentLocationDescriptor.Drive = string.Empty;
            InitializeDataSources();
        }

        /// <summary>
        /// Lists one row per data source of the place. Each row is tagged as a Mount or a
        /// DataSource with IsDirectory false, so ActivateDataItem takes its data source or mount
        /// branch for these rows.
        /// </summary>
        private void PopulateRootDirectory()
        {
            StringCollection dataSources = CurrentPlace.DataSources;
            // At the root the server name is taken from the chosen machine, because the list then
            // shows that machine's data sources.
            CurrentPlace.CurrentLocationDescriptor.ServerName = CurrentPlace.CurrentMachineName;

            if (dataSources != null && dataSources.Count > 0)
            {
                // The single column header, whose text the column sorter sees when this listing is
                // sorted.
                dataItemsListView.Columns.Add(Resources.DriveOrShareText, 100, HorizontalAlignment.Left);

                foreach (string dataSource in dataSources)
                {
                    BrowserDataItem bdi = new BrowserDataItem
                    {
                        Name = new StringDataItem { Value = dataSource },
                        IsDirectory = false,
                        Type = IsCurrentPlaceMount ? BrowserDataItem.itemType.Mount : BrowserDataItem.itemType.DataSource
                    };

                    ListViewItem item = new ListViewItem(dataSource, ICON_DATASOURCE);
                    item.Tag = bdi;
                    dataItemsListView.Items.Add(item);
                }
            }
        }

        private bool IsCurrentPlaceMount
        {
            get
            {
                // True only when mounts are enabled, the place is a RemoteFilePlace and its
                // machine name equals the machine name of a new EnterpriseServerRemoteFilePlace
                // built from the file server service. A new place object is built on every read,
                // so this runs once per data source in PopulateRootDirectory.
                return MountsEnabled && 
                        (CurrentPlace as RemoteFilePlace != null &&
                        ((RemoteFilePlace)CurrentPlace).CurrentMachineName == new EnterpriseServerRemoteFilePlace(FileServerServiceFactory.Instance.FileServerService).CurrentMachineName);
            }
        }

        /// <summary>
        /// InitializeDataSources runs first because it can rewrite the machine name, drive and
        /// path. RedrawFilter, RedrawListView and DisplayPath then read those updated values from
        /// CurrentPlace.
        /// </summary>
        private void RedrawPlace()
        {
            // A wait cursor covers the rebuild, which may list remote servers and folders.
            Cursor.Current = Cursors.WaitCursor;
            Cursor.Show();

            // While this flag is true, every control handler returns at once, so the cascade of
            // events raised while controls are refilled cannot start another navigation. It starts
            // out true, so events raised during construction are ignored until the first
            // RedrawPlace ends.
            _IsRedrawing = true;

            // The drop-down tree is hidden during and after every rebuild. ShowDatasourceTreeView
            // reopens it on request.
            DatasourceTreeView.Visible = false;

            InitializeDataSources();
            RedrawFilter();
            RedrawListView();
            DisplayPath();
            // Warnings are suppressed only for the first redraw after LoadSettings restored a
            // stale location. Every later redraw of this place shows them.
            suppressNavigationWarningHash[CurrentPlace] = false;
            // Handlers respond to user input again only after every control has been refilled.
            _IsRedrawing = false;
            Cursor.Current = Cursors.Default;
            Cursor.Show();
        }

        /// <summary>
        /// Removes the check from every checked row. Typing in the name box calls this, so checked
        /// rows do not disagree with the typed name.
        /// </summary>
        private void UncheckDataItems()
        {
            foreach (ListViewItem item in dataItemsListView.CheckedItems)
            {
                item.Checked = false;
            }
        }

        /// <summary>
        /// Moves the place one folder up unless it is already at the root. Callers redraw
        /// afterwards.
        /// </summary>
        private void NavigateUpAFolder()
        {
            if (!CurrentPlace.IsAtRootDirectory)
            {
                CurrentPlace.NavigateUpAFolder();
            }
        }

        private void ActivateDataItem()
        {
            // The caller must ensure at least one item is selected, otherwise SelectedItems[0]
            // throws.
            BrowserDataItem item = dataItemsListView.SelectedItems[0].Tag as BrowserDataItem;
            if (item == null)
            {
                return;
            }
            // A directory row descends into that folder. FormatRelativePath joins the current
            // descriptor with the row name to give the new path, and a data source row also sets
            // the drive.
            if (item.IsDirectory)
            {
                CurrentPlace.CurrentLocationDescriptor.IsDirectory = true;
                if (item.Type == BrowserDataItem.itemType.DataSource)
                {
                    CurrentPlace.CurrentLocationDescriptor.IsDrive = true;
                    string localPath = PathFormatter.FormatDrive(item.Name.Value);
                    CurrentPlace.CurrentLocationDescriptor.Drive = localPath;
                }
                else
                {
                    CurrentPlace.CurrentLocationDescriptor.IsDrive = false;
                }
                CurrentPlace.CurrentLocationDescriptor.IsFile = false;
                CurrentPlace.CurrentLocationDescriptor.IsLocal = false;
                CurrentPlace.CurrentLocationDescriptor.IsRoot = false;
                CurrentPlace.CurrentLocationDescriptor.Path = PathFormatter.FormatRelativePath(CurrentPlace.CurrentLocationDescriptor, item.Name.Value);
                RedrawPlace();
            }
            else if (item.Type == BrowserDataItem.itemType.DataSource)
            {
                CurrentPlace.CurrentLocationDescriptor.IsDirectory = false;
                CurrentPlace.CurrentLocationDescriptor.IsDrive = true;
                CurrentPlace.CurrentLocationDescriptor.IsFile = false;
                CurrentPlace.CurrentLocationDescriptor.IsLocal = false;
                CurrentPlace.CurrentLocationDescriptor.IsRoot = false;
                CurrentPlace.CurrentLocationDescriptor.Drive = item.Name.Value;
                CurrentPlace.CurrentLocationDescriptor.Path = PathFormatter.FormatRelativePath(CurrentPlace.CurrentLocationDescriptor, item.Name.Value);
                RedrawPlace();
                return;
            }
            else if (item.Type == BrowserDataItem.itemType.Mount)
            {
                CurrentPlace.CurrentLocationDescriptor.IsDirectory = false;
                CurrentPlace.CurrentLocationDescriptor.IsDrive = true;
                CurrentPlace.CurrentLocationDescriptor.IsFile = false;
                CurrentPlace.CurrentLocationDescriptor.IsLocal = false;
                CurrentPlace.CurrentLocationDescriptor.IsRoot = false;
                // Mounts are stored by their root directory path, and the path is left unchanged.
                CurrentPlace.CurrentLocationDescriptor.Drive = GetMountDirectory(item.Name.Value).Path;
                RedrawPlace();
                return;
            }
            else
            {
                // A file row closes the dialog. With CheckFileExists set, the place must first
                // report that it can open the file.
                if (CheckFileExists)
                {
                    CurrentPlace.CurrentDataItemName = item.Name.Value;
                    if (CurrentPlace.Open())
                    {
                        OpenFileAndClose();
                    }
                    else
                    {
                        MessageBox.Show(CurrentPlace.FileNotFoundMessage);
                    }
                }
                else
                {
                    CurrentPlace.CurrentDataItemName = item.Name.Value;
                    OpenFileAndClose();
                }
            }
        }

        /// <summary>
        /// Reads the root directory list on every call and takes the first entry whose Name equals
        /// the argument exactly. When there is no match, the result is a new RootDirectory, so
        /// callers can always read Path.
        /// </summary>
        private RootDirectory GetMountDirectory(string name)
        {
            return ServiceFacade.Instance.LocalSystemService.GetRootDirectories().FirstOrDefault(f => f.Name == name) ?? new RootDirectory();
        }

        private void OpenFileAndClose()
        {
            // Settings are saved before the dialog result is set, so the chosen location is kept
            // for the next time the dialog opens.
            CurrentPlace.SaveSettings();
            this.DialogResult = DialogResult.OK;
            // Closing with DialogResult OK tells the caller a choice was made. The place's
            // descriptor and item names then hold that choice.
            this.Close();
        }

        /// <summary>
        /// Makes the picked tree node's location current, by its level, without redrawing. The
        /// callers then call RedrawPlace.
        /// </summary>
        private void ActivateTreeItem(UltraTreeNode node)
        {
            // The tree is hidden and focus goes back to the editor before the location changes.
            DatasourceTreeView.Visible = false;
            dataSourceTextEditor.Focus();
            LocationDescriptor ld = node.Tag as LocationDescriptor;
            // The tree node's own descriptor object becomes the place's current descriptor, so
            // later edits to the place also change the descriptor stored on that node.
            CurrentPlace.CurrentLocationDescriptor = ld;
            // Level 1 is a machine, so the drive, path and item name are cleared. Level 2 is a
            // drive, and deeper levels are folders whose descriptor already holds the full path.
            if (node.Level == 1)
            {
                CurrentPlace.CurrentMachineName = node.Text;
                // Nodes whose Tag is not a LocationDescriptor leave the current descriptor null,
                // so it is guarded here.
                if (CurrentPlace.CurrentLocationDescriptor != null)
                {
                    CurrentPlace.CurrentLocationDescriptor.Drive = string.Empty;
                    CurrentPlace.CurrentLocationDescriptor.Path = string.Empty;
                }
                CurrentPlace.CurrentDataItemName = string.Empty;
            }
            else if (node.Level == 2)
            {
                if (CurrentPlace.CurrentLocationDescriptor != null)
                {
                    // For a mount, the tree shows the mount name. The next
                    // SetCurrentDataSourceNode matches it again and stores the mount's root path
                    // as the drive.
                    CurrentPlace.CurrentLocationDescriptor.Drive = node.Text;
                }

                dataSourceTextEditor.Text = node.Text;
                dataSourceTextEditor.Appearance.Image = node.LeftImages[0];
            }
            else
            {
                dataSourceTextEditor.Text = node.Text;
                // Level 0, the place root, and folder levels take the node's descriptor as is. For
                // the root, that is the descriptor from AddRootNode with IsRoot set.
                CurrentPlace.CurrentLocationDescriptor = node.Tag as LocationDescriptor;
            }
        }

        private void ShowDatasourceTreeView()
        {
            // Toggles the tree, so a second key press or drop-down click hides it.
            DatasourceTreeView.Visible = !DatasourceTreeView.Visible;
            if (DatasourceTreeView.Visible)
            {
                DatasourceTreeView.Focus();
            }
        }

        #endregion

        #region Event Handlers

        #region Control Events

        /// <summary>
        /// Goes up one folder and redraws. At the root the place is unchanged, and the redraw just
        /// refreshes it.
        /// </summary>
        private void folderUpButton_Click(object sender, System.EventArgs e)
        {
            if (_IsRedrawing)
            {
                return;
            }
            NavigateUpAFolder();
            RedrawPlace();
        }

        //a boolean to check if one of the arrow keys is being pressed
        private bool isKeying;

        private void DatasourceTreeView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (_IsRedrawing == true)
            {
                return;
            }
            else
            {
                //ignore the arrow keys
                isKeying = false;
                // Any other key clears the flag, so a click or Enter after arrow browsing
                // navigates again.
                if (e.KeyCode.Equals(Keys.Down) || e.KeyCode.Equals(Keys.Up))
                    isKeying = true;
            }
        }

        private void DatasourceTreeView_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (_IsRedrawing == true)
            {
                return;
            }
            else
                isKeying = false;
        }

        /// <summary>
        /// The node last reached with the arrow keys. openButton_Click uses it when the tree has
        /// focus and clears it afterwards.
        /// </summary>
        UltraTreeNode nodeSelected = null;

        private void DatasourceTreeView_BeforeSelect(
            object sender, Infragistics.Win.UltraWinTree.BeforeSelectEventArgs e)
        {
            // The node reached with the arrow keys is remembered so that pressing Open while the
            // tree has focus can navigate to it, because AfterSelect ignores arrow-key moves.
            nodeSelected = null;
            //if the Node is KeyActivated, pass 
            if (isKeying == true && e.NewSelections.Count > 0)
            {
                // The active node follows the arrow keys, so the highlighted node matches
                // nodeSelected.
                this.DatasourceTreeView.ActiveNode = e.NewSelections[0];
                //selecting the previous Node with arrow Key so store it in the variable
                nodeSelected = e.NewSelections[0];
            }
        }

        private void DatasourceTreeView_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            // Arrow-key moves only highlight a node. Navigation happens on a click or through
            // openButton_Click.
            if (_IsRedrawing || isKeying) return;
            // A click always selects one node, so NewSelections[0] is the node that was clicked.
            ActivateTreeItem(e.NewSelections[0]);
            RedrawPlace();
        }

        private void DatasourceTreeView_Leave(object sender, System.EventArgs e)
        {
            // Leaving the tree closes it. Moving the mouse out does the same, through
            // DatasourceTreeView_MouseLeave.
            DatasourceTreeView.Visible = false;
            this.Invalidate();
        }

        /// <summary>
        /// Every key except Tab toggles the tree. Up and Down also set isKeying, so the selection
        /// that follows browses instead of navigating.
        /// </summary>
        private void dataSourceTextEditor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (_IsRedrawing )
            {
                return;
            }
            else if ( e.KeyCode.Equals(Keys.Tab))
            {
                // Tab is let through so focus can leave the editor without opening the tree.
                return;
            }
            else
            {
                //ignore the arrow keys
                isKeying = false;
                if (e.KeyCode.Equals(Keys.Down) || e.KeyCode.Equals(Keys.Up))
                    isKeying = true;
            }

            ShowDatasourceTreeView();
        }

        private void dataSourceTextEditor_Click(object sender, System.EventArgs e)
        {
            if (_IsRedrawing)
            {
                return;
            }
        }

        /// <summary>
        /// Editing the name box clears any checked rows.
        /// </summary>
        private void filenameTextBox_ValueChanged(object sender, System.EventArgs e)
        {
            if (_IsRedrawing)
            {
                return;
            }
            UncheckDataItems();
        }

        private void openButton_Click(object sender, System.EventArgs e)
        {
            if (_IsRedrawing)
            {
                return;
            }
            // With the tree focused, Open navigates to the arrow-key node, if any, and otherwise
            // does nothing.
            if (DatasourceTreeView.Focused)
            {
                if (nodeSelected != null)
                {
                    ActivateTreeItem(nodeSelected);
                    RedrawPlace();
                    //Empty string if another event happens
                    nodeSelected = null;
                }
                // do nothing
            }

            else if (dataItemsListView.Focused && dataItemsListView.Items.Count > 0)
            {
                // With the list focused and a row selected, Open behaves like a double-click: it
                // enters a folder or data source, or opens a file.
                if (dataItemsListView.SelectedItems.Count > 0)
                {
                    ActivateDataItem();
                    // After activation the list may have been redrawn for a new folder, so the
                    // first row is selected to keep the keyboard working.
                    if (dataItemsListView.Items.Count > 0)
                    {
                        dataItemsListView.Items[0].Selected = true;
                    }
                    dataItemsListView.Focus();
                }
            }
            else
            {
                // Otherwise the typed name drives the result, interpreted through the mode, the
                // current selection and the names saved on the place.
                string file = filenameTextBox.Text;

                //get the list of selected datasitems

                bool dataItemSelected = false;
                string addFileExtension = string.Empty;
                // With an empty name, or in folder mode, a selected directory is entered. With
                // nothing selected, the typed text is read as a path, and outside folder mode the
                // view moves there instead of closing.
                if (file == string.Empty || OpenOrSaveMode == OpenOrSaveType.OpenDirectory)
                {
                    if (dataItemsListView.SelectedItems.Count > 0)
                    {
                        BrowserDataItem item = dataItemsListView.SelectedItems[0].Tag as BrowserDataItem;
                        if (item != null)
                        {
                            //check if directory, if so,
                            if (item.IsDirectory)
                            {
                                CurrentPlace.CurrentLocationDescriptor.Path = PathFormatter.FormatRelativePath(CurrentPlace.CurrentLocationDescriptor, item.Name.Value);
                                RedrawPlace();
                                return;
                            }
                        }
                    }
                    else
                    {
                        // With nothing selected, the typed text is split into a drive and a path
                        // by PathFormatter. In folder mode execution then falls through to the
                        // existence check below.
                        CurrentPlace.CurrentLocationDescriptor.Path = PathFormatter.RemoveDriveFromPath(file);
                        CurrentPlace.CurrentLocationDescriptor.Drive = PathFormatter.FormatDriveFromFullPath(file);
                        if (OpenOrSaveMode != OpenOrSaveType.OpenDirectory)
                        {
                            RedrawPlace();
                            return;
                        }
                    }
                }
                else
                {
                    //determine the number of open files.
                    int numOfFileNames = 1;
                    // Filled by dataItemsListView_SelectedIndexChanged or by splitting the typed
                    // text in filenameTextBox_AfterExitEditMode.
                    string[] dataItemNames = CurrentPlace.CurrentMultipleDataItemNames;
                    addFileExtension = string.Empty;
                    if (dataItemsListView.SelectedItems != null
                        && dataItemsListView.SelectedItems.Count != 0)
                    {
                        // The live list selection takes precedence over the saved names when both
                        // are present.
                        numOfFileNames = dataItemsListView.SelectedItems.Count;
                    }
                    else
                    {
                        if (dataItemNames != null)
                        {
                            numOfFileNames = dataItemNames.Length;
                        }
                    }

                    // For two selected files "a.txt" and "b.txt", the loop keeps "a.txt" and stops
                    // at it because it has a dot. The current item name then becomes "a.txt".
                    if (numOfFileNames > 1 && dataItemNames != null)
                    {

                        //iterate through each file names, split them and see if it contains any items, if so,
                        int jj = 0;
                        foreach (string fileName in dataItemNames)
                        {
                            // Only the first name in a multiple selection supplies the name kept
                            // in addFileExtension. The loop stops at the first name that contains
                            // a dot and marks a file as chosen.
                            if (jj == 0) // We can use this to get path from first file because it's now combined lastest dir
                            {
                                addFileExtension = System.IO.Path.GetFileName(fileName);
                            }

                            if (string.IsNullOrEmpty(fileName) == false)
                            {
                                if (fileName.Contains("."))
                                {
                                    dataItemSelected = true;
                                    break;
                                }
                            }
                            jj++;

                        }
                    }
                    else
                    {
                        // A single name is reduced to its last component. For "dir\x.csv" this
                        // gives "x.csv", which has a dot, so the drive and the folder "dir" are
                        // taken from the typed text.
                        addFileExtension = System.IO.Path.GetFileName(file);
                        if (string.IsNullOrEmpty(addFileExtension) == false)
                        {
                            if (addFileExtension.Contains("."))
                            {
                                //we don't need to go any further. It checks to see if the file entered is a filename, rather than a dir.
                                if (file.Contains(@"/") || file.Contains(@"\"))
                                {
                                    CurrentPlace.CurrentLocationDescriptor.Drive = PathFormatter.FormatDriveFromFullPath(file);
                                    string path = System.IO.Path.GetDirectoryName(file);
                                    CurrentPlace.CurrentLocationDescriptor.Path = PathFormatter.RemoveDriveFromPath(path);
                                    CurrentPlace.CurrentLocationDescriptor.IsRoot = false;
                                    CurrentPlace.CurrentDataItemName = addFileExtension;
                                }
                                // A name with a dot counts as a file even without a separator, and
                                // it is kept in the current folder.
                                dataItemSelected = true;
                            }
                            else
                            {
                                // A name without a dot but with a separator is treated as a folder
                                // to move into, and the dialog stays open.
                                if (file.Contains(@"/") || file.Contains(@"\"))
                                {
                                    // The typed folder is resolved against the process's current
                                    // directory when it is relative, before the drive is removed.
                                    var fullPath = System.IO.Path.GetFullPath(file);
                                    CurrentPlace.CurrentLocationDescriptor.Path = PathFormatter.RemoveDriveFromPath(fullPath);
                                    CurrentPlace.CurrentLocationDescriptor.Drive = PathFormatter.FormatDriveFromFullPath(file);
                                    CurrentPlace.CurrentLocationDescriptor.IsRoot = false;
                                    RedrawPlace();
                                    return;
                                }
                            }
                        }
                    }
                }

                // The item name is chosen by mode. A name with neither a dot nor a separator
                // leaves dataItemSelected false, so Save and OpenSingle take the raw text, while
                // OpenMultiple keeps its current item name.
                if (OpenOrSaveMode == OpenOrSaveType.OpenDirectory)
                {
                    //if we're asking the user to select a directory, there is no filename involved. We need to clear out the DataItemName so we dont append it accidently
                    CurrentPlace.CurrentDataItemName = "";
                }
                else if (OpenOrSaveMode == OpenOrSaveType.Save && !dataItemSelected)
                {
                    // Save takes the name box text as is. The Save branch below then checks it for
                    // blanks and invalid characters.
                    CurrentPlace.CurrentDataItemName = filenameTextBox.Text;
                }
                else if (OpenOrSaveMode == OpenOrSaveType.OpenSingle && !dataItemSelected)
                {
                    CurrentPlace.CurrentDataItemName = filenameTextBox.Text;
                }
                else if (dataItemSelected)
                {
                    // A name found to be a file, by the dot test, becomes the current item name.
                    CurrentPlace.CurrentDataItemName = addFileExtension;
                }

                if (OpenOrSaveMode == OpenOrSaveType.OpenSingle || OpenOrSaveMode == OpenOrSaveType.OpenMultiple)
                {
                    if (CheckFileExists)
                    {
                        // Checked once and reused, so the message below can be skipped for
                        // patterns.
                        bool containsWildcards = CurrentPlace.ContainsWildcards();
                        // With wildcards allowed, a pattern name closes the dialog even though no
                        // file matches it.
                        if (CurrentPlace.DoesFileExist() == true || (allowWildCardChars && containsWildcards))
                        {
                            OpenFileAndClose();
                        }
                        else
                        {
                            if (!containsWildcards)
                            {
                                MessageBox.Show(CurrentPlace.FileNotFoundMessage);
                            }
                            else
                            {
                                //User added wildcards and indicated not to add them.
                                //Does not display file not found message and cannot save,
                                // because CurrentPlace.DataItemName contains wildcards
                            }
                        }
                    }
                    else
                    {
                        // Without CheckFileExists, only the folder path has to exist, so new names
                        // can be selected.
                        if (CurrentPlace.DoesFullPathExist())
                        {
                            OpenFileAndClose();
                        }
                        else
                        {
                            MessageBox.Show(CurrentPlace.PathNotFoundMessage);
                            log.InfoFormat("Couldn't find path: {0}", CurrentPlace.CurrentLocationDescriptor.Path);
                        }
                    }
                }
                else if (OpenOrSaveMode == OpenOrSaveType.Save)
                {
                    if (CurrentPlace.DoesFullPathExist())
                    {
                        // In save mode the folder must exist, and the name must be non-blank and
                        // free of invalid characters, before the dialog closes.
                        if (CurrentPlace.CurrentDataItemName.Trim().Length > 0)
                        {
                            if (!CurrentPlace.HasInvalidCharacters(CurrentPlace.CurrentDataItemName))
                            {
                                OpenFileAndClose();
                            }
                            else
                            {
                                MessageBox.Show(Resources.InvalidCharInFileNameError);
                            }
                        }
                        else
                        {
                            MessageBox.Show(Resources.EnterFileNameMsg);
                        }
                    }
                    else
                    {
                        MessageBox.Show(CurrentPlace.PathNotFoundMessage);
                        log.InfoFormat("Couldn't find path: {0}", CurrentPlace.CurrentLocationDescriptor.Path);
                    }
                }
                else if (OpenOrSaveMode == OpenOrSaveType.OpenDirectory)
                {
                    // Folder mode closes once the place confirms the folder in the descriptor
                    // exists.
                    if (CurrentPlace.DoesFullPathExist())
                    {
                        OpenFileAndClose();
                    }
                    else
                    {
                        MessageBox.Show(CurrentPlace.PathNotFoundMessage);
                        log.InfoFormat("Couldn't find path: {0}", CurrentPlace.CurrentLocationDescriptor.Path);
                    }
                }
            }
        }

        /// <summary>
        /// Closes with Cancel. The place's descriptor keeps whatever navigation changed, but
        /// SaveSettings is not called on this path.
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            if (_IsRedrawing)
            {
                return;
            }
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Entering the name box also clears checked rows, like typing does.
        /// </summary>
        private void filenameTextBox_AfterEnterEditMode(object sender, System.EventArgs e)
        {
            if (_IsRedrawing)
            {
                return;
            }
            UncheckDataItems();
        }

        private void filenameTextBox_AfterExitEditMode(object sender, System.EventArgs e)
        {
            if (_IsRedrawing)
            {
                return;
            }
            // The flag is raised so the SelectedItems.Clear below does not re-enter
            // dataItemsListView_SelectedIndexChanged and rewrite the filename text while it is
            // being parsed.
            _IsRedrawing = true;
            if (OpenOrSaveMode == OpenOrSaveType.OpenMultiple)
            {
                // Clearing the selection here would otherwise run SelectedIndexChanged, which is
                // why the flag was raised above.
                dataItemsListView.SelectedItems.Clear();
                // Splits on quotes, so the text "\"a.txt\" \"b.txt\" " gives "", "a.txt", " ",
                // "b.txt", "". Blank pieces are dropped below, leaving { "a.txt", "b.txt" }. A
                // single name that contains a space stays whole.
                string[] file = filenameTextBox.Text.Trim().Split(new char[] { '"' });
                List<string> files = new List<string>();
                foreach (string f in file)
                {
                    // This assigns the form's own Name property on each pass rather than a local
                    // variable.
                    Name = f.Trim();
                    if (!string.IsNullOrEmpty(Name))
                    {
                        files.Add(Name);
                    }
                }
                CurrentPlace.CurrentMultipleDataItemNames = files.ToArray();
            }
            else
            {
                // Outside multi-open mode, the whole text is the item name and is not split.
                CurrentPlace.CurrentDataItemName = filenameTextBox.Text;
            }
            // Lowered again so the control handlers respond to input again.
            _IsRedrawing = false;
        }

        /// <summary>
        /// The editor's drop-down button toggles the tree, like a key press in the editor.
        /// </summary>
        private void dataSourceTextEditor_BeforeEditorButtonDropDown(object sender, Infragistics.Win.UltraWinEditors.BeforeEditorButtonDropDownEventArgs e)
        {
            if (_IsRedrawing)
            {
                return;
            }
            ShowDatasourceTreeView();
        }

        /// <summary>
        /// The tree is always hidden when the drop-down closes, whatever its state.
        /// </summary>
        private void dataSourceTextEditor_AfterEditorButtonCloseUp(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            DatasourceTreeView.Visible = false;
        }

        /// <summary>
        /// Picking a filter stores it on the place, rewrites the typed name's extension and
        /// redraws, so the list is read again for the new filter.
        /// </summary>
        private void fileTypeComboBox_ValueChanged(object sender, System.EventArgs e)
        {
            if (_IsRedrawing)
            {
                return;
            }
            if (!CurrentPlace.CanFilter)
            {
                return;
            }
            // Value is read as a string, and a non-string value stores null.
            CurrentPlace.CurrentFilter = fileTypeComboBox.Value as string;
            dataItemsListView.Focus();
            UpdateFileNameWithExtension();

            RedrawPlace();
        }

        private void UpdateFileNameWithExtension()
        {
            string fileName = filenameTextBox.Text;
            string fileExtension = fileTypeComboBox.Value as string;
            // "*.*" is left alone so that picking the all-files filter never rewrites the typed
            // name.
            if (!String.IsNullOrEmpty(fileName) && !String.IsNullOrEmpty(fileExtension) && fileExtension != "*.*")
            {
                string[] split = fileName.Split('.');
                // This assumes the filter has the form "*.ext". For example, "report.old.txt" with
                // "*.csv" becomes "report.csv", because only the text before the first dot is
                // kept.
                fileExtension = fileExtension.Substring(1); // remove the '*'
                filenameTextBox.Text = split[0] + fileExtension;
            }
        }

        private void PlacesBar_ItemCheckStateChanged(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            if (!e.Item.Checked)
            {
                return;
            }
            // This handler ignores unchecks and re-checks of the current place. The exclusive
            // state-button style raises an uncheck for the old item whenever another item is
            // checked.
            if (e.Item.Tag == CurrentPlace)
            {
                return;
            }
            if (e.Item.Tag is IPlace)
            {
                // Switching places redraws everything for the new place.
                ChangeCurrentPlace(e.Item.Tag as IPlace);
            }
        }

        private void PlacesBar_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            // A click only checks the item. The actual place change runs in
            // PlacesBar_ItemCheckStateChanged.
            if (!e.Item.Active)
            {
                return;
            }
            if (e.Item.Tag == CurrentPlace)
            {
                return;
            }
            if (e.Item.Tag is IPlace)
            {
                // Setting Checked raises PlacesBar_ItemCheckStateChanged, which performs the
                // switch.
                e.Item.Checked = true;
            }
        }

        /// <summary>
        /// A double-click enters a folder or data source, or opens a file, through
        /// ActivateDataItem.
        /// </summary>
        private void dataItemsListView_DoubleClick(object sender, System.EventArgs e)
        {
            if (_IsRedrawing)
            {
                return;
            }
            ActivateDataItem();
        }

        /// <summary>
        /// Checking a row copies the first selected file's name into the name box. Folders leave
        /// the text unchanged.
        /// </summary>
        private void dataItemsListView_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (_IsRedrawing)
            {
                return;
            }
            // code to get the data item added into the filename
            BrowserDataItem item = dataItemsListView.SelectedItems[0].Tag as BrowserDataItem;
            if (item != null)
            {
                if (item.Type.Equals(BrowserDataItem.itemType.File))
                {
                    filenameTextBox.Text = dataItemsListView.SelectedItems[0].Text;
                }
            }
        }

        /// <summary>
        /// Activation only copies a file name into the name box. Entering folders happens through a
        /// double-click or the Open button.
        /// </summary>
        private void dataItemsListView_ItemActivate(object sender, System.EventArgs e)
        {
            if (_IsRedrawing || dataItemsListView.SelectedItems.Count == 0)
            {
                return;
            }

            BrowserDataItem item = dataItemsListView.SelectedItems[0].Tag as BrowserDataItem;
            if (item != null)
            {
                if (item.Type.Equals(BrowserDataItem.itemType.File))
                {
                    filenameTextBox.Text = dataItemsListView.SelectedItems[0].Text;
                }
            }
        }

        /// <summary>
        /// Wraps one name in quotes followed by a space. filenameTextBox_AfterExitEditMode splits
        /// on the quotes again.
        /// </summary>
        private const string FileFormat = "\"{0}\" ";

        /// <summary>
        /// Mirrors the list selection into the name box. One file shows its plain name, and several
        /// files show quoted names that are also stored as CurrentMultipleDataItemNames.
        /// </summary>
        private void dataItemsListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_IsRedrawing)
            {
                return;
            }

            ListView.SelectedListViewItemCollection list = dataItemsListView.SelectedItems;
            int numSelected = list.Count;

            // Clearing the selection leaves the typed filename as it was.
            if (numSelected == 0)
            {
                return;
            }

            // Selecting one folder or data source leaves the typed name unchanged.
            if (numSelected == 1)
            {
                BrowserDataItem item = list[0].Tag as BrowserDataItem;
                if (item != null)
                {
                    if (item.Type.Equals(BrowserDataItem.itemType.File))
                    {
                        filenameTextBox.Text = list[0].Text;
                    }
                }
            }
            else if (numSelected > 1)
            {
                // Only files are joined. A multiple selection of folders alone gives empty text
                // and an empty name array.
                string FileName = string.Empty;

                List<String> temp = new List<string>();

                foreach (ListViewItem selectedItem in list)
                {
                    BrowserDataItem item = selectedItem.Tag as BrowserDataItem;
                    if (item != null)
                    {
                        if (item.Type.Equals(BrowserDataItem.itemType.File))
                        {
                            // Each name is wrapped in quotes and followed by a space, so "a.txt"
                            // and "b.txt" give "\"a.txt\" \"b.txt\" ", the format that
                            // filenameTextBox_AfterExitEditMode splits.
                            FileName = FileName + string.Format(FileFormat, selectedItem.Text);
                            temp.Add(selectedItem.Text);
                        }
                    }
                }
                filenameTextBox.Text = FileName;
                // The stored names let openButton_Click count and read the selection after focus
                // has left the list.
                CurrentPlace.CurrentMultipleDataItemNames = temp.ToArray();
            }
        }

        #endregion //Control Events

        /// <summary>
        /// Runs once before the first display. It checks Places, picks the default place, reloads
        /// saved settings for eligible places and performs the first redraw.
        /// </summary>
        private void OpenFileForm_Load(object sender, System.EventArgs e)
        {
            if (_Places == null)
            {
                // Load throws when Places was never assigned. OnActivated also rejects an empty
                // array.
                throw new System.ApplicationException("OpenFileForm Places Not Initialized");
            }

            // Only the first place is chosen by default. OnActivated repeats this guard and also
            // rejects an empty Places array.
            if (CurrentPlace == null && _Places.Length > 0)
            {
                CurrentPlace = _Places[0];
            }

            // Settings are reloaded only for places with no machine, or with the local machine and
            // no drive. Those places get warnings suppressed because the restored location may no
            // longer exist.
            foreach (IPlace place in _Places)
            {
                if (string.IsNullOrEmpty(place.CurrentMachineName))
                {
                    // LoadSettings restores the place's saved location, and the flag set below
                    // mutes warnings if that location has gone.
                    place.LoadSettings();
                    suppressNavigationWarningHash[place] = true;
                }
                else if ((place.CurrentMachineName == MY_COMPUTER) && (place.CurrentLocationDescriptor.Drive == null || place.CurrentLocationDescriptor.Drive.Trim() == string.Empty))
                {
                    place.LoadSettings();
                    suppressNavigationWarningHash[place] = true;
                }
            }
            // The first redraw shows the current place and ends with _IsRedrawing set to false,
            // which turns input handling on.
            RedrawPlace();
        }

        #endregion

        /// <summary>
        /// The drop-down tree closes as soon as the mouse leaves it.
        /// </summary>
        private void DatasourceTreeView_MouseLeave(object sender, EventArgs e)
        {
            this.DatasourceTreeView.Visible = false;
            this.Invalidate();
        }
        private void dataItemsListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // keep files separate from directories during sorting
            List<ListViewItem> lstFiles = new List<ListViewItem>();
            List<ListViewItem> lstOther = new List<ListViewItem>();
            foreach (ListViewItem currentItem in dataItemsListView.Items)
            {
                // Rows without a BrowserDataItem Tag are grouped with the folders and data
                // sources.
                BrowserDataItem item = currentItem.Tag as BrowserDataItem;

                if (item != null && item.Type.Equals(BrowserDataItem.itemType.File))
                {
                    lstFiles.Add(currentItem);
                }
                else
                {
                    lstOther.Add(currentItem);
                }
            }

            // Get the selected strColumn
            listViewColumnSorter.DataType = ListViewColumnSorter.DataTypeToSort.String;

            // The comparison type follows the header text: dates for the date column, numbers for
            // the size column and strings for every other column, including the data source
            // column.
            if (dataItemsListView.Columns[e.Column].Text == Resources.DateModifiedColumn)
            {
                listViewColumnSorter.DataType = ListViewColumnSorter.DataTypeToSort.Date;
            }
            else if (dataItemsListView.Columns[e.Column].Text == Resources.SizeColumn)
            {
                listViewColumnSorter.DataType = ListViewColumnSorter.DataTypeToSort.Number;
            }

            // Clicking the same column again flips the direction, and clicking a new column starts
            // ascending. Columns are matched by header text, not by index.
            if (dataItemsListView.Columns[e.Column].Text == listViewColumnSorter.SortColumnName)
            {
                // Reverse the current sort direction for this column.
                if (listViewColumnSorter.Order == SortOrder.Ascending)
                {
                    listViewColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    listViewColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                listViewColumnSorter.SortColumnIndex = e.Column;
                listViewColumnSorter.SortColumnName = dataItemsListView.Columns[e.Column].Text;
                listViewColumnSorter.Order = SortOrder.Ascending;
            }

            //this is returning in sorted order now.
            lstFiles.Sort(listViewColumnSorter);
            lstOther.Sort(listViewColumnSorter);

            // The rows are removed and added back in the order built below, so the sorted lists
            // decide the display order.
            dataItemsListView.Items.Clear();

            // Files and the other items are each sorted by the same comparer. In ascending order
            // folders and data sources come first, and in descending order files come first, so
            // the two groups never mix.
            if (listViewColumnSorter.Order == SortOrder.Ascending)
            {
                dataItemsListView.Items.AddRange(lstOther.ToArray());
                dataItemsListView.Items.AddRange(lstFiles.ToArray());
            }
            else
            {
                dataItemsListView.Items.AddRange(lstFiles.ToArray());
                dataItemsListView.Items.AddRange(lstOther.ToArray());
            }
        }
    }
}
