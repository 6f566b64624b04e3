/*
 * Hooks keyword completion into the enhanced text editor. On each key press it hands the current
 * input and output fields to its provider, then opens the completion window when the typed
 * character is a registered prefix.
 */
using System.Collections.Generic;
using Elvizo.IXNEDEX.Controls.EnhancedTextEditorExt.CodeCompletion;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.Controls.GroovyTextEditorExt.CodeCompletion
{
    internal class KeywordCompletionDataBinder : ICodeCompletionBinding
    {
        private readonly KeywordCompletionDataProvider provider;
        private IList<IField> inputFields;
        private IList<IField> outputFields;

        public KeywordCompletionDataBinder()
        {
            provider = new KeywordCompletionDataProvider();
        }

        public KeywordCompletionDataBinder(bool loadCustomKeywords)
        {
            provider = new KeywordCompletionDataProvider(loadCustomKeywords);
        }

        public IList<IField> InputFields
        {
            get { return inputFields; }
            set { inputFields = value; }
        }

        public IList<IField> OutputFields
        {
            get { return outputFields; }
            set { outputFields = value; }
        }

        public bool HandleKeyPress(EnhancedTextEditor editor, char ch)
        {
            // Each of these setters rebuilds the provider's whole keyword list, so every key press
            // reparses the keyword XML twice.
            provider.InputFields = inputFields;
            provider.OutputFields = outputFields;

            // The character is upper-cased before the lookup, so typing 'a' opens the window only
            // if 'A' is a registered prefix; the method returns false in every case.
            if (provider.Prefixes.Contains(char.ToUpper(ch)))
            {
                editor.ShowCompletionWindow(provider, ch);
            }

            return false;
        }
    }
}
