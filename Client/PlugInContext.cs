/*
 * Gives a stage plug-in its host services through a single lookup. GetInterface returns the first
 * entry of a fixed array that matches the requested type. The obsolete members all forward to
 * GetInterface and return null when no entry matches. FireEvent turns the SDK's plug-in events
 * into application events on the mediator.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Elvizo.IXNEDEX.ApplicationShell.Events;
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.SAL;

namespace Client
{
    /// <summary>
    /// What a stage plug-in asks its host for: the view state, dialogs, and the server's services.
    /// </summary>
    public class PlugInContext : IPlugInContext
    {
        private readonly IEventMediator eventMediator;
        /// <summary>
        /// The order matters because the first match wins: view state, dialog, resource
        /// configuration service, ACL service, connection.
        /// </summary>
        private readonly object[] services;

        public PlugInContext(IEventMediator eventMediator, IViewState viewState)
        {
            this.eventMediator = eventMediator;
            // The facade's services are read once, here; the context keeps those references for
            // its lifetime.
            ServiceFacade facade = ServiceFacade.Instance;
            // The view state is the StageView building this context, so a plug-in's IViewState
            // lookup returns its own host view.
            services = new object[]
            {
                viewState, new Dialog(), facade.ProductResourceConfigurationService, facade.AclService, facade.Connection
            };
        }

        /// <summary>
        /// Empty: the server the client is logged in to.
        /// </summary>
        public string ServerId { get; set; }

        public T GetInterface<T>() where T : class
        {
            // OfType skips null entries, so a facade service that was null is simply never found.
            return services.OfType<T>().FirstOrDefault();
        }

        public object GetInterface(Type interfaceType)
        {
            // IsInstanceOfType is false for null entries, so these are skipped just as in the
            // generic overload.
            return services.FirstOrDefault(interfaceType.IsInstanceOfType);
        }

        public void FireEvent(PlugInEvent plugInEvent)
        {
            // Plug-in events other than these three are ignored without error.
            switch (plugInEvent)
            {
                case PlugInEvent.RefreshEvent: eventMediator.FireEvent(new RefreshEvent()); break;
                case PlugInEvent.SaveEvent: eventMediator.FireEvent(new SaveEvent()); break;
                case PlugInEvent.RevertEvent: eventMediator.FireEvent(new RevertEvent()); break;
            }
        }

        #region Obsolete members, answered through GetInterface

        public IServerConnectionInfo GetServerConnectionInfo() { return GetInterface<IServerConnectionInfo>(); }
        public IPortInfo GetPortInfo() { return GetInterface<IPortInfo>(); }
        public IViewState GetViewState() { return GetInterface<IViewState>(); }
        public IPlugInLog GetLogger(Type type) { return GetInterface<IPlugInLog>(); }
        /// <summary>
        /// These never see null: the Dialog built in the constructor implements IDialog, so some
        /// entry always matches.
        /// </summary>
        public MessageResult ShowMessageBox(string msg) { return GetInterface<IDialog>().ShowMessageBox(msg); }
        public MessageResult ShowMessageBox(string msg, string caption) { return GetInterface<IDialog>().ShowMessageBox(msg, caption); }
        public MessageResult ShowMessageBox(string msg, string caption, MessageButtons buttons) { return GetInterface<IDialog>().ShowMessageBox(msg, caption, buttons); }
        public MessageResult ShowMessageBox(string msg, string caption, MessageButtons buttons, MessageIcon icons) { return GetInterface<IDialog>().ShowMessageBox(msg, caption, buttons, icons); }
        public MessageResult ShowMessageBox(string msg, string caption, MessageButtons buttons, MessageIcon icons, MessageDefaultButton defaultbutton) { return GetInterface<IDialog>().ShowMessageBox(msg, caption, buttons, icons, defaultbutton); }
        public MessageResult ShowError(string msg, Exception exception) { return GetInterface<IDialog>().ShowError(msg, exception); }
        public ICommonEditorDialog CreateEditorDialog(Control control) { return GetInterface<IDialog>().CreateEditorDialog(control); }
        public ICommonEditorDialog CreateEditorDialog(Control control, string caption) { return GetInterface<IDialog>().CreateEditorDialog(control, caption); }
        public ICommonEditorDialog CreateEditorDialog(Control control, string caption, EditorButtons buttons) { return GetInterface<IDialog>().CreateEditorDialog(control, caption, buttons); }
        public ICommonEditorDialog CreateEditorDialog(Control control, string caption, EditorButtons buttons, EditorButton acceptButton) { return GetInterface<IDialog>().CreateEditorDialog(control, caption, buttons, acceptButton); }
        public ICommonEditorDialog CreateEditorDialog(Control control, string caption, EditorButtons buttons, EditorButton acceptButton, EditorButton cancelButton) { return GetInterface<IDialog>().CreateEditorDialog(control, caption, buttons, acceptButton, cancelButton); }

        #endregion
    }
}
