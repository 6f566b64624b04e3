using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Actions;
using ICSharpCode.TextEditor.Document;
using log4net;
using System.Collections.Specialized;
using Elvizo.IXNEDEX.Controls.SQLTextEditorExt;
using Elvizo.IXNEDEX.Controls.SQLTextEditorExt.CodeCompletion;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// Control for editing/entering SQL statements.
    /// </summary>
    /// <remarks>
    /// This control uses a subclass of the <see cref="ICSharpCode.TextEditor.TextEditorControl"/>.
    /// </remarks>
    [ToolboxItem(true)]
    public class SQLTextEditor : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Public delegate field rather than an event, so outside code can assign or invoke it
        /// directly.
        /// </summary>
        public System.EventHandler Text_Changed;

        /// <summary>
        /// Fired when the user starts a new statement.
        /// </summary>
        public event EventHandler NewSqlStatement;

        /// <summary>
        /// Fired when user wants to save the statement.
        /// </summary>
        public event EventHandler SaveSqlStatement;

        /// <summary>
        /// Fired when the text of the statement changes.
        /// </summary>
        public event EventHandler SqlStatementChanged;

        // Parsed attributes from the SQL statement entered.
        private SQLTextEditorExt.SQLField[] _Fields;


        // Enables/disables the SQL highlighter for a where clause.
        private bool whereClauseOnly;

        protected readonly KeywordCompletionDataBinder keywordCompletionBinder = new KeywordCompletionDataBinder();
        private readonly UpStreamInputCompletionDataBinder upstreamInputCompletionBinder = new UpStreamInputCompletionDataBinder();
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem selectLineToolStripMenuItem;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem findToolStripMenuItem;
        private ToolStripMenuItem replaceToolStripMenuItem;
        private EnhancedTextEditor SQLTextBox;


        /// <summary>
        /// InitializeComponent must run first because it creates SQLTextBox. The highlighting
        /// manager is then set up from this assembly before SetupHighlighting picks the "SQL" or
        /// "SQLWhere" mode by name.
        /// </summary>
        public SQLTextEditor()
        {
            InitializeComponent();
            SQLTextBox.InitializeHighlightingManager(Assembly.GetExecutingAssembly());
            SetupHighlighting();
            SQLTextBox.CodeCompletionBindings.Add(keywordCompletionBinder);
            SQLTextBox.CodeCompletionBindings.Add(upstreamInputCompletionBinder);
            SetupContextMenu();
        }

        /// <summary>
        /// Gets or sets the text of the statement.
        /// </summary>
        public string SqlText
        {
            get { return this.SQLTextBox.Text; }
            set { this.SQLTextBox.Text = value; }
        }

        /// <summary>
        /// collection of SQLField objects obtained from parsing the sql input
        /// </summary>
        public SQLField[] SqlFields
        {
            get { return _Fields; }
        }

        /// <summary>
        /// Sets the input fields to be shown.
        /// </summary>
        public StringCollection InputFields
        {
            // Setting this replaces the keyword binder's list. UpStreamInputFields feeds the
            // separate upstream binder instead.
            set { keywordCompletionBinder.InputFields = value; }
        }
        
        /// <summary>
        /// Sets the function operators to be shown.
        /// </summary>
        public NameValueCollection FunctionOperators
        {
            set { keywordCompletionBinder.FunctionOperators = value; }
        }

        /// <summary>
        /// Sets the UpStreamFields to be shown.
        /// </summary>
        public StringCollection UpStreamInputFields
        {
            set { upstreamInputCompletionBinder.InputFields = value; }
        }

        /// <summary>
        /// Gets or sets whether or not the full statement hightlighting, or
        /// whether it should be limited to only where clause highlighting.
        /// </summary>
        public bool WhereClauseOnly
        {
            get { return whereClauseOnly; }
            set
            {
                // The field is stored before SetupHighlighting runs, because both the binder and
                // the mode choice read it.
                whereClauseOnly = value;
                SetupHighlighting();
            }
        }

        /// <summary>
        /// Gets or sets whether show SQL row number.
        /// </summary>
        public bool ShowLineNumbers
        {
            get { return SQLTextBox.ShowLineNumbers; }
            set { SQLTextBox.ShowLineNumbers = value; }
        }

        #region Event Handlers

        /// <summary>
        /// Event hanlder for user entering a new statement.
        /// </summary>
        private void OnNewSqlStatement()
        {
            if (NewSqlStatement != null)
            {
                // The sender is the statement text, not this control, so handlers must cast sender
                // to string. The save and changed events below follow the same rule.
                NewSqlStatement(SqlText, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Event hanlder for user saving a new statement.
        /// </summary>
        private void OnSaveSqlStatement()
        {
            if (SaveSqlStatement != null)
            {
                SaveSqlStatement(SqlText, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Event hanlder for user changing the statement text.
        /// </summary>
        private void OnSqlStatementChanged()
        {
            if (SqlStatementChanged != null)
            {
                SqlStatementChanged(SqlText, EventArgs.Empty);
            }
        }

        #endregion

        #region Private Methods

        // Invokes the parser to get an array of tokesns from the sql input.
        private void ParseStatement()
        {
            // Empty text is not parsed, so SqlFields keeps whatever it held before.
            if (SqlText != "")
            {
                // SqlParser can throw InvalidSqlException. It is not caught here, so SaveStatement
                // then throws and SaveSqlStatement is not raised.
                SqlParser sp = new SqlParser(SqlText);
                _Fields = sp.Fields;
            }
        }

        // Changed the highlighing mode, based on user choice.
        private void SetupHighlighting()
        {
            // The completion binder gets the same flag as the highlighter, so offered keywords
            // match the mode.
            keywordCompletionBinder.WhereClauseOnly = whereClauseOnly;
            SetHighlighting(whereClauseOnly ? "SQLWhere" : "SQL");
        }

        protected void SetHighlighting(string mode)
        {
            SQLTextBox.SetHighlighting(mode);
        }

        /// <summary>
        /// Sets up the context menu.
        /// </summary>
        private void SetupContextMenu()
        {
            // Items are found by their Name string, so the names set in InitializeComponent must
            // stay in step with these keys. A missing key gives null here.
            contextMenuStrip1.Items["copyToolStripMenuItem"].Enabled = true;
            contextMenuStrip1.Items["cutToolStripMenuItem"].Enabled = true;
            contextMenuStrip1.Items["replaceToolStripMenuItem"].Enabled = true;
            contextMenuStrip1.Items["undoToolStripMenuItem"].Enabled = true;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Wipes out the old sql statement and gets ready for a new statement.
        /// </summary>
        public void NewStatement()
        {
            // Already-empty text returns early: no refresh, no NewSqlStatement, and _Fields is
            // left as it was.
            if (SqlText == string.Empty)
                return;

            // This assignment raises TextChanged and therefore SqlStatementChanged before
            // NewSqlStatement fires. Both events carry an empty sender.
            SqlText = "";
            _Fields = null;
            Refresh();
            OnNewSqlStatement();
        }

        /// <summary>
        /// Parses SQL input to create SQLField objects.
        /// </summary>
        public void SaveStatement()
        {
            // Parse the statement first.
            ParseStatement();
            // Raised after parsing, so handlers can read the new SqlFields.
            OnSaveSqlStatement();
        }

        /// <summary>
        /// Checks if the SQL statement has valid syntax;
        /// </summary>
        public bool ValidSqlSyntax(out string errorMessage)
        {
            try
            {
                // Constructing the parser is the whole check and the result is discarded. Only
                // InvalidSqlException is turned into false; any other exception propagates.
                new SqlParser(SQLTextBox.Text);
                errorMessage = string.Empty;
                return true;
            }
            catch (InvalidSqlException ex)
            {
                errorMessage = ex.Message;
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Handles the invocation of the user defined methods.
        /// </summary>
        /// <param name="sender">ContextMenuStrip1</param>
        /// <param name="e">The clicked ToolStripItem</param>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items are matched by Name rather than by reference.
            if (e.ClickedItem.Name == copyToolStripMenuItem.Name)
            {
                SQLTextBox.Copy();
            }
            else if (e.ClickedItem.Name == cutToolStripMenuItem.Name)
            {
                SQLTextBox.Cut();
            }
            else if (e.ClickedItem.Name == pasteToolStripMenuItem.Name)
            {
                SQLTextBox.Paste();
            }
            else if (e.ClickedItem.Name == undoToolStripMenuItem.Name)
            {
                SQLTextBox.Undo();
            }
            else if (e.ClickedItem.Name == selectLineToolStripMenuItem.Name)
            {
                SQLTextBox.SelectLine();
            }
            else if (e.ClickedItem.Name == selectAllToolStripMenuItem.Name)
            {
                SQLTextBox.SelectAll();
            }
            else if (e.ClickedItem.Name == findToolStripMenuItem.Name)
            {
                SQLTextBox.ShowFindWindow();
            }
            else if (e.ClickedItem.Name == replaceToolStripMenuItem.Name)
            {
                SQLTextBox.ShowReplaceWindow();
            }
            // Runs after every click, so the four items are enabled again whatever the action did.
            SetupContextMenu();
        }


        private void SQLTextBox_TextChanged(object sender, EventArgs e)
        {
            OnSqlStatementChanged();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the context menu strip created in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQLTextEditor));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.selectLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SQLTextBox = new EnhancedTextEditor();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.toolStripSeparator1,
            this.copyToolStripMenuItem,
            this.cutToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripSeparator2,
            this.selectLineToolStripMenuItem,
            this.selectAllToolStripMenuItem,
            this.toolStripSeparator3,
            this.findToolStripMenuItem,
            this.replaceToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            resources.ApplyResources(this.undoToolStripMenuItem, "undoToolStripMenuItem");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            resources.ApplyResources(this.cutToolStripMenuItem, "cutToolStripMenuItem");
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // selectLineToolStripMenuItem
            // 
            this.selectLineToolStripMenuItem.Name = "selectLineToolStripMenuItem";
            resources.ApplyResources(this.selectLineToolStripMenuItem, "selectLineToolStripMenuItem");
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            resources.ApplyResources(this.findToolStripMenuItem, "findToolStripMenuItem");
            // 
            // replaceToolStripMenuItem
            // 
            this.replaceToolStripMenuItem.Name = "replaceToolStripMenuItem";
            resources.ApplyResources(this.replaceToolStripMenuItem, "replaceToolStripMenuItem");
            // 
            // SQLTextBox
            // 
            this.SQLTextBox.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.SQLTextBox, "SQLTextBox");
            this.SQLTextBox.IsReadOnly = false;
            this.SQLTextBox.Name = "SQLTextBox";
            this.SQLTextBox.TextChanged += new System.EventHandler(this.SQLTextBox_TextChanged);
            // 
            // SQLTextEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.SQLTextBox);
            this.Name = "SQLTextEditor";
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
