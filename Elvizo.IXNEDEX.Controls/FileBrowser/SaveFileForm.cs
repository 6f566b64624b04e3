/*
 * Builds a fixed-size dialog with a file name editor, an Open button and a Cancel button in a
 * two-row table, with text and layout applied from the form's resources. The form does no file
 * work itself: button clicks and selection changes are passed on as events, so the owner reads
 * filenameTextBox and decides when the dialog closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Elvizo.IXNEDEX.Utilities;

namespace Elvizo.IXNEDEX.Controls.FileBrowser
    {
    /// <summary>
    ///   Form for saving the file/folder
    /// </summary>
    public class SaveFileForm : ThemeForm
        {
        public System.Data.DataTable dataTable1;
        /// <summary>
        /// Public so the owner can read the typed name once OnOpenButtonClicked fires.
        /// </summary>
        public TextEditor filenameTextBox;
        public Button cancelButton;
        /// <summary>
        /// As the AcceptButton, Enter triggers this button and so raises OnOpenButtonClicked.
        /// </summary>
        public Button openButton;
        public Label filenameLabel;
        /// <summary>
        /// If the resources hold no image stream, four blank 16x16 bitmaps are added so the four
        /// SetKeyName calls each find an entry.
        /// </summary>
        public System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Owns imageList1 through its constructor argument, so disposing this container also
        /// disposes the image list.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        ///   Event that is Open button Method
        /// </summary>
        public event EventHandler OnOpenButtonClicked;

        /// <summary>
        ///   Event that is Cancel button Method
        /// </summary>
        public event EventHandler OnCancelButtonClicked;

        /// <summary>
        ///   Event that is Folder Up button Method
        /// </summary>
        public event EventHandler OnFolderUpButtonClicked;

        /// <summary>
        ///   Event that is Node Select Change
        /// </summary>
        public event AfterNodeSelectEventHandler OntreeView2AfterSelect;

        /// <summary>
        ///   Initializes a new instance of the <see cref = "SaveFileForm" /> class.
        /// </summary>
        public SaveFileForm()
            {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Set after InitializeComponent so it replaces any icon applied from the form's
            // resources.
            Icon = ImageManager.GetAppIcon();
            }

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
            // Only the designer container is disposed here; base.Dispose handles the child
            // controls.
            if (disposing)
                {
                if (components != null)
                    {
                    components.Dispose();
                    }
                }
            base.Dispose(disposing);
            }

        #region Windows Form Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (SaveFileForm));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dataTable1 = new System.Data.DataTable();
            this.filenameTextBox = new TextEditor();
            this.cancelButton = new Button();
            this.openButton = new Button();
            this.filenameLabel = new Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filenameTextBox)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            if (resources.GetObject("imageList1.ImageStream") is System.Windows.Forms.ImageListStreamer stream1) this.imageList1.ImageStream = stream1; else for (int i = 0; i < 4; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            // 
            // filenameTextBox
            // 
            resources.ApplyResources(this.filenameTextBox, "filenameTextBox");
            this.filenameTextBox.Name = "filenameTextBox";
            this.filenameTextBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.filenameTextBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.filenameTextBox.ValueChanged += new System.EventHandler(this.filenameTextBox_ValueChanged);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cancelButton.Appearance = appearance1;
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
            resources.ApplyResources(this.openButton, "openButton");
            appearance18.BackColor = System.Drawing.SystemColors.Control;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.openButton.Appearance = appearance18;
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
            this.filenameLabel.MinimumSize = new System.Drawing.Size(68, 20);
            this.filenameLabel.Name = "filenameLabel";
            this.filenameLabel.Click += new System.EventHandler(this.filenameLabel_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.openButton, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.filenameLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.filenameTextBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cancelButton, 2, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // SaveFileForm
            // 
            this.AcceptButton = this.openButton;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveFileForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.BrowserForma_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filenameTextBox)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

            }

        private void lookinLabel_Click(object sender, EventArgs e)
            {
            }

        #endregion

        private void filenameLabel_Click(object sender, EventArgs e)
            {
            }

        /// <summary>
        /// openButton has no DialogResult, so the form stays open until a subscriber closes it.
        /// Cancel, by contrast, closes the dialog with DialogResult.Cancel, also on Escape.
        /// </summary>
        private void openButton_Click(object sender, EventArgs e)
            {
            // With no subscriber the click does nothing, and the form stays open.
            if (OnOpenButtonClicked != null) OnOpenButtonClicked(this, new EventArgs());
            }

        private void cancelButton_Click(object sender, EventArgs e)
            {
            // Raised from the Click handler; the button's DialogResult closes the form as well.
            if (OnCancelButtonClicked != null) OnCancelButtonClicked(this, new EventArgs());
            }

        private void filenameTextBox_ValueChanged(object sender, EventArgs e)
            {
            }

        private void folderUpButton_Click(object sender, EventArgs e)
            {
            // Passes the click on with the form as sender, like the other button events.
            if (OnFolderUpButtonClicked != null) OnFolderUpButtonClicked(this, new EventArgs());
            }


        /// <summary>
        /// Lets a grid's header click sort by that single column.
        /// </summary>
        private void dataItemsGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
            {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            }

        private void dataSourceTextEditor_ValueChanged(object sender, EventArgs e)
            {
            }

        /// <summary>
        /// Subscribers get the form as sender, not the tree.
        /// </summary>
        private void treeView2_AfterSelect(object sender, SelectEventArgs e)
            {
            // The selection is rewrapped so subscribers receive the form as sender.
            if (OntreeView2AfterSelect != null) OntreeView2AfterSelect(this, new SelectEventArgs(e.NewSelections));
            }

        private void BrowserForma_Load(object sender, EventArgs e)
            {
            }
        }
    }
