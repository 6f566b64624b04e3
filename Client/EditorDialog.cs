/*
 * Hosts a plug-in's editor control above a right-to-left row of buttons built from the
 * EditorButtons flags. Each button carries its EditorResult in Tag. A click raises ButtonClicked,
 * which may cancel the click; otherwise the dialog records the result and closes. ShowDialog
 * therefore returns the clicked button's result, or Cancel when the dialog closes any other way.
 * The client area is sized to fit the control plus the button row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Client
{
    /// <summary>
    /// Hosts a plug-in's editor control above a row of buttons, one per flag of EditorButtons in bit
    /// order; EditorButton.ButtonN names the N-th button shown. The control is handed back, not
    /// disposed, when the dialog is disposed.
    /// </summary>
    public class EditorDialog : Form, ICommonEditorDialog
    {
        private readonly Control control;
        /// <summary>
        /// Docked at the bottom and auto-sized, so its preferred height is what
        /// HandleClientResizing adds below the control.
        /// </summary>
        private readonly FlowLayoutPanel buttonRow = new FlowLayoutPanel
        {
            Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new Padding(6)
        };
        /// <summary>
        /// The built-in buttons, in the order of their EditorResult values; ButtonAt and
        /// EnableButton search only this list, never the user buttons.
        /// </summary>
        private readonly List<Button> buttons = new List<Button>();

        public event CommonEditorEventHandler ButtonClicked;

        public EditorDialog(Control control, string caption, EditorButtons editorButtons, EditorButton acceptButton, EditorButton cancelButton)
        {
            this.control = control;
            Text = caption ?? Application.ProductName;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            // The default remains when the dialog is closed without any built-in button, for
            // example through the title bar.
            Result = EditorResult.Cancel;

            // Enum.GetValues returns the values sorted by magnitude; a result value sharing no bit
            // with the requested flags, or equal to 0, gets no button.
            foreach (EditorResult result in Enum.GetValues(typeof(EditorResult)))
            {
                if (((int)editorButtons & (int)result) == 0)
                    continue;
                var button = new Button { Text = result.ToString(), Tag = result, AutoSize = true };
                button.Click += OnButtonClick;
                buttons.Add(button);
            }
            // The row flows right to left, so the first button is added last.
            for (int i = buttons.Count - 1; i >= 0; i--)
                buttonRow.Controls.Add(buttons[i]);

            // Positions outside the built-in buttons give null, so that dialog has no accept or
            // cancel button.
            AcceptButton = ButtonAt(acceptButton);
            CancelButton = ButtonAt(cancelButton);
            control.Dock = DockStyle.Fill;
            // The Fill control is added before the row because Windows Forms docks the last-added
            // control first; that way the row claims its height and the control takes the rest.
            Controls.Add(control);
            Controls.Add(buttonRow);
            // Run after both are added, so the row's preferred size includes its buttons.
            HandleClientResizing();
        }

        public EditorResult Result { get; private set; }

        private Button ButtonAt(EditorButton position)
        {
            // Positions are one-based: a position value of 1 gives index 0, the leftmost built-in
            // button.
            int index = (int)position - 1;
            return index >= 0 && index < buttons.Count ? buttons[index] : null;
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            // Only built-in buttons are wired to this handler; user buttons added later neither
            // set Result nor close the dialog.
            var result = (EditorResult)((Control)sender).Tag;
            var args = new CommonEditorEventArg(false, result);
            if (ButtonClicked != null)
                ButtonClicked(this, args);
            // A ButtonClicked handler that sets Cancel keeps the dialog open and leaves Result
            // unchanged.
            if (args.Cancel)
                return;
            Result = result;
            Close();
        }

        /// <summary>
        /// This hides Form.ShowDialog; a call made through a Form reference still runs the base
        /// method and returns a DialogResult.
        /// </summary>
        public new EditorResult ShowDialog()
        {
            base.ShowDialog();
            return Result;
        }

        public new EditorResult ShowDialog(IWin32Window owner)
        {
            base.ShowDialog(owner);
            return Result;
        }

        public void CloseDialog()
        {
            Close();
        }

        /// <summary>
        /// Fits the dialog to the control's size plus the button row.
        /// </summary>
        public void HandleClientResizing()
        {
            // The width is the larger of the control and the buttons, so a narrow control still
            // shows every button.
            ClientSize = new Size(Math.Max(control.Width, buttonRow.PreferredSize.Width),
                control.Height + buttonRow.PreferredSize.Height);
        }

        /// <summary>
        /// Throws when the dialog has no such button.
        /// </summary>
        public void EnableButton(EditorButtons button, bool enabled)
        {
            // The match compares EditorResult tags with EditorButtons numerically, so it depends
            // on the two enums sharing values.
            Button found = buttons.FirstOrDefault(b => (int)b.Tag == (int)button);
            if (found == null)
                throw new ArgumentException("The dialog has no " + button + " button.", "button");
            found.Enabled = enabled;
        }

        public void AddUserButton(Button button, int position)
        {
            buttonRow.Controls.Add(button);
            // Child 0 sits rightmost in a right-to-left row, so the position counts from the left.
            // For example, with three buttons and position 1, the index is 3 - 1 - 1 = 1, the
            // middle slot; large positions clamp to the rightmost.
            buttonRow.Controls.SetChildIndex(button, Math.Max(0, buttonRow.Controls.Count - 1 - position));
        }

        public void RemoveUserButton(Button button)
        {
            buttonRow.Controls.Remove(button);
        }

        public void SetUserAcceptButton(Button button)
        {
            AcceptButton = button;
        }

        protected override void Dispose(bool disposing)
        {
            // Taking the control out first keeps base.Dispose from disposing it along with the
            // form's other children.
            if (disposing)
                Controls.Remove(control);
            base.Dispose(disposing);
        }
    }
}
