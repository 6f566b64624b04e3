namespace Elvizo.IXNEDEX.Controls.EnhancedTextEditorExt.CodeCompletion
{
    /// <summary>
    /// Decides, for each key typed into an <see cref="EnhancedTextEditor"/>, whether code completion opens.
    /// </summary>
    public interface ICodeCompletionBinding
    {
        /// <summary>
        /// Called before the key is typed; true means the key was handled and is not typed.
        /// </summary>
        bool HandleKeyPress(EnhancedTextEditor editor, char ch);
    }
}
