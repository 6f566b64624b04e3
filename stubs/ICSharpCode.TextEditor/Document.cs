// Stand-in for the third-party text editor control: document, undo, selection, properties and highlighting types over the text box.
using System.Collections.Generic;

namespace ICSharpCode.TextEditor.Document
{
    public interface IDocument
    {
        UndoStack UndoStack { get; }

        DefaultFormattingStrategy FormattingStrategy { get; }

        /// <summary>Lines without their breaks; at least one.</summary>
        List<LineSegment> LineSegmentCollection { get; }

        int TotalNumberOfLines { get; }

        void Insert(int offset, string text);

        void Replace(int offset, int length, string text);

        TextLocation OffsetToPosition(int offset);

        int PositionToOffset(TextLocation position);

        void RequestUpdate(TextAreaUpdate update);

        void CommitUpdate();
    }

    /// <summary>The text box's Text as a document; "\r\n", "\n" and "\r" end lines.</summary>
    public class DefaultDocument : IDocument
    {
        private readonly TextArea area;

        public DefaultDocument(TextArea area)
        {
            this.area = area;
            UndoStack = new UndoStack(area);
        }

        public UndoStack UndoStack { get; }

        public DefaultFormattingStrategy FormattingStrategy { get; } = new DefaultFormattingStrategy();

        public List<LineSegment> LineSegmentCollection
        {
            get
            {
                var lines = new List<LineSegment>();
                string text = area.Text;
                int start = 0;
                for (int i = 0; i < text.Length; i++)
                {
                    if (text[i] == '\n' || text[i] == '\r')
                    {
                        lines.Add(new LineSegment(start, i - start));
                        if (text[i] == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                        {
                            i++;
                        }
                        start = i + 1;
                    }
                }
                lines.Add(new LineSegment(start, text.Length - start));
                return lines;
            }
        }

        public int TotalNumberOfLines => LineSegmentCollection.Count;

        public void Insert(int offset, string text)
        {
            Replace(offset, 0, text);
        }

        /// <summary>A caret before the range stays, one after it shifts, one inside it goes after the new text.</summary>
        public void Replace(int offset, int length, string text)
        {
            int caret = area.SelectionStart;
            if (caret > offset)
            {
                caret = caret >= offset + length ? caret + text.Length - length : offset + text.Length;
            }
            area.Replace(offset, length, text, caret);
        }

        public TextLocation OffsetToPosition(int offset)
        {
            List<LineSegment> lines = LineSegmentCollection;
            int line = lines.Count - 1;
            while (line > 0 && lines[line].Offset > offset)
            {
                line--;
            }
            return new TextLocation(offset - lines[line].Offset, line);
        }

        public int PositionToOffset(TextLocation position)
        {
            return LineSegmentCollection[position.Y].Offset + position.X;
        }

        /// <summary>
        /// This does nothing, and neither does CommitUpdate; in the library the pair queues a
        /// region of the text area and then redraws it, while here the text box repaints itself.
        /// </summary>
        public void RequestUpdate(TextAreaUpdate update)
        {
        }

        public void CommitUpdate()
        {
        }
    }

    public class LineSegment
    {
        public LineSegment(int offset, int length)
        {
            Offset = offset;
            Length = length;
        }

        public int Offset { get; }

        public int Length { get; }
    }

    /// <summary>Snapshots (text, caret) taken before each change; a group of changes is one step.</summary>
    public class UndoStack
    {
        private readonly TextArea area;
        private readonly Stack<KeyValuePair<string, int>> steps = new Stack<KeyValuePair<string, int>>();
        private string lastText = "";
        private int lastCaret;
        private int depth;
        private bool grouped;
        private bool undoing;

        internal UndoStack(TextArea area)
        {
            this.area = area;
        }

        public void StartUndoGroup()
        {
            if (depth++ == 0)
            {
                grouped = false;
            }
        }

        public void EndUndoGroup()
        {
            if (depth > 0)
            {
                depth--;
            }
        }

