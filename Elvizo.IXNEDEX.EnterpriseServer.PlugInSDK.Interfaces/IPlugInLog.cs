/*
 * Declares logging at five levels, Trace, Debug, Info, Warn and Error. Each level has three forms:
 * a message object, a message with an exception, and a format string whose arguments go in the
 * params array.
 */
using System;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IPlugInLog
	{
		void Trace(object message);
		void Trace(object message, Exception exception);
		void TraceFormat(string format, params object[] args);
		void Debug(object message);
		void Debug(object message, Exception exception);
		void DebugFormat(string format, params object[] args);
		void Info(object message);
		void Info(object message, Exception exception);
		void InfoFormat(string format, params object[] args);
		void Warn(object message);
		void Warn(object message, Exception exception);
		void WarnFormat(string format, params object[] args);
		void Error(object message);
		void Error(object message, Exception exception);
		void ErrorFormat(string format, params object[] args);
	}
}
