/*
 * Exposes a getter-only reference to a list of dataflow options; the IList itself has add and
 * remove members.
 */
using System.Collections.Generic;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IStageDataflowOptions
	{
		IList<IDataflowOption> DataflowOptions {
			get;
		}
	}
}
