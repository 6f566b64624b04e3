/*
 * Declares untyped field lists per input or output port, selected by portIndex and counted by
 * InputPortCount and OutputPortCount, plus the downstream input fields.
 */
using System.Collections;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IPortInfo
	{
		IList GetInputFields(int portIndex);
		IList GetOutputFields(int portIndex);
		IList GetAllDownStreamInputFields();
		int InputPortCount {
			get;
		}
		int OutputPortCount {
			get;
		}
	}
}
