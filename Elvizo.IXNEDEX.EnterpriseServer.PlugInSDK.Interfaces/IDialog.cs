using System;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    /// <summary>
    /// Represents the service used to interact with the user.
    /// </summary>
    public interface IDialog
    {
        /// <summary>
        /// Displays a message box.
        /// </summary>
        /// <param name="msg">The message to display in the message box.</param>
        /// <returns>A <see cref="MessageResult"/> value of the pressed button that closed the message box.</returns>
        /// <seealso cref="MessageResult"/>
        /// <seealso cref="ShowMessageBox(string,string,MessageButtons,MessageIcon,MessageDefaultButton)"/>
        MessageResult ShowMessageBox(string msg);

        /// <summary>
        /// Displays a message box with a caption.
        /// </summary>
        /// <param name="msg">The message to display in the message box.</param>
        /// <param name="caption">A title of the message box.</param>
        /// <returns>A <see cref="MessageResult"/> values of the pressed button that closed the message box.</returns>
        /// <seealso cref="MessageResult"/>
        /// <seealso cref="ShowMessageBox(string,string,MessageButtons,MessageIcon,MessageDefaultButton)"/>
        MessageResult ShowMessageBox(string msg, string caption);

        /// <summary>
        /// Displays a message box with a caption and a set of buttons.
        /// </summary>
        /// <param name="msg">The message to display in the message box.</param>
        /// <param name="caption">A title of the message box.</param>
        /// <param name="buttons">One of the <see cref="MessageButtons"/> values that specify which buttons should be displayed on the message box.</param>
        /// <returns>One of the <see cref="MessageResult"/> values of the pressed button that closed the message box.</returns>
        /// <seealso cref="MessageButtons"/>
        /// <seealso cref="ShowMessageBox(string,string,MessageButtons,MessageIcon,MessageDefaultButton)"/>
        MessageResult ShowMessageBox(string msg, string caption, MessageButtons buttons);

        /// <summary>
        /// Displays a message box with a caption, a set of buttons and an icon.
        /// </summary>
        /// <param name="msg">The message to display in the message box.</param>
        /// <param name="caption">A title of the message box.</param>
        /// <param name="buttons">One of the <see cref="MessageButtons"/> values that specify which buttons should be displayed on the message box.</param>
        /// <param name="icons">One of the <see cref="MessageIcon"/> values that specify which icons should be displayed on the message box.</param>
        /// <returns>One of the <see cref="MessageResult"/> values of the pressed button that closed the message box.</returns>
        /// <seealso cref="MessageButtons"/>
        /// <seealso cref="MessageIcon"/>
        /// <seealso cref="ShowMessageBox(string,string,MessageButtons,MessageIcon,MessageDefaultButton)"/>
        MessageResult ShowMessageBox(string msg, string caption, MessageButtons buttons, MessageIcon icons);

        /// <summary>
        /// Displays a message box with a caption, a set of buttons, and an icon, and with a default button specified.
        /// </summary>
        /// <param name="msg">The message to display in the message box.</param>
        /// <param name="caption">A title of the message box.</param>
        /// <param name="buttons">One of the <see cref="MessageButtons"/> values that specify which buttons should be displayed on the message box.</param>
        /// <param name="icons">One of the <see cref="MessageIcon"/> values that specify which icons should be displayed on the message box.</param>
        /// <param name="defaultbutton">One of the <see cref="MessageDefaultButton"/> values that specify which button should be the default one when the message box is shown.</param>
        /// <returns>One of the <see cref="MessageResult"/> values of the pressed button that closed the message box.</returns>
        /// <seealso cref="MessageButtons"/>
        /// <seealso cref="MessageIcon"/>
        /// <seealso cref="MessageDefaultButton"/>
        MessageResult ShowMessageBox(string msg, string caption, MessageButtons buttons, MessageIcon icons, MessageDefaultButton defaultbutton);

        /// <summary>
        /// Displays an error message box. Exceptions are formated on-demand.
        /// </summary>
        /// <param name="msg">The message to display in the message box.</param>
        /// <param name="exception">Exception to be formated and appended to <paramref name="msg"/>.</param>
        /// <returns>One of the <see cref="MessageResult"/> values of the pressed button that closed the message box.</returns>
        /// <seealso cref="ShowMessageBox(string,string,MessageButtons,MessageIcon,MessageDefaultButton)"/>
        MessageResult ShowError(string msg, Exception exception);

        /// <summary>
        /// Provides common editor dialog with customized controls.
        /// </summary>
        /// <param name="control">Control object to be contained by the on-demand dialog.</param>
        /// <returns>ICommonEditorDialog instance</returns>
        ICommonEditorDialog CreateEditorDialog(System.Windows.Forms.Control control);

        /// <summary>
        /// Provides common editor dialog with customized controls.
        /// </summary>
        /// <param name="control">Control object to be contained by the on-demand dialog.</param>
        /// <param name="caption">A caption to be displayed on the dialog's caption bar.</param>
        /// <returns>ICommonEditorDialog instance</returns>
        ICommonEditorDialog CreateEditorDialog(System.Windows.Forms.Control control, string caption);

        /// <summary>
        /// Provides common editor dialog with customized controls.
        /// </summary>
        /// <param name="control">Control object to be contained by the on-demand dialog.</param>
        /// <param name="caption">A caption to be displayed on the dialog's caption bar.</param>
        /// <param name="borderStyle">FormBorderStyle of the dialog. This value gets used only if its specified and is not Default</param>
        /// <returns>ICommonEditorDialog instance</returns>
        ICommonEditorDialog CreateEditorDialog(System.Windows.Forms.Control control, string caption, System.Windows.Forms.FormBorderStyle borderStyle);

        /// <summary>
        /// Provides common editor dialog with customized controls.
        /// </summary>
        /// <param name="control">Control object to be contained by the on-demand dialog.</param>
        /// <param name="caption">A caption to be displayed on the dialog's caption bar.</param>
        /// <param name="buttons">EditorButtons to be included on the EditorDialog. Multiple values can be |'d together</param>
        /// <returns>ICommonEditorDialog instance</returns>
        ICommonEditorDialog CreateEditorDialog(System.Windows.Forms.Control control, string caption, EditorButtons buttons);

        /// <summary>
        /// Provides common editor dialog with customized controls.
        /// </summary>
        /// <param name="control">Control object to be contained by the on-demand dialog.</param>
        /// <param name="caption">A caption to be displayed on the dialog's caption bar.</param>
        /// <param name="buttons">EditorButtons to be included on the EditorDialog. Multiple values can be |'d together</param>
        /// <param name="acceptButton">Button that will be the accept button on the EditorDialog</param>
        /// <returns>ICommonEditorDialog instance</returns>
        ICommonEditorDialog CreateEditorDialog(System.Windows.Forms.Control control, string caption, EditorButtons buttons, EditorButton acceptButton);

        /// <summary>
        /// Provides common editor dialog with customized controls.
        /// </summary>
        /// <param name="control">Control object to be contained by the on-demand dialog.</param>
        /// <param name="caption">A caption to be displayed on the dialog's caption bar.</param>
        /// <param name="buttons">EditorButtons to be included on the EditorDialog. Multiple values can be |'d together</param>
        /// <param name="acceptButton">Button that will be the accept button on the EditorDialog</param>
        /// <param name="cancelButton">Button that will be the cancel button on the EditorDialog</param>
        /// <returns>ICommonEditorDialog instance</returns>
        ICommonEditorDialog CreateEditorDialog(System.Windows.Forms.Control control, string caption, EditorButtons buttons, EditorButton acceptButton, EditorButton cancelButton);
    }
}
