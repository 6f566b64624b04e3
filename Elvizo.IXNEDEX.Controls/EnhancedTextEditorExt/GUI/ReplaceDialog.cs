/*
 * Extends the find dialog with a replacement field and two buttons that edit the editor's
 * document. Replace acts only on a selection matching the search text, then moves to the next hit.
 * Replace all walks the text from the start and reports the count in the status label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;

namespace Elvizo.IXNEDEX.Controls.EnhancedTextEditorExt.GUI
{
    /// <summary>
    /// Modeless replace dialog: the find dialog plus "Replace" (the selected hit, then find next) and "Replace all".
    /// </summary>
    public class ReplaceDialog : FindDialog
    {
        private readonly TextBox replaceText = new TextBox();

        public ReplaceDialog(EnhancedTextEditor editor)
            : base(editor)
        {
            Text = "Replace";
            ClientSize = new Size(260, 240);
            AddField("Replace with:", replaceText, "replaceText");
            // The replace box goes right after the find box.
            panel.Controls.SetChildIndex(panel.Controls[panel.Controls.Count - 2], 2);
            // The order is now find label, find box, match case, Find next, status, replace label,
            // replace box; moving the label to 2 and the box to 3 puts both under the find box.
            panel.Controls.SetChildIndex(replaceText, 3);
            AddButton("Replace", delegate { Replace(); });
            AddButton("Replace all", delegate { ReplaceAll(); });
        }

        private void Replace()
        {
            SelectionManager selection = editor.ActiveTextAreaControl.SelectionManager;
            // A selection that differs from the search text, under the same case rule, is left
            // alone, and only the next hit is found.
            if (selection.HasSomethingSelected && string.Equals(selection.SelectedText, FindText, Comparison))
            {
                ISelection hit = selection.SelectionCollection[0];
                editor.Document.Replace(hit.Offset, hit.Length, replaceText.Text);
                editor.ActiveTextAreaControl.Caret.Position = editor.Document.OffsetToPosition(hit.Offset + replaceText.Text.Length);
            }
            FindNext();
        }

        private void ReplaceAll()
        {
            int count = 0;
            if (FindText.Length > 0)
            {
                // All replacements are one undo step.
                editor.Document.UndoStack.StartUndoGroup();
                int index = editor.Text.IndexOf(FindText, Comparison);
                while (index >= 0)
                {
                    editor.Document.Replace(index, FindText.Length, replaceText.Text);
                    count++;
                    // Resuming past the inserted text keeps it from matching again: replacing "a"
                    // with "aa" in "aa" makes two replacements and then stops.
                    index = editor.Text.IndexOf(FindText, index + replaceText.Text.Length, Comparison);
                }
                editor.Document.UndoStack.EndUndoGroup();
            }
            Report(count + " replaced");
        }
    }
}
