/*
 * Gives a plug-in its link to the host: a settable server id, event firing, and GetInterface<T>,
 * through which the other services are reached. Every other member is marked Obsolete, and its
 * attribute names the GetInterface call to use instead. New code should therefore ask
 * GetInterface<T> for IServerConnectionInfo, IPortInfo, IViewState, IDialog or IPlugInLog.
 */
using System;
using System.Windows.Forms;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IPlugInContext
	{
		[Obsolete("Use GetInterface<IServerConnectionInfo>() instead.")]
		IServerConnectionInfo GetServerConnectionInfo();
		[Obsolete("Use GetInterface<IPortInfo>() instead.")]
		IPortInfo GetPortInfo();
		[Obsolete("Use GetInterface<IViewState>() instead.")]
		IViewState GetViewState();
		/// <summary>
		/// The five overloads grow one argument at a time: caption, then MessageButtons, then
		/// MessageIcon, then MessageDefaultButton. Each one returns a MessageResult.
		/// </summary>
		[Obsolete("Use GetInterface<IDialog>().ShowMessageBox()  instead.")]
		MessageResult ShowMessageBox(string msg);
		[Obsolete("Use GetInterface<IDialog>().ShowMessageBox()  instead.")]
		MessageResult ShowMessageBox(string msg, string caption);
		[Obsolete("Use GetInterface<IDialog>().ShowMessageBox()  instead.")]
		MessageResult ShowMessageBox(string msg, string caption, MessageButtons buttons);
		[Obsolete("Use GetInterface<IDialog>().ShowMessageBox()  instead.")]
		MessageResult ShowMessageBox(string msg, string caption, MessageButtons buttons, MessageIcon icons);
		[Obsolete("Use GetInterface<IDialog>().ShowMessageBox()  instead.")]
		MessageResult ShowMessageBox(string msg, string caption, MessageButtons buttons, MessageIcon icons, MessageDefaultButton defaultbutton);
		[Obsolete("Use GetInterface<IDialog>().ShowError()  instead.")]
		MessageResult ShowError(string msg, Exception exception);
		/// <summary>
		/// Wraps a Windows Forms control in an ICommonEditorDialog. The later overloads add a
		/// caption, a button set, and accept and cancel buttons.
		/// </summary>
		[Obsolete("Use GetInterface<IDialog>().CreateEditorDialog()  instead.")]
		ICommonEditorDialog CreateEditorDialog(Control control);
		[Obsolete("Use GetInterface<IDialog>().CreateEditorDialog()  instead.")]
		ICommonEditorDialog CreateEditorDialog(Control control, string caption);
		[Obsolete("Use GetInterface<IDialog>().CreateEditorDialog()  instead.")]
		ICommonEditorDialog CreateEditorDialog(Control control, string caption, EditorButtons buttons);
		[Obsolete("Use GetInterface<IDialog>().CreateEditorDialog()  instead.")]
		ICommonEditorDialog CreateEditorDialog(Control control, string caption, EditorButtons buttons, EditorButton acceptButton);
		[Obsolete("Use GetInterface<IDialog>().CreateEditorDialog()  instead.")]
		ICommonEditorDialog CreateEditorDialog(Control control, string caption, EditorButtons buttons, EditorButton acceptButton, EditorButton cancelButton);
		[Obsolete("Use GetInterface<IPlugInLog>() instead.")]
		IPlugInLog GetLogger(Type type);
		[Obsolete("Use GetInterface<type>() instead.")]
		object GetInterface(Type interfaceType);
		/// <summary>
		/// The class constraint limits T to reference types, such as the service interfaces in this
		/// namespace.
		/// </summary>
		T GetInterface<T>() where T : class;
		string ServerId {
			set;
			get;
		}
		/// <summary>
		/// Passes one PlugInEvent value, refresh, save or revert, to the host.
		/// </summary>
		void FireEvent(PlugInEvent plugInevent);
	}
}