        /// <summary>
        /// Restores the whole text and caret from the last snapshot and discards that snapshot, so
        /// an undone step cannot be redone; the library's stack reverses single operations and
        /// keeps them for Redo.
        /// </summary>
        public void Undo()
        {
            if (steps.Count > 0)
            {
                KeyValuePair<string, int> step = steps.Pop();
                undoing = true;
                area.Replace(0, area.TextLength, step.Key, step.Value);
                undoing = false;
                lastCaret = step.Value;
            }
        }

        /// <summary>Records the caret as it is before a change.</summary>
        internal void Mark()
        {
            lastCaret = area.SelectionStart;
        }

        internal void Changed()
        {
            if (!undoing && (depth == 0 || !grouped))
            {
                steps.Push(new KeyValuePair<string, int>(lastText, lastCaret));
            }
            grouped = depth > 0;
            lastText = area.Text;
        }

        internal void Clear()
        {
            steps.Clear();
            lastText = area.Text;
        }
    }

    public interface ISelection
    {
        int Offset { get; }

        int Length { get; }

        TextLocation StartPosition { get; }
    }

    /// <summary>The text box's selection; at most one.</summary>
    public class SelectionManager
    {
        private readonly TextArea area;

        internal SelectionManager(TextArea area)
        {
            this.area = area;
        }

        public bool HasSomethingSelected => area.SelectionLength > 0;

        public string SelectedText => area.SelectedText;

        public List<ISelection> SelectionCollection
        {
            get
            {
                var selections = new List<ISelection>();
                if (HasSomethingSelected)
                {
                    selections.Add(new Selection(area.SelectionStart, area.SelectionLength, area.Document.OffsetToPosition(area.SelectionStart)));
                }
                return selections;
            }
        }

        public void RemoveSelectedText()
        {
            if (HasSomethingSelected)
            {
                area.InsertString("");
            }
        }

        public void ClearSelection()
        {
            area.Select(area.SelectionStart, 0);
        }

        public void SetSelection(TextLocation start, TextLocation end)
        {
            int offset = area.Document.PositionToOffset(start);
            area.Select(offset, area.Document.PositionToOffset(end) - offset);
        }

        private class Selection : ISelection
        {
            public Selection(int offset, int length, TextLocation startPosition)
            {
                Offset = offset;
                Length = length;
                StartPosition = startPosition;
            }

            public int Offset { get; }

            public int Length { get; }

            public TextLocation StartPosition { get; }
        }
    }

    public enum IndentStyle
    {
        None,
        Smart
    }

    public interface ITextEditorProperties
    {
        IndentStyle IndentStyle { get; set; }
    }

    public class DefaultTextEditorProperties : ITextEditorProperties
    {
        public IndentStyle IndentStyle { get; set; }
    }

    /// <summary>Leaves indentation as typed.</summary>
    public class DefaultFormattingStrategy
    {
        /// <summary>
        /// The body is empty, so nothing is reindented; the library's default strategy reindents
        /// each line from begin to end.
        /// </summary>
        public virtual void IndentLines(TextArea textArea, int begin, int end)
        {
        }
    }

    public enum TextAreaUpdateType
    {
        WholeTextArea
    }

    public class TextAreaUpdate
    {
        public TextAreaUpdate(TextAreaUpdateType type)
        {
        }
    }

    /// <summary>Keeps the syntax mode providers; modes are not applied.</summary>
    public class HighlightingManager
    {
        private readonly List<FileSyntaxModeProvider> providers = new List<FileSyntaxModeProvider>();

        public static HighlightingManager Manager { get; } = new HighlightingManager();

        public void AddSyntaxModeFileProvider(FileSyntaxModeProvider provider)
        {
            providers.Add(provider);
        }
    }

    public class FileSyntaxModeProvider
    {
        public FileSyntaxModeProvider(string directory)
        {
            Directory = directory;
        }

        public string Directory { get; }
    }
}
