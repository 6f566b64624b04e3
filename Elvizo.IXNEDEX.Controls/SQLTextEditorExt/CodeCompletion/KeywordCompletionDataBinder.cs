using System.Collections.Specialized;
using Elvizo.IXNEDEX.Controls.EnhancedTextEditorExt.CodeCompletion;

namespace Elvizo.IXNEDEX.Controls.SQLTextEditorExt.CodeCompletion
{
    /// <summary>
    /// Opens completion with the SQL keywords, input fields and function operators when a typed character
    /// starts any of them.
    /// </summary>
    public class KeywordCompletionDataBinder : ICodeCompletionBinding
    {
        private readonly KeywordCompletionDataProvider provider = new KeywordCompletionDataProvider();

        public StringCollection InputFields
        {
            set { provider.InputFields = value; }
        }

        public NameValueCollection FunctionOperators
        {
            set { provider.FunctionOperators = value; }
        }

        public bool WhereClauseOnly
        {
            set { provider.WhereClauseOnly = value; }
        }

        public bool HandleKeyPress(EnhancedTextEditor editor, char ch)
        {
            if (provider.Prefixes.Contains(char.ToUpper(ch)))
            {
                editor.ShowCompletionWindow(provider, ch);
            }

            // The typed character is still inserted after the window opens.
            return false;
        }
    }
}
