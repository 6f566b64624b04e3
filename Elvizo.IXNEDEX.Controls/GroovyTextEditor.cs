using System;
using System.Collections.Generic;
using Elvizo.IXNEDEX.Controls.EnhancedTextEditorExt.CodeCompletion;
using Elvizo.IXNEDEX.Controls.GroovyTextEditorExt.CodeCompletion;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// An enhanced text editor configured for the groovy language with highlighting and autocompletion support for the framework's internal classes.
    /// </summary>
    [ToolboxItem(true)]
    public partial class GroovyTextEditor : UserControl
    {
        public EventHandler Text_Changed;
        private readonly KeywordCompletionDataBinder keywordCompletionBinder;

        /// <summary>
        /// Parameterless constructor for the designer and toolbox; it does not load custom
        /// keywords.
        /// </summary>
        public GroovyTextEditor()
            : this(false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GroovyTextEditor"/> class.
        /// </summary>
        public GroovyTextEditor(bool loadCustomKeywords)
        {
            // Must come first, because textEditor and contextMenu are only created here.
            InitializeComponent();

            this.keywordCompletionBinder = new KeywordCompletionDataBinder(loadCustomKeywords);
            
            // Loads highlighting definitions from this assembly. This must happen before
            // SetupHighlighting, which looks up the "Groovy" definition by name.
            this.textEditor.InitializeHighlightingManager(Assembly.GetExecutingAssembly());
            SetupHighlighting();
            
            // The binder is created above with the keyword flag and registered only after
            // highlighting is set up.
            this.textEditor.CodeCompletionBindings.Add(keywordCompletionBinder);
            SetupContextMenu();
        }

        /// <summary>
        /// Gets or sets the text of the current document.
        /// </summary>
        public override string Text
        {
            // Text always comes from the inner editor; the UserControl's own Text is not used.
            get
            {
                return this.textEditor.Text;
            }
            set
            {
                this.textEditor.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="IField"/> entries that are to be used for autocompletion in the context of an input file.
        /// </summary>
        public IList<IField> InputFields 
        {
            get
            {
                return this.keywordCompletionBinder.InputFields;
            }
            set
            {
                this.keywordCompletionBinder.InputFields = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="IField"/> entries that are to be used for autocompletion in the context of an output file.
        /// </summary>
        public IList<IField> OutputFields 
        {
            get
            {
                return this.keywordCompletionBinder.OutputFields;
            }

            set
            {
                this.keywordCompletionBinder.OutputFields = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether line numbers are shown.
        /// </summary>
        public bool ShowLineNumbers
        {
            get
            {
                return this.textEditor.ShowLineNumbers;
            }
            set
            {
                this.textEditor.ShowLineNumbers = value;
            }
        }

        public void InsertTemplate(string value)
        {
            this.textEditor.InsertTemplate(value);
        }

        private void SetupHighlighting()
        {
            this.textEditor.SetHighlighting("Groovy");
        }

        private void SetupContextMenu()
        {
            // Items are looked up by their designer Name. Renaming one in the designer makes this
            // indexer return null and the line throw. Paste, select and find items keep their
            // designer state.
            this.contextMenu.Items["copyToolStripMenuItem"].Enabled = true;
            this.contextMenu.Items["cutToolStripMenuItem"].Enabled = true;
            this.contextMenu.Items["replaceToolStripMenuItem"].Enabled = true;
            this.contextMenu.Items["undoToolStripMenuItem"].Enabled = true;
        }

        private void ContextMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items are matched by Name rather than by reference.
            if (e.ClickedItem.Name == this.copyToolStripMenuItem.Name)
            {
                this.textEditor.Copy();
            }
            else if (e.ClickedItem.Name == this.cutToolStripMenuItem.Name)
            {
                this.textEditor.Cut();
            }
            else if (e.ClickedItem.Name == this.pasteToolStripMenuItem.Name)
            {
                this.textEditor.Paste();
            }
            else if (e.ClickedItem.Name == this.undoToolStripMenuItem.Name)
            {
                this.textEditor.Undo();
            }
            else if (e.ClickedItem.Name == this.selectLineToolStripMenuItem.Name)
            {
                this.textEditor.SelectLine();
            }
            else if (e.ClickedItem.Name == this.selectAllToolStripMenuItem.Name)
            {
                this.textEditor.SelectAll();
            }
            else if (e.ClickedItem.Name == this.findToolStripMenuItem.Name)
            {
                this.textEditor.ShowFindWindow();
            }
            else if (e.ClickedItem.Name == this.replaceToolStripMenuItem.Name)
            {
                this.textEditor.ShowReplaceWindow();
            }
            // Runs after every click, so these four items are always enabled again afterwards.
            this.SetupContextMenu();
        }
    }
}
