// Stand-in for the third-party text editor control: clipboard actions, done by the text box.
using System;

namespace ICSharpCode.TextEditor.Actions
{
    public class ClipboardHandler
    {
        private readonly TextArea area;

        internal ClipboardHandler(TextArea area)
        {
            this.area = area;
        }

        public void Copy(object sender, EventArgs e)
        {
            area.Copy();
        }

        public void Cut(object sender, EventArgs e)
        {
            area.Document.UndoStack.Mark();
            area.Cut();
        }

        public void Paste(object sender, EventArgs e)
        {
            area.Document.UndoStack.Mark();
            area.Paste();
        }
    }
}
