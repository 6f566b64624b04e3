using System.Collections.Specialized;
using Elvizo.IXNEDEX.Controls.EnhancedTextEditorExt.CodeCompletion;
using Elvizo.IXNEDEX.Controls.SQLTextEditorExt.Resources;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Gui.CompletionWindow;

namespace Elvizo.IXNEDEX.Controls.SQLTextEditorExt.CodeCompletion
{
    /// <summary>
    /// Offers the upstream stage's fields as "{name}" when '{' is typed; it is its own data provider.
    /// </summary>
    public class UpStreamInputCompletionDataBinder : AbstractCodeCompletionDataProvider, ICodeCompletionBinding
    {
        // Not a keyword prefix, so the two binders never open a window for the same key.
        private const char Trigger = '{';

        private StringCollection inputFields;

        public StringCollection InputFields
        {
            set { inputFields = value; }
        }

        public bool HandleKeyPress(EnhancedTextEditor editor, char ch)
        {
            if (ch == Trigger && inputFields != null && inputFields.Count > 0)
            {
                editor.ShowCompletionWindow(this, ch);
            }

            // The '{' is typed after the window opens and starts every entry.
            return false;
        }

        protected override void GenerateCompletionData(TextArea textArea, char charTyped)
        {
            foreach (string field in inputFields)
            {
                completionData.Add(new DefaultCompletionData(Trigger + field + "}", Resource.InputField, -1));
            }
            preSelection = "";
        }
    }
}
