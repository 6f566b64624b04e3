/*
 * Builds an object for any interface from one handler delegate by way of a remoting RealProxy.
 * Each call on the transparent proxy arrives at Invoke, which hands the MethodInfo and arguments
 * to the handler and wraps its result, or its exception, in a ReturnMessage. Property reads arrive
 * as their getter methods, which is why handlers compare names such as get_Name.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.Tests
{
    /// <summary>
    /// A test-side implementation of any interface: each call goes to the handler.
    /// </summary>
    public class Fake : RealProxy
    {
        private readonly Func<MethodInfo, object[], object> handler;

        private Fake(Type type, Func<MethodInfo, object[], object> handler) : base(type)
        {
            this.handler = handler;
        }

        public static T Of<T>(Func<MethodInfo, object[], object> handler)
        {
            return (T)new Fake(typeof(T), handler).GetTransparentProxy();
        }

        /// <summary>
        /// A plug-in context that hands out the given services and the server id "server".
        /// </summary>
        public static IPlugInContext Context(params object[] services)
        {
            // GetInterface returns the first given service that is an instance of the requested
            // type argument, or null if none is.
            return Of<IPlugInContext>((method, args) =>
                method.Name == "GetInterface" ? services.FirstOrDefault(s => method.GetGenericArguments()[0].IsInstanceOfType(s))
                : method.Name == "get_ServerId" ? "server" : null);
        }

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            var method = (MethodInfo)call.MethodBase;
            try
            {
                object result = handler(method, call.Args);
                // A null answer for a value-type return becomes that type's default, for example 0
                // for int or false for bool, because null cannot stand in for it; void calls keep
                // null.
                if (result == null && method.ReturnType.IsValueType && method.ReturnType != typeof(void))
                    result = Activator.CreateInstance(method.ReturnType);
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
            catch (Exception e)
            {
                // The handler's exception goes back inside the message, so the proxy's caller sees
                // it thrown.
                return new ReturnMessage(e, call);
            }
        }
    }
}
