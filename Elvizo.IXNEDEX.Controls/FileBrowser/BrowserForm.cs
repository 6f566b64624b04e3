/*
 * Builds a fixed-size modal dialog for browsing items: a read-only data source editor whose
 * drop-down button shows treeView2, a grid bound to dataTable1, a file name editor, and open,
 * cancel and folder-up buttons. The form loads no data itself. A caller constructs it, calls
 * CreateColumns once with definitions whose first entry is the name column, and then adds rows to
 * dataTable1, which the grid shows through its DataSource binding. Clicks and tree selections come
 * back to the caller as the form's events, with the form as sender, so the caller can reload the
 * table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTree;


using Elvizo.IXNEDEX.Controls;
using Elvizo.IXNEDEX.Controls.Properties;
using Elvizo.IXNEDEX.Utilities;


namespace Elvizo.IXNEDEX.Controls.FileBrowser
{
	/// <summary>
	/// Dialog shell for the file browser. It raises its own events for open, cancel, folder-up and
	/// tree selection, and the caller fills dataTable1 and handles navigation.
	/// </summary>
	public class BrowserForm : ThemeForm
    {
        /// <summary>
        /// The grid's DataSource, so rows added here show up in dataItemsGrid. It has no columns
        /// until CreateColumns runs.
        /// </summary>
        public System.Data.DataTable dataTable1;
        public TreeView treeView2;
        public Grid dataItemsGrid;
        public Button folderUpButton;
        public TextEditor filenameTextBox;
        public System.Windows.Forms.Button cancelButton;
        public System.Windows.Forms.Button openButton;
        public Label filenameLabel;
        public Label lookinLabel;
        public System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;
        public Label pathnameLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        public TextEditor dataSourceTextEditor;

		/// <summary>
		/// Raised with this form as sender and an empty EventArgs. The open button has no
		/// DialogResult, so a click leaves the form open unless a handler closes it.
		/// </summary>
		public event EventHandler OnOpenButtonClicked;
		public event EventHandler OnCancelButtonClicked;
		public event EventHandler OnFolderUpButtonClicked;

        /// <summary>
        /// Handlers get the form as sender, not the tree.
        /// </summary>
        public event AfterNodeSelectEventHandler OntreeView2AfterSelect;

        public BrowserForm()
        {
            // Must run first, because the next line reads controls that it creates.
            InitializeComponent();
            // The tree is the drop-down control of the data source editor's button, so it is sized
            // to the editor's width to line up under it.
            this.treeView2.Width = this.dataSourceTextEditor.Width;
            this.Icon = ImageManager.GetAppIcon();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Needs at least one column, because element 0 is read directly, and an empty array
		/// throws. Call it only once per form: a second call adds duplicate column names, which
		/// DataTable rejects, and attaches the row-insert handler again.
		/// </summary>
		public void CreateColumns(BrowserColumn[] columnNames)
		{
			// Built in the same order as columnNames, so dCols[0] is the column named by
			// columnNames[0].
			DataColumn[] dCols = new DataColumn[columnNames.Length];
			int i = 0;

			foreach (BrowserColumn bcol in columnNames) 
				dCols[i++] = new DataColumn(bcol.ColumnName, bcol.ColumnType);
			
			dataTable1.Columns.AddRange( dCols );

			// The first column holds the item name, so every row must have one.
			dCols[0].AllowDBNull = false;

			this.dataItemsGrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
			this.dataItemsGrid.DisplayLayout.Scrollbars = Scrollbars.Vertical;
			this.dataItemsGrid.DisplayLayout.MaxColScrollRegions = 1;
			this.dataItemsGrid.DisplayLayout.MaxRowScrollRegions = 1;
			this.dataItemsGrid.DisplayLayout.Override.CellAppearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
			this.dataItemsGrid.DisplayLayout.Override.RowAppearance.BorderColor = System.Drawing.Color.White;
			
			// Row selectors are shown even though rows themselves cannot be selected.
			this.dataItemsGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;

			// Only a single cell can be selected. Rows and columns cannot be selected.
			this.dataItemsGrid.DisplayLayout.Override.MaxSelectedCells = 1;
			this.dataItemsGrid.DisplayLayout.Override.MaxSelectedRows = 0;
			this.dataItemsGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.dataItemsGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dataItemsGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;

			this.dataItemsGrid.ImageList = this.imageList1;

			// Name cells are disabled so they cannot be edited in place in the grid.
			this.dataItemsGrid.DisplayLayout.Bands[0].Columns[columnNames[0].ColumnName].CellActivation = Activation.Disabled;

            // Attached only here, so rows inserted before CreateColumns are not activated.
            this.dataItemsGrid.AfterRowInsert += new RowEventHandler(dataItemsGrid_AfterRowInsert);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.Override _override2 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode2 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode3 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode4 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode5 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode6 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode7 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowserForm));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.treeView2 = new TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dataItemsGrid = new Grid();
            this.dataTable1 = new System.Data.DataTable();
            this.folderUpButton = new Button();
            this.filenameTextBox = new TextEditor();
            this.cancelButton = new System.Windows.Forms.Button();
            this.openButton = new System.Windows.Forms.Button();
            this.filenameLabel = new Label();
            this.lookinLabel = new Label();
            this.dataSourceTextEditor = new TextEditor();
            this.pathnameLabel = new Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.treeView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filenameTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSourceTextEditor)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView2
            // 
            this.treeView2.FullRowSelect = true;
            this.treeView2.ImageList = this.imageList1;
            this.treeView2.ImageTransparentColor = System.Drawing.Color.Magenta;
            resources.ApplyResources(this.treeView2, "treeView2");
            this.treeView2.Name = "treeView2";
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
            _override2.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Never;
            ultraTreeNode3.Override = _override2;
            resources.ApplyResources(ultraTreeNode3, "ultraTreeNode3");
            ultraTreeNode3.ForceApplyResources = "";
            ultraTreeNode2.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode3});
            _override1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Never;
            ultraTreeNode2.Override = _override1;
            resources.ApplyResources(ultraTreeNode2, "ultraTreeNode2");
            ultraTreeNode2.ForceApplyResources = "";
            resources.ApplyResources(ultraTreeNode7, "ultraTreeNode7");
            ultraTreeNode7.ForceApplyResources = "";
            ultraTreeNode1.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode2,
            ultraTreeNode7});
            resources.ApplyResources(ultraTreeNode1, "ultraTreeNode1");
            ultraTreeNode1.ForceApplyResources = "";
            this.treeView2.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode1});
            this.treeView2.ShowLines = false;
            this.treeView2.ShowRootLines = false;
            this.treeView2.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.treeView2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.treeView2.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.treeView2_AfterSelect);
            // 
            // imageList1
            // 
            if (resources.GetObject("imageList1.ImageStream") is System.Windows.Forms.ImageListStreamer stream1) this.imageList1.ImageStream = stream1; else for (int i = 0; i < 5; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            // 
            // dataItemsGrid
            // 
            this.dataItemsGrid.AllowDrop = true;
            this.tableLayoutPanel1.SetColumnSpan(this.dataItemsGrid, 3);
            this.dataItemsGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.dataItemsGrid.DataSource = this.dataTable1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            this.dataItemsGrid.DisplayLayout.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            this.dataItemsGrid.DisplayLayout.Override.CellAppearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            this.dataItemsGrid.DisplayLayout.Override.TemplateAddRowCellAppearance = appearance3;
            this.dataItemsGrid.DisplayLayout.RowConnectorColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
            this.dataItemsGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            resources.ApplyResources(this.dataItemsGrid, "dataItemsGrid");
            this.dataItemsGrid.ImageList = this.imageList1;
            this.dataItemsGrid.Name = "dataItemsGrid";
            this.dataItemsGrid.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.dataItemsGrid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.dataItemsGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dataItemsGrid_InitializeLayout);
            // 
            // folderUpButton
            // 
            appearance4.BackColor = System.Drawing.SystemColors.Control;
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.folderUpButton.Appearance = appearance4;
            this.folderUpButton.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.folderUpButton, "folderUpButton");
            this.folderUpButton.MinimumSize = new System.Drawing.Size(20, 20);
            this.folderUpButton.Name = "folderUpButton";
            this.folderUpButton.TabStop = false;
            this.folderUpButton.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.folderUpButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.False;
            this.folderUpButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.folderUpButton.Click += new System.EventHandler(this.folderUpButton_Click);
            // 
            // filenameTextBox
            // 
            resources.ApplyResources(this.filenameTextBox, "filenameTextBox");
            this.filenameTextBox.Name = "filenameTextBox";
            this.filenameTextBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.filenameTextBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.filenameTextBox.ValueChanged += new System.EventHandler(this.filenameTextBox_ValueChanged);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // openButton
            // 
            resources.ApplyResources(this.openButton, "openButton");
            this.openButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.openButton.Name = "openButton";
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // filenameLabel
            // 
            resources.ApplyResources(this.filenameLabel, "filenameLabel");
            this.filenameLabel.MinimumSize = new System.Drawing.Size(64, 20);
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
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            appearance5.BackColorDisabled = System.Drawing.Color.WhiteSmoke;
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(166)))), ((int)(((byte)(224)))));
            resources.ApplyResources(appearance5.FontData, "appearance8.FontData");
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
            appearance5.ForeColorDisabled = System.Drawing.Color.DarkGray;
            appearance5.ForceApplyResources = "FontData";
            dropDownEditorButton1.Appearance = appearance5;
            dropDownEditorButton1.Control = this.treeView2;
            this.dataSourceTextEditor.ButtonsRight.Add(dropDownEditorButton1);
            resources.ApplyResources(this.dataSourceTextEditor, "dataSourceTextEditor");
            this.dataSourceTextEditor.ImageList = this.imageList1;
            this.dataSourceTextEditor.MinimumSize = new System.Drawing.Size(280, 21);
            this.dataSourceTextEditor.Name = "dataSourceTextEditor";
            this.dataSourceTextEditor.ReadOnly = true;
            this.dataSourceTextEditor.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.dataSourceTextEditor.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.dataSourceTextEditor.ValueChanged += new System.EventHandler(this.dataSourceTextEditor_ValueChanged);
            // 
            // pathnameLabel
            // 
            resources.ApplyResources(this.pathnameLabel, "pathnameLabel");
            this.pathnameLabel.Name = "pathnameLabel";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.dataSourceTextEditor, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.filenameLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lookinLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dataItemsGrid, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.filenameTextBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.openButton, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.cancelButton, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.folderUpButton);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // BrowserForm
            // 
            this.AcceptButton = this.openButton;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pathnameLabel);
            this.Controls.Add(this.treeView2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowserForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.BrowserForma_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filenameTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSourceTextEditor)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void openButton_Click(object sender, System.EventArgs e)
		{
			if (OnOpenButtonClicked != null)
				OnOpenButtonClicked(this, new EventArgs());
		}

		/// <summary>
		/// cancelButton has DialogResult.Cancel, so in a modal dialog the form closes after this
		/// handler and its subscribers return.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			if (OnCancelButtonClicked != null)
				OnCancelButtonClicked(this, new EventArgs());
		}

		private void filenameTextBox_ValueChanged(object sender, System.EventArgs e)
		{	
		}

		/// <summary>
		/// The form does not change folders itself. A subscriber must work out the parent path and
		/// refill dataTable1.
		/// </summary>
		private void folderUpButton_Click(object sender, System.EventArgs e)
		{
			if (OnFolderUpButtonClicked != null)
				OnFolderUpButtonClicked(this, new EventArgs());		
		}

		private void dataItemsGrid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// Clicking a header sorts by that column alone and replaces any earlier sort.
			e.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
		}

		private void dataSourceTextEditor_ValueChanged(object sender, System.EventArgs e)
		{
		}

        private void treeView2_AfterSelect(object sender, SelectEventArgs e)
        {
            // Passes on a new SelectEventArgs that carries the same NewSelections collection. If
            // there are no subscribers, the selection is ignored.
            if (this.OntreeView2AfterSelect != null)
                this.OntreeView2AfterSelect(this, new SelectEventArgs(e.NewSelections));
        }

		private void BrowserForma_Load(object sender, EventArgs e)
		{	
		}

        private void dataItemsGrid_AfterRowInsert(object sender, RowEventArgs e)
        {
            // A newly inserted row becomes the active row.
            e.Row.Activate();
        }
	}
}
