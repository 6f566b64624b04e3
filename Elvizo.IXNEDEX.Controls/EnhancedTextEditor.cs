using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Actions;
using ICSharpCode.TextEditor.Document;
using ICSharpCode.TextEditor.Gui.CompletionWindow;

using log4net;

using Elvizo.IXNEDEX.Controls.EnhancedTextEditorExt;
using Elvizo.IXNEDEX.Controls.EnhancedTextEditorExt.CodeCompletion;
using Elvizo.IXNEDEX.Controls.EnhancedTextEditorExt.GUI;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// This class is the primary class for a TextEditor component.
    /// It extends TextEditorControl with SyntaxHighlighting (Loading `.xshd` files) and code completion.
    /// </summary>
    public class EnhancedTextEditor : TextEditorControl
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(EnhancedTextEditor));

        private CodeCompletionWindow codeCompletionWindow;

        private List<ICodeCompletionBinding> codeCompletionBindings;

        /// <summary>
        /// Registers the key press handler for the text area.
        /// </summary>
        /// <param name="newControl">The new control instance.</param>
        protected override void InitializeTextAreaControl(TextAreaControl newControl)
        {
            newControl.TextArea.KeyEventHandler += HandleKeyPress;
        }        

        /// <summary>
        /// Initializes the Highlighting Manager for the components.
        /// </summary>
        /// <param name="a">The assembly you want to load file from.</param>
        public void InitializeHighlightingManager(Assembly a)
        {
            try
            {
                // The folder is relative to the current working directory and separate for each
                // assembly, so resources from different assemblies do not overwrite each other.
                String directory = Path.Combine("xshd", a.GetName().Name);

                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                //First copy the embedded resources
                foreach (String resourcePath in a.GetManifestResourceNames())
                {
                    // Only resources ending in ".xshd" are copied; the full manifest name becomes
                    // the file name inside the folder.
                    if (resourcePath.EndsWith(".xshd"))
                    {
                        using (Stream inStream = a.GetManifestResourceStream(resourcePath))
                        using (Stream outStream = new FileStream(Path.Combine(directory, resourcePath), FileMode.Create))
                        {
                            byte[] buffer = new Byte[32768];
                            Int32 readBytes;
                            while ((readBytes = inStream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                outStream.Write(buffer, 0, readBytes);
                            }
                        }
                    }
                }

                //... then leave it up to the manager to create the editors
                FileSyntaxModeProvider fsmProvider = new FileSyntaxModeProvider(directory);

                // The provider is added to the shared static manager, so the modes become visible
                // to every editor instance. Calling this again for the same assembly adds another
                // provider.
                HighlightingManager.Manager.AddSyntaxModeFileProvider(fsmProvider);
            }
            catch (Exception ex)
            {
                // Any failure, including an IO error, is only logged, and the editor keeps working
                // without these highlighting modes.
                log.Error("Error setting syntax highlighting.", ex);
            }
        }

        /// <summary>
        /// returns a list of CodeComplectionBindings.
        /// </summary>
        /// <remarks>Is initialized lazy.</remarks>
        public List<ICodeCompletionBinding> CodeCompletionBindings
        {
            get
            {
                if (codeCompletionBindings == null)
                {
                    codeCompletionBindings = new List<ICodeCompletionBinding>();
                }
                return codeCompletionBindings;
            }
        }
        /// <summary>
        /// This method is called whenever a key is pressed on the keyboard and texteditor.
        /// It handles the keyPress for the code completion windows, if it's open.
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        public Boolean HandleKeyPress(char ch)
        {
            try 
	        {	            
                // While the completion window is open it gets the key first; the bindings are
                // asked only when no window is showing.
                return IsCodeCompletionWindowOpen ?
                       CodeCompletionWindowHandleKeyPress(ch) :
                       CodeCompletionBindingsHandleKeyPress(ch);
            }
            catch (Exception ex)
            {
                // A failure in a binding or the window is logged at debug level and reported as
                // unhandled, so the key still reaches the editor.
                log.Debug(ex.Message, ex);
                return false;
            }
        } 
        /// <summary>
        /// This method handles the keyPress for code completion windows.
        /// </summary>
        /// <param name="ch">The key that was pressed</param>
        /// <returns>If the keypress is handled</returns>
        private Boolean CodeCompletionBindingsHandleKeyPress(char ch)
        {
            // Any() stops at the first binding that returns true, so bindings later in the list
            // never see that key.
            return CodeCompletionBindings.Any(ccBinding => ccBinding.HandleKeyPress(this, ch));
        }

        /// <summary>
        /// This method is called whenever the current code completion window is open.
        /// </summary>
        /// <param name="ch">Tha character/keyEvent that was clicked</param>
        /// <returns>If the codeCompletion handled the event</returns>
        private Boolean CodeCompletionWindowHandleKeyPress(char ch)
        {
            // An ending character closes the window and returns false, so the character itself is
            // still typed into the document.
            if (IsEndCodeCompletionChar(ch))
            {
                codeCompletionWindow.Close();
            }
            else if (codeCompletionWindow.ProcessKeyEvent(ch))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets if the the char specified is an ending character for code completion window.
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        private Boolean IsEndCodeCompletionChar(char ch)
        {
            Char[] endCompletionCharPattern = { '.', ' ', '+', '-', '\'', '"', '{', '}' };
            return endCompletionCharPattern.Contains(ch);
        }

        /// <summary>
        /// This method insert template text and focus the chaeret
        /// at the desired location.
        /// </summary>
        /// <remarks>
        /// templateText: The template text will be inserted as a new line so keep text on what lines 
        /// you want to have formated
        /// e.g.:
        /// "public |"
        /// Will insert public but place cursor after the whitespace after 'public'
        /// </remarks>
        /// <param name="templateText">The text with an optionally '|' for where you want to focus </param>
        public void InsertTemplate(string templateText)
        {
            String selectedText = string.Empty;
            // Removing the selection, inserting and re-indenting sit in one undo group, so a
            // single undo reverts the whole template.
            Document.UndoStack.StartUndoGroup();
            if (ActiveTextAreaControl.TextArea.SelectionManager.HasSomethingSelected)
            {
                selectedText = ActiveTextAreaControl.TextArea.SelectionManager.SelectedText;
                // The caret moves to the start of the selection before the text is removed, so the
                // insert lands where the selection began.
                ActiveTextAreaControl.TextArea.Caret.Position = ActiveTextAreaControl.TextArea.SelectionManager.SelectionCollection[0].StartPosition;
                ActiveTextAreaControl.TextArea.SelectionManager.RemoveSelectedText();
            }

            // Only the first '|' marks the caret position; any later '|' characters stay in the
            // inserted text. Example: "a|b|c" inserts "ab|c" with the caret at index 1.
            int focusCharIndex = templateText.IndexOf('|');

            // A template that is nothing but '|' and whitespace keeps its '|' as literal text, and
            // the caret goes to the end. Example: " | " inserts " | " with the caret at index 3.
            if (focusCharIndex >= 0 &&
               templateText.Replace("|", "").Trim() != string.Empty)
            {
                //remove the focusChar from template.
                templateText = templateText.Remove(focusCharIndex, 1);
            }
            else
            {
                //set the index to the end of the template.
                focusCharIndex = templateText.Length;
            }

            int templateStartIndex = ActiveTextAreaControl.TextArea.Caret.Offset;
            BeginUpdate();
            int templateStartLine = ActiveTextAreaControl.TextArea.Caret.Line;

            // The caret offset is read after any selection was removed, so the template takes the
            // place of the selected text.
            Document.Insert(templateStartIndex, templateText);
            ActiveTextAreaControl.TextArea.Caret.Position = Document.OffsetToPosition(templateStartIndex + focusCharIndex);

            // The last line is measured after the insert, so a multi-line template re-indents
            // every line it spans.
            int templateEndLine = Document.OffsetToPosition(templateStartIndex + templateText.Length).Y;

            IndentStyle currentIndentStyle = TextEditorProperties.IndentStyle;
            // Smart indenting is forced only while the inserted lines are re-indented; the user's
            // style is put back at the end of the method.
            TextEditorProperties.IndentStyle = IndentStyle.Smart;
            Console.WriteLine("Indent between {0} and {1}", templateStartLine, templateEndLine);
            Document.FormattingStrategy.IndentLines(ActiveTextAreaControl.TextArea, templateStartLine, templateEndLine);

            Document.UndoStack.EndUndoGroup();
            EndUpdate();

            Document.RequestUpdate(new TextAreaUpdate(TextAreaUpdateType.WholeTextArea));
            Document.CommitUpdate();
            TextEditorProperties.IndentStyle = currentIndentStyle;
        }

        /// <summary>
        /// Shows the code completion window
        /// </summary>
        /// <param name="completionDataProvider">The context of the window</param>
        /// <param name="ch">The character which triggered the display.</param>
        public void ShowCompletionWindow(ICompletionDataProvider completionDataProvider, char ch)
        {
            SelectionManager selectionManager = ActiveTextAreaControl.SelectionManager;
            if (selectionManager.SelectionCollection.Count > 0)
            {
                ISelection selection = selectionManager.SelectionCollection[0];
                // The selected text is deleted before the window opens, so the completion replaces
                // the selection.
                Document.Replace(selection.Offset, selection.Length, string.Empty);
                ActiveTextAreaControl.TextArea.Caret.Position = selection.StartPosition;
                selectionManager.ClearSelection();
            }

            if (IsCodeCompletionWindowOpen)
            {
                // Only one completion window is kept, so a previous one is closed before a new one
                // is shown.
                codeCompletionWindow.Close();
            }

            codeCompletionWindow = CodeCompletionWindow.ShowCompletionWindow(ParentForm, this, FileName, completionDataProvider, ch);
            if (codeCompletionWindow == null)
            {
                return;
            }
            // Closed clears the field through CloseCodeCompletionWindow, so
            // IsCodeCompletionWindowOpen becomes false once the window goes away.
            codeCompletionWindow.Closed += CloseCodeCompletionWindow;
            codeCompletionWindow.CloseWhenCaretAtBeginning = true;
        }

        /// <summary>
        /// Closes the codeCompletion window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CloseCodeCompletionWindow(object sender, EventArgs e)
        {
            if (codeCompletionWindow != null)
            {
                // The handler is detached before Close, so Close cannot call this method again.
                codeCompletionWindow.Closed -= CloseCodeCompletionWindow;
                codeCompletionWindow.Close();
                codeCompletionWindow.Dispose();
                codeCompletionWindow = null;
            }
        }
        /// <summary>
        /// Opens the classic FindDialog.
        /// </summary>
        public void ShowFindWindow()
        {
            FindDialog fd = new FindDialog(this);
            fd.Show();
        }
        /// <summary>
        /// Shows the Replace Windows
        /// </summary>
        public void ShowReplaceWindow()
        {
            ReplaceDialog rd = new ReplaceDialog(this);
            rd.Show();
        }
        /// <summary>
        /// Checks if the current codeCompletionWindow is open.
        /// </summary>
        public Boolean IsCodeCompletionWindowOpen
        {
            // The disposed check also catches a window that has been disposed while the field is
            // still set.
            get { return codeCompletionWindow != null && !codeCompletionWindow.IsDisposed; }
        }
        /// <summary>
        /// Copies the current selected data.
        /// </summary>
        public void Copy()
        {
            ActiveTextAreaControl.TextArea.ClipboardHandler.Copy(this, new EventArgs());
        }

        /// <summary>
        /// Cuts the current selected data.
        /// </summary>
        public void Cut()
        {
            ActiveTextAreaControl.TextArea.ClipboardHandler.Cut(this, new EventArgs());
        }

        /// <summary>
        /// Paste.
        /// </summary>
        public void Paste()
        {
            ActiveTextAreaControl.TextArea.ClipboardHandler.Paste(this, new EventArgs());
        }

        /// <summary>
        /// Selects the current line.
        /// </summary>
        public void SelectLine()
        {
            int lineNr = ActiveTextAreaControl.Caret.Line;
            int lineLength = Document.LineSegmentCollection[lineNr].Length;

            // The line length leaves out the line break, so the selection ends before the line's
            // delimiter.
            ActiveTextAreaControl.SelectionManager.SetSelection(new TextLocation(0, lineNr), new TextLocation(lineLength, lineNr));
        }

        /// <summary>
        /// Selects all data.
        /// </summary>
        public void SelectAll()
        {
            // A document always has at least one line, so lastLineNr is never negative.
            int lastLineNr = Document.TotalNumberOfLines - 1;
            int lastLineLength = Document.LineSegmentCollection[lastLineNr].Length;

            ActiveTextAreaControl.SelectionManager.SetSelection(new TextLocation(0, 0), new TextLocation(lastLineLength, lastLineNr));
        }

        #region Component Designer generated code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // textAreaPanel
            // 
            this.textAreaPanel.Size = new System.Drawing.Size(305, 152);
            // 
            // EnhancedTextEditor
            // 
            this.DoubleBuffered = true;
            this.IsIconBarVisible = true;
            this.Name = "EnhancedTextEditor";
            this.RightToLeft = RightToLeft.No;
            this.ShowHRuler = true;
            this.ShowMatchingBracket = false;
            this.Size = new System.Drawing.Size(305, 152);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
