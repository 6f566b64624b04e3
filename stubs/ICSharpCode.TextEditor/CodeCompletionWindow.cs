// Stand-in for the third-party text editor control: the completion window and its data interfaces.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ICSharpCode.TextEditor.Gui.CompletionWindow
{
    public interface ICompletionDataProvider
    {
        ImageList ImageList { get; }

        /// <summary>Text before the caret that already belongs to the word being completed (null: none).</summary>
        string PreSelection { get; }

        ICompletionData[] GenerateCompletionData(string fileName, TextArea textArea, char charTyped);
    }

    public interface ICompletionData
    {
        string Text { get; }

        string Description { get; }

        int ImageIndex { get; }

        /// <summary>Called with the typed word selected.</summary>
        bool InsertAction(TextArea textArea, char ch);
    }

    public class DefaultCompletionData : ICompletionData
    {
        public DefaultCompletionData(string text, string description, int imageIndex)
        {
            Text = text;
            Description = description;
            ImageIndex = imageIndex;
        }

        public string Text { get; }

        public string Description { get; }

        public int ImageIndex { get; }

        public virtual bool InsertAction(TextArea textArea, char ch)
        {
            textArea.InsertString(Text);
            return true;
        }
    }

    /// <summary>
    /// Lists the provider's entries in their order below the caret and selects the first one starting with the word typed
    /// since it opened; Enter, Tab or a double-click inserts the selected entry, Escape closes.
    /// </summary>
    public class CodeCompletionWindow : Form
    {
        private readonly TextArea area;
        private readonly ICompletionData[] data;
        private readonly int startOffset;
        private readonly ListView list = new ListView();
        private readonly Label description = new Label();

        private CodeCompletionWindow(TextArea area, ICompletionDataProvider provider, ICompletionData[] data)
        {
            this.area = area;
            this.data = data;
            startOffset = Math.Max(0, area.SelectionStart - (provider.PreSelection ?? "").Length);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(260, 200);
            Point caret = area.GetPositionFromCharIndex(Math.Max(0, Math.Min(startOffset, area.TextLength - 1)));
            Location = area.PointToScreen(new Point(caret.X, caret.Y + area.Font.Height));

            list.Dock = DockStyle.Fill;
            list.View = View.Details;
            list.HeaderStyle = ColumnHeaderStyle.None;
            list.FullRowSelect = true;
            list.MultiSelect = false;
            list.HideSelection = false;
            list.SmallImageList = provider.ImageList;
            list.Columns.Add("", 236);
            foreach (ICompletionData entry in data)
            {
                list.Items.Add(entry.Text, entry.ImageIndex);
            }
            list.SelectedIndexChanged += (sender, e) => description.Text = Selected >= 0 ? data[Selected].Description : "";
            list.DoubleClick += (sender, e) => Commit('\0');
            description.Dock = DockStyle.Bottom;
            description.Height = 48;
            Controls.Add(list);
            Controls.Add(description);

            area.TextChanged += AreaTextChanged;
            area.KeyDown += AreaKeyDown;
            SelectMatch();
        }

        public bool CloseWhenCaretAtBeginning { get; set; }

        protected override bool ShowWithoutActivation => true;

        private int Selected => list.SelectedIndices.Count > 0 ? list.SelectedIndices[0] : -1;

        /// <summary>Opens the window at the caret with the provider's entries; null when there are none.</summary>
        public static CodeCompletionWindow ShowCompletionWindow(Form parent, TextEditorControl control, string fileName, ICompletionDataProvider provider, char firstChar)
        {
            TextArea area = control.ActiveTextAreaControl.TextArea;
            ICompletionData[] data = provider.GenerateCompletionData(fileName, area, firstChar);
            if (data == null || data.Length == 0)
            {
                return null;
            }
            var window = new CodeCompletionWindow(area, provider, data) { Owner = parent };
            window.Show();
            parent?.Activate();
            area.Focus();
            return window;
        }

        /// <summary>Enter and Tab insert the selected entry, Escape closes; true when the char was used.</summary>
        public bool ProcessKeyEvent(char ch)
        {
            if (ch == '\r' || ch == '\t')
            {
                return Commit(ch);
            }
            if (ch == '\x1b')
            {
                Close();
                return true;
            }
            return false;
        }

        private bool Commit(char ch)
        {
            int selected = Selected;
            int caret = area.SelectionStart;
            Close();
            if (selected < 0)
            {
                return false;
            }
            area.Select(startOffset, Math.Max(0, caret - startOffset));
            data[selected].InsertAction(area, ch);
            return true;
        }

        private void SelectMatch()
        {
            int caret = area.SelectionStart;
            string word = caret > startOffset ? area.Text.Substring(startOffset, caret - startOffset) : "";
            SelectEntry(Array.FindIndex(data, entry => entry.Text.StartsWith(word, StringComparison.OrdinalIgnoreCase)));
        }

        private void SelectEntry(int index)
        {
            list.SelectedIndices.Clear();
            if (index >= 0)
            {
                list.Items[index].Selected = true;
                list.EnsureVisible(index);
            }
        }

        private void AreaTextChanged(object sender, EventArgs e)
        {
            if (CloseWhenCaretAtBeginning && area.SelectionStart < startOffset)
            {
                Close();
            }
            else
            {
                SelectMatch();
            }
        }

        private void AreaKeyDown(object sender, KeyEventArgs e)
        {
            int index = Selected;
            switch (e.KeyCode)
            {
                case Keys.Up: index--; break;
                case Keys.Down: index++; break;
                case Keys.PageUp: index -= 8; break;
                case Keys.PageDown: index += 8; break;
                case Keys.Home: index = 0; break;
                case Keys.End: index = data.Length - 1; break;
                default: return;
            }
            SelectEntry(Math.Max(0, Math.Min(data.Length - 1, index)));
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        protected override void OnClosed(EventArgs e)
        {
            area.TextChanged -= AreaTextChanged;
            area.KeyDown -= AreaKeyDown;
            base.OnClosed(e);
        }
    }
}
