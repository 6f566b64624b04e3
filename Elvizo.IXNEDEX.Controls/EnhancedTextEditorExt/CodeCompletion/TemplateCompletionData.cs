using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Gui.CompletionWindow;

namespace Elvizo.IXNEDEX.Controls.EnhancedTextEditorExt.CodeCompletion
{
    /// <summary>
    /// A completion entry that inserts a template; a '|' in the template marks where the caret goes.
    /// </summary>
    public class TemplateCompletionData : DefaultCompletionData
    {
        private readonly string template;

        public TemplateCompletionData(string text, string description, string template, int imageIndex)
            : base(text, description, imageIndex)
        {
            this.template = template;
        }

        public override bool InsertAction(TextArea textArea, char ch)
        {
            // The typed word is selected, so the template takes its place.
            ((EnhancedTextEditor)textArea.EditorControl).InsertTemplate(template);
            return true;
        }
    }
}
