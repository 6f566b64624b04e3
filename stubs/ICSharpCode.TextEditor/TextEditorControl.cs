// Stand-in for the third-party text editor control: the editor is a UserControl hosting one multi-line TextBox (the TextArea).
using System;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Actions;
using ICSharpCode.TextEditor.Document;

namespace ICSharpCode.TextEditor
{
    /// <summary>Key hook: returns true when the char was handled and must not be typed.</summary>
    public delegate bool KeyPressHandler(char ch);

    public class TextEditorControl : UserControl
    {
        protected Panel textAreaPanel;

        public TextEditorControl()
        {
            ActiveTextAreaControl = new TextAreaControl(this) { Dock = DockStyle.Fill };
            textAreaPanel = ActiveTextAreaControl;
            Controls.Add(textAreaPanel);
            Dock = DockStyle.Fill;
            ActiveTextAreaControl.TextArea.TextChanged += (sender, e) => OnTextChanged(e);
            InitializeTextAreaControl(ActiveTextAreaControl);
        }

        protected virtual void InitializeTextAreaControl(TextAreaControl newControl)
        {
        }

        public TextAreaControl ActiveTextAreaControl { get; }

        public IDocument Document => ActiveTextAreaControl.TextArea.Document;

        public ITextEditorProperties TextEditorProperties { get; } = new DefaultTextEditorProperties();

        public string FileName { get; set; }

        /// <summary>Name given to SetHighlighting; nothing is coloured.</summary>
        public string HighlightingName { get; private set; }

        public bool ShowLineNumbers { get; set; }

        public bool IsIconBarVisible { get; set; }

        public bool ShowHRuler { get; set; }

        public bool ShowMatchingBracket { get; set; }

        public bool IsReadOnly
        {
            get { return ActiveTextAreaControl.TextArea.ReadOnly; }
            set { ActiveTextAreaControl.TextArea.ReadOnly = value; }
        }

        /// <summary>The document text; setting it starts a new undo history.</summary>
        public override string Text
        {
            get { return ActiveTextAreaControl.TextArea.Text; }
            set
            {
                ActiveTextAreaControl.TextArea.Text = value;
                Document.UndoStack.Clear();
            }
        }

        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
        }

        public void SetHighlighting(string name)
        {
            HighlightingName = name;
        }

        public void Undo()
        {
            Document.UndoStack.Undo();
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            ActiveTextAreaControl.TextArea.ContextMenuStrip = ContextMenuStrip;
            base.OnContextMenuStripChanged(e);
        }
    }

    public class TextAreaControl : Panel
    {
        public TextAreaControl(TextEditorControl editor)
        {
            TextArea = new TextArea(editor) { Dock = DockStyle.Fill };
            Controls.Add(TextArea);
        }

        public TextArea TextArea { get; }

        public Caret Caret => TextArea.Caret;

        public SelectionManager SelectionManager => TextArea.SelectionManager;
    }

    /// <summary>The text box; offsets are indexes into its Text.</summary>
    public class TextArea : TextBox
    {
        private bool quiet;

        public TextArea(TextEditorControl editor)
        {
            Multiline = true;
            WordWrap = false;
            AcceptsReturn = true;
            AcceptsTab = true;
            ScrollBars = ScrollBars.Both;
            HideSelection = false;
            EditorControl = editor;
            Document = new DefaultDocument(this);
            Caret = new Caret(this);
            SelectionManager = new SelectionManager(this);
            ClipboardHandler = new ClipboardHandler(this);
            // Mono's own text-box menu would hide the editor's ContextMenuStrip and undo past the document.
            ContextMenu = null;
        }

        /// <summary>Raised for each typed char before it is typed.</summary>
        public event KeyPressHandler KeyEventHandler;

        public TextEditorControl EditorControl { get; }

        public IDocument Document { get; }

        public Caret Caret { get; }

        public SelectionManager SelectionManager { get; }

        public ClipboardHandler ClipboardHandler { get; }

        /// <summary>Types a char as a key press would: runs the key hook, then inserts it unless handled.</summary>
        public void TypeChar(char ch)
        {
            if (RaiseKeyHook(ch) || ReadOnly)
            {
                return;
            }
            if (ch != '\b')
            {
                InsertString(ch == '\r' ? Environment.NewLine : ch.ToString());
            }
            else if (SelectionLength > 0 || SelectionStart > 0)
            {
                if (SelectionLength == 0)
                {
                    Select(SelectionStart - 1, 1);
                }
                InsertString("");
            }
        }

        /// <summary>Replaces the selection (or inserts at the caret) and puts the caret after the new text.</summary>
        public void InsertString(string text)
        {
            Replace(SelectionStart, SelectionLength, text, SelectionStart + text.Length);
        }

        /// <summary>Replaces a range and sets the caret, then raises TextChanged once, with the caret already in place.</summary>
        internal void Replace(int offset, int length, string text, int caret)
        {
            Document.UndoStack.Mark();
            quiet = true;
            Text = Text.Remove(offset, length).Insert(offset, text);
            Select(caret, 0);
            quiet = false;
            OnTextChanged(EventArgs.Empty);
        }

        private bool RaiseKeyHook(char ch)
        {
            if (KeyEventHandler != null)
            {
                foreach (KeyPressHandler handler in KeyEventHandler.GetInvocationList())
                {
                    if (handler(ch))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (RaiseKeyHook(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            Document.UndoStack.Mark();
            base.OnKeyDown(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.Z))
            {
                Document.UndoStack.Undo();
                return true;
            }
            // Mono types a Tab without a key press; the key hook (an open completion window) gets it first.
            if (keyData == Keys.Tab && RaiseKeyHook('\t'))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!quiet)
            {
                Document.UndoStack.Changed();
                base.OnTextChanged(e);
            }
        }
    }

    public class Caret
    {
        private readonly TextArea area;

        internal Caret(TextArea area)
        {
            this.area = area;
        }

        public int Offset => area.SelectionStart;

        /// <summary>0-based line of the caret.</summary>
        public int Line => Position.Y;

        /// <summary>Setting it moves the caret and clears the selection, unless it is the selection's start.</summary>
        public TextLocation Position
        {
            get { return area.Document.OffsetToPosition(Offset); }
            set
            {
                int offset = area.Document.PositionToOffset(value);
                if (area.SelectionLength == 0 || offset != area.SelectionStart)
                {
                    area.Select(offset, 0);
                }
            }
        }
    }

    public struct TextLocation
    {
        public TextLocation(int column, int line)
        {
            X = column;
            Y = line;
        }

        public int X { get; }

        public int Y { get; }
    }
}
