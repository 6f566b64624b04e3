/*
 * Builds a small tool window whose controls stack top to bottom in one flow panel, and searches
 * the editor's whole text for the entered string. The constructor fills the panel through AddField
 * and AddButton, which subclasses reuse to add their own fields and buttons. Each search reads
 * FindText and Comparison and shows its outcome in the status label through Report.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.TextEditor;

namespace Elvizo.IXNEDEX.Controls.EnhancedTextEditorExt.GUI
{
    /// <summary>
    /// Modeless find dialog: "Find next" searches forward from the caret, wraps at the end, and selects the hit.
    /// </summary>
    public class FindDialog : Form
    {
        protected readonly EnhancedTextEditor editor;
        /// <summary>
        /// Shared with subclasses, which place their added controls by child index in this panel.
        /// </summary>
        protected readonly FlowLayoutPanel panel = new FlowLayoutPanel();
        private readonly TextBox findText = new TextBox();
        private readonly CheckBox matchCase = new CheckBox();
        private readonly Label status = new Label();

        public FindDialog(EnhancedTextEditor editor)
        {
            this.editor = editor;
            Owner = editor.ParentForm;
            Text = "Find";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 140);
            panel.Dock = DockStyle.Fill;
            panel.FlowDirection = FlowDirection.TopDown;
            panel.Padding = new Padding(6);
            Controls.Add(panel);

            AddField("Find what:", findText, "findText");
            matchCase.Text = "Match case";
            matchCase.Name = "matchCase";
            panel.Controls.Add(matchCase);
            status.AutoSize = true;
            status.Name = "status";
            panel.Controls.Add(status);
            AddButton("Find next", delegate { FindNext(); });
        }

        protected void AddField(string label, TextBox box, string name)
        {
            panel.Controls.Add(new Label { Text = label, AutoSize = true });
            box.Name = name;
            box.Width = 230;
            panel.Controls.Add(box);
        }

        protected void AddButton(string text, EventHandler click)
        {
            Button button = new Button { Text = text, Name = text, Width = 100 };
            button.Click += click;
            panel.Controls.Add(button);
            // The last button added sits above the status line.
            panel.Controls.SetChildIndex(status, panel.Controls.Count - 1);
        }

        protected string FindText
        {
            get { return findText.Text; }
        }

        protected StringComparison Comparison
        {
            // Match case picks exact ordinal comparison; otherwise the comparison is ordinal
            // ignoring case, with no culture rules.
            get { return matchCase.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase; }
        }

        protected void Report(string text)
        {
            status.Text = text;
        }

        /// <summary>
        /// Selects the next hit after the caret or the current selection; false when there is none.
        /// </summary>
        protected bool FindNext()
        {
            TextAreaControl area = editor.ActiveTextAreaControl;
            int start = area.Caret.Offset;
            if (area.SelectionManager.HasSomethingSelected)
            {
                // Starting after the selection rather than at its start keeps a repeated Find next
                // from finding the hit it just selected.
                start = area.SelectionManager.SelectionCollection[0].Offset + area.SelectionManager.SelectionCollection[0].Length;
            }
            string text = editor.Text;
            // An empty search string finds nothing. Math.Min keeps the start within the text,
            // since IndexOf throws for a start past the end.
            int index = FindText.Length == 0 ? -1 : text.IndexOf(FindText, Math.Min(start, text.Length), Comparison);
            if (index < 0 && FindText.Length > 0)
            {
                // Wrap around by searching again from the beginning. Example: in "abcabc" with
                // "abc" selected at 3..6, the forward search from 6 fails and this finds 0.
                index = text.IndexOf(FindText, Comparison);
            }
            if (index < 0)
            {
                Report("Not found");
                return false;
            }
            Report(string.Empty);
            TextLocation end = editor.Document.OffsetToPosition(index + FindText.Length);
            // The caret lands at the end of the hit, so a later search that starts from the caret
            // continues after it.
            area.Caret.Position = end;
            area.SelectionManager.SetSelection(editor.Document.OffsetToPosition(index), end);
            return true;
        }
    }
}
