/*
 * Gives plug-in code under test an IPlugInContext that hands out registered host services by
 * interface type and holds a settable server id. Services are registered with the chainable Add
 * and read back through either GetInterface overload. FireEvent discards events. Every message
 * box, error, editor dialog, logger, port info, view state and connection info member throws
 * NotSupportedException, so a test fails at once if the code under test reaches for one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.Tests.Sal
{
    /// <summary>
    /// The stage host's context as the plug-ins see it: host services by interface, and a server id.
    /// </summary>
    public class HostContext : IPlugInContext
    {
        /// <summary>
        /// Keyed by the type argument given to Add, not by the service's runtime type, so a service
        /// is found only under exactly the interface it was registered as.
        /// </summary>
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public HostContext Add<T>(T service) where T : class
        {
            // Assigning through the indexer lets a later Add for the same type replace the earlier
            // service instead of throwing.
            services[typeof(T)] = service;
            return this;
        }

        public T GetInterface<T>() where T : class
        {
            object service;
            // An unregistered type gives null here.
            return services.TryGetValue(typeof(T), out service) ? (T)service : null;
        }

        /// <summary>
        /// Unlike the generic overload, this one throws KeyNotFoundException for an unregistered
        /// type.
        /// </summary>
        public object GetInterface(Type interfaceType) { return services[interfaceType]; }
        public string ServerId { get; set; }
        public void FireEvent(PlugInEvent plugInevent) { }
        public IServerConnectionInfo GetServerConnectionInfo() { throw new NotSupportedException(); }
        public IPortInfo GetPortInfo() { throw new NotSupportedException(); }
        public IViewState GetViewState() { throw new NotSupportedException(); }
        public MessageResult ShowMessageBox(string msg) { throw new NotSupportedException(); }
        public MessageResult ShowMessageBox(string msg, string caption) { throw new NotSupportedException(); }
        public MessageResult ShowMessageBox(string msg, string caption, MessageButtons buttons) { throw new NotSupportedException(); }
        public MessageResult ShowMessageBox(string msg, string caption, MessageButtons buttons, MessageIcon icons) { throw new NotSupportedException(); }
        public MessageResult ShowMessageBox(string msg, string caption, MessageButtons buttons, MessageIcon icons, MessageDefaultButton defaultbutton) { throw new NotSupportedException(); }
        public MessageResult ShowError(string msg, Exception exception) { throw new NotSupportedException(); }
        public ICommonEditorDialog CreateEditorDialog(Control control) { throw new NotSupportedException(); }
        public ICommonEditorDialog CreateEditorDialog(Control control, string caption) { throw new NotSupportedException(); }
        public ICommonEditorDialog CreateEditorDialog(Control control, string caption, EditorButtons buttons) { throw new NotSupportedException(); }
        public ICommonEditorDialog CreateEditorDialog(Control control, string caption, EditorButtons buttons, EditorButton acceptButton) { throw new NotSupportedException(); }
        public ICommonEditorDialog CreateEditorDialog(Control control, string caption, EditorButtons buttons, EditorButton acceptButton, EditorButton cancelButton) { throw new NotSupportedException(); }
        public IPlugInLog GetLogger(Type type) { throw new NotSupportedException(); }
    }
}
