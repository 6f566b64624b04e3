using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Gui.CompletionWindow;

namespace Elvizo.IXNEDEX.Controls.EnhancedTextEditorExt.CodeCompletion
{
    /// <summary>
    /// Base of the completion providers: subclasses fill <see cref="completionData"/> and the image list.
    /// </summary>
    public abstract class AbstractCodeCompletionDataProvider : ICompletionDataProvider
    {
        private readonly ImageList imageList = new ImageList();

        protected List<ICompletionData> completionData;

        /// <summary>
        /// Text before the caret that belongs to the completed word; null for none.
        /// </summary>
        protected string preSelection;

        public ImageList ImageList
        {
            get { return imageList; }
        }

        public string PreSelection
        {
            get { return preSelection; }
        }

        public ICompletionData[] GenerateCompletionData(string fileName, TextArea textArea, char charTyped)
        {
            // The provider outlives each window, so entries and images start afresh on each opening.
            completionData = new List<ICompletionData>();
            imageList.Images.Clear();
            GenerateCompletionData(textArea, charTyped);
            return completionData.ToArray();
        }

        protected abstract void GenerateCompletionData(TextArea textArea, char charTyped);
    }
}
