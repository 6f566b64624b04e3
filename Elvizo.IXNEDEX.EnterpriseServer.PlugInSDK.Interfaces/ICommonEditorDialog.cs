using System.Windows.Forms;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    /// <summary>
    /// CommonEditorDialog defines interface between client and server for the
    /// common dialog support.
    /// </summary>
    public interface ICommonEditorDialog : System.IDisposable
    {
        /// <summary>
        /// Raised when a button is clicked
        /// </summary>
        event CommonEditorEventHandler ButtonClicked;

        /// <summary>
        /// Adds a user defined button to the dialog.
        /// </summary>
        /// <param name="button">User defined button</param>
        /// <param name="position">Position. Negative values are also supported. All other postive trailing buttons are replaced by subsequent calls to the method. After the method returns all the fixed buttons are accessible from the beginning.</param>
        void AddUserButton(Button button, int position);

        /// <summary>
        /// Removes a user defined button from the dialog.
        /// </summary>
        /// <param name="button">User defined button</param>
        void RemoveUserButton(Button button);

        /// <summary>
        /// Shows an instance of CommonEditorDialog
        /// </summary>
        /// <returns>A EditorResult indicating which button is clicked by the user.</returns>
        EditorResult ShowDialog();

        /// <summary>
        /// Shows an instance of CommonEditorDialog
        /// </summary>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <returns>A EditorResult indicating which button is clicked by the user.</returns>
        EditorResult ShowDialog(IWin32Window owner);

        /// <summary>
        /// Closes a CommonEditorDialog instance.
        /// </summary>
        void CloseDialog();

        /// <summary>
        /// Gets or sets the title bar text of a dialog.
        /// </summary>
        /// <value>Title of the dialog.</value>
        string Text { get; set; }

        /// <summary>
        /// Gets the result of the dialog.
        /// </summary>
        /// <value>
        /// A <c>EditorResult</c> value specifying button pressed by the user
        /// </value>
        EditorResult Result { get; }

        /// <summary>
        /// Makes the given user button respond to the Enter key.
        /// </summary>
        void SetUserAcceptButton(Button button);

        void HandleClientResizing();

        /// <summary>
        /// Takes EditorButtons flags, so a combined value can name more than one button at once.
        /// </summary>
        void EnableButton(EditorButtons button, bool enabled);
    }
}
