/*
 * Exposes a name-keyed dictionary of Groovy script expression operators and a factory for an
 * expression control.
 */
using System.Collections.Generic;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IScriptOperators
	{
		Dictionary<string, IExpressionOperator> GroovyScriptOperators {
			get;
		}
		IExpressionControl CreateExpressionControl();
	}
}
