/*
 * Implements the plug-in SDK's dialog interface by forwarding to the CM message box and to
 * EditorDialog. Each shorter overload fills in one default and calls the next longer one, so the
 * longest overload of each family does the work. Enum values cross between the SDK and CM types
 * through int, so the conversion relies on both sides having the same numbers.
 */
using System;
using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using CM = Elvizo.IXNEDEX.CM;

namespace Client
{
    /// <summary>
    /// The plug-ins' dialogs: the message box and its error report, and editor dialogs.
    /// The SDK's message enums have the same values as the message box's.
    /// </summary>
    public class Dialog : IDialog
    {
        public MessageResult ShowMessageBox(string msg)
        {
            // A null caption is passed on to the message box as it is.
            return ShowMessageBox(msg, null);
        }

        public MessageResult ShowMessageBox(string msg, string caption)
        {
            return ShowMessageBox(msg, caption, MessageButtons.OK);
        }

        public MessageResult ShowMessageBox(string msg, string caption, MessageButtons buttons)
        {
            return ShowMessageBox(msg, caption, buttons, MessageIcon.None);
        }

        public MessageResult ShowMessageBox(string msg, string caption, MessageButtons buttons, MessageIcon icons)
        {
            return ShowMessageBox(msg, caption, buttons, icons, MessageDefaultButton.Button1);
        }

        public MessageResult ShowMessageBox(string msg, string caption, MessageButtons buttons, MessageIcon icons, MessageDefaultButton defaultbutton)
        {
            // Casting through int never fails: an SDK value without a CM counterpart becomes an
            // undefined CM value instead of throwing.
            return (MessageResult)(int)CM.MessageBox.Show(msg, caption, (CM.MessageButtons)(int)buttons,
                (CM.MessageIcon)(int)icons, (CM.MessageDefaultButton)(int)defaultbutton);
        }

        public MessageResult ShowError(string msg, Exception exception)
        {
            // A null exception picks the message-only overload, so the report has no exception
            // chain to list.
            return (MessageResult)(int)(exception == null ? CM.MessageBox.ShowError(msg) : CM.MessageBox.ShowError(msg, exception));
        }

        public ICommonEditorDialog CreateEditorDialog(Control control)
        {
            return CreateEditorDialog(control, null);
        }

        public ICommonEditorDialog CreateEditorDialog(Control control, string caption)
        {
            // The chain ends with EditorButton.None for both accept and cancel, so dialogs made
            // this way have no Enter or Esc button.
            return CreateEditorDialog(control, caption, EditorButtons.OKCancel);
        }

        public ICommonEditorDialog CreateEditorDialog(Control control, string caption, FormBorderStyle borderStyle)
        {
            // Unlike the chained overloads, this one names Button1 as accept and Button2 as
            // cancel, so Enter and Esc work with the OK/Cancel pair.
            var dialog = new EditorDialog(control, caption, EditorButtons.OKCancel, EditorButton.Button1, EditorButton.Button2);
            dialog.FormBorderStyle = borderStyle;
            return dialog;
        }

        public ICommonEditorDialog CreateEditorDialog(Control control, string caption, EditorButtons buttons)
        {
            return CreateEditorDialog(control, caption, buttons, EditorButton.None);
        }

        public ICommonEditorDialog CreateEditorDialog(Control control, string caption, EditorButtons buttons, EditorButton acceptButton)
        {
            return CreateEditorDialog(control, caption, buttons, acceptButton, EditorButton.None);
        }

        public ICommonEditorDialog CreateEditorDialog(Control control, string caption, EditorButtons buttons, EditorButton acceptButton, EditorButton cancelButton)
        {
            // The caller owns the returned dialog and the control stays the caller's; disposing
            // the dialog leaves the control undisposed.
            return new EditorDialog(control, caption, buttons, acceptButton, cancelButton);
        }
    }
}
